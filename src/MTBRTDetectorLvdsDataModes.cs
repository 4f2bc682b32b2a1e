/*
 * Flags for detector LVDS data word widths, in single-word and block modes.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Flags, Guid("e39f09e3-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTDetectorLvdsDataModes
    {
        e32bitBlockMode = 0x80,
        e32bitSingleWord = 0x40,
        e16bitBlockMode = 0x20,
        /// <summary>
        /// eDefaultMode and e16bitSingleWord share the value 0x10, so they are equal, and a printed
        /// name may show either one.
        /// </summary>
        eDefaultMode = 0x10,
        e16bitSingleWord = 0x10,
        e8bitBlockMode = 8,
        e8bitSingleWord = 4,
        e4bitBlockMode = 2,
        e4bitSingleWord = 1,
        /// <summary>
        /// eUnsupported is 0, so it can only be tested by equality.
        /// </summary>
        eUnsupported = 0
    }
}

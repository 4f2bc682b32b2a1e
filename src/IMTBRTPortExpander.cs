/*
 * Reads a 32-bit state, extracts status values from it with a mask, and resets the expander;
 * StatusEnumType gives the enum type for the status.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09e8-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTPortExpander
    {
        /// <summary>
        /// Optional-parameter defaults are fixed at each call site, so callers through this
        /// interface pass 0xffffffff and 1 when they leave the arguments out.
        /// </summary>
        uint ExtractStatusValue(uint state, uint enumMask = 0xffffffff);
        uint GetState();
        void Reset(byte resetmode = 1);

        Type StatusEnumType { get; }
        string Name { get; }
    }
}

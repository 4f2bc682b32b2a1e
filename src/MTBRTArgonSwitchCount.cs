/*
 * Splits one int into two 16-bit counts: OnOffCount in the low half and CoolingCount (-65536, that
 * is 0xFFFF0000) in the high half.
 */
namespace ZENLELIO.MTB.Api
{
    using System;

    [Flags]
    public enum MTBRTArgonSwitchCount
    {
        CoolingCount = -65536,
        OnOffCount = 0xffff
    }
}

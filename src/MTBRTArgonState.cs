/*
 * Bit flags describing the state of an argon laser, combined in one int value.
 */
namespace ZENLELIO.MTB.Api
{
    using System;

    [Flags]
    public enum MTBRTArgonState
    {
        AmperageMode = -2147483648,
        PowerMode = 0x40000000,
        StandbyRampingRunning = 0x20000000,
        StandbyRampingNeeded = 0x8000000,
        StandbyLockTime = 0x4000000,
        WaitForIgnition = 0x2000000,
        LaserOff = 0x1000000,
        /// <summary>
        /// Spans bits 8 to 23, so the 16-bit field is read as (state &amp; CountDown) &gt;&gt; 8;
        /// AmperageMode above is bit 31, the sign bit.
        /// </summary>
        CountDown = 0xffff00,
        AmperageTooLow = 0x20,
        MaxDacReached = 0x10,
        IgnitionError = 8,
        CanTimeout = 4,
        MaxAmperage = 2,
        Warning = 1
    }
}

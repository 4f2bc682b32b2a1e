/*
 * Interval is 0, so a wait mode that was never set reads as eRtWaitModeInterval.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09d0-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTGlobalSettingsWaitMode
    {
        eRtWaitModeDelay = 1,
        eRtWaitModeInterval = 0
    }
}

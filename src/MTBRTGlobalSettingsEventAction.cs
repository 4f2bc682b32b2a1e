/*
 * Combinable actions, each a single bit from 0x1 to 0x80, so one byte holds any combination.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Flags, Guid("e39f09d2-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTGlobalSettingsEventAction
    {
        eRtEventActionFastSync = 0x80,
        eRtEventActionRS232Out = 0x40,
        eRtEventActionSoftwareTriggerOut = 0x20,
        eRtEventActionReport = 0x10,
        eRtEventActionTriggerOut = 8,
        eRtEventActionScanStop = 4,
        eRtEventActionScanStart = 2,
        eRtEventActionTimeSeriesInterval = 1
    }
}

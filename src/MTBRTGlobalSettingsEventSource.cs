/*
 * Event sources numbered 0 to 13, with eRtEventNone at -1. eRtNumberOfPossibleEvents is 14, the
 * count of the numbered sources, and eRtEventTrigger at 0 is the default value.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09d1-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTGlobalSettingsEventSource
    {
        eRtNumberOfPossibleEvents = 14,
        eRtEventSources = 13,
        eRtEventGrabbingTimeLevel = 12,
        eRtEventGrabbingVolumeLevel = 11,
        eRtEventGrabbingFrameLevel = 10,
        eRtEventGrabbing = 9,
        eRtEventSoftwareTriggerIn = 8,
        eRtEventVolumeSync = 7,
        eRtEventFrameSync = 6,
        eRtEventLineSync = 5,
        eRtEventEnd = 4,
        eRtEventStart = 3,
        eRtEventPeriodicTimer = 2,
        eRtEventStackNumber = 1,
        eRtEventTrigger = 0,
        eRtEventNone = -1
    }
}

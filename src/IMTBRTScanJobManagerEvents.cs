/*
 * Dispatch-only event interface with one notification, DispId 1, carrying a marker number and a
 * time value.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09bd-8f8b-11e1-8f14-d067e53c2418"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBRTScanJobManagerEvents
    {
        [DispId(1)]
        void OnMarkerReceivedEvent(int iMarker, double dTime);
    }
}

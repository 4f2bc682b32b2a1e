/*
 * Dispatch-only event interface declaring, as DispIds 1 and 2, the realtime-mode started and
 * stopped notifications of IMTBRTLaserModule.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09be-8f8b-11e1-8f14-d067e53c2418"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBRTLaserModuleEvents
    {
        [DispId(1)]
        void MTBRealtimeModeStartedEvent();
        [DispId(2)]
        void MTBRealtimeModeStoppedEvent();
    }
}

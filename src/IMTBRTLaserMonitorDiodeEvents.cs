/*
 * Dispatch-only event interface that carries the new Transimpedanz value of
 * IMTBRTLaserMonitorDiode as DispId 1.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09c1-8f8b-11e1-8f14-d067e53c2418"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBRTLaserMonitorDiodeEvents
    {
        [DispId(1)]
        void MTBTransimpedanzChangedEvent(int Transimpedanz);
    }
}

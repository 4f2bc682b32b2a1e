/*
 * Dispatch-only event interface whose DispIds 1 and 2 match, by name and argument, the on/off and
 * warming-up events of IMTBRTLaser.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09ae-8f8b-11e1-8f14-d067e53c2418"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBRTLaserEvents
    {
        [DispId(1)]
        void MTBLaserOnOffChangedEvent(MTBOnOff OnOff);
        [DispId(2)]
        void MTBLaserWarmingUpChangedEvent(bool isWarmingUp);
    }
}

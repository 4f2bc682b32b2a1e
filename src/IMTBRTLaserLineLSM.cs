/*
 * Extends a laser line with the realtime indices of its attenuator, on/off switch, AOM and DAC,
 * and adds its attenuator count, its monitor diode and a clip reset.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09cb-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserLineLSM : IMTBRTLaserLine, IMTBLamp, IMTBContinual, IMTBComponent, IMTBBase, IMTBIdent
    {
        int GetRtIndexLineRtAttenuator();
        int GetRtIndexLineRtOnOffSwitch();
        int GetRtIndexLineRtAom();
        int GetRtIndexLineRtDac();
        int GetNumberOfRtAttenuators();
        IMTBRTLaserMonitorDiode GetMonitorDiode();
        bool DoClipReset();
    }
}

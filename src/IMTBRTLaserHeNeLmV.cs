/*
 * Adds to a laser a power switch, the attenuation that goes with it, and an operation mode from
 * MTBRTLaserHeNeLmVOperationMode, whose zero member is Invalid.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09ea-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserHeNeLmV : IMTBRTLaserLSM, IMTBRTLaser, IMTBComponent, IMTBBase, IMTBIdent
    {
        double GetPowerSwitchAttenuation();
        bool SetPowerSwitch(bool value);
        bool GetPowerSwitch();
        bool SetOperationMode(MTBRTLaserHeNeLmVOperationMode mode);
        MTBRTLaserHeNeLmVOperationMode GetOperationMode();
    }
}

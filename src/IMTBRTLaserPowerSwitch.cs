/*
 * Laser feature, fetched through IMTBRTLaser.GetFeature, that changes the power state and reports
 * the default and permitted states for shutdown.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("7DAB6EBD-A2E6-4E71-B21C-A32973DA48E7")]
    public interface IMTBRTLaserPowerSwitch : IMTBChanger, IMTBComponent, IMTBBase, IMTBIdent, IMTBRTLaserFeature
    {
        MTBRTLaserPowerStates GetDefaultPowerStateForShutdown();
        MTBRTLaserPowerStates[] GetValidPowerStatesForShutdown();
    }
}

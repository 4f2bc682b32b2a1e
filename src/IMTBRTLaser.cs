/*
 * Describes a laser that can be switched on and off, with its beams, its shutter and optional
 * features. SetOnOff switches it, and GetOnOff and the two events report the on/off and warm-up
 * state. The clientID overloads add a caller identifier, and the shorter overloads drop it and the
 * timeout.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f099f-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaser : IMTBComponent, IMTBBase, IMTBIdent
    {
        bool SetOnOff(MTBOnOff onOff, MTBCmdSetModes mode, int timeout);
        /// <summary>
        /// Features that implement IMTBRTLaserFeature, such as IMTBRTLaserPowerSwitch, are fetched
        /// through this constrained generic.
        /// </summary>
        T GetFeature<T>() where T: IMTBRTLaserFeature;
        bool SetOnOff(MTBOnOff onOff, MTBCmdSetModes mode);
        bool SetOnOff(string clientID, MTBOnOff onOff, MTBCmdSetModes mode, int timeout);
        bool SetOnOff(string clientID, MTBOnOff onOff, MTBCmdSetModes mode);
        MTBOnOff GetOnOff();
        int GetLaserEnableTime();

        event MTBRTLaserOnOffChangedHandler MTBLaserOnOffChangedEvent;
        event MTBRTLaserWarmingUpChangedHandler MTBLaserWarmingUpChangedEvent;

        bool IsWarmingUp { get; }
        IMTBRTLaserBeam[] LaserBeams { get; }
        int NumberOfLaserBeams { get; }
        short Power { get; }
        [ComVisible(false)]
        TimeSpan RemainingWarmUpTime { get; }
        IMTBShutter Shutter { get; }
        bool HasOnOff { get;}
    }
}

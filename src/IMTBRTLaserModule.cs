/*
 * Controls a whole laser module. A setting (IMTBRTLaserModuleSetting) holds on/off state and
 * intensity per line. Such a setting is validated, resolved into the state it would produce, and
 * applied with Execute, or turned into realtime settings for StartRealtimeMode. As elsewhere, the
 * overloads with clientID and Timeout extend the shorter ones.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [Guid("e39f09a2-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserModule : IMTBComponent, IMTBBase, IMTBIdent
    {
        bool Execute(IMTBRTLaserModuleSetting laserModuleSetting, MTBCmdSetModes mode, int Timeout);
        bool Execute(IMTBRTLaserModuleSetting laserModuleSetting, MTBCmdSetModes mode);
        bool Execute(string clientID, IMTBRTLaserModuleSetting laserModuleSetting, MTBCmdSetModes mode, int Timeout);
        bool Execute(string clientID, IMTBRTLaserModuleSetting laserModuleSetting, MTBCmdSetModes mode);
        IMTBRTLaserModuleSetting GetCurrentSetting();
        /// <summary>
        /// Returns through initialisationSetting an object typed like the parameter
        /// StartRealtimeMode takes, plus one string per realtime setting; MTBRTValidationResult
        /// reports the outcome of the check.
        /// </summary>
        MTBRTValidationResult GetRealtimeSettings(IMTBRTLaserModuleSetting[] laserModuleSettings, out object initialisationSetting, out string[] realtimeSettings);
        /// <summary>
        /// Same call, using non-generic IList collections in place of arrays.
        /// </summary>
        MTBRTValidationResult GetRealtimeSettings(IList laserModuleSettingsList, out object startSetting, out IList realtimeSettingsList);
        /// <summary>
        /// The three overloads derive a resulting setting from one line change, from a whole
        /// setting, or from a setting applied on top of a given start setting.
        /// </summary>
        MTBRTValidationResult GetResultingSetting(string LaserLineID, MTBOnOff onOff, double Intensity, out IMTBRTLaserModuleSetting resultingSetting);
        MTBRTValidationResult GetResultingSetting(IMTBRTLaserModuleSetting laserModuleSetting, out IMTBRTLaserModuleSetting resultingSetting);
        MTBRTValidationResult GetResultingSetting(IMTBRTLaserModuleSetting startSetting, IMTBRTLaserModuleSetting laserModuleSetting, out IMTBRTLaserModuleSetting resultingSetting);
        bool StartInteractiveSequence(IMTBRTLaserModuleSetting[] laserModuleSettings);
        bool StartInteractiveSequence(string clientID, IMTBRTLaserModuleSetting[] laserModuleSettings);
        /// <summary>
        /// The realtime mode state shows in IsRealtimeModeActive and in the started and stopped
        /// events below.
        /// </summary>
        bool StartRealtimeMode(object initialisationSetting);
        bool StartRealtimeMode(string clientID, object initialisationSetting);
        bool StopRealtimeMode();
        bool StopRealtimeMode(string clientID);
        bool SwitchAllLinesOff(MTBCmdSetModes mode);
        bool SwitchAllLinesOff(MTBCmdSetModes mode, int Timeout);
        bool SwitchAllLinesOff(string clientID, MTBCmdSetModes mode);
        bool SwitchAllLinesOff(string clientID, MTBCmdSetModes mode, int Timeout);
        MTBRTValidationResult Validate(IMTBRTLaserModuleSetting laserModuleSetting);
        MTBRTValidationResult Validate(IMTBRTLaserModuleSetting[] laserModuleSettings);

        event MTBRTLaserModuleRealtimeModeStartedHandler MTBRealtimeModeStartedEvent;
        event MTBRTLaserModuleRealtimeModeStoppedHandler MTBRealtimeModeStoppedEvent;

        bool IsRealtimeModeActive { get; }
        IMTBRTLaser[] Lasers { get; }
        int NumberOfLasers { get; }
        int NumberOfLaserPorts { get; }
        IMTBRTLaserPort[] LaserPorts { get; }
        IMTBShutter LaserModuleShutter { get; }
        /// <summary>
        /// Not visible to COM clients.
        /// </summary>
        [ComVisible(false)]
        TimeSpan RemainingLaserWarmUpTime { get; }
    }
}

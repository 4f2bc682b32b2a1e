/*
 * Declares the enums and delegate types that the real-time API uses to describe scanners, lasers,
 * spectral groups, scan jobs and triggers, and to type change and marker callbacks. It holds no
 * state and has no call order. Many enums carry a Guid attribute, which gives them a fixed COM
 * identity, while the delegates marked ComVisible(false) are kept out of COM type export. The
 * Flags enums are meant to be combined bitwise, but MTBRTLaserStates packs numbered codes into
 * 4-bit fields and has to be decoded by masking rather than by testing single bits.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace ZENLELIO.MTB.Api
{
    [Serializable]
    public enum enumCalibrationIterpolationMode { Linear = 0, Discrete = 1 };

    /// <summary>
    /// Callback signature that carries a marker number and its time as a double.
    /// </summary>
    [ComVisible(false)]
    public delegate void MarkerReceivedHandler(int iMarker, double dTime);

    [ComVisible(false)]
    public delegate void MTBRTMonitorDiodeTransimpedanzChangedHandler(int transimpedanz);

    [Guid("e39f09c5-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTScannerType
    {
        eScanner_Unknown = 0,
        eScanner_Delayless = 1,
        eScanner_Galvo = 2,
        eScanner_Slow = 3,
        eScanner_FAST_100 = 100,
        eScanner_FAST_200 = 200
    }

    [Flags]
    [Guid("e39f09a3-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTValidationResult
    {
        /// <summary>
        /// NotPossible is zero, so it cannot be detected with a bitwise AND test. It has to be
        /// checked by comparing the whole value with zero, whereas Interactive, Realtime and
        /// Ambiguous can be set together, for example 3 for Interactive plus Realtime.
        /// </summary>
        NotPossible = 0,
        Interactive = 1,
        Realtime = 2,
        Ambiguous = 4
    }

    [Guid("e39f09c2-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTPortPollingFrequency
    {
        Off,
        Slow,
        Normal,
        Fast,
        Realtime,
        Unknown
    }

    public enum RtInterfaceType
    {
        Unknown,
        MicoIf,
        MicoIfHS
    }

    [Guid("e39f09db-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTvSbsKind
    {
        LP,
        SP
    }

    [Guid("e39f09f4-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTSpectralGroupDetectorType
    {
        Unknown = 0,

        Short = 1,

        CenterMeta = 2,

        Long = 3
    }

    [Guid("e39f09e0-8f8b-11e1-8f14-d067e53c2418")]
    [Flags]
    public enum MTBRTScannerFlipModes
    {
        /// <summary>
        /// Bits can be combined, so 0x3 requests both ExchangeXY and MirrorX, and 0x0 leaves the
        /// coordinates unchanged.
        /// </summary>
        eFlipMode_None = 0x0,
        eFlipMode_ExchangeXY = 0x1,
        eFlipMode_MirrorX = 0x2,
        eFlipMode_MirrorY = 0x4,
    }

    [Guid("64BA0E01-9DF0-477F-A204-EA4FDC59F435")]
    [Flags]
    public enum MTBRTLaserStates : uint
    {
        /// <summary>
        /// Each state group occupies one hexadecimal digit: Error uses bits 0 to 3, ConnectedWait 4
        /// to 7, ConnectedReady 8 to 11, Warmup 12 to 15, Ready 16 to 19, Busy 20 to 23,
        /// Unavailable 24 to 27 and Warning 28 to 31. A group's value is a small number inside its
        /// digit, not a single bit.
        /// </summary>
        NotInitialized = 0,

        Error_NoCommunication = 1,
        Error_KeyLocked = 2,
        /// <summary>
        /// Error_Hardware is 14 (binary 1110), which shares bit 1 with Error_KeyLocked. A test such
        /// as HasFlag(Error_KeyLocked) is therefore also true for a hardware error, so mask with
        /// StateMask_Error and compare for equality instead.
        /// </summary>
        Error_Hardware = 14,
        StateMask_Error = 15,

        Connected_WaitForWarmup = 16,
        Connected_WaitForCooldown = 32,
        StateMask_ConnectedWait = 240,

        Connected_ReadyForStandby = 1 * 256,
        Connected_ReadyForOn = 2 * 256,
        StateMask_ConnectedReady = 3840,

        Warmup_WarmingUp = 1 * 4096,
        Warmup_Tuning = 2 * 4096,
        Warmup_WaitForModelock = 3 * 4096,
        /// <summary>
        /// These are codes 1 to 4 inside bits 12 to 15. WaitForModelock (0x3000) contains the bits
        /// of both WarmingUp (0x1000) and Tuning (0x2000), so only the masked value compared for
        /// equality identifies the phase.
        /// </summary>
        Warmup_WaitForStableEmission = 4 * 4096,
        StateMask_Warmup = 15 * 4096,


        Ready_OK = 16 * 4096,
        Ready_AlignmentMode = 32 * 4096,
        /// <summary>
        /// Ready_Offline is 0x30000, the two bits of Ready_OK and Ready_AlignmentMode together, so
        /// it is distinguished only by equality after masking with StateMask_Ready.
        /// </summary>
        Ready_Offline = 48 * 4096,
        Ready_Optimizing = 64 * 4096,
        StateMask_Ready = 240 * 4096,


        Busy_Tuning = 1 * 16 * 16 * 4096,
        Busy_GDD = 2 * 16 * 16 * 4096,
        Busy_Optimization = 3 * 16 * 16 * 4096,
        Busy_OperatingMode = 4 * 16 * 16 * 4096,
        Busy_Hardware = 5 * 16 * 16 * 4096,
        StateMask_Busy = 15 * 16 * 16 * 4096,


        Unavailable_Blocked = 1 * 16 * 16 * 16 * 4096,
        Unavailable_Bypass = 2 * 16 * 16 * 16 * 4096,
        Unavailable_WaitForPump = 3 * 16 * 16 * 16 * 4096,
        Unavailable_PumpOutOfRange = 4 * 16 * 16 * 16 * 4096,
        StateMask_Unavailable = 15 * 16 * 16 * 16 * 4096,

        Warning_CavityHumidity = 1 * 16 * 16 * 16 * 16 * 4096,
        Warning_HardwareVersionMismatch = 2 * 16 * 16 * 16 * 16 * 4096,
        /// <summary>
        /// The value 8 × 16^4 × 4096 is 0x80000000, which does not fit in int. The uint literal
        /// keeps the constant expression in the enum's uint range, and the same applies to
        /// StateMask_Warning.
        /// </summary>
        Warning_Hardware = 8u * 16 * 16 * 16 * 16 * 4096,
        StateMask_Warning = 15u * 16 * 16 * 16 * 16 * 4096,

        /// <summary>
        /// LaserOff covers the low three digits (0xFFF) and LaserOn covers digits 3 to 6
        /// (0x0FFFF000), while warnings fall in neither. For example, Warmup_Tuning combined with
        /// Warning_CavityHumidity is 0x10002000; ANDed with LaserOn it gives 0x2000, so the laser
        /// counts as on, and masking with StateMask_Warmup returns exactly Warmup_Tuning.
        /// </summary>
        StateMask_LaserOff = StateMask_Error | StateMask_ConnectedWait | StateMask_ConnectedReady,
        StateMask_LaserOn = StateMask_Warmup | StateMask_Ready | StateMask_Busy | StateMask_Unavailable
    };

    [Guid("e39f09f3-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTSpectralGroupOperationMode
    {
        /// <summary>
        /// Only LowLevel is given an explicit value, so LambdaScan is 1 and ChannelMode is 2.
        /// </summary>
        LowLevel = 0,
        LambdaScan,
        ChannelMode
    }

    public delegate void MTBRTSpectralGroupOperationModeChangedHandler(MTBRTSpectralGroupOperationMode mode);

    public delegate void MTBRTSpectralGroupLambdaScanSettingsChangedHandler(double centerWavelength, double width, List<double> blockingWavelengths);

    public delegate void MTBRTSpectralGroupChannelModeSettingsChangedHandler(List<IMTBRTSpectralGroupBand> bands, List<double> blockingWavelengths);

    public enum MTBRTScanJobScanOptimizationMode
    {
        eRtSpeedOptimizationModeBestQuality = 0,
        eRtSpeedOptimizationModeUniDirectional,
        eRtSpeedOptimizationModeBiDirectional
    }
    public enum MTBRTScanJobTriggerPort
    {
        /// <summary>
        /// Each COM port maps to its number minus one, so COM1 is 0 and COM4 is 3, with -1 meaning
        /// no port.
        /// </summary>
        eRS232_none = -1,
        eRS232_COM1 = 0,
        eRS232_COM2 = 1,
        eRS232_COM3 = 2,
        eRS232_COM4 = 3
    }
    public enum MTBRTScanJobAdcAcquisitionMode
    {
        eRtAdcAcquisitionModeOff = 0,
        eRtAdcAcquisitionModeY,
        eRtAdcAcquisitionModeZ,
        eRtAdcAcquisitionModeT
    }
    public enum MTBRTScanJobScanLineMode
    {
        eRtScanLineModeLine = 0,
        eRtScanLineModeCircle,
        eRtScanLineModeMultipleLines,
        eRtScanLineModeSpline,
        eRtScanLineModeFourier,
        eRtScanLineModeFourierSawtooth,
        eRtScanLineModeLineStepOptimization,
        eRtScanLineModeParameterizedCubicSpline,
        eRtScanLineModeInterpolatedSpline,
        eRtScanLineModeInterpolatedSplineWithTarePixels
    }
    public enum MTBRTScanJobDataProcessingMode
    {
        eRtDataProcessingModeLineAverage = 0,
        eRtDataProcessingModeLineSum,
        eRtDataProcessingModePixelAverage,
        eRtDataProcessingModePixelSum
    }
    [Flags]
    public enum MTBRTScanJobEventAction
    {
        /// <summary>
        /// These actions are single bits from 1 to 128, so one event can request several of them,
        /// for example 6 for ScanStart plus ScanStop.
        /// </summary>
        eRtEventActionTimeSeriesInterval = 1,
        eRtEventActionScanStart = 2,
        eRtEventActionScanStop = 4,
        eRtEventActionTriggerOut = 8,
        eRtEventActionReport = 16,
        eRtEventActionSoftwareTriggerOut = 32,
        eRtEventActionRS232Out = 64,
        eRtEventActionFastSync = 128
    }
    public enum MTBRTScanJobEventSource
    {
        /// <summary>
        /// eRtEventNone is -1 so that eRtEventTrigger starts at 0, and the sources that follow
        /// count up to eRtEventSources at 13.
        /// </summary>
        eRtEventNone = -1,
        eRtEventTrigger = 0,
        eRtEventStackNumber,
        eRtEventPeriodicTimer,
        eRtEventStart,
        eRtEventEnd,
        eRtEventLineSync,
        eRtEventFrameSync,
        eRtEventVolumeSync,
        eRtEventSoftwareTriggerIn,
        eRtEventGrabbing,
        eRtEventGrabbingFrameLevel,
        eRtEventGrabbingVolumeLevel,
        eRtEventGrabbingTimeLevel,
        eRtEventSources,
        /// <summary>
        /// Its value is 14, one past eRtEventSources, so it equals the number of entries from
        /// eRtEventTrigger through eRtEventSources.
        /// </summary>
        eRtNumberOfPossibleEvents
    }
    public enum MTBRTScanJobStatus
    {
        eRtSuccess = 0,
        eRtFail,
        eRtPending
    }
    public enum MTBRTScanJobInterruptMode
    {
        eRtScanJobInterruptModeImmediately,
        eRtScanJobInterruptModeNextY,
        eRtScanJobInterruptModeNextZ,
        eRtScanJobInterruptModeNextT,
        eRtScanJobInterruptModeFinish,
        eRtScanJobInterruptModeStop
    }
    [Guid("7C5EDDD0-5552-4982-B300-D7BE529C9658")]
    [Flags]
    public enum MTBRTSystemApplications
    {
        /// <summary>
        /// eSystemApplication_None is zero, so no application is set when the value equals zero,
        /// and LSM and FastAiryscan can be combined as 0x3.
        /// </summary>
        eSystemApplication_None = 0,
        eSystemApplication_LSM = 0x0001,
        eSystemApplication_FastAiryscan = 0x0002,
    }

    public enum MTBRTTriggerMode
    {
        /// <summary>
        /// Invalid is -1 so that eTriggerMode_In starts at 0, with the following modes counting up
        /// to Grabbing at 6.
        /// </summary>
        eTriggerMode_Invalid = -1,
        eTriggerMode_In,
        eTriggerMode_Out,
        eTriggerMode_InOut,
        eTriggerMode_Line,
        eTriggerMode_Frame,
        eTriggerMode_Volume,
        eTriggerMode_Grabbing
    }

    [Guid("e39f09ed-8f8b-11e1-8f14-d067e53c2418")]
    public enum MTBRTLaserSafetyMode
    {
        /// <summary>
        /// Although Off and LSM use hex bit values, this enum has no Flags attribute, and Invalid
        /// is 0.
        /// </summary>
        Invalid = 0,
        Off = 0x0001,
        LSM = 0x0002
    }

    [Guid("E97B191C-8B2E-4436-BF58-F351AB904E6E")]
    public enum MTBRTLaserPowerStates
    {
        Off = 0,
        On = 1,
        Standby = 2,
        Shutdown = 3
    }

    [ComVisible(false)]
    public delegate void MTBRTLaserWarmingUpChangedHandler(bool isWarmingUp);
}

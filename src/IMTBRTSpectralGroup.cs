/*
 * Configures a spectral detection group in one of two modes. Channel mode uses a list of bands per
 * detector plus blocking wavelengths, and lambda scan uses a center wavelength and a width plus
 * blocking wavelengths. Each setter has a clientID variant, the current settings are read back
 * through out lists, and OperationMode reports which mode is active.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [Guid("e39f09f6-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTSpectralGroup : IMTBComponent, IMTBBase, IMTBIdent
    {
        /// <summary>
        /// Passes back limited band and blocking-wavelength lists through out parameters, and the
        /// bool reports the result of the check.
        /// </summary>
        bool CheckChannelModeSettings(List<IMTBRTSpectralGroupBand> bands, List<double> blockingWavelengths, out List<IMTBRTSpectralGroupBand> limitedBands, out List<double> limitedBlockingWavelength);
        /// <summary>
        /// The allowed center range depends on the scan width passed in.
        /// </summary>
        double GetLambdaScanCenterWavelengthMax(double width);
        double GetLambdaScanCenterWavelengthMin(double width);
        void GetChannelModeSettings(out List<IMTBRTSpectralGroupBand> bands, out List<double> blockingWavelengths);
        void GetLambdaScanSettings(out double centerWavelength, out double width, out List<double> blockingWavelengths);
        /// <summary>
        /// Band edge limits are given per detector ID, taken from GetDetectorIDs.
        /// </summary>
        double GetLongWavelengthMax(string detectorID);
        double GetLongWavelengthMin(string detectorID);
        string[] GetDetectorIDs();
        double[] GetAvailableSlitWidths();
        double GetShortWavelengthMax(string detectorID);
        double GetShortWavelengthMin(string detectorID);
        void Reset();
        bool SetChannelMode(string clientID, MTBCmdSetModes mode, List<IMTBRTSpectralGroupBand> bands, List<double> blockingWavelengths);
        bool SetChannelMode(MTBCmdSetModes mode, List<IMTBRTSpectralGroupBand> bands, List<double> blockingWavelengths);
        bool SetLambdaScan(string clientID, MTBCmdSetModes mode, double centerWavelength, double width, List<double> blockingWavelengths);
        bool SetLambdaScan(MTBCmdSetModes mode, double centerWavelength, double width, List<double> blockingWavelengths);

        event MTBRTSpectralGroupOperationModeChangedHandler MTBRTOperationModeChangedEvent;
        event MTBRTSpectralGroupChannelModeSettingsChangedHandler MTBRTChannelModeSettingsChangedEvent;
        /// <summary>
        /// The Changed and Settled events share one handler type, so the same method can be
        /// attached to both.
        /// </summary>
        event MTBRTSpectralGroupChannelModeSettingsChangedHandler MTBRTChannelModeSettingsSettledEvent;
        event MTBRTSpectralGroupLambdaScanSettingsChangedHandler MTBRTLambdaScanSettingsChangedEvent;
        event MTBRTSpectralGroupLambdaScanSettingsChangedHandler MTBRTLambdaScanSettingsSettledEvent;

        MTBRTSpectralGroupOperationMode OperationMode { get; }
        double BlockingWavelengthMax { get; }
        double BlockingWavelengthMin { get; }
        /// <summary>
        /// These three properties describe the range and the number of blocking wavelengths.
        /// </summary>
        int NumberOfWavelengthBlocker { get; }
    }
}

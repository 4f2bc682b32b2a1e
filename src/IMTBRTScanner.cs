/*
 * Describes a scanner for scan planning. It gives speed limits and, per speed, the zoom range,
 * frequency and supported applications. It also gives the amplitude for a zoom, the DigiPot IDs
 * and the line, plane and volume phase-shift corrections.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09cc-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTScanner
    {
        string GetDigiPotId_Error();
        string GetDigiPotId_Gain();
        string GetDigiPotId_Offset();
        string GetDigiPotId_Position();
        string GetDigiPotId_Velocity();
        string GetReadbackDetectorID();
        double GetAmplitudeFromZoom(double zoom);
        double GetBorderLengthAtZoom1Obj1x();
        int GetMaxSpeed();
        /// <summary>
        /// The zoom range is requested per speed, the same integer speed that GetFrequencyFromSpeed
        /// and GetSupportedApplicationsForSpeed take.
        /// </summary>
        double GetMaxZoom(int speed);
        int GetMinSpeed();
        double GetMinZoom(int speed);
        double GetParkPosition();
        double GetFrequencyFromSpeed(int speed);
        MTBRTSystemApplications GetSupportedApplicationsForSpeed(int speed);
        /// <summary>
        /// Returns nothing; its findings come back in the two out strings.
        /// </summary>
        void Validate(out string warningMessage, out string errorMessage);
        bool SetLinePhaseShiftCorrection(double Radian);
        bool SetPlanePhaseShiftCorrection(double Radian);
        bool SetVolumePhaseShiftCorrection(double Radian);

        /// <summary>
        /// Calls to this are flagged as deprecated, and the message points to
        /// Properties.MaximumAmplitude.
        /// </summary>
        [Obsolete("GetMaximumScannerAmplitude is deprecated. Use IMTBRTScannerProperties.MaximumAmplitude instead.")]
        double GetMaximumScannerAmplitude();
        IMTBRTScannerProperties Properties { get; }
        MTBRTScannerType ScannerType { get; }
        string Name { get; }

    }
}

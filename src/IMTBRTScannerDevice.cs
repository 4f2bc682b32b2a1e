/*
 * Identifies a scanner device by serial number, gives its rotation offset and image flip mode, and
 * names the axis IDs for X, Y and Z.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09d7-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTScannerDevice
    {
        string GetSerialNumber();
        double GetScannerRotationOffset();

        string XAxisId { get; }
        string YAxisId { get; }
        string ZAxisId { get; }
        MTBRTScannerFlipModes ImageFlipMode { get; }
    }
}

/*
 * Read-only amplitude, velocity and acceleration maxima of a scanner, reached through
 * IMTBRTScanner.Properties, together with the pixel delays for synthesis and readback.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("51347E7C-3B08-4DB9-A327-57E7D7CDDD48")]
    public interface IMTBRTScannerProperties
    {
        double MaximumAmplitude { get; }
        double MaximumVelocity { get; }
        double MaximumAcceleration { get; }
        double PixelDelaySynthese { get; }
        double PixelDelayReadback { get; }
    }
}

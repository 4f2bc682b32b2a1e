/*
 * Gives the transmission at a wavelength through an out value with a success flag, lists the known
 * wavelengths, and gives the opened and closed positions.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;
    [Guid("e39f09e4-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLsmLaserAttenuatorServo
    {
        bool GetTransmissionAtWaveLength(int waveLength, out double transmission);
        int[] GetAllKnownWavelengths();

        int OpenedPosition { get;}
        int ClosedPosition { get; }
    }
}

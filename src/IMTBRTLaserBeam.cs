/*
 * One beam of a laser, reached through IMTBRTLaser.LaserBeams; GetFeature returns beam features
 * such as IMTBRTLaserGddPrecompensation.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09a0-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserBeam : IMTBComponent, IMTBBase, IMTBIdent
    {
        T GetFeature<T>() where T: IMTBRTLaserBeamFeature;

        short CalibrationWavelength { get; }
        short Wavelength { get; }
    }
}

/*
 * One selectable line, handled as a lamp with a continual value; it names its laser and beam by ID
 * and links to its IMTBRTLaserBeam.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f099e-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserLine : IMTBLamp, IMTBContinual, IMTBComponent, IMTBBase, IMTBIdent
    {
        string LaserID { get; }
        string BeamID { get; }
        short Wavelength { get; }
        IMTBRTLaserBeam LaserBeam { get; }
    }
}

/*
 * Adds power and tube-current control to an argon laser, with the getters and setters in pairs;
 * the Max, Nominal and Optimal properties give the limits and reference values for those settings.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09e9-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLaserArgon : IMTBRTLaserLSM, IMTBRTLaser, IMTBComponent, IMTBBase, IMTBIdent
    {
        int GetPowerMilliWatts();
        bool SetPowerMilliWatts(int power);
        bool SetTubeCurrentMilliAmpere(int amperage);
        int GetTubeCurrentMilliAmpere();

        int NominalPowerMilliWatts { get; }
        int MaxCurrentMilliAmpere { get; }
        int OptimalTubeCurrentMilliAmpere { get; }
        int MaxPowerMilliWatts { get; }
    }
}

/*
 * One changer element of the laser power switch, exposing the MTBRTLaserPowerStates value it
 * represents.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("E03B7279-90A0-4D52-89D3-14BCFA925FA3")]
    public interface IMTBRTLaserPowerState : IMTBChangerElement, IMTBIdent
    {
        MTBRTLaserPowerStates State { get; }
    }
}

/*
 * Beam feature, reached through IMTBRTLaserBeam.GetFeature, that adds to a continual value a
 * position table that can be stored or reset, and an event when the range changes.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("AD001A3C-7167-4014-941C-32921338080F")]
    public interface IMTBRTLaserGddPrecompensation : IMTBContinual, IMTBComponent, IMTBBase, IMTBIdent, IMTBRTLaserBeamFeature
    {
        bool ResetPositionTableToDefault();
        bool StoreCurrentPosition();
        event MTBRTGddPrecompensationRangeChangedHandler MTBRTGddRangeChangedEvent;
    }
}

/*
 * A named pinhole whose diameter, X and Y controls are optional; the Has methods report which of
 * the matching Get controls exist.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09c9-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTPinhole
    {
        bool HasDiameterControl();
        bool HasXControl();
        bool HasYControl();
        IMTBContinual GetDiameterControl();
        IMTBContinual GetXPosControl();
        IMTBContinual GetYPosControl();

        string Name { get; }
    }
}

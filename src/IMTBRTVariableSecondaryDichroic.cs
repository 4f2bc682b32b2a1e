/*
 * Secondary beam splitter that adds plate and mirror positions in steps, read through out values
 * with a success flag, and a Kind.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09d3-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTVariableSecondaryDichroic : IMTBRTSecondaryBeamSplitter
    {
        bool GetPlatePositionSteps(out double position);
        bool GetMirrorPositionSteps(out double position);
        MTBRTvSbsKind Kind { get;}
    }
}

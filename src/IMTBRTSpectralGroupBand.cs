/*
 * One detection band: a detector ID, short and long wavelength edges, and a Fix flag, all
 * settable.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09f5-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTSpectralGroupBand
    {
        string DetectorID { get; set; }
        bool Fix { get; set; }
        double LongWavelength { get; set; }
        double ShortWavelength { get; set; }
    }
}

/*
 * Exposes a single lens property, its focal distance, as a read-only double.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09d9-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTLens
    {
        double FocalDistance { get; }
    }
}

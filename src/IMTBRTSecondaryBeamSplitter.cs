/*
 * Names, by ID, the successor on the reflected path and on the transmitted path.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("e39f09eb-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTSecondaryBeamSplitter
    {
        string GetReflectedSuccessorID();
        string GetTransmissionSuccessorID();
    }
}

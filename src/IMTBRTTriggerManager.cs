/*
 * Sets the trigger-output pulse length and minimum spacing, each either as a time or as a pixel
 * count. It also names its I/O port and reports validation findings as out strings.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("3ea2c5cd-4e3b-4d5d-a09b-1e36432441a8")]
    public interface IMTBRTTriggerManager
    {
        string GetIOPort();
        void SetTriggerOutPulseLength(double dTime);
        void SetTriggerOutPulseLengthPixel(long lPixels);
        void SetTriggerOutMinSpacing(double dTime);
        void SetTriggerOutMinSpacingPixel(long lPixels);
        void Validate(out string warningMessage, out string errorMessage);

        string Name { get; }
    }
}

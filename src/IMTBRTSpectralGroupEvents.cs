/*
 * Dispatch-only event interface whose DispIds 1 to 5 take the same arguments as the
 * operation-mode, channel-mode and lambda-scan events of IMTBRTSpectralGroup.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    [Guid("e39f09f7-8f8b-11e1-8f14-d067e53c2418"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBRTSpectralGroupEvents
    {
        [DispId(1)]
        void MTBRTOperationModeChangedEvent(MTBRTSpectralGroupOperationMode mode);
        /// <summary>
        /// The Changed and Settled variants of each mode take identical arguments, so only the
        /// DispId tells them apart.
        /// </summary>
        [DispId(2)]
        void MTBRTChannelModeSettingsChangedEvent(List<IMTBRTSpectralGroupBand> bands, List<double> blockingWavelengths);
        [DispId(3)]
        void MTBRTLambdaScanSettingsChangedEvent(double centerWavelength, double width, List<double> blockingWavelengths);
        [DispId(4)]
        void MTBRTChannelModeSettingsSettledEvent(List<IMTBRTSpectralGroupBand> bands, List<double> blockingWavelengths);
        [DispId(5)]
        void MTBRTLambdaScanSettingsSettledEvent(double centerWavelength, double width, List<double> blockingWavelengths);
    }
}

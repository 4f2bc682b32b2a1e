/*
 * Parameterless delegates for the realtime mode start and stop of IMTBRTLaserModule, hidden from
 * COM.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void MTBRTLaserModuleRealtimeModeStartedHandler();

    [ComVisible(false)]
    public delegate void MTBRTLaserModuleRealtimeModeStoppedHandler();
}

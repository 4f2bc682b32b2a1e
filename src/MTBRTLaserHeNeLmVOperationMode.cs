/*
 * Laser operation modes; Invalid is 0, the value of a field that was never set.
 */
namespace ZENLELIO.MTB.Api
{
    public enum MTBRTLaserHeNeLmVOperationMode
    {
        Invalid = 0,
        ContinuousWave = 1,
        Pulsed20Mhz = 2,
        Pulsed50Mhz = 3,
        Pulsed80Mhz = 4
    }
}

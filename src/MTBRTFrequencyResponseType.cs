/*
 * Frequency response kinds with explicit, non-contiguous values; none of the members is zero.
 */
namespace ZENLELIO.MTB.Api
{
    public enum MTBRTFrequencyResponseType
    {
		ControlVoltageToMechanicPosition  = 18,
		ControlVoltageToReadbackVoltage = 19,
		MechanicPositionToReadbackVoltage = 35
    }
}

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// A pinhole axis that can be displaced.
    /// </summary>
    public interface IMTBRTPinholeAxis
    {
        /// <summary>
        /// Set the displacement of the pinhole axis
        /// </summary>
        /// <returns>true on success, otherwise false</returns>
        bool SetDisplacement(double displacement, MTBCmdSetModes mode);
    }
}

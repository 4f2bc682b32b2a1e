namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// SetDisplacement is redeclared with new. A call made through IMTBRTPinholeAxis binds to the
    /// base member instead, so an implementation has to serve both.
    /// </summary>
    [Guid("e39f09e2-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTPinholeAxisAiryScan : IMTBRTPinholeAxis
    {
        /// <summary>
        /// Get the relative displacement direction of the airyscan pinhole
        /// </summary>
        /// <returns>
        /// a relative displacement of the airyscan pinholes -1 .. 1
        /// 0 is on the optical axis on the optimal transition to the fiber
        /// </returns>
        double GetDisplacement();

        /// <summary>
        /// Set the relative displacement direction of the airyscan pinhole
        /// </summary>
        /// <param name="displacement">
        /// a relative displacement of the airyscan pinholes -1 .. 1
        /// 0 is on the optical axis on the optimal transition to the fiber
        /// directions correspond to the ones given in the LPM
        /// </param>
        /// <returns>true on success, otherwise false</returns>
        new bool SetDisplacement(double displacement, MTBCmdSetModes mode);
    }
}

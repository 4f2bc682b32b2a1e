namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base of every component the hardware server hands out.
    /// </summary>
    public interface IMTBBase
    {
    }

    /// <summary>
    /// A component that can be identified.
    /// </summary>
    public interface IMTBIdent
    {
    }

    /// <summary>
    /// A hardware component of the server.
    /// </summary>
    public interface IMTBComponent
    {
    }

    /// <summary>
    /// A component with a continuous value.
    /// </summary>
    public interface IMTBContinual
    {
    }

    /// <summary>
    /// A component that changes between elements.
    /// </summary>
    public interface IMTBChanger
    {
    }

    /// <summary>
    /// One element of a changer.
    /// </summary>
    public interface IMTBChangerElement
    {
    }

    /// <summary>
    /// A light source.
    /// </summary>
    public interface IMTBLamp
    {
    }

    /// <summary>
    /// A shutter.
    /// </summary>
    public interface IMTBShutter
    {
    }

    /// <summary>
    /// Marker of the features that IMTBRTLaser.GetFeature&lt;T&gt; returns.
    /// </summary>
    public interface IMTBRTLaserFeature
    {
    }

    /// <summary>
    /// Marker of the features that IMTBRTLaserBeam.GetFeature&lt;T&gt; returns.
    /// </summary>
    public interface IMTBRTLaserBeamFeature
    {
    }

    /// <summary>
    /// Marker of the features that IMTBRTDetector.GetFeature&lt;T&gt; returns.
    /// </summary>
    public interface IMTBRTDetectorFeature
    {
    }

    /// <summary>
    /// Base of the LSM lasers beside IMTBRTLaser.
    /// </summary>
    public interface IMTBRTLaserLSM
    {
    }

    /// <summary>
    /// Base of the beamshape interfaces.
    /// </summary>
    public interface IMTBRTBeamshape
    {
    }
}

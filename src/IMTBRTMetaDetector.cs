namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    /// <summary>
    /// ComVisible(false): this interface and its List&lt;IMTBRTDetector&gt; are for .NET clients
    /// only. A meta detector is itself a detector that groups channel detectors.
    /// </summary>
    [ComVisible(false), Guid("e39f09da-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTMetaDetector : IMTBRTDetector
    {
        /// <summary>
        /// This is only a query; no member shown here switches binning on or off.
        /// </summary>
        bool SupportsBinning();

        /// <summary>
        /// Each channel is itself an IMTBRTDetector.
        /// </summary>
        List<IMTBRTDetector> MetaDetectorChannels { get; }
    }

    /// <summary>
    /// Also ComVisible(false). It adds IMTBRTLens, so FocalDistance sits on the same object. Per
    /// its own summary, GetUnmixingMatrix clears the fiber matrix info, so call GetFiberMatrix
    /// first when both are needed.
    /// </summary>
    [ComVisible(false), Guid("e39f09dc-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTMetaDetectorAiryscan : IMTBRTMetaDetector, IMTBRTDetector, IMTBRTLens
    {
        /// <summary>
        /// get the matrix describing the optical coupling of the airyscan fibers into the PMT modules,
        /// this is useful for unmixing
        /// </summary>
        /// <param name="fiberMatrix">
        /// the output structure containing the raw csv data and the cli-parsed 
        /// mxn double matrix where m is the number of airyscan fibers and 
        /// n is the number of PMT modules). the effect of this matrix is described
        /// by intensity_detectors = FiberMatrix * intensity_flux 
        /// where intensity_flux is a vector containing the intensities of the light taken 
        /// from the respective fibers at the same (!) indices in the fiber matrix
        /// </param>
        /// <returns>true on success, otherwise false</returns>
        bool GetFiberMatrix(out MTBRTCalibrationFiberMatrix fiberMatrix);

        /// <summary>
        /// get the unmixing matrix that was computed from the fiber matrix
        /// the unmixing matrix currently is not taken
        /// from a calibration file but computed on the fly
        /// you can use this to get intensities from detector input only
        /// if any coupling of the light into the detector has occured.
        /// when called this function internally clears the fiber matrix info
        /// </summary>
        /// <param name="unmixingMatrix">
        /// the output matrix; the inverse of the current fiber matrix is brought
        /// into pseudo-diagonalized format by means of eigenvector-decomposition
        /// </param>
        /// <returns>true on success, otherwise false</returns>
        bool GetUnmixingMatrix(out MTBMatrix<double> unmixingMatrix);


        /// <summary>
        /// (de-)activate the usage of the determined unmixing matrix in the Airyscan software
        /// </summary>
        bool ActivateUnmixingMatrix(MTBOnOff activateUnmixingMatrix);

        /// <summary>
        /// get the current digital detector gain factor for
        /// all scanning modes that are not specifically configured,
        /// located in airyscan.xml file
        /// </summary>
        /// <returns>the digital gain factor</returns>
        double GetAiryscanModeDigitalGainFactor();

        /// <summary>
        /// get a list of the names of all supported microscope objectives
        /// </summary>
        /// <returns>the list of supported objectives</returns>
        string[] GetSupportedObjectiveList();
    }
}

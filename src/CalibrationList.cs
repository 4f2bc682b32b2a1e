using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// This class represents the list of beamshift positions in the calibration file.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MTBRTCalibrationListBeamshift
    {
        private List<MTBRTCalibrationListBeamshiftValue> beamshiftValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBRTCalibrationListBeamshift"/> class.
        /// </summary>
        public MTBRTCalibrationListBeamshift()
        {
            beamshiftValues = new List<MTBRTCalibrationListBeamshiftValue>();
        }

        /// <summary>
        /// Gets or sets the beamshift values.
        /// </summary>
        /// <value>The beamshift values.</value>
        [XmlElement("BeamshiftValue")]
        public List<MTBRTCalibrationListBeamshiftValue> BeamshiftValues
        {
            get
            {
                return beamshiftValues;
            }
            set
            {
                beamshiftValues = value;
            }
        }
    }

    /// <summary>
    /// This class represents the list of Aotf lines in the calibration file.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MTBRTCalibrationListAotfLines
    {
        private List<MTBRTCalibrationListAotfLineValue> aotfLineValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBRTCalibrationListAotfLines"/> class.
        /// </summary>
        public MTBRTCalibrationListAotfLines()
        {
            aotfLineValues = new List<MTBRTCalibrationListAotfLineValue>();
        }

        /// <summary>
        /// Gets or sets the Aotf line values.
        /// </summary>
        /// <value>The Aotf line values.</value>
        [XmlElement("AotfLineValue")]
        public List<MTBRTCalibrationListAotfLineValue> AotfLineValues
        {
            get
            {
                return aotfLineValues;
            }
            set
            {
                aotfLineValues = value;
            }
        }
    }

    /// <summary>
    /// This class represents the Beamshift information in the calibration list file.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MTBRTCalibrationListBeamshiftValue
    {
        /// <summary>
        /// Gets or sets the index of the beamshift position.
        /// </summary>
        /// <value>The index of the beamshift position.</value>
        [XmlAttributeAttribute()]
        public int MbsPosition
        {
            // Defaults to 0 when the MbsPosition attribute is missing.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the calibration value in x steps.
        /// </summary>
        /// <value>The calibration value in x steps.</value>
        [XmlAttributeAttribute()]
        public double XSteps
        {
            // XSteps and YSteps are doubles, so fractional step counts are kept as they are in the
            // file.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the calibration value in y steps.
        /// </summary>
        /// <value>The calibration value in y steps.</value>
        [XmlAttributeAttribute()]
        public double YSteps
        {
            get;
            set;
        }
    }

    /// <summary>
    /// This class represents the Aotf information of a calibration file
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MTBRTCalibrationListAotfLineValue
    {
        /// <summary>
        /// Gets or sets the wave length.
        /// </summary>
        /// <value>The length of the wave.</value>
        [XmlAttributeAttribute()]
        public int WaveLength
        {
            // WaveLength is an int attribute; a fractional value in the file makes deserialization
            // fail.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the frequency.
        /// </summary>
        /// <value>The frequency.</value>
        [XmlAttributeAttribute()]
        public double Frequency
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the power.
        /// </summary>
        /// <value>The power.</value>
        [XmlAttributeAttribute()]
        public double Power
        {
            get;
            set;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// This class represents the Metadata of the calibration list.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MTBRTCalibrationListMetaDetector
    {
        /// <summary>
        /// The list is created in the constructor, so it is never null on a new instance, but the
        /// ChannelData setter accepts null and a deserializer may replace it.
        /// </summary>
        private List<MTBRTCalibrationListMetaChannel> detectorData;


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBRTCalibrationListMetaDetector"/> class.
        /// </summary>
        public MTBRTCalibrationListMetaDetector()
        {
            // An empty list serializes as no CalibrationData elements, so a detector with no
            // channels still writes a valid element.
            detectorData = new List<MTBRTCalibrationListMetaChannel>();
        }

        /// <summary>
        /// Gets or sets the channel data.
        /// </summary>
        /// <value>The channel data.</value>
        [XmlElement("CalibrationData")]
        public List<MTBRTCalibrationListMetaChannel> ChannelData
        {
            get
            {
                return detectorData;
            }
            set
            {
                // No copy is made; the caller's list becomes this instance's storage, and later
                // changes to it show through ChannelData.
                detectorData = value;
            }
        }
    }

    /// <summary>
    /// This class represents the Metadata of the calibration list.
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MTBRTCalibrationListMetaChannel
    {
        int m_InputChannel;
        double m_NullOffset;
        double m_GainCorrection;
        /// <summary>
        /// Never set by either constructor, so it stays 0.0 unless assigned or read from the
        /// DiscriCoarse attribute.
        /// </summary>
        double m_DiscriCoarse;


        /// <summary>
        /// Initializes a new instance of the <see cref="MTBRTCalibrationListMetaChannel"/> class.
        /// </summary>
        public MTBRTCalibrationListMetaChannel()
        {
            m_InputChannel = 0;
            // The parameterless constructor used by XmlSerializer starts NullOffset at 3700.0, so
            // a file that omits the NullOffset attribute keeps this value instead of 0.
            m_NullOffset = 3700.0;
            // A GainCorrection of 1.0 is the default used when the attribute is absent.
            m_GainCorrection = 1.0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBRTCalibrationListMetaChannel"/> class.
        /// </summary>
        /// <param name="inputChannel">Input channel.</param>
        /// <param name="nullOffset">Null offset.</param>
        /// <param name="gainCorrection">Gain correction.</param>
        public MTBRTCalibrationListMetaChannel(int inputChannel, double nullOffset, double gainCorrection)
        {
            // This constructor leaves DiscriCoarse at 0.0.
            m_InputChannel = inputChannel;
            m_NullOffset = nullOffset;
            m_GainCorrection = gainCorrection;
        }


        /// <summary>
        /// Gets or sets the input channel.
        /// </summary>
        /// <value>The input channel.</value>
        [XmlAttributeAttribute()]
        public int InputChannel
        {
            get
            {
                return m_InputChannel;
            }
            set
            {
                m_InputChannel = value;
            }
        }

        /// <summary>
        /// Gets or sets the null offset.
        /// </summary>
        /// <value>The null offset.</value>
        [XmlAttributeAttribute()]
        public double NullOffset
        {
            get
            {
                return m_NullOffset;
            }
            set
            {
                m_NullOffset = value;
            }
        }

        /// <summary>
        /// Gets or sets the gain correction.
        /// </summary>
        /// <value>The gain correction.</value>
        [XmlAttributeAttribute()]
        public double GainCorrection
        {
            get
            {
                return m_GainCorrection;
            }
            set
            {
                m_GainCorrection = value;
            }
        }

        /// <summary>
        /// Gets or sets the discri coarse.
        /// </summary>
        /// <value>The discri coarse.</value>
        [XmlAttributeAttribute()]
        public double DiscriCoarse
        {
            get
            {
                return m_DiscriCoarse;
            }
            set
            {
                m_DiscriCoarse = value;
            }
        }
    }



    /// <summary>
    /// This class represents the FiberMatrix and UnmixingMatrix information in the calibration file
    /// </summary>
    [Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MTBRTCalibrationSRMatrices
    {
        /// <summary>
        /// Both fields start null because there is no constructor; with IsNullable=true a null
        /// matrix is written as an element with xsi:nil instead of being omitted.
        /// </summary>
        private MTBRTCalibrationFiberMatrix fiberMatrix;
        private MTBMatrix<double> unmixingMatrix;

        /// <summary>
        /// Gets or sets the fiber matrix.
        /// </summary>
        /// <value>The fiber matrix.</value>
        [XmlElement("FiberMatrix", IsNullable=true)]
        public MTBRTCalibrationFiberMatrix FiberMatrix
        {
            get
            {
                return fiberMatrix;
            }
            set
            {
                fiberMatrix = value;
            }
        }

        /// <summary>
        /// Gets or sets the unmixing matrix.
        /// </summary>
        /// <value>The unmixing matrix.</value>
        [XmlElement("UnmixingMatrix", IsNullable=true)]
        public MTBMatrix<double> UnmixingMatrix
        {
            get
            {
                return unmixingMatrix;
            }
            set
            {
                unmixingMatrix = value;
            }
        }


    }

    /// <summary>
    /// This class represents the FiberMatrix
    /// </summary>
    [System.Serializable()]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MTBRTCalibrationFiberMatrix
    {
        private double elementSize;
        private MTBMatrix<int> airyRingMapping;
        private double rotation;
        private MTBMatrix<int> matrixData;

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBRTCalibrationFiberMatrix"/> class.
        /// </summary>
        public MTBRTCalibrationFiberMatrix()
        {
            // Defaults are ElementSize 1, Rotation 0 and two empty matrices, so a freshly built
            // fiber matrix has no null members.
            elementSize = 1;
            airyRingMapping = new MTBMatrix<int>();
            rotation = 0;
            matrixData = new MTBMatrix<int>();
        }

        /// <summary>
        /// Gets or sets the size of the element.
        /// </summary>
        /// <value>The size of the element.</value>
        [XmlElement()]
        public double ElementSize
        {
            get
            {
                return elementSize;
            }
            // No range check is made here; zero or negative sizes are stored as given.
            set
            {
                elementSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the airy ring mapping.
        /// </summary>
        /// <value>The airy ring mapping.</value>
        [XmlElement()]
        public MTBMatrix<int> AiryRingMapping
        {
            get
            {
                return airyRingMapping;
            }
            set
            {
                airyRingMapping = value;
            }
        }

        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        /// <value>The rotation.</value>
        [XmlElement()]
        public double Rotation
        {
            get
            {
                return rotation;
            }
            set
            {
                rotation = value;
            }
        }

        /// <summary>
        /// Gets or sets the matrix data.
        /// </summary>
        /// <value>The matrix data.</value>
        [XmlElement()]
        public MTBMatrix<int> MatrixData
        {
            get
            {
                return matrixData;
            }
            set
            {
                matrixData = value;
            }
        }
    }
}

/*
 * Holds scanner calibration tables as plain classes for XML serialization: three wrapper classes
 * each keep one list, the two calibration list types share an abstract base, and that base stores
 * a waveform as its XML name while also offering an integer id. The integer and enum views are
 * marked XmlIgnore, so only the text names reach the file; each read or write of those views
 * converts through a lookup kept in the object. Reading a waveform id for a name it does not know,
 * or setting an id it does not know, adds an entry to that object's table, so later conversions on
 * the same object return the same value. Because each list property carries XmlElement, its items
 * are written as repeated elements directly under the parent, with no wrapping element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary for the MTBRTCalibrationListScannerSyntheseData class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
    public class MTBRTCalibrationListScannerSyntheseData
	{
		/// <summary>
		/// Starts as an empty list; the setter stores whatever it is given, including null.
		/// </summary>
		private List<MTBRTCalibrationListScannerCalibration> scannerSyntheseData;

		/// <summary>
		/// Summary for the MTBRTCalibrationListScannerSyntheseData Constructor
		/// </summary>
        public MTBRTCalibrationListScannerSyntheseData()
		{
			// Creating the list here lets callers add entries at once on an object built in code.
			this.scannerSyntheseData = new List<MTBRTCalibrationListScannerCalibration>();
		}

		/// <summary>
		/// A list with all MTBRTCalibrationListScannerCalibrations within the calibration file
		/// </summary>
		[XmlElement("SyntheseData")]
		public List<MTBRTCalibrationListScannerCalibration> ScannerSyntheseData
		{
			get { return scannerSyntheseData; }
			set { scannerSyntheseData = value; }
		}
	}

    /// <summary>
    /// Same pattern as the synthese wrapper, with items written as ReadbackData elements.
    /// </summary>
    [Serializable]
    [ComVisibleAttribute(false)]
    public class MTBRTCalibrationListScannerReadbackData
    {
        private List<MTBRTCalibrationListReadbackCalibration> scannerReadbackData;

        public MTBRTCalibrationListScannerReadbackData()
        {
            this.scannerReadbackData = new List<MTBRTCalibrationListReadbackCalibration>();
        }

        [XmlElement("ReadbackData")]
        public List<MTBRTCalibrationListReadbackCalibration> ScannerReadbackData
        {
            get { return scannerReadbackData; }
            set { scannerReadbackData = value; }
        }
    }

    /// <summary>
    /// Same pattern again, with items written as FrequencyResponseData elements.
    /// </summary>
    [Serializable]
    [ComVisibleAttribute(false)]
    public class MTBRTCalibrationListScannerFrequencyResponseData
    {
        private List<MTBRTCalibrationListFrequencyResponse> scannerFrequencyResponseData;

        public MTBRTCalibrationListScannerFrequencyResponseData()
        {
            this.scannerFrequencyResponseData = new List<MTBRTCalibrationListFrequencyResponse>();
        }

        [XmlElement("FrequencyResponseData")]
        public List<MTBRTCalibrationListFrequencyResponse> ScannerFrequencyResponseData
        {
            get { return scannerFrequencyResponseData; }
            set { scannerFrequencyResponseData = value; }
        }
    }

    /// <summary>
    /// Holds the state shared by scanner and readback calibrations: the waveform name and the list
    /// of per-frequency calibrations that each subclass exposes under its own property name.
    /// </summary>
    [Serializable]
    [ComVisibleAttribute(false)]
    public abstract class MTBRTCalibrationListScannerCalibrationBase
    {
        /// <summary>
        /// These are the names written to the Waveform attribute for the three waveforms the
        /// constructor registers.
        /// </summary>
        const string Waveform_Triangle = "Triangle";
        const string Waveform_DoubleFrequencySawtooth = "DoubleFrequencySawtooth";
        const string Waveform_SingleFrequencySawtooth = "SingleFrequencySawtooth";

        /// <summary>
        /// Name-to-id table, one per instance, which grows when an unknown name or id is converted;
        /// SortedDictionary enumerates by name, which sets the search order in WaveformID2String.
        /// </summary>
        SortedDictionary<string, int> m_AvailableWaveforms;

        /// <summary>
        /// Each new instance starts as Triangle with ids 4, 5 and 6 registered, so the table is
        /// never empty after construction.
        /// </summary>
        public MTBRTCalibrationListScannerCalibrationBase()
        {
            waveform = Waveform_Triangle;
            scannerData =
                new List<MTBRTCalibrationListFrequencyCalibration>();

            m_AvailableWaveforms = new SortedDictionary<string, int>();
            m_AvailableWaveforms[Waveform_Triangle] = 4;
            m_AvailableWaveforms[Waveform_DoubleFrequencySawtooth] = 5;
            m_AvailableWaveforms[Waveform_SingleFrequencySawtooth] = 6;
        }

        /// <summary>
        /// The text name is the stored state; the integer Waveform is derived from it on every
        /// read.
        /// </summary>
        string waveform;
        protected List<MTBRTCalibrationListFrequencyCalibration> scannerData;

        /// <summary>
        /// Reading this property can add to the table when the stored name is not known yet.
        /// </summary>
        [XmlIgnore]
        public int Waveform
        {
            get { return String2WaveformID(waveform); }
            set { waveform = WaveformID2String(value); }
        }

        /// <summary>
        /// The deserializer sets the raw name here with no check; an unknown name only gets an id
        /// when Waveform is first read.
        /// </summary>
        [XmlAttribute("Waveform")]
        public string WaveformName
        {
            get { return waveform; }
            set { waveform = value; }
        }

        /// <summary>
        /// Null or empty gives 0 and is not registered. A known name returns its id. An unknown
        /// name gets one more than the largest id present and is stored, so with the default table
        /// "Sine" gets 7, and a second unknown name then gets 8.
        /// </summary>
        int String2WaveformID(string waveform)
        {
            if (waveform == null || waveform == "")
                return 0;

            // TryGetValue sets ret to 0 when the name is missing, so the search for the largest id
            // below starts from 0.
            int ret = 0;
            if (m_AvailableWaveforms.TryGetValue(waveform, out ret))
                return ret;

            if (m_AvailableWaveforms.Count != 0)
            {
                foreach (int waveformID in m_AvailableWaveforms.Values)
                {
                    if (waveformID > ret)
                        ret = waveformID;
                }
                ret++;
            }
            // Registering the new name makes later reads of the same name return the same id.
            m_AvailableWaveforms[waveform] = ret;

            return ret;
        }

        /// <summary>
        /// Finds the first name, in name order, whose id matches; for example 5 returns
        /// "DoubleFrequencySawtooth".
        /// </summary>
        string WaveformID2String(int waveform)
        {
            foreach (var waveformSpec in m_AvailableWaveforms)
            {
                if (waveformSpec.Value == waveform)
                    return waveformSpec.Key;
            }

            // An unmatched id such as 9 becomes "UnknownWaveform9" and is registered with 9, so
            // reading Waveform afterwards returns 9 again. Id 0 also takes this path, since 0 is
            // never stored for the empty name.
            string waveformName = "UnknownWaveform" + waveform;
            m_AvailableWaveforms[waveformName] = waveform;
            return waveformName;
        }
    }

	/// <summary>
	/// Summary for the MTBRTCalibrationListScannerCalibration class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationListScannerCalibration : MTBRTCalibrationListScannerCalibrationBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public MTBRTCalibrationListScannerCalibration()
		{
		}

		/// <summary>
		/// Contains the calibration values for a waveform
		/// </summary>
		[XmlElement("CalibrationData")]
		public List<MTBRTCalibrationListFrequencyCalibration> ScannerData
		{
			// Exposes the base class list; readback calibrations write the same list under the
			// same CalibrationData element name.
			get { return scannerData; }
			set { scannerData = value; }
		}
	}

    /// <summary>
    /// Same shape as the scanner calibration, with the shared list exposed as ReadbackData.
    /// </summary>
    [Serializable]
    [ComVisibleAttribute(false)]
    public class MTBRTCalibrationListReadbackCalibration : MTBRTCalibrationListScannerCalibrationBase
    {
        public MTBRTCalibrationListReadbackCalibration()
        {
        }

        [XmlElement("CalibrationData")]
        public List<MTBRTCalibrationListFrequencyCalibration> ReadbackData
        {
            get { return scannerData; }
            set { scannerData = value; }
        }
    }

	/// <summary>
	/// Summary for the MTBRTCalibrationListFrequencyResponse class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationListFrequencyResponse
	{
        /// <summary>
        /// Holds the text written to the FrequencyResponseType attribute; the enum property is
        /// computed from it.
        /// </summary>
        private string frequencyResponseType;
		private List<MTBRTCalibrationListFrequencyResponseValue> frequencyResponseData;
        /// <summary>
        /// These three strings are the attribute values recognised by the conversion methods below.
        /// </summary>
        private const string FrequencyResponseType_Voltage2Voltage = "Readback";
        private const string FrequencyResponseType_Voltage2Mechanic = "Mechanical";
        private const string FrequencyResponseType_Mechanic2Voltage = "MechanicalReadback";

		/// <summary>
		/// Summary for the MTBRTCalibrationListFrequencyResponse Constructor
		/// </summary>
		public MTBRTCalibrationListFrequencyResponse()
		{
            // The default text "Readback" reads back as ControlVoltageToReadbackVoltage.
            this.frequencyResponseType = FrequencyResponseType_Voltage2Voltage;
			this.frequencyResponseData = new List<MTBRTCalibrationListFrequencyResponseValue>();
		}

        /// <summary>
        /// XmlIgnore keeps the enum out of the XML; only the text name is stored.
        /// </summary>
        [XmlIgnore]
        public MTBRTFrequencyResponseType FrequencyResponseType
        {
            get { return String2FrequencyResponseType(frequencyResponseType); }
            set { frequencyResponseType = FrequencyResponseType2String(value); }
        }

		/// <summary>
		/// The calibration steps
		/// </summary>
		[XmlElement("CalibrationData")]
		public List<MTBRTCalibrationListFrequencyResponseValue> FrequencyResponseData
		{
			get { return frequencyResponseData; }
			set { frequencyResponseData = value; }
		}

        /// <summary>
        /// The deserializer stores the text as found, without checking it against the known names.
        /// </summary>
        [XmlAttribute("FrequencyResponseType")]
        public string FrequencyResponseTypeName
        {
            get { return frequencyResponseType; }
            set { frequencyResponseType = value; }
        }

        /// <summary>
        /// Any text other than the two mechanical names, including null or an unknown string, gives
        /// ControlVoltageToReadbackVoltage, because ret starts at that value and no case changes
        /// it.
        /// </summary>
        MTBRTFrequencyResponseType String2FrequencyResponseType(string type)
        {
            MTBRTFrequencyResponseType ret = MTBRTFrequencyResponseType.ControlVoltageToReadbackVoltage;
            switch (type)
            {
                case FrequencyResponseType_Voltage2Mechanic: ret = MTBRTFrequencyResponseType.ControlVoltageToMechanicPosition; break;
                case FrequencyResponseType_Mechanic2Voltage: ret = MTBRTFrequencyResponseType.MechanicPositionToReadbackVoltage; break;
                case FrequencyResponseType_Voltage2Voltage: break;
            }
            return ret;
        }

        /// <summary>
        /// An enum value outside the three named cases is written as "Readback", the same as
        /// ControlVoltageToReadbackVoltage.
        /// </summary>
        string FrequencyResponseType2String(MTBRTFrequencyResponseType type)
        {
            string ret = FrequencyResponseType_Voltage2Voltage;
            switch (type)
            {
                case MTBRTFrequencyResponseType.ControlVoltageToMechanicPosition: ret = FrequencyResponseType_Voltage2Mechanic; break;
                case MTBRTFrequencyResponseType.MechanicPositionToReadbackVoltage: ret = FrequencyResponseType_Mechanic2Voltage; break;
                case MTBRTFrequencyResponseType.ControlVoltageToReadbackVoltage: break;
            }
            return ret;
        }
	}

	/// <summary>
	/// Summary for the MTBRTCalibrationListFrequencyCalibration class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
    public class MTBRTCalibrationListFrequencyCalibration
	{
        /// <summary>
        /// Starting value for NominalFieldWidth; the center position starts at 0.
        /// </summary>
        const double c_cDefaultNominalFieldWidth = 0.8;

		double frequency;
        double nominalCenterPosition;
        double nominalFieldWidth;
        /// <summary>
        /// Both lists start empty and are written as repeated AreaOfOperation and Value elements.
        /// </summary>
        List<MTBRTCalibrationAreaOfOperation> areasOfOperation;
        List<MTBRTCalibrationListFrequencyCalibrationValue> calibrationData;
	
		/// <summary>
		/// Summary for the MTBRTCalibrationListFrequencyCalibration Constructor
		/// </summary>
		public MTBRTCalibrationListFrequencyCalibration()
		{
			this.frequency = 0d;
            this.nominalCenterPosition = 0d;
            this.nominalFieldWidth = c_cDefaultNominalFieldWidth;
            this.areasOfOperation = new List<MTBRTCalibrationAreaOfOperation>();
            // Creating the lists here lets code add areas and values without a null check on a
            // newly built object.
            this.calibrationData = new List<MTBRTCalibrationListFrequencyCalibrationValue>();
		}

		/// <summary>
		/// The frequency value in Hz
		/// </summary>
		[XmlAttribute]
		public double Frequency
		{
			get { return frequency; }
			set { frequency = value; }
		}

        /// <summary>
        /// Stored and serialized as given; this class does no range check on it.
        /// </summary>
        [XmlAttribute]
        public double NominalCenterPosition
        {
            get { return nominalCenterPosition; }
            set { nominalCenterPosition = value; }
        }

        [XmlAttribute]
        public double NominalFieldWidth
        {
            get { return nominalFieldWidth; }
            set { nominalFieldWidth = value; }
        }

        [XmlElement("AreaOfOperation")]
        public List<MTBRTCalibrationAreaOfOperation> AreasOfOperation
        {
            get { return areasOfOperation; }
            set { areasOfOperation = value; }
        }

		/// <summary>
		/// The calibration steps
		/// </summary>
        [XmlElement("Value")]
        public List<MTBRTCalibrationListFrequencyCalibrationValue> CalibrationData
        {
            get { return calibrationData; }
            set { calibrationData = value; }
        }
	}

	//====================================================
	/// <summary>
	/// Summary for the MTBRTCalibrationListFrequencyCalibrationValue class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationListFrequencyCalibrationValue
	{
		/// <summary>
		/// Order is a double and is stored as given; this class does not sort or check the
		/// calibration steps.
		/// </summary>
		private double order;
		private double amplitude;
		private double phase;
	
		/// <summary>
		/// Summary for the MTBRTCalibrationListFrequencyCalibrationValue Constructor
		/// </summary>
		public MTBRTCalibrationListFrequencyCalibrationValue()
		{
			this.order = 0d;
            this.amplitude = 0d;
			this.phase = 0d;
		}

		/// <summary>
		/// Summary for the MTBRTCalibrationListFrequencyCalibrationValue Constructor
		/// </summary>
		/// <param name="order">The order of the calibration step</param>
		/// <param name="amplitude">Amplitude modifying gain factor</param>
		/// <param name="phase">Phase offset value in Degrees</param>
		public MTBRTCalibrationListFrequencyCalibrationValue(double order, double amplitude, double phase)
		{
			// Values are stored as passed, with no range or unit check.
			this.order = order;
            this.amplitude = amplitude;
			this.phase = phase;
		}

		/// <summary>
		/// The order of the calibration step
		/// </summary>
		[XmlAttribute]
		public double Order
		{
			get { return order; }
			set { order = value; }
		}
	
		/// <summary>
		/// The amplitude modifying factor
		/// </summary>
		[XmlAttribute]
		public double Amplitude
		{
			get { return amplitude; }
			set { amplitude = value; }
		}

		/// <summary>
		/// The phase offset
		/// </summary>
		[XmlAttribute]
		public double Phase
		{
			get { return phase; }
			set { phase = value; }
		}
	}

    //====================================================
    /// <summary>
    /// Summary for the MTBRTCalibrationAreaOfOperation class
    /// </summary>
    [Serializable]
    [ComVisibleAttribute(false)]
    public class MTBRTCalibrationAreaOfOperation
    {
        /// <summary>
        /// Points are written as repeated Point elements in list order, and deserialization keeps
        /// that order.
        /// </summary>
        private List<MTBRTCalibrationAreaOfOperationPoint> areaOfOperation;

        /// <summary>
        /// Summary for the MTBRTCalibrationAreaOfOperation Constructor
        /// </summary>
        public MTBRTCalibrationAreaOfOperation()
        {
            // Starts empty so points can be added directly after construction.
            this.areaOfOperation = new List<MTBRTCalibrationAreaOfOperationPoint>();
        }

        /// <summary>
        /// The area of operation
        /// </summary>
        [XmlElement("Point")]
        public List<MTBRTCalibrationAreaOfOperationPoint> AreaOfOperation
        {
            get { return areaOfOperation; }
            set { areaOfOperation = value; }
        }
    }

    //====================================================
    /// <summary>
    /// Summary for the MTBRTCalibrationAreaOfOperationPoint class
    /// </summary>
    [Serializable]
    [ComVisibleAttribute(false)]
    public class MTBRTCalibrationAreaOfOperationPoint
    {
        /// <summary>
        /// Stored exactly as passed; this class does not normalize the values.
        /// </summary>
        private double normalizedPhase;
        private double normalizedAmplitude;

        /// <summary>
        /// Summary for the MTBRTCalibrationAreaOfOperationPoint Constructor
        /// </summary>
        public MTBRTCalibrationAreaOfOperationPoint()
        {
            this.normalizedPhase = 0d;
            this.normalizedAmplitude = 0d;
        }

        /// <summary>
        /// Summary for the MTBRTCalibrationAreaOfOperationPoint Constructor
        /// </summary>
        /// <param name="phase">Frequency value in normalized phase</param>
        /// <param name="amplitude">Amplitude value in normalized amplitude</param>
        public MTBRTCalibrationAreaOfOperationPoint(double phase, double amplitude)
        {
            // The phase argument goes into normalizedPhase and the amplitude argument into
            // normalizedAmplitude, in that order.
            this.normalizedPhase = phase;
            this.normalizedAmplitude = amplitude;
        }

        /// <summary>
        /// The normalized phase value
        /// </summary>
        [XmlAttribute]
        public double Phase
        {
            get { return normalizedPhase; }
            set { normalizedPhase = value; }
        }

        /// <summary>
        /// The normalized amplitude value
        /// </summary>
        [XmlAttribute]
        public double Amplitude
        {
            get { return normalizedAmplitude; }
            set { normalizedAmplitude = value; }
        }
    }


	/// <summary>
	/// Summary for the MTBRTCalibrationListFrequencyResponseValue class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationListFrequencyResponseValue
	{
		/// <summary>
		/// One sample of a frequency response; the list in MTBRTCalibrationListFrequencyResponse
		/// keeps these in the order they were added or read.
		/// </summary>
		private double frequency;
		private double amplitude;
		private double phase;
	
		/// <summary>
		/// Summary for the MTBRTCalibrationListFrequencyResponseValue Constructor
		/// </summary>
		public MTBRTCalibrationListFrequencyResponseValue()
		{
			this.frequency = 0d;
			this.amplitude = 0d;
			this.phase = 0d;
		}

		/// <summary>
		/// Summary for the MTBRTCalibrationListFrequencyResponseValue Constructor
		/// </summary>
		/// <param name="frequency">Frequency value in Hz</param>
		/// <param name="amplitude">Amplitude modifying gain factor</param>
		/// <param name="phase">Phase offset value in Degrees</param>
		public MTBRTCalibrationListFrequencyResponseValue(double frequency, double amplitude, double phase)
		{
			// Values are stored as passed, with no unit conversion.
			this.frequency = frequency;
			this.amplitude = amplitude;
			this.phase = phase;
		}

		/// <summary>
		/// The frequency value in Hz
		/// </summary>
		[XmlAttribute]
		public double Frequency
		{
			get { return frequency; }
			set { frequency = value; }
		}
	
		/// <summary>
		/// The amplitude modifying factor
		/// </summary>
		[XmlAttribute]
		public double Amplitude
		{
			get { return amplitude; }
			set { amplitude = value; }
		}

		/// <summary>
		/// The phase offset
		/// </summary>
		[XmlAttribute]
		public double Phase
		{
			get { return phase; }
			set { phase = value; }
		}
	}
}

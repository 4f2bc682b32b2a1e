using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary for the MTBRTCalibration class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibration
	{
		/// <summary>
		/// A serialized calibration entry: one unit's serial number, information about its last
		/// calibration, and a heterogeneous array of calibration lists.
		/// </summary>
		private string serialNumber;
		private MTBRTCalibrationInformation calibrationInformation;
		private object[] calibrationLists;

		/// <summary>
		/// Summary for the MTBRTCalibration Constructor
		/// </summary>
		public MTBRTCalibration()
		{
			// The constructor never leaves SerialNumber or CalibrationInformation null.
			// CalibrationList starts as null, not as an empty array.
			this.calibrationInformation = new MTBRTCalibrationInformation();
			this.serialNumber = string.Empty;
		}

		/// <summary>
		/// The serial number of the corresponding unit.
		/// </summary>
		[XmlAttribute("SerialNumber")]
		public string SerialNumber
		{
			get { return serialNumber; }
			set { serialNumber = value; }
		}

		/// <summary>
		/// Information about last calibration
		/// </summary>
		[XmlElement("CalibrationInformation")]
		public MTBRTCalibrationInformation CalibrationInformation
		{
			get { return calibrationInformation; }
			set { calibrationInformation = value; }
		}

		/// <summary>
		/// All calibrations (not every calibration is needed for every device)
		/// </summary>
		[XmlElement("CalibrationList", IsNullable=true)]
		public object[] CalibrationList
		{
			// Elements may be of any type registered as an extra type in
			// MTBRTCalibrationAvailable. Readers must test the runtime type of each element, as
			// LoadFromFile does.
			get { return calibrationLists; }
			set { calibrationLists = value; }
		}
	}

	//====================================================
	/// <summary>
	/// Summary for the MTBRTCalibrationInformation class
	/// </summary>
	[Serializable]
	public class MTBRTCalibrationInformation
	{
		/// <summary>
		/// Metadata written with each calibration. The constructor defaults mark a calibration that
		/// no tool has written yet.
		/// </summary>
		private string calibrationStructureVersion;
		private string lastCalibrationToolName;
		private string lastCalibrationToolVersion;
		private DateTime lastCalibrationDateTime;
		private string lastCalibrationUser;

		//----------------------------------------------------
		/// <summary>
		/// MTBRTCalibrationInformation Constructor
		/// </summary>
		public MTBRTCalibrationInformation()
		{
			this.calibrationStructureVersion = "1.0.0.0";
			this.lastCalibrationToolName = "No Tool";
			this.lastCalibrationToolVersion = "0.0.0.0";
			// DateTime.MinValue stands for no recorded calibration time.
			this.lastCalibrationDateTime = DateTime.MinValue;
			this.lastCalibrationUser = "Unknown";
		}

		//----------------------------------------------------
		/// <summary>
		/// Information about calibration structure
		/// </summary>
		[XmlElement("StructureVersion", IsNullable = false)]
		public string StructureVersion
		{
			get { return calibrationStructureVersion; }
			set { calibrationStructureVersion = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// Last calibration tool name
		/// </summary>
		[XmlElement("ToolName", IsNullable=false)]
		public string ToolName
		{
			get { return lastCalibrationToolName; }
			set { lastCalibrationToolName = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// Last calibration tool version
		/// </summary>
		[XmlElement("ToolVersion", IsNullable=false)]
		public string ToolVersion
		{
			get { return lastCalibrationToolVersion; }
			set { lastCalibrationToolVersion = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// Last calibration date and time
		/// </summary>
		[XmlElement("Time", IsNullable=false)]
		public DateTime Time
		{
			get { return lastCalibrationDateTime; }
			set { lastCalibrationDateTime = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// Last calibration user
		/// </summary>
		[XmlElement("User", IsNullable=false)]
		public string User
		{
			get { return lastCalibrationUser; }
			set { lastCalibrationUser = value; }
		}
	}
}

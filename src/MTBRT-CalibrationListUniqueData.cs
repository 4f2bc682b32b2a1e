using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary for the MTBRTCalibrationListUniqueData class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationListUniqueData
	{
		/// <summary>
		/// Key/value store kept as a list of string pairs. Every lookup is a linear scan that stops
		/// at the first match, so if a key appears twice, the later entry cannot be read, set or
		/// removed until the first is removed.
		/// </summary>
		private List<MTBRTCalibrationUniqueDataValue> calibrationUniqueDataValues;
	
		/// <summary>
		/// Summary for the MTBRTCalibrationListUniqueData Constructor
		/// </summary>
		public MTBRTCalibrationListUniqueData()
		{
			// The list can become null through the property setter; every method checks for this
			// and then returns false.
			this.calibrationUniqueDataValues = new List<MTBRTCalibrationUniqueDataValue>();
		}

		/// <summary>
		/// Contains all unique data values
		/// </summary>
		[XmlElement("CalibrationUniqueDataValue", IsNullable=true)]
		public List<MTBRTCalibrationUniqueDataValue> CalibrationUniqueDataValues
		{
			get { return calibrationUniqueDataValues; }
			set { calibrationUniqueDataValues = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// Check if a value for the given key is present.
		/// </summary>
		/// <param name="key">The key for the value</param>
		/// <returns>True if a value is present, otherwise false.</returns>
		public bool HasKey(string key)
		{
			//Default value
			if (this.calibrationUniqueDataValues == null)
				return false;

			//Check all available values
			foreach (MTBRTCalibrationUniqueDataValue uniqueValue in this.calibrationUniqueDataValues)
				if (uniqueValue.Key == key)
					return true;

			//Value not found, so return false.
			return false;
		}

		//----------------------------------------------------
		/// <summary>
		/// Sets a value for the given key, if there is any unique value for this key.
		/// </summary>
		/// <param name="key">The key for the unique data value</param>
		/// <param name="value">The value for this key</param>
		/// <returns>True on success, otherwise false.</returns>
		public bool SetValue(string key, string value)
		{
			//Default value
			if (this.calibrationUniqueDataValues == null)
				return false;

			//Check all available values
			for (int i=0; i<this.calibrationUniqueDataValues.Count; i++)
				if (this.calibrationUniqueDataValues[i].Key == key)
				{
					// Only existing keys are updated. SetValue never adds a key, so new entries
					// must be added to CalibrationUniqueDataValues directly.
					this.calibrationUniqueDataValues[i].Value = value;
					return true;
				}

			//Value not found, so return false.
			return false;		
		}

		//----------------------------------------------------
		/// <summary>
		/// Gets a string value for the given key, if there is any unique value for this key.
		/// </summary>
		/// <param name="key">The key for the unique data value</param>
		/// <param name="value">The value for this key</param>
		/// <returns>True on success, otherwise false.</returns>
		public bool GetValue(string key, out string value)
		{
			//Default value
			value = string.Empty;
			// value is always set, to string.Empty when the key is not found, so callers must use
			// the return value to tell a missing key from an empty value.
			if (this.calibrationUniqueDataValues == null)
				return false;

			//Check all available values
			for (int i=0; i<this.calibrationUniqueDataValues.Count; i++)
				if (this.calibrationUniqueDataValues[i].Key == key)
				{
					value = this.calibrationUniqueDataValues[i].Value;
					return true;
				}

			//Value not found, so return false.
			return false;		
		}

		//----------------------------------------------------
		/// <summary>
		/// Removes the value for the given key, if there is any unique value for this key.
		/// </summary>
		/// <param name="key">The key for the unique data value</param>
		/// <returns>True on success, otherwise false.</returns>
		public bool RemoveValue(string key)
		{
			//Default value
			if (this.calibrationUniqueDataValues == null)
				return false;

			//Check all available values
			for (int i=0; i<this.calibrationUniqueDataValues.Count; i++)
				if (this.calibrationUniqueDataValues[i].Key == key)
				{
					// Only the first entry with a matching key is removed.
					this.calibrationUniqueDataValues.RemoveAt(i);
					return true;
				}

			//Value not found, so return false.
			return false;		
		}
	}

	//====================================================
	/// <summary>
	/// Summary for the MTBRTCalibrationUniqueDataValue class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationUniqueDataValue
	{
		/// <summary>
		/// Both fields default to empty strings, so a new entry is written with empty attributes
		/// rather than none.
		/// </summary>
		private string _key;
		private string _value;

		/// <summary>
		/// Summary for the MTBRTCalibrationUniqueDataValue Constructor
		/// </summary>
		public MTBRTCalibrationUniqueDataValue()
		{
			this._key = string.Empty;
			this._value = string.Empty;
		}

		/// <summary>
		/// The key of the unique value
		/// </summary>
		[XmlAttribute("ValueKey")]
		public string Key
		{
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// The value of the unique value
		/// Should be serialized as string, otherwise some problems occured
		/// </summary>
		[XmlAttribute("Value")]
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}
}

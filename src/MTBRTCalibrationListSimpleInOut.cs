using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary for the MTBRTCalibrationListSimpleInOut class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationListSimpleInOut
	{
		/// <summary>
		/// Calibration lookup table of input/output points, converted in either direction by linear
		/// or nearest-point interpolation. Results are clamped to the range of the stored points.
		/// </summary>
		private enumCalibrationIterpolationMode interpolation;
		private string inputUnit;
		private string id;
		private double m_MinOutputValue;
		private double m_MinInputValue;
		private double m_MaxOutputValue;
		private double m_MaxInputValue;

		private List<MTBRTCalibrationListSimpleInOutValue> calibrationDataList;

		//----------------------------------------------------
		/// <summary>
		/// MTBRTCalibrationListSimpleInOut Constructor
		/// </summary>
		public MTBRTCalibrationListSimpleInOut()
		{
			this.interpolation = enumCalibrationIterpolationMode.Linear;
			// InputUnit defaults to null, so the attribute is left out of the file until it is
			// set.
			this.inputUnit = null;
			// The default Id is a single space.
			this.id = " ";
			this.calibrationDataList = new List<MTBRTCalibrationListSimpleInOutValue>();
		}

		//----------------------------------------------------
		/// <summary>
		/// The interpolation method for the calibration list
		/// </summary>
		[XmlAttribute]
		public enumCalibrationIterpolationMode Interpolation
		{
			get { return interpolation; }
			set { interpolation = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// The input data unit of the calibration list
		/// </summary>
		[XmlAttribute]
		public string InputUnit
		{
			get { return inputUnit; }
			set { inputUnit = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// The ID for the calibration
		/// </summary>
		[XmlAttribute]
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// The calibration list
		/// </summary>
		[XmlElement("Value")]
		public List<MTBRTCalibrationListSimpleInOutValue> CalibrationDataList
		{
			get { return calibrationDataList; }
			set 
			{
				calibrationDataList = value;
				// Keeps the clamping limits in step with the list. Adding to or editing the list
				// in place does not update them, so RecalculateMinMax must be called afterwards.
				this.RecalculateMinMax();
			}
		}

		//----------------------------------------------------
		/// <summary>
		/// Recalculates the min and max values for input and output
		/// </summary>
		public void RecalculateMinMax()
		{
			//Check there are any data
			if (this.calibrationDataList == null || this.calibrationDataList.Count == 0)
				return; 

			//Calculate min and max
			this.m_MinOutputValue = double.MaxValue;
			// Starting from the opposite extremes means the first point always sets all four
			// limits. An empty or null list returns early and keeps the previous limits.
			this.m_MaxOutputValue = double.MinValue;
			this.m_MinInputValue = double.MaxValue;
			this.m_MaxInputValue = double.MinValue;
			for (int i=0; i<this.calibrationDataList.Count; i++)
			{
				if (this.calibrationDataList[i].Output < this.m_MinOutputValue)
					this.m_MinOutputValue = this.calibrationDataList[i].Output;
				if (this.calibrationDataList[i].Output > this.m_MaxOutputValue)
					this.m_MaxOutputValue = this.calibrationDataList[i].Output;

				if (this.calibrationDataList[i].Input < this.m_MinInputValue)
					this.m_MinInputValue = this.calibrationDataList[i].Input;
				if (this.calibrationDataList[i].Input > this.m_MaxInputValue)
					this.m_MaxInputValue = this.calibrationDataList[i].Input;
			}
		}

		//----------------------------------------------------
		/// <summary>
		/// Calculates the input for a given output.
		/// </summary>
		/// <param name="output">The output of the calculation</param>
		/// <returns>The input for the likely given output.</returns>
		public double GetInputFromOutput(double output)
		{
			//No data - return identical value
			if (this.calibrationDataList == null)
				return output;

			//One data list - return with ratio 1 
			if (this.calibrationDataList.Count < 2)
				return output;

			//Search two nearest area
			int idxHigh = 0;
			// The point search follows list order, not value order. idxHigh is the first point
			// whose Output is at or above the requested value, and idxLow is the last point at or
			// below it. The table therefore needs to be sorted by Output for the pair to bracket
			// the value.
			for (int i=0; i<this.calibrationDataList.Count; i++)
			{
				if (this.calibrationDataList[i].Output >= output)
				{
					idxHigh = i;
					break;
				}
			}
			// If no point qualifies, the index stays 0.
			int idxLow = 0;
			for (int i=this.calibrationDataList.Count-1; i>=0; i--)
			{
				if (this.calibrationDataList[i].Output <= output)
				{
					idxLow = i;
					break;
				}
			}
			// If both searches land on the same point, the pair is widened to its next neighbour,
			// or to the previous one at the end of the list. A value below the table then
			// extrapolates from the first two points; one above it pairs the last point with the
			// first, and the clamp below limits the result.
			if (idxLow == idxHigh)
			{
				//Corner point
				if (idxHigh + 1 < this.calibrationDataList.Count)
					idxHigh++;
				else if (idxLow - 1 >= 0)
					idxLow--;
			}

			// An exact match returns the stored input directly, without interpolating.
			if (this.calibrationDataList[idxHigh].Output == output)
				return this.calibrationDataList[idxHigh].Input;

			if (this.calibrationDataList[idxLow].Output == output)
				return this.calibrationDataList[idxLow].Input;

			//Calculate ratios
			double ratio;
			double result;
			if (this.Interpolation == enumCalibrationIterpolationMode.Linear)
			{
				// Example with points (Input 0, Output 0) and (Input 10, Output 100): output 50
				// gives ratio 0.5 and input 5. Output 150 pairs the last point with the first and
				// gives input 15, which the clamp below reduces to 10.
				ratio = (output - this.calibrationDataList[idxLow].Output) / (this.calibrationDataList[idxHigh].Output - this.calibrationDataList[idxLow].Output);
				result = this.calibrationDataList[idxLow].Input +
						ratio * (this.calibrationDataList[idxHigh].Input - this.calibrationDataList[idxLow].Input);
			}
			else
			{
				double distanceLow = Math.Abs(this.calibrationDataList[idxLow].Output - output);
				double distanceHigh = Math.Abs(this.calibrationDataList[idxHigh].Output - output);
				// On an equal distance the lower-index point wins.
				if (distanceLow <= distanceHigh)
					result = this.calibrationDataList[idxLow].Input;
				else
					result = this.calibrationDataList[idxHigh].Input;
			}

			//Exceed borders?
			if (result < this.m_MinInputValue)
				result = this.m_MinInputValue;
			else if (result > this.m_MaxInputValue)
				result = this.m_MaxInputValue;

			//Return result
			return result;
		}

		//----------------------------------------------------
		/// <summary>
		/// Calculates the output for a given input.
		/// </summary>
		/// <param name="input">The input of the calculation</param>
		/// <returns>The output for the likely given input.</returns>
		public double GetOutputFromInput(double input)
		{
			//No data - return identical value
			if (this.calibrationDataList == null)
				return input;

			//One data list - return with ratio 1 
			if (this.calibrationDataList.Count < 2)
				return input;

			//Search two nearest area
			int idxHigh = 0;
			// This is the same search as in GetInputFromOutput, but on Input, so the table needs
			// to be sorted by Input here.
			for (int i=0; i<this.calibrationDataList.Count; i++)
			{
				if (this.calibrationDataList[i].Input >= input)
				{
					idxHigh = i;
					break;
				}
			}
			int idxLow = 0;
			for (int i=this.calibrationDataList.Count-1; i>=0; i--)
			{
				if (this.calibrationDataList[i].Input <= input)
				{
					idxLow = i;
					break;
				}
			}
			if (idxLow == idxHigh)
			{
				//Corner point
				if (idxHigh + 1 < this.calibrationDataList.Count)
					idxHigh++;
				else if (idxLow - 1 >= 0)
					idxLow--;
			}

			if (this.calibrationDataList[idxHigh].Input == input)
				return this.calibrationDataList[idxHigh].Output;

			if (this.calibrationDataList[idxLow].Input == input)
				return this.calibrationDataList[idxLow].Output;

			//Calculate ratios
			double ratio;
			double result;
			if (this.Interpolation == enumCalibrationIterpolationMode.Linear)
			{
				// Example with points (0, 0) and (10, 100): input 2.5 gives ratio 0.25 and output
				// 25. Input -5 extrapolates to -50, which the clamp reduces to 0.
				ratio = (input - this.calibrationDataList[idxLow].Input) / (this.calibrationDataList[idxHigh].Input - this.calibrationDataList[idxLow].Input);
				result = this.calibrationDataList[idxLow].Output +
						ratio * (this.calibrationDataList[idxHigh].Output - this.calibrationDataList[idxLow].Output);
			}
			else
			{
				double distanceLow = Math.Abs(this.calibrationDataList[idxLow].Input - input);
				double distanceHigh = Math.Abs(this.calibrationDataList[idxHigh].Input - input);
				// On an equal distance the lower-index point wins.
				if (distanceLow <= distanceHigh)
					result = this.calibrationDataList[idxLow].Output;
				else
					result = this.calibrationDataList[idxHigh].Output;
			}

			//Exceed borders?
			if (result < this.m_MinOutputValue)
				result = this.m_MinOutputValue;
			else if (result > this.m_MaxOutputValue)
				result = this.m_MaxOutputValue;

			//Return result
			return result;
		}
	}
}

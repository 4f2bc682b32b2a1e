using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary for the MTBRTCalibrationListSimpleInOutValue class
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationListSimpleInOutValue
	{
		/// <summary>
		/// One point of a lookup table. The parameterless constructor is there for XmlSerializer,
		/// and both values are written as attributes.
		/// </summary>
		private double input;
		private double output;

		/// <summary>
		/// Summary for the MTBRTCalibrationListSimpleInOutValue Constructor
		/// </summary>
		public MTBRTCalibrationListSimpleInOutValue()
		{
			this.input = 0d;
			this.output = 0d;
		}

		/// <summary>
		/// Summary for the MTBRTCalibrationListSimpleInOutValue Constructor
		/// </summary>
		/// <param name="input">The input value</param>
		/// <param name="output">The output value</param>
		public MTBRTCalibrationListSimpleInOutValue(double input, double output)
		{
			this.input = input;
			this.output = output;
		}

		/// <summary>
		/// The input value
		/// </summary>
		[XmlAttribute]
		public double Input
		{
			get { return input; }
			set { input = value; }
		}

		/// <summary>
		/// The output value
		/// </summary>
		[XmlAttribute]
		public double Output
		{
			get { return output; }
			set { output = value; }
		}
	}
}

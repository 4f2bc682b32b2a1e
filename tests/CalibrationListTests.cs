/*
 * Checks the conversion, key/value and naming rules of single calibration lists without touching
 * files. SimpleInOutTests builds tables through Table and converts both ways with Linear and
 * Discrete interpolation: at points, between points, past the ends and with too few points.
 * UniqueDataTests walks one key through read, set and remove, and ScannerCalibrationNameTests
 * converts waveform ids and frequency response types to names and back.
 */
using System.Collections.Generic;
using Xunit;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api.Tests
{
    /// <summary>
    /// Conversions through SimpleInOut tables.
    /// </summary>
    public class SimpleInOutTests
    {
        /// <summary>
        /// Reads the numbers as input/output pairs, so 0, 0, 10, 100 gives the points (0, 0) and
        /// (10, 100). It needs an even count, since inputOutput[i + 1] is read for each pair.
        /// </summary>
        private static MTBRTCalibrationListSimpleInOut Table(enumCalibrationIterpolationMode mode, params double[] inputOutput)
        {
            List<MTBRTCalibrationListSimpleInOutValue> points = new List<MTBRTCalibrationListSimpleInOutValue>();
            for (int i = 0; i < inputOutput.Length; i += 2)
                points.Add(new MTBRTCalibrationListSimpleInOutValue(inputOutput[i], inputOutput[i + 1]));
            return new MTBRTCalibrationListSimpleInOut { Interpolation = mode, CalibrationDataList = points };
        }

        [Fact]
        public void LinearConvertsBothWays()
        {
            MTBRTCalibrationListSimpleInOut table = Table(enumCalibrationIterpolationMode.Linear, 0, 0, 10, 100);
            // The slope is (100 - 0) / (10 - 0) = 10, so input 2.5 gives 25 and output 50 gives
            // input 5.
            Assert.Equal(25.0, table.GetOutputFromInput(2.5));
            Assert.Equal(5.0, table.GetInputFromOutput(50));
        }

        [Fact]
        public void DiscreteTakesTheNearestPointAndTheLowerOnATie()
        {
            MTBRTCalibrationListSimpleInOut table = Table(enumCalibrationIterpolationMode.Discrete, 0, 0, 10, 100);
            // Input 7 is 3 from 10 and 7 from 0, so the point at 10 wins. Input 5 is 5 from both,
            // and the lower point gives 0. Output 30 is nearer 0 than 100, which gives input 0.
            Assert.Equal(100.0, table.GetOutputFromInput(7));
            Assert.Equal(0.0, table.GetOutputFromInput(5));
            Assert.Equal(0.0, table.GetInputFromOutput(30));
        }

        [Fact]
        public void ThreePointTablesUseTheNeighbours()
        {
            // Input 15 lies between 10 and 20, so only those neighbours count: 100 + (15 - 10) *
            // (120 - 100) / (20 - 10) = 110.
            Assert.Equal(110.0, Table(enumCalibrationIterpolationMode.Linear, 0, 0, 10, 100, 20, 120).GetOutputFromInput(15));
            // The precision argument 10 compares to ten decimal places, which leaves room for
            // floating-point rounding in the inverse.
            Assert.Equal(15.0, Table(enumCalibrationIterpolationMode.Linear, 0, 0, 10, 100, 20, 120).GetInputFromOutput(110), 10);
            // 12 is nearer 10 than 20, so the output at 10 is taken.
            Assert.Equal(100.0, Table(enumCalibrationIterpolationMode.Discrete, 0, 0, 10, 100, 20, 120).GetOutputFromInput(12));
        }

        [Fact]
        public void ExactPointGivesItsValue()
        {
            MTBRTCalibrationListSimpleInOut table = Table(enumCalibrationIterpolationMode.Linear, 0, 0, 10, 100);
            Assert.Equal(100.0, table.GetOutputFromInput(10));
            Assert.Equal(0.0, table.GetInputFromOutput(0));
        }

        [Fact]
        public void ResultsAreClampedToTheTable()
        {
            MTBRTCalibrationListSimpleInOut table = Table(enumCalibrationIterpolationMode.Linear, 0, 0, 10, 100);
            // Inputs and outputs outside the table are held at its end points instead of following
            // the line, which would give -50 for -5 and 150 for 15.
            Assert.Equal(0.0, table.GetOutputFromInput(-5));
            Assert.Equal(100.0, table.GetOutputFromInput(15));
            Assert.Equal(10.0, table.GetInputFromOutput(150));
            Assert.Equal(0.0, table.GetInputFromOutput(-20));
        }

        [Fact]
        public void FewerThanTwoPointsGiveTheValueBack()
        {
            MTBRTCalibrationListSimpleInOut table = Table(enumCalibrationIterpolationMode.Linear, 10, 100);
            // With a single point no conversion takes place, and the argument comes back unchanged
            // in both directions; a null list behaves the same.
            Assert.Equal(3.0, table.GetOutputFromInput(3));
            Assert.Equal(3.0, table.GetInputFromOutput(3));
            table.CalibrationDataList = null;
            Assert.Equal(7.0, table.GetOutputFromInput(7));
        }
    }

    /// <summary>
    /// Unique key/value data.
    /// </summary>
    public class UniqueDataTests
    {
        [Fact]
        public void KeysAreReadSetAndRemovedButNotAddedBySetValue()
        {
            MTBRTCalibrationListUniqueData data = new MTBRTCalibrationListUniqueData();
            data.CalibrationUniqueDataValues.Add(new MTBRTCalibrationUniqueDataValue { Key = "Lens", Value = "10x" });
            string value;

            Assert.True(data.HasKey("Lens"));
            // SetValue on an existing key replaces its value and returns true.
            Assert.True(data.SetValue("Lens", "20x"));
            Assert.True(data.GetValue("Lens", out value));
            Assert.Equal("20x", value);

            // SetValue on an unknown key returns false and does not add the key, so HasKey stays
            // false. GetValue then returns false and sets the out value to an empty string rather
            // than null.
            Assert.False(data.SetValue("Filter", "red"));
            Assert.False(data.HasKey("Filter"));
            Assert.False(data.GetValue("Filter", out value));
            Assert.Equal(string.Empty, value);

            // RemoveValue returns true once and false when the key is already gone.
            Assert.True(data.RemoveValue("Lens"));
            Assert.False(data.HasKey("Lens"));
            Assert.False(data.RemoveValue("Lens"));
        }
    }

    /// <summary>
    /// Names of scanner waveforms and frequency response types.
    /// </summary>
    public class ScannerCalibrationNameTests
    {
        [Fact]
        public void WaveformIdsAndNamesConvertBothWays()
        {
            MTBRTCalibrationListScannerCalibration calibration = new MTBRTCalibrationListScannerCalibration();
            calibration.Waveform = 5;
            // Waveform 5 reads as DoubleFrequencySawtooth, and the name SingleFrequencySawtooth
            // sets 6.
            Assert.Equal("DoubleFrequencySawtooth", calibration.WaveformName);
            calibration.WaveformName = "SingleFrequencySawtooth";
            Assert.Equal(6, calibration.Waveform);

            calibration.WaveformName = "Spiral";
            Assert.Equal(7, calibration.Waveform);
            // An id with no known name reads as UnknownWaveform followed by the number, and
            // reading Waveform back still gives 9.
            calibration.Waveform = 9;
            Assert.Equal("UnknownWaveform9", calibration.WaveformName);
            Assert.Equal(9, calibration.Waveform);
        }

        [Fact]
        public void FrequencyResponseTypesAndNamesConvertBothWays()
        {
            MTBRTCalibrationListFrequencyResponse response = new MTBRTCalibrationListFrequencyResponse();
            response.FrequencyResponseType = MTBRTFrequencyResponseType.MechanicPositionToReadbackVoltage;
            // MechanicPositionToReadbackVoltage is named MechanicalReadback, and setting the name
            // Mechanical chooses ControlVoltageToMechanicPosition.
            Assert.Equal("MechanicalReadback", response.FrequencyResponseTypeName);
            response.FrequencyResponseTypeName = "Mechanical";
            Assert.Equal(MTBRTFrequencyResponseType.ControlVoltageToMechanicPosition, response.FrequencyResponseType);

            response.FrequencyResponseTypeName = "Optical";
            // Optical maps to ControlVoltageToReadbackVoltage and reads back under the same name.
            Assert.Equal(MTBRTFrequencyResponseType.ControlVoltageToReadbackVoltage, response.FrequencyResponseType);
            Assert.Equal("Optical", response.FrequencyResponseTypeName);
        }
    }
}

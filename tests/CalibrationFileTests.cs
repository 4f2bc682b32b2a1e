/*
 * Stores and loads calibrations through StoreToFile and LoadFromFile of MTBRTCalibrationAvailable,
 * then checks that the values survive and how edge cases in file handling behave. xUnit builds a
 * new instance of the class for each test, so each test gets its own temporary folder from the
 * field initializer, and Dispose removes that folder with everything below it. EveryListType
 * builds one calibration holding a top-level entry of each list type, and Find picks an entry back
 * out by type after loading. The other tests cover numbered backups, null paths, missing files, a
 * foreign root element and a hand-written SimpleInOut table.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api.Tests
{
    /// <summary>
    /// Storing and loading the calibration file.
    /// </summary>
    public class CalibrationFileTests : IDisposable
    {
        /// <summary>
        /// Created once per test instance, so the calibration.xml files written by different tests
        /// do not meet.
        /// </summary>
        private readonly string m_Folder = Directory.CreateTempSubdirectory("mtbrt-calibration").FullName;

        public void Dispose()
        {
            // Deletes recursively because a second StoreToFile leaves a Backup subfolder beside
            // the file, and a plain delete of a non-empty folder throws.
            Directory.Delete(m_Folder, true);
        }

        private static T Find<T>(MTBRTCalibration calibration)
        {
            // Scans only the top-level CalibrationList, so objects nested inside another entry are
            // not counted; the fiber matrix inside sr and the AOTF line inside aotf do not clash
            // with their top-level twins. Single throws when the type is absent or appears twice,
            // so a lost or duplicated entry fails the test here.
            return calibration.CalibrationList.OfType<T>().Single();
        }

        /// <summary>
        /// Builds fourteen top-level entries of fourteen distinct types. The round-trip test checks
        /// that count and reads each entry back with Find, which needs each type to appear once at
        /// top level.
        /// </summary>
        private static MTBRTCalibration EveryListType()
        {
            MTBRTCalibrationListUniqueData unique = new MTBRTCalibrationListUniqueData();
            unique.CalibrationUniqueDataValues.Add(new MTBRTCalibrationUniqueDataValue { Key = "Objective", Value = "63x" });
            // Discrete and the unit um are read back after loading, so the Interpolation and
            // InputUnit attributes must survive the file as well as the points.
            MTBRTCalibrationListSimpleInOut simple = new MTBRTCalibrationListSimpleInOut { Id = "Pinhole", InputUnit = "um", Interpolation = enumCalibrationIterpolationMode.Discrete };
            simple.CalibrationDataList = new System.Collections.Generic.List<MTBRTCalibrationListSimpleInOutValue> { new MTBRTCalibrationListSimpleInOutValue(0, 0), new MTBRTCalibrationListSimpleInOutValue(10, 100) };
            MTBRTCalibrationListMetaDetector meta = new MTBRTCalibrationListMetaDetector();
            // DiscriCoarse is set through an initializer on top of the three constructor values,
            // and the test reads all four back as (3, 3600.5, 1.25, 0.5).
            meta.ChannelData.Add(new MTBRTCalibrationListMetaChannel(3, 3600.5, 1.25) { DiscriCoarse = 0.5 });
            MTBRTCalibrationFiberMatrix fiber = new MTBRTCalibrationFiberMatrix { ElementSize = 2.5, Rotation = 0.75 };
            fiber.AiryRingMapping = new MTBMatrix<int> { Rows = 1, Columns = 2, Elements = new[] { 4, 5 } };
            fiber.MatrixData = new MTBMatrix<int> { Rows = 2, Columns = 1, Elements = new[] { 6, 7 } };
            // Only ElementSize is set on this nested fiber matrix, which the assertions read back
            // as 3.0 through sr.FiberMatrix, apart from the top-level fiber entry.
            MTBRTCalibrationSRMatrices sr = new MTBRTCalibrationSRMatrices
            {
                FiberMatrix = new MTBRTCalibrationFiberMatrix { ElementSize = 3 },
                UnmixingMatrix = new MTBMatrix<double> { Rows = 1, Columns = 1, Elements = new[] { 0.5 } }
            };
            MTBRTCalibrationListAotfLines aotf = new MTBRTCalibrationListAotfLines();
            aotf.AotfLineValues.Add(new MTBRTCalibrationListAotfLineValue { WaveLength = 488, Frequency = 110.5, Power = 0.8 });
            MTBRTCalibrationListBeamshift beamshift = new MTBRTCalibrationListBeamshift();
            beamshift.BeamshiftValues.Add(new MTBRTCalibrationListBeamshiftValue { MbsPosition = 2, XSteps = 1.5, YSteps = -3 });
            MTBRTCalibrationListFrequencyCalibration frequency = new MTBRTCalibrationListFrequencyCalibration { Frequency = 1000, NominalFieldWidth = 0.6 };
            frequency.CalibrationData.Add(new MTBRTCalibrationListFrequencyCalibrationValue(1, 0.9, 12));
            frequency.AreasOfOperation.Add(new MTBRTCalibrationAreaOfOperation());
            frequency.AreasOfOperation[0].AreaOfOperation.Add(new MTBRTCalibrationAreaOfOperationPoint(0.25, 0.5));
            MTBRTCalibrationListScannerSyntheseData synthese = new MTBRTCalibrationListScannerSyntheseData();
            // The waveform is given by name, and after loading the test expects its numeric
            // Waveform to be 5, so the mapping from name to id is exercised through the file.
            synthese.ScannerSyntheseData.Add(new MTBRTCalibrationListScannerCalibration { WaveformName = "DoubleFrequencySawtooth" });
            synthese.ScannerSyntheseData[0].ScannerData.Add(frequency);
            MTBRTCalibrationListScannerReadbackData readback = new MTBRTCalibrationListScannerReadbackData();
            // By the same mapping, this name comes back as Waveform 6.
            readback.ScannerReadbackData.Add(new MTBRTCalibrationListReadbackCalibration { WaveformName = "SingleFrequencySawtooth" });
            readback.ScannerReadbackData[0].ReadbackData.Add(new MTBRTCalibrationListFrequencyCalibration { Frequency = 2000 });
            MTBRTCalibrationListScannerFrequencyResponseData response = new MTBRTCalibrationListScannerFrequencyResponseData();
            response.ScannerFrequencyResponseData.Add(new MTBRTCalibrationListFrequencyResponse { FrequencyResponseType = MTBRTFrequencyResponseType.ControlVoltageToMechanicPosition });
            response.ScannerFrequencyResponseData[0].FrequencyResponseData.Add(new MTBRTCalibrationListFrequencyResponseValue(50, 0.99, -4));

            MTBRTCalibration calibration = new MTBRTCalibration { SerialNumber = "SN-1" };
            calibration.CalibrationInformation.ToolName = "Test";
            // The array mixes wrapper lists, bare value entries (an AOTF line and a beamshift
            // value) and raw MTBMatrix instances of two element types. Loading them back as the
            // same classes, which Find relies on, needs each element's concrete type kept in the
            // file.
            calibration.CalibrationList = new object[]
            {
                unique, simple, meta, sr, fiber,
                new MTBMatrix<int> { Rows = 1, Columns = 1, Elements = new[] { 9 } },
                new MTBMatrix<double> { Rows = 1, Columns = 2, Elements = new[] { 1.5, 2.5 } },
                aotf, new MTBRTCalibrationListAotfLineValue { WaveLength = 561 },
                beamshift, new MTBRTCalibrationListBeamshiftValue { MbsPosition = 4 },
                synthese, readback, response
            };
            return calibration;
        }

        [Fact]
        public void StoredCalibrationLoadsWithTheSameValues()
        {
            string file = Path.Combine(m_Folder, "calibration.xml");
            MTBRTCalibrationAvailable stored = new MTBRTCalibrationAvailable();
            stored.AvailableCalibrations.Add(EveryListType());
            // Writes the one calibration to calibration.xml in this test's own folder; true means
            // the store succeeded.
            Assert.True(stored.StoreToFile(file));

            MTBRTCalibrationAvailable loaded = new MTBRTCalibrationAvailable();
            // A fresh instance is loaded, so every value checked below comes from the file and not
            // from objects shared with stored.
            Assert.True(loaded.LoadFromFile(file));

            MTBRTCalibration calibration = Assert.Single(loaded.AvailableCalibrations);
            Assert.Equal("SN-1", calibration.SerialNumber);
            Assert.Equal("Test", calibration.CalibrationInformation.ToolName);
            // Fourteen matches the entries built in EveryListType, one per type.
            Assert.Equal(14, calibration.CalibrationList.Length);

            string value;
            Assert.True(Find<MTBRTCalibrationListUniqueData>(calibration).GetValue("Objective", out value));
            Assert.Equal("63x", value);
            MTBRTCalibrationListSimpleInOut simple = Find<MTBRTCalibrationListSimpleInOut>(calibration);
            // The tuple compares four fields in one assertion; its last item is the point count,
            // 2.
            Assert.Equal(("Pinhole", "um", enumCalibrationIterpolationMode.Discrete, 2), (simple.Id, simple.InputUnit, simple.Interpolation, simple.CalibrationDataList.Count));
            Assert.Equal(100.0, simple.CalibrationDataList[1].Output);
            MTBRTCalibrationListMetaChannel channel = Assert.Single(Find<MTBRTCalibrationListMetaDetector>(calibration).ChannelData);
            Assert.Equal((3, 3600.5, 1.25, 0.5), (channel.InputChannel, channel.NullOffset, channel.GainCorrection, channel.DiscriCoarse));
            MTBRTCalibrationSRMatrices sr = Find<MTBRTCalibrationSRMatrices>(calibration);
            Assert.Equal(3.0, sr.FiberMatrix.ElementSize);
            Assert.Equal((1, 1), (sr.UnmixingMatrix.Rows, sr.UnmixingMatrix.Columns));
            Assert.Equal(new[] { 0.5 }, sr.UnmixingMatrix.Elements);
            MTBRTCalibrationFiberMatrix fiber = Find<MTBRTCalibrationFiberMatrix>(calibration);
            Assert.Equal((2.5, 0.75), (fiber.ElementSize, fiber.Rotation));
            Assert.Equal((1, 2), (fiber.AiryRingMapping.Rows, fiber.AiryRingMapping.Columns));
            Assert.Equal(new[] { 4, 5 }, fiber.AiryRingMapping.Elements);
            Assert.Equal((2, 1), (fiber.MatrixData.Rows, fiber.MatrixData.Columns));
            Assert.Equal(new[] { 6, 7 }, fiber.MatrixData.Elements);
            // Find tells MTBMatrix<int> from MTBMatrix<double> because they are different closed
            // generic types.
            Assert.Equal(new[] { 9 }, Find<MTBMatrix<int>>(calibration).Elements);
            MTBMatrix<double> matrix = Find<MTBMatrix<double>>(calibration);
            Assert.Equal((1, 2), (matrix.Rows, matrix.Columns));
            Assert.Equal(new[] { 1.5, 2.5 }, matrix.Elements);
            MTBRTCalibrationListAotfLineValue aotf = Assert.Single(Find<MTBRTCalibrationListAotfLines>(calibration).AotfLineValues);
            Assert.Equal((488, 110.5, 0.8), (aotf.WaveLength, aotf.Frequency, aotf.Power));
            // The top-level AOTF line, wavelength 561, is found apart from the one inside the aotf
            // list, whose wavelength is 488.
            Assert.Equal(561, Find<MTBRTCalibrationListAotfLineValue>(calibration).WaveLength);
            MTBRTCalibrationListBeamshiftValue beamshift = Assert.Single(Find<MTBRTCalibrationListBeamshift>(calibration).BeamshiftValues);
            Assert.Equal((2, 1.5, -3.0), (beamshift.MbsPosition, beamshift.XSteps, beamshift.YSteps));
            Assert.Equal(4, Find<MTBRTCalibrationListBeamshiftValue>(calibration).MbsPosition);
            MTBRTCalibrationListScannerCalibration synthese = Assert.Single(Find<MTBRTCalibrationListScannerSyntheseData>(calibration).ScannerSyntheseData);
            // Waveform 5 here and 6 below are the ids that the names written in EveryListType map
            // to, as ScannerCalibrationNameTests also checks.
            Assert.Equal(5, synthese.Waveform);
            MTBRTCalibrationListFrequencyCalibration frequency = Assert.Single(synthese.ScannerData);
            Assert.Equal((1000.0, 0.6), (frequency.Frequency, frequency.NominalFieldWidth));
            Assert.Equal((1.0, 0.9, 12.0), (frequency.CalibrationData[0].Order, frequency.CalibrationData[0].Amplitude, frequency.CalibrationData[0].Phase));
            // The two nested Single calls require exactly one area of operation, holding exactly
            // one point.
            MTBRTCalibrationAreaOfOperationPoint point = Assert.Single(Assert.Single(frequency.AreasOfOperation).AreaOfOperation);
            Assert.Equal((0.25, 0.5), (point.Phase, point.Amplitude));
            MTBRTCalibrationListReadbackCalibration readback = Assert.Single(Find<MTBRTCalibrationListScannerReadbackData>(calibration).ScannerReadbackData);
            Assert.Equal((6, 2000.0), (readback.Waveform, Assert.Single(readback.ReadbackData).Frequency));
            MTBRTCalibrationListFrequencyResponse response = Assert.Single(Find<MTBRTCalibrationListScannerFrequencyResponseData>(calibration).ScannerFrequencyResponseData);
            Assert.Equal(MTBRTFrequencyResponseType.ControlVoltageToMechanicPosition, response.FrequencyResponseType);
            MTBRTCalibrationListFrequencyResponseValue responseValue = Assert.Single(response.FrequencyResponseData);
            Assert.Equal((50.0, 0.99, -4.0), (responseValue.Frequency, responseValue.Amplitude, responseValue.Phase));
        }

        [Fact]
        public void SecondStoreLeavesNumberedBackup()
        {
            string file = Path.Combine(m_Folder, "calibration.xml");
            MTBRTCalibrationAvailable available = new MTBRTCalibrationAvailable();
            // The first store writes an empty calibration list, and its text is kept to compare
            // with the backup.
            Assert.True(available.StoreToFile(file));
            string first = File.ReadAllText(file);
            // A null SerialNumber is set to see how storing handles it.
            available.AvailableCalibrations.Add(new MTBRTCalibration { SerialNumber = null });
            // Storing over an existing file keeps the earlier content as Backup/calibration.1.xml:
            // a Backup folder beside the file, with the number 1 inserted before the extension.
            Assert.True(available.StoreToFile(file));

            Assert.Equal(first, File.ReadAllText(Path.Combine(m_Folder, "Backup", "calibration.1.xml")));
            // The in-memory object itself, not a loaded copy, now holds an empty string, so
            // StoreToFile replaces a null SerialNumber on the calibration it writes.
            Assert.Equal(string.Empty, available.AvailableCalibrations[0].SerialNumber);
        }

        [Fact]
        public void NullPathAndMissingFileGiveFalse()
        {
            MTBRTCalibrationAvailable available = new MTBRTCalibrationAvailable();
            available.AvailableCalibrations.Add(new MTBRTCalibration());

            // Null paths give false rather than an exception, for store and load alike.
            Assert.False(available.StoreToFile(null));
            Assert.False(available.LoadFromFile(null));
            // A missing file also gives false.
            Assert.False(available.LoadFromFile(Path.Combine(m_Folder, "missing.xml")));
            // The one entry added above is still there, so a failing load does not clear the list.
            Assert.Single(available.AvailableCalibrations);
        }

        [Fact]
        public void FileThatIsNoCalibrationGivesNoCalibrations()
        {
            string file = Path.Combine(m_Folder, "other.xml");
            // The file is well-formed XML, but its root is not a calibration container.
            File.WriteAllText(file, "<Other>not a calibration</Other>");
            MTBRTCalibrationAvailable available = new MTBRTCalibrationAvailable();
            available.AvailableCalibrations.Add(new MTBRTCalibration());

            // Loading it still returns true, yet the entry added beforehand is gone. A successful
            // load replaces the list with whatever the file held, and here that is nothing.
            Assert.True(available.LoadFromFile(file));
            Assert.Empty(available.AvailableCalibrations);
        }

        [Fact]
        public void SimpleInOutLoadedFromFileClampsAtItsLimits()
        {
            string file = Path.Combine(m_Folder, "simple.xml");
            // A hand-written file in the shape the loader accepts: a root
            // MTBRTCalibrationAvailable, a Calibration element with a SerialNumber attribute, and
            // a CalibrationList element. That element's xsi:type attribute, in the standard XML
            // Schema instance namespace, names the concrete class, and its Value elements carry
            // Input and Output attributes.
            File.WriteAllText(file,
                "<MTBRTCalibrationAvailable><Calibration SerialNumber=\"1\">" +
                "<CalibrationList xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:type=\"MTBRTCalibrationListSimpleInOut\" Interpolation=\"Linear\">" +
                "<Value Input=\"0\" Output=\"0\" /><Value Input=\"10\" Output=\"100\" /></CalibrationList>" +
                "</Calibration></MTBRTCalibrationAvailable>");
            MTBRTCalibrationAvailable available = new MTBRTCalibrationAvailable();
            Assert.True(available.LoadFromFile(file));

            MTBRTCalibrationListSimpleInOut simple = Find<MTBRTCalibrationListSimpleInOut>(Assert.Single(available.AvailableCalibrations));
            // The points are (0, 0) and (10, 100) with Linear interpolation. Input 15 lies past
            // the last point and gives its output 100, input -5 gives 0, and output 150 gives the
            // largest input, 10, just as for tables built in code.
            Assert.Equal(100.0, simple.GetOutputFromInput(15));
            Assert.Equal(0.0, simple.GetOutputFromInput(-5));
            Assert.Equal(10.0, simple.GetInputFromOutput(150));
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using ZENLELIO.MTB.Api;
using ZENLELIO.MTB.Api.Stubs;

namespace ZENLELIO.MTB.Api.Example
{
    /// <summary>
    /// A short tour of the library as a client application uses it.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Stores and loads a calibration, prints a laser module setting and relays an I/O port event.
        /// </summary>
        /// <param name="args">The folder for the calibration file; a new temporary folder when none is given.</param>
        public static void Main(string[] args)
        {
            // 1. A calibration with a SimpleInOut table, stored and loaded back.
            string folder = args.Length > 0 ? args[0] : Directory.CreateTempSubdirectory("mtbrt-example").FullName;
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "calibration.xml");

            MTBRTCalibrationListSimpleInOut table = new MTBRTCalibrationListSimpleInOut();
            table.Id = "Attenuator";
            table.CalibrationDataList = new List<MTBRTCalibrationListSimpleInOutValue>
            {
                new MTBRTCalibrationListSimpleInOutValue(0, 0),
                new MTBRTCalibrationListSimpleInOutValue(10, 100),
                new MTBRTCalibrationListSimpleInOutValue(20, 120)
            };
            MTBRTCalibration calibration = new MTBRTCalibration();
            calibration.SerialNumber = "1234";
            calibration.CalibrationList = new object[] { table };
            MTBRTCalibrationAvailable stored = new MTBRTCalibrationAvailable();
            stored.AvailableCalibrations.Add(calibration);
            Console.WriteLine("Stored {0}: {1}", file, stored.StoreToFile(file));

            MTBRTCalibrationAvailable loaded = new MTBRTCalibrationAvailable();
            loaded.LoadFromFile(file);
            MTBRTCalibrationListSimpleInOut loadedTable = (MTBRTCalibrationListSimpleInOut)loaded.AvailableCalibrations[0].CalibrationList[0];
            Console.WriteLine("Output for input 15: {0}", loadedTable.GetOutputFromInput(15));

            // 2. A laser module setting for two laser lines.
            MTBRTLaserModuleSetting setting = new MTBRTLaserModuleSetting();
            setting.SetLineOnOff("488", MTBOnOff.On);
            setting.SetLineIntensity("488", 50.0);
            setting.SetLineOnOff("561", MTBOnOff.Off);
            setting.SetLineIntensity("561", 10.0);
            Console.WriteLine(setting.GetXmlString());

            // 3. An I/O port event relayed by a sink; the stand-in takes the hardware server's place.
            IMTBRTDigitalPort port = (IMTBRTDigitalPort)HardwareServerStub.Create(typeof(IMTBRTDigitalPort));
            MTBRTIoPortEventSink sink = new MTBRTIoPortEventSink();
            sink.MTBRTIoPortValueChangedEvent += (newValue, timeStamp) => Console.WriteLine("Port value {0} at {1}", newValue, timeStamp);
            sink.Advise(port);
            HardwareServerStub.Raise(port, "MTBRTIoPortValueChangedEvent", true, 12.5);
            sink.Unadvise(port);
        }
    }
}

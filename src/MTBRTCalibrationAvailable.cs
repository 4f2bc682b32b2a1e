using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Xml;

namespace ZENLELIO.MTB.Api
{
	//====================================================
	/// <summary>
	/// Summary for the MTBRTCalibrationAvailable class.
	/// Carry all stored calibration values.
	/// </summary>
	[Serializable]
	[ComVisibleAttribute(false)]
	public class MTBRTCalibrationAvailable
	{
        /// <summary>
        /// Logger named after the declaring type, so log output can be filtered per class.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly List<Type> extraTypes;
		private List<MTBRTCalibration> availableCalibrations;

		//----------------------------------------------------
		/// <summary>
		/// The constructor of the MTBRTCalibrationAvailable class.
		/// </summary>
		public MTBRTCalibrationAvailable()
		{
			// Defaults to an empty list, so a fresh instance serializes to a file with no
			// calibrations.
			availableCalibrations = new List<MTBRTCalibration>();
			// XmlSerializer only writes or reads the objects in MTBRTCalibration.CalibrationList
			// (typed object[]) if their runtime type is listed here. A list type missing from this
			// list makes both StoreToFile and LoadFromFile fail for any file that contains it.
			extraTypes = new List<Type>();
			extraTypes.Add(typeof(MTBRTCalibrationListUniqueData));
			extraTypes.Add(typeof(MTBRTCalibrationListSimpleInOut));
            extraTypes.Add(typeof(MTBRTCalibrationListMetaDetector));
            extraTypes.Add(typeof(MTBRTCalibrationSRMatrices));
			extraTypes.Add(typeof(MTBRTCalibrationFiberMatrix));
			extraTypes.Add(typeof(MTBMatrix<int>));
			extraTypes.Add(typeof(MTBMatrix<double>));
			extraTypes.Add(typeof(MTBRTCalibrationListAotfLines));
			extraTypes.Add(typeof(MTBRTCalibrationListAotfLineValue));
			extraTypes.Add(typeof(MTBRTCalibrationListBeamshift));
			extraTypes.Add(typeof(MTBRTCalibrationListBeamshiftValue));
            extraTypes.Add(typeof(MTBRTCalibrationListScannerSyntheseData));
            extraTypes.Add(typeof(MTBRTCalibrationListScannerReadbackData));
            extraTypes.Add(typeof(MTBRTCalibrationListScannerFrequencyResponseData));
		}

		//----------------------------------------------------
		/// <summary>
		/// The available calibrations from calibration file.
		/// </summary>
		[XmlElement("Calibration")]
		public List<MTBRTCalibration> AvailableCalibrations
		{
			get { return availableCalibrations; }
			set { availableCalibrations = value; }
		}

		//----------------------------------------------------
		/// <summary>
		/// Stores the calibration values at defined path.
		/// </summary>
		/// <param name="file">The path of the file.</param>
		/// <returns>True when it is possible to persist the values, otherwise false</returns>
		public bool StoreToFile(string file)
		{
			//Check parameter
			if (file == null)
			{
				// A null path is reported through the return value only; no exception leaves this
				// method.
				log.Debug("MTBRTCalibrationAvailable.StoreToFile : file = null!");
				return false;
			}

			//Take a backup
			try
			{
				// The backup must run before the FileStream below is opened with FileMode.Create,
				// because that truncates the existing file.
				AutoBackupFile(file);
			}
			catch(Exception ex)
			{
				// A failed backup is logged and the save still goes ahead, so the previous file
				// contents can be lost.
				log.ErrorFormat("MTBRTCalibrationAvailable.StoreToFile : Can't backup file {0}. {1}", file, ex.Message);
			}

			//If any available calibration has no serial number
			//the serialize methode frezees
			//See: http://forums.microsoft.com/MSDN/ShowPost.aspx?PostID=3376427&SiteID=1
			for (int i = 0; i < this.availableCalibrations.Count; i++)
			   if (this.AvailableCalibrations[i].SerialNumber == null)
				  this.availableCalibrations[i].SerialNumber = string.Empty;


			//Create file.
			FileStream fs;
			// Null serial numbers are replaced by empty strings before serializing, so
			// SerialNumber is never null in a written file.
			try
			{
				fs = new FileStream(file, FileMode.Create);
			}
			catch
			{
				// If the file cannot be opened, it is left as it was; the backup copy may already
				// exist.
				log.Debug(string.Format("MTBRTCalibrationAvailable.StoreToFile : Can't open or create file {0}!", file));
				return false;
			}

			//Serialize
			bool result = false;
			try
			{
				// The serializer is built with the same extra types as LoadFromFile, so files
				// written here can be read back there.
				XmlSerializer x = new XmlSerializer(typeof(MTBRTCalibrationAvailable), this.extraTypes.ToArray());
				XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
				// An empty prefix and namespace stop the serializer from adding the xsi and xsd
				// namespace declarations to the root element.
				ns.Add("", "");
				x.Serialize(fs, this, ns);
				result = true;
			}
			catch
			{
				// If serialization fails, the file has already been truncated and may be empty or
				// partly written; the backup copy keeps the earlier contents.
				log.Debug(string.Format("MTBRTCalibrationAvailable.StoreToFile : Can't serialize to file {0}!", file));
			}
			finally
			{
				//close file
				try
				{
					fs.Flush(true);
				}
				catch
				{
					// A flush that fails, for example on a full disk, fails the save.
					result = false;
				}
				// Flush(true) forces the data to disk before the stream is closed, in both the
				// success and the failure case. Close releases the file even when it fails again
				// to write what the flush could not.
				try
				{
					fs.Close();
				}
				catch
				{
					result = false;
				}
			}
			return result;
		}

		//----------------------------------------------------
		/// <summary>
		/// Load calibration from given file into the available calibrations.
		/// </summary>
		/// <param name="file">The file which contains the calibration values</param>
		/// <returns>True if it is possible to load the values, otherwise false</returns>
		/// <remarks>
		/// The loaded calibrations replace the existing ones. If the file can't be
		/// deserialized, an empty set of calibrations is used.
		/// </remarks>
		public bool LoadFromFile(string file)
		{
			//Check parameter
			if (file == null)
			{
				// A null path leaves the current calibrations unchanged.
				log.Debug("MTBRTCalibrationAvailable.LoadFromFile : file = null!");
				return false;
			}

			//Load file.
			MTBRTCalibrationAvailable newCalibrations = null;
			FileStream fs;
			try
			{
				fs = new FileStream(file, FileMode.Open, FileAccess.Read);
			}
			catch
			{
				// A missing or unreadable file returns false and keeps the current calibrations,
				// unlike a file that cannot be parsed.
				log.Debug(string.Format("MTBRTCalibrationAvailable.LoadFromFile : Can't open file {0}!", file));
				return false;
			}
			try
			{
				XmlSerializer x = new XmlSerializer(typeof(MTBRTCalibrationAvailable), this.extraTypes.ToArray());
				newCalibrations = (MTBRTCalibrationAvailable)x.Deserialize(fs);
			}
			catch
			{
				// A file that opens but cannot be deserialized still returns true. The current
				// calibrations are then replaced by an empty list.
				log.Debug(string.Format("MTBRTCalibrationAvailable.LoadFromFile : Can't deserialize file {0}! Generate new one!", file));	
			}
			finally
			{
				//close file
				fs.Close();
			}

			//Create new default one if no file present
			if (newCalibrations == null)
				newCalibrations = new MTBRTCalibrationAvailable();

			//Fill into existing file.
			this.availableCalibrations = newCalibrations.availableCalibrations;

			//recalculate all SimpleInOut values
			for (int i = 0; i < this.availableCalibrations.Count; i++)
			{
				// CalibrationList is null for entries read without any CalibrationList element.
				if (this.availableCalibrations[i].CalibrationList != null)
				{
					for (int j = 0; j < this.availableCalibrations[i].CalibrationList.Length; j++)
					{
						// XmlSerializer fills list properties by adding to the list from the
						// getter, so the CalibrationDataList setter may never run during loading.
						// Without this explicit call, the min/max limits used for clamping stay at
						// 0 after a load.
						if (this.availableCalibrations[i].CalibrationList[j] is MTBRTCalibrationListSimpleInOut)
							(this.availableCalibrations[i].CalibrationList[j] as MTBRTCalibrationListSimpleInOut).RecalculateMinMax();
					}
				}
			}

			// Also reached when deserialization failed, so true does not mean that calibrations
			// were read.
			return true;
		}


		//----------------------------------------------------
		/// <summary>
		/// private method to copy the file into the Backup folder beside it
		/// </summary>
        private void AutoBackupFile(string file)
        {
            // On the first save there is nothing to back up.
            if (!File.Exists(file))
            {
                return;
            }

            // The backup folder is a "Backup" subfolder next to the file, and it is created if it
            // does not exist.
            string backupDir =
                System.IO.Path.Combine(System.IO.Path.GetDirectoryName(file),
                "Backup");

            if (!Directory.Exists(backupDir))
            {
                Directory.CreateDirectory(backupDir);
            }

            // Backup names take the form <name>.<n><ext>. For example, "cal.xml" becomes
            // "Backup\cal.1.xml", then "cal.2.xml", and so on.
            string filename = System.IO.Path.GetFileNameWithoutExtension(file);
            string extension = System.IO.Path.GetExtension(file);
            int postFix = 1;
            int warnBackupPosfixesAbove = 100;
            // The first free number is used, so a gap left by a deleted backup is filled before
            // higher numbers. Every existing number is probed on each save, so the cost grows with
            // the number of backups.
            while (true)
            {
                string backupFile = string.Format("{0}.{1}{2}",
                                    filename, postFix, extension);
                backupFile = System.IO.Path.Combine(backupDir, backupFile);

                if (!File.Exists(backupFile))
                {
                    log.InfoFormat("Creating calibration backup file {0}", backupFile);
                    File.Copy(file, backupFile);
                    return;
                }

                // The warning is logged only when the probe reaches exactly 100, so it appears
                // once per save that runs past 100.
                if (postFix == warnBackupPosfixesAbove)
                {
                    log.WarnFormat("More than {0} backups for file {1}. This might reduce performance.",
                                    warnBackupPosfixesAbove, file);
                }

                postFix++;
            }
        }
	}
}

/*
 * Imports field logs as machine job logs. ConnectLogs gathers the candidate files in a folder,
 * ReadHeader parses each file's '$' header, and CreateLog registers each accepted file with the
 * shared SyncMan under its path. Load later looks up that log by path, parses the data lines into
 * rows, converts coordinates to WGS 84, and post-processes the log. ReadHeader must succeed on a
 * file before CreateLog or Load can use it, and Load relies on SMan having been set by an earlier
 * Connect.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelviDex;
using Fenleza.Map;
using Fenleza.Common;
using Fenleza.SmartMachines;

namespace SM3.Rinex
{
	/// <summary>
	/// Sets the identifying strings and attaches a RinexImporter, which does all the file work.
	/// </summary>
	public class SMRinex : SmartMachine
	{
		public override string Version { get { return "2.2.0"; } }

		public SMRinex()
		{
			_Signature = "Rinex";

			_Vendor = "Leica Geosystems (Rinex)";
			_Description = "Rinex Processing Log Importer";
            _Importer = new RinexImporter();

		}
	}


    /// <summary>
    /// This class is the main importer for the RINEX data source
    /// </summary>
    internal class RinexImporter : SMImporter
    {
        /// <summary>
        /// Override for the base class.
        /// </summary>
        public override GeneralProcessor Progress { get { return _Progress; } }

        /// <summary>
        /// private backup storage for the progress object
        /// </summary>
        private GeneralProcessor _Progress;

		/// <summary>
		/// Set by ReadHeader when it rejects a file: 2 when the first line does not start with '$',
		/// 3 when reading or parsing fails, 4 when a required key is missing, 5 when the operation
		/// is unknown.
		/// </summary>
		public int ErrorCode;
		public string ErrorMessage;

		/// <summary>
		/// Holds the header values of one file plus the column layout and parse settings that Load
		/// uses to read that file's data lines.
		/// </summary>
		private class RinexHeader
		{
			public DateTime StartTime;				
			private double GPSTimeOffset;
			private double MaxRegisteredGPSTime;
			public string Operation;
			public double Width;
			public string Farm;
			public string Paddock;
			public string Crop;
			public string Variety;
			public string Consumable;
			public string CoordSystem;
			public int XColumn;
			public int YColumn;
			public int ZoneColumn;
			public string Separator;
			public CSVParseMode ParseMode;
			public bool IsFileEmpty;

			public RinexHeader()
			{
				StartTime = DateTime.Now;
				Operation = "";
				Width = -1;
				Farm = "Unknown Farm";
				Paddock = "Unknown Paddock";
				Crop = "";
				Variety = "";
				Consumable = "";
				XColumn = -1;
				YColumn = -1;
				ZoneColumn = -1;
				CoordSystem = "WGS 84";
				Separator = " ";
				GPSTimeOffset = 0;
				MaxRegisteredGPSTime = 0;
				IsFileEmpty = true;
			}

			/// <summary>
			/// Turns a seconds-of-day reading into a timestamp from StartTime, and keeps the result
			/// rising when the raw counter drops back.
			/// </summary>
			public DateTime GetGPSTime(string AGPSTime)	
			{
				double gpsRaw = Double.Parse(AGPSTime);
				double gps = gpsRaw + GPSTimeOffset;

				// Example: after a reading of 86390, a raw value of 5 gives 5, which is below the
				// maximum, so the offset becomes 86390 and the result is 86395. The maximum is not
				// raised in that branch.
				if(gps >= MaxRegisteredGPSTime)
					MaxRegisteredGPSTime = gps;
				else
				{
					GPSTimeOffset = MaxRegisteredGPSTime;
					gps = gpsRaw + GPSTimeOffset;
				}

				// Splits the seconds into parts. For 86395: hrs 23, remainder 3595, min 59, sec
				// 55, msec 0.
				int hrs = (int) Math.Floor(gps/3600);				
				double min64 = gps - hrs * 3600;
				int min = (int) Math.Floor(min64/60);				
				double sec64 = min64 - min*60;				
				int sec = (int) Math.Floor(sec64);				
				int msec = (int) (1000 * (sec64 - sec));				
				TimeSpan gpsTime = new TimeSpan(0,hrs, min, sec, msec);
				
				return StartTime + gpsTime;
			}
		}

		private SyncMan SMan;


        public override string FileFilter
        {
            get
            {
				return "Rinex Processing Logs (*.rnx,*.log)|*.rnx;*.log";
            }
        }

		/// <summary>
		/// Name of the Machine as presented to users
		/// </summary>
		public override string DeviceName
		{
			get
			{
				return "Rinex Saturn (*.rnx,*.log,*.0xx)";
			}
		}

		/// <summary>
		/// What the machine looks like.
		/// </summary>
		public override string DeviceDescription
		{
			get
			{
				return "Rinex Saturn series compatible device";
			}
		}


        /// <summary>
        /// default constructor
        /// </summary>
        public RinexImporter()
        {
            _Progress = new GeneralProcessor();
            _Progress.Title = "Importing Rinex Data";
            _Progress.Description = "";
        }


        /// <summary>
        /// Detects if the path would provide reference to a valid Rinex
        /// 
        /// data source. This function will return true if there are any log files
        /// for the rinex importer.
        /// </summary>
        /// <param name="ACardPath">A path to investigate</param>
        /// <returns>true if compatible Rinex Data files is found</returns>
        public override bool IsCardCompatible(string ACardPath)
        {
            // Counts matches across all three patterns, so a single matching file in any group is
            // enough to accept the folder.
            int cnt = 0;

			string[] FList = Directory.GetFiles(ACardPath, "*.rnx");
			cnt += FList.Length;
			FList = Directory.GetFiles(ACardPath, "*.log");
			cnt += FList.Length;
			FList = Directory.GetFiles(ACardPath, "P??_*.*");
			cnt += FList.Length;
            return cnt > 0;
        }

        /// <summary>
        /// Determines whether the current mechanisme supports processing features
        /// required by the calling application.
        /// </summary>
        /// <param name="AFeature">Feature to test</param>
        /// <returns>True if current mechanism can support the request, otherwise false</returns>
        public override bool IsAble(MachineCaps AFeature)
        {
            // Each case matches an exact value, so the combined flags are accepted only as that
            // exact pair and not as any other mix of flags.
            switch(AFeature)
            {
				case MachineCaps.VehicleLog:
					return true;
                case MachineCaps.JobLog:
					return true;
                case MachineCaps.JobLog | MachineCaps.VehicleLog:
					return true;
                default:
                    break;
            }
			return false;
        }

        public override GenericData Connect(string ACardPath)
        {
			return ConnectLogs(ACardPath);
        }

		/// <summary>
		/// This function loads all identified log files and creates
		/// logical connection to the files.
		/// </summary>
		/// <returns>The complete connection to the rinex compliant files.</returns>
		private GenericData ConnectLogs(string ACardPath)
		{
			GenericData GCtl = new GenericData();

			string folderPath;
			
			// An empty path opens the folder browser. A cancelled browse gives "" and an empty
			// GenericData is returned.
			if(ACardPath.Length > 0)
				folderPath = ACardPath;
			else
				folderPath = BrowseCardPath();

			if(folderPath == "")
				return GCtl;

			// A fresh SyncMan is made on every connect. Load later reads logs back from this same
			// instance by file path.
			SMan = new SyncMan();

			//*****************************************************************
			// Collect all log files

			string[] XFiles = Directory.GetFiles(folderPath, "*.rnx");
			string[] RFiles = Directory.GetFiles(folderPath, "*.log");
			string[] PSTFiles = Directory.GetFiles(folderPath, "P??_*.*");


			//*****************************************************************
			// Keep legal file names only.


			ArrayList al = new ArrayList();

			string digits = "0123456789";
			
			// Keeps only names whose extension is a dot and three digits, so "P01_x.012" is kept
			// and "P01_x.txt" is dropped.
			for(int i=0; i<PSTFiles.Length;i++)
			{
				string ext = System.IO.Path.GetExtension(PSTFiles[i]);
				if(ext.Length == 4 && digits.IndexOf(ext[1])>=0 && digits.IndexOf(ext[2])>=0 && digits.IndexOf(ext[3])>=0)
					al.Add(PSTFiles[i]);				
			}

			//*****************************************************************
			// Clean up the farm name from possible folder
			string farmName = "";
			// If the folder is "C:\Data\FarmA" and "C:\Data\FarmA.cli" exists, "FarmA" becomes the
			// farm name for the .log and P files.
			string pPath = folderPath;

            int ix = pPath.LastIndexOf("\\");
            if (ix > 0)
            {
                string fc = pPath.Substring(ix + 1);
                pPath = pPath.Remove(ix);
                if (File.Exists(pPath + "\\" + fc + ".cli"))
                    farmName = fc;
            }


			// Each .log file is handled first. Any P file with the same base name is created right
			// after it and taken out of al, so it is not created a second time further down.
			for (int i = 0; i < RFiles.Length; i++)
			{
				try
				{
					if(al.Contains(RFiles[i]))
						al.Remove(RFiles[i]);
			   
					SMLog Log = CreateLog(RFiles[i], GCtl, SMan, farmName);

					if(Log == null)
						continue;

					SMan.SaveLog(Log, RFiles[i]);
                    

					// Example: "job1.log" gives the pattern "job1.*". Only matches still in al are
					// created, which leaves out the .log itself.
					string pattern = System.IO.Path.GetFileNameWithoutExtension(RFiles[i])+".*";
					string[] ff = Directory.GetFiles(folderPath, pattern);
					if(ff.Length>1)
					{
						for(int j=0; j<ff.Length; j++)
						{
							if(al.Contains(ff[j]))
							{
								Log = CreateLog(ff[j], GCtl, SMan, farmName);
								if(Log != null)
									SMan.SaveLog(Log, ff[j]);
								
								al.Remove(ff[j]);
							}
						}
					}
				}
				catch(Exception e)
				{
					Log.Err ("Rinex Importer failed to connect data file "+RFiles[i], e);
				}
			}

			// Creates the P files that had no matching .log name.
			for(int i=0; i<al.Count; i++)
			{
				SMLog log = CreateLog((string)al[i], GCtl, SMan, farmName);
				if(log != null)
					SMan.SaveLog(log, (string)al[i]);

			}


			//*****************************************************************
			// Now, deal with XFiles.
			
			for(int i=0;i<XFiles.Length; i++)
			{
				// Passes no farm name, so the farm comes from the file header instead.
				SMLog Log = CreateLog(XFiles[i], GCtl, SMan, "");
				if(Log != null)
					SMan.SaveLog(Log, XFiles[i]);
			}

			// Merges every saved log into GCtl once all files have been handled.
			SMan.Merge(GCtl);

			return GCtl;
		}


		/// <summary>
		/// Returns null for unreadable, empty or unsupported files so that callers skip them. The
		/// folder-derived farm name wins over the header farm unless it is empty.
		/// </summary>
		private SMLog CreateLog(string AFile, GenericData gdr, SyncMan ASyncMan, string AFarm)
		{
			RinexHeader hdr = ReadHeader(AFile); 

			if(hdr == null || hdr.IsFileEmpty)
				return null;

			string fName = AFarm;


			if(fName.Length == 0)
				fName = hdr.Farm;
			
			SMOperationType sot = null;
			SMLog newLog = null;
			

            try
			{
				// Only "harvesting" and "treatment" make a log. ReadHeader has already lowercased
				// the value.
				switch(hdr.Operation)
				{
					case "harvesting":
						sot = gdr.Std(StdOperType.Harvesting);
						newLog = SMan.CreateLog(gdr, AFile, "Unknown Client", fName, hdr.Paddock, hdr.StartTime.Year, sot.Name);
						newLog.CreateColumns(StdOperType.Harvesting);
						newLog.Description = "Harvesting ";
						SMan.SetCrop(newLog,hdr.Crop);
						break;			
					case "treatment":
						sot = gdr.Std(StdOperType.Application);
						newLog = SMan.CreateLog(gdr, AFile, "Unknown Client", fName, hdr.Paddock, hdr.StartTime.Year, sot.Name);
						newLog.CreateColumns(StdOperType.Application);
						newLog.Description = "Treatment " + hdr.Consumable;
						break;			
					default:
						Log.Warn("Unsupported Operation", "The current version of Smart Machines does not support operation [" + hdr.Operation + "]" + "Please contact Fenleza Support Service.");
						return null;
				}

                newLog.Name = AFile;
				newLog.Description += " " + System.IO.Path.GetFileName(AFile);
			}
			catch (Exception e)
			{
                // On failure the log may be partly built or null, and it is returned as it is.
                Log.Warn("Data file is corrupted", "Rinex Importer will try to continue."+"\r\n\r\nSystem message: " + e.Message);
			}			

			return newLog;
		}

        public override void Disconnect()
        {
        }

        /// <summary>
        /// Obtains the data from rinex compatible file source into Smart Machines format.
        /// The file loading is merely read the contents of the storage internally into
        /// proper store in the Smart Machines.
        /// </summary>
        /// <param name="AStreamName">Path to the file containing Rinex Data.</param>
        /// <returns>0 if no errors were encountered</returns>
        public override int Load(GenericData FPG, string AStreamName)
        {

			// Finds the log saved for this path at connect time, then uses the instance held in
			// FPG under the same UID.
			SMLog Log = (SMLog) SMan.GetLog(AStreamName);
			Log = (SMLog) FPG[Log.UID];


			RinexHeader rh = ReadHeader(AStreamName);

			StreamReader SR;

			Fenleza.Map.CoordSystem cs = null;

			// Only non-WGS 84 systems need conversion. Treatment headers set "MGA 94".
			if(rh.CoordSystem != "WGS 84")
				cs = CSMan.GetCS(rh.CoordSystem);

			SR = new StreamReader(AStreamName);

            string S;

			S = SR.ReadLine();
			
			// Skips blank lines and '$' or '+' lines to reach the first data line. If none is
			// found, the return value is 2.
			while(S != null)
			{
				if(S.Length == 0 || S[0] == '$' || S[0] == '+')
					S = SR.ReadLine();
				else
					break;
			}

			if(S == null)
			{
				SR.Close();
				return 2;
			}


            // Application logs get an extra Rate column, which is filled from field 5 below.
            if (Log.Records.Columns.Count == 0)
                Log.CreateColumns(Log.StdOperationType);
			if(Log.StdOperationType == StdOperType.Application)
				Log.AddColumn("Rate", typeof(double));

			Log.BeginLoadData();
			try
			{
				Fenleza.Map.Pt LastPt = null;
				while(S != null)
				{
					// Lines of three characters or fewer and '+' lines are ignored, and so are
					// parsed lines with five or fewer fields.
					if(S.Length>3 && S[0]!='+')
					{
						CSVParser csv = new CSVParser(S, rh.Separator, rh.ParseMode);
						if(csv.Count > 5)
						{
							Fenleza.Map.Pt3 Pt3;
							Pt3 = new Fenleza.Map.Pt3(Convert.ToDouble(csv[rh.XColumn]), Convert.ToDouble(csv[rh.YColumn]), 0);

							if(cs != null)
							{
								// A projected system takes its zone from each row before
								// conversion, so rows may lie in different zones.
								if(cs is Fenleza.Map.ProjectedSystem)
									(cs as Fenleza.Map.ProjectedSystem).Zone = Convert.ToInt32(csv[rh.ZoneColumn]);

								Pt3 = cs.ToWGS84(Pt3);
							}

                            DataRow dr = Log.Records.NewRow();

                            dr[0] = Pt3.x;
			                dr[1] = Pt3.y;

							// The column indexes come from the layout made by CreateColumns for
							// each operation type. The field positions differ between the two
							// operations.
							switch(Log.StdOperationType)
							{
								case StdOperType.Application:
									dr["Rate"] = Double.Parse(csv[5]);
									dr[3] = rh.GetGPSTime(csv[0]);
									dr[6] = rh.Width;				
									break;
								case StdOperType.Harvesting:
									dr[3] = rh.GetGPSTime(csv[3]);
									dr[4] = Double.Parse(csv[2]);
									// Field 5 is divided by 10, and column 5 is scaled down by
									// that percentage. For field 2 = 200 and field 5 = 150: dr[6]
									// = 15 and dr[5] = 0.85 × 200 = 170.
									dr[6] = Double.Parse(csv[5])/10;
									dr[5] = (1 - 0.01 * (double) dr[6]) * (double) dr[4];
									dr[12] = rh.Width;
									// The first row has no earlier point, so its distance column
									// is left unset. Later rows get the great-circle distance from
									// the previous point.
									if(LastPt != null)
										dr[11] = ReferenceEllipsoid.GCDist(LastPt, Pt3);
									break;
							}

							Log.Records.Rows.Add(dr);
							LastPt = Pt3;
						}
					}
					S = SR.ReadLine();         
				}			

				Log.EndLoadData();	

				Log.CSSignature = "WGS 84";
				SMan.PostProcessLog(Log);
			}
			catch(Exception e)
			{
				Fenleza.Common.Log.Err("Rinex Data Reader unable to read file " + AStreamName + ".\r\nThe File is corrupted.", e);
				Log.EndLoadData();	
				SR.Close();
				return 3;
			}

			Log.EndLoadData();	
            SR.Close();
            return 0;
        }

        /// <summary>
        /// Reads the information contained in the Rinex Header
        /// </summary>
        /// <param name="AFileName">The file name to read the header for</param>
        /// <returns>An initialized RinexHeader class</returns>
        /// <remarks>
        /// The header is provided at the top of the file identified by $ sign. 
        /// 
        /// The rinex stream does not provide date time information so we have to read 
        /// the logging timestamp from file.
        /// 
        /// We will need the statistics of GPS every time to detect gaps in the 
        /// information so we create logical TimeSpan based on FileTime + GPSTime
        ///</remarks>
		private RinexHeader ReadHeader(string AFileName)
		{
			// Returns null on read errors, on a missing required key or on a bad date or swath. It
			// returns a header with IsFileEmpty set when there is no usable data or the operation
			// is not handled.
			RinexHeader rh = new RinexHeader();
			Hashtable hTable = new Hashtable();

            StreamReader SR = new StreamReader(AFileName);

			string sLine;
			string sVal;
			int ix;
			string key;

			try
			{
				sLine = SR.ReadLine();
				// A non-'$' first line returns the default header. IsFileEmpty is still true
				// there, so CreateLog drops the file.
				if(sLine[0] != '$')
				{
					SR.Close();
					ErrorCode = 2;
					ErrorMessage = "Not a Rinex Data Format";
					return rh;
				}


				// Collects each '$' line of the form "key: value" until the first other non-blank
				// line. Keys keep the '$' and are lowercased, so "$Operation: Harvesting" is
				// stored as "$operation" with the value "Harvesting".
				while(sLine != null && (sLine.Length == 0 || sLine[0] == '$'))
				{

                    // Add the header information
					ix = sLine.IndexOf(':');
					// Needs at least two characters after the colon, so lines with a short or
					// missing value are not stored.
					if(ix > 0 && ix < sLine.Length-2)
					{
						key = sLine.Substring(0,ix).Trim().ToLower();
						int ct = 1;
						// Repeated keys get a numbered suffix, so a second "$date" is stored as
						// "$date(1)" and a third as "$date(2)".
						while (hTable.ContainsKey(key))
						{
							key = sLine.Substring(0,ix).Trim().ToLower() + "(" + ct.ToString() + ")";
							ct++;
						}
						
						sVal = sLine.Substring(ix+1).Trim();
						hTable.Add(key, sVal);
					}
					sLine = SR.ReadLine();
				}
			}
			catch(Exception)
			{
				ErrorMessage = "Rinex file reading error";
				ErrorCode = 3;
				Fenleza.Common.Log.Warn(ErrorMessage, "The file " + AFileName + " is corrupted.");
                SR.Close();
				return null;
			}


			// All four keys must be present, otherwise the file is rejected with code 4.
			if(!hTable.ContainsKey("$company") || !hTable.ContainsKey("$program") || !hTable.ContainsKey("$version") || !hTable.ContainsKey("$operation"))
			{
				SR.Close();
				ErrorCode = 4;
				ErrorMessage = "Unsupported Rinex Data Format Version";
				Fenleza.Common.Log.Warn(ErrorMessage, "File "+AFileName+" contains the data that is actually not supported.");
				return null;
			}

			rh.StartTime = DateTime.Now;
			try
			{
			
			// "$createdate" is used in preference to "$date". If neither is present, the time the
			// file was read is kept.
			if(hTable["$createdate"] != null)
				rh.StartTime = Convert.ToDateTime(hTable["$createdate"]);
			else if(hTable["$date"] != null)
                rh.StartTime = Convert.ToDateTime(hTable["$date"]);

            rh.Operation = ((string)hTable["$operation"]).ToLower();
			
			if(hTable["$swath"] != null)
			{
            	// The swath width is the second space-separated field of its value.
            	CSVParser csv = new CSVParser((string) hTable["$swath"], " ");
				rh.Width = Double.Parse(csv[1]);
			}
			}
			catch(Exception)
			{
				ErrorMessage = "Rinex file reading error";
				ErrorCode = 3;
				Fenleza.Common.Log.Warn(ErrorMessage, "The file " + AFileName + " is corrupted.");
				SR.Close();
				return null;
			}

			// Treatment data is space-separated, and all other data is comma-separated. This
			// choice affects the data-line scan just below.
			if(rh.Operation == "treatment")
                rh.Separator = rh.Separator = " ";
			else
				rh.Separator = ",";

			sLine = SR.ReadLine();
			while(sLine != null && (sLine.Length == 0 || sLine[0] == '+'))
				sLine = SR.ReadLine();

			CSVParser lpr = null;

			if(sLine != null)
			{
				lpr = new CSVParser(sLine, rh.Separator);
				// Moves forward until a line parses into at least five fields. That line is the
				// first data line.
				while(sLine != null && (lpr.Count < 5 || sLine[0] == '+'))
				{
					sLine = SR.ReadLine();
					if(sLine != null)
						lpr = new CSVParser(sLine, rh.Separator);
				}
			}

			// A file whose first data line is also its last line counts as empty, as does a file
			// with no such line.
			if(sLine == null || SR.EndOfStream)
			{
				SR.Close();
				rh.IsFileEmpty = true;
				return rh;
			}

			rh.IsFileEmpty = false;
			SR.Close();

			switch(rh.Operation)
			{
				case "harvesting":
					rh.CoordSystem = "WGS 84";
					rh.XColumn = 0;
					rh.YColumn = 1;
					rh.ParseMode = CSVParseMode.GenerateNulls;
					// A type such as "A-B" sets crop A and variety B. A value without '-' is used
					// for both.
					if(hTable["$type"] != null)
					{
						CSVParser pr2 = new CSVParser((string)hTable["$type"], "-");
						if(pr2.Count > 1)
						{
							rh.Crop = pr2[0];
							rh.Variety = pr2[1];
						}
						else
						{
							rh.Crop = pr2[0];
							rh.Variety = rh.Crop;
						}
					}

					CSVParser csv = new CSVParser(sLine, ",");
					rh.Farm = "Unknown Farm";
					// The paddock is read from field 11 of the first data line.
					rh.Paddock = csv[11];
					break;

				case "treatment":
					// Treatment data has its X, Y and zone in fields 1, 2 and 3 and is converted
					// from this system during Load.
					rh.CoordSystem = "MGA 94";
					rh.XColumn = 1;
					rh.YColumn = 2;
					rh.ZoneColumn = 3;
					rh.ParseMode = CSVParseMode.MergeSeparators;
					if(hTable["$type"] != null)
						rh.Consumable = (string)hTable["$type"];
					break;

				// These operations are logged and marked as empty, so no log is made for them.
				case "soilsampling":
				case "weedmapping":
				case "waypoints":
				case "boundaries":
				case "perimeter":
                    rh.IsFileEmpty = true;
					Fenleza.Common.Log.Msg("Rinex operation unsupported: " + rh.Operation + ". File " + AFileName);
					return rh;

				// Unknown operations show a blocking message box. This happens for each such file
				// during connect.
				default:
					MessageBox.Show("Operation " + rh.Operation.ToUpper() + " is not currently supported for Rinex data format." + "\r\n" + "Please contact Fenleza if you need to process this file in FarmStar" + "\r\n" + "\n" + "Data File: " + AFileName, "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					ErrorCode = 5;
					ErrorMessage = "Unsupported Rinex Operation " + rh.Operation;
					rh.IsFileEmpty = true;
					return rh;
			}

			return rh;
		}


    }

}

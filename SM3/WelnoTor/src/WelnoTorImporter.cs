/*
 * Imports WelnoTor field logs in two passes. Connect scans a single file, or a folder of .src
 * spray maps and vrc/grn binary logs, and reads only enough of each to register a log with its
 * farm, paddock or trip name, start time and coordinate system. Load later reads one named file in
 * full into rows of that log. The SyncMan created by Connect is shared state that Load uses to
 * find each log by file name, so Connect must run before Load, and Disconnect drops it. Text spray
 * maps are parsed by SprayMap and SprayLine, and binary logs are read through LogReader record by
 * record, up to the size stored in the file header.
 */
using System;
using System.Collections;
using System.IO;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;

namespace SM3.WelnoTor
{
	internal class WelnoTorImporter : SMImporter
	{
		#region Public Properties---------------------------------------------------
		private GeneralProcessor _Progress;
		public override GeneralProcessor Progress
		{
			get { return _Progress; }
		}

		public override string FileFilter
		{
			get {return "WelnoTor Processing Logs (*.log,*.src)|*.log;*.src";}
		}
		public override string DeviceName
		{
			get {return "Canlink 3000 (*.src,*.log)";}
		}
		public override string DeviceDescription
		{
			get {return "Welnotor Canlink Compatible (*.src,*.log)";}
		}
		
		/// <summary>
		/// Reports support for exactly three capabilities (campaign sourcing, log import and
		/// reconciliation); every other feature returns false.
		/// </summary>
		public override bool IsAble(MachineCaps AFeature)
		{
			switch(AFeature)
			{
				case MachineCaps.SourceCampaigns:
				case MachineCaps.ImportLog:
				case MachineCaps.Reconcile:
					return true;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// One product bin from a spray map header: the product name, its default rate and the unit
		/// of measure.
		/// </summary>
		private class Bin
		{
			public string Consumable;
			public double DefRate;
			public string UOM;
		}
		/// <summary>
		/// Header of a .src spray map, filled by Parse from the file's first line; Connect uses it
		/// to name and place the log, and SprayLine also uses its static ParseDate for timestamps.
		/// </summary>
		private class SprayMap
		{
			public CoordSystem CS;
			public double TotalArea;
			public Bin[] Bins;
			public string Farm = "";
			public string Operator = "";
			public string Comments = "";
			public string Reserve = "";
			public string Paddock = "";
			public string Treatment = "";
			public string SoilCondition = "";
			public string Wind = "";
			public string LastMode = "";
			public string OperType = "";
			public string Machine = "";
			public string Temperature = "";
			public string Humidity = "";
			//---------------------------------------------
			public bool Parse(string str)
			{
				// Returns false when the first field is not the SPRAYMAP tag, so Connect skips
				// files whose first line is something else.
				CSVParser p = new CSVParser(str,",");
				if (GetStr(p,0) != "SPRAYMAP")
					return false;

				string strCS = "";	//numeric bit of the coordinate system
				string st = "";	//coordsist text designator
				string CSstr = GetStr(p,1);
				// Splits the coordinate field into letters and digits regardless of where they
				// sit, so a value such as "MGA55" gives the designator "MGA" and the zone text
				// "55".
				for (int i = 0; i < CSstr.Length; i ++)
				{
					if ((CSstr[i] >= '0') && (CSstr[i] <= '9'))
						strCS = strCS + CSstr[i];
					else
						st = st + CSstr[i];
				}
				switch(st)
				{
					case "AMG":
						CS = CSMan.GetCS("AMG 84");
						break;
					case "MGA":
						CS = CSMan.GetCS("MGA 94");
						break;
					case "UTM":
						CS = CSMan.GetCS("UTM");
						break;
					case "NZTM":
						CS = CSMan.GetCS("NZTM 2000");
						break;
					case "WGS":
						CS = CSMan.GetCS("WGS 84");
						break;
					default:
						 Log.Err("WelnoTor Processing Log Importer found unsupported Coordinate System: " + GetStr(p,1));
						return false;
				}
				// The digits set a zone only on projected systems; for a geographic system they
				// are ignored.
				if ((strCS.Length > 0) && (CS is ProjectedSystem))
					(CS as ProjectedSystem).Zone = Convert.ToInt32(strCS);

				Farm = GetStr(p,2).Trim();
				Operator = GetStr(p,3).Trim();
				Comments = GetStr(p,4).Trim();

				// An empty area field is stored as -1, marking the area as unknown rather than
				// zero.
				if (GetStr(p,5).Length > 0)
					TotalArea = Convert.ToDouble(GetStr(p,5));
				else
					TotalArea = -1;
				// Bin i takes its product from field 6+i and its rate and unit from the pair
				// starting at 15+2i, so bin index 1 reads fields 7, 17 and 18. A bin with an empty
				// product field stays null in the array.
				Bins = new Bin[3];
				for (int i = 0; i < 3; i ++)
				{
					if (GetStr(p,6 + i).Length > 0)
					{
						Bins[i] = new Bin();
						Bins[i].Consumable = GetStr(p,6 + i);
						Bins[i].DefRate = Convert.ToDouble(GetStr(p,15+ 2*i));
						Bins[i].UOM = GetStr(p,15 + 2 * i + 1);
					}
				}
				Paddock = p[10].Trim();
				OperType = GetStr(p,24).Trim();
				Machine = GetStr(p,25).Trim();
				return true;
			}
			//---------------------------------------------
			private string GetStr(CSVParser p, int idx)
			{
				// Returns an empty string for indexes past the last field, so a short header line
				// leaves trailing values blank instead of throwing.
				if (idx >= p.Count)
					return "";
				return p[idx];
			}
			//---------------------------------------------
			public static DateTime ParseDate(string ADateStr)
			{
				// Splits on spaces into a date part and up to two time parts, so "12/03/05
				// 10:15:00 AM" keeps "10:15:00 AM" as the time text.
				CSVParser dateTimeParser = new CSVParser(ADateStr," ");
			
				string ds = dateTimeParser[0];
				string ts = "";
				if (dateTimeParser.Count > 1)
				{
					ts = dateTimeParser[1];
					if (dateTimeParser.Count > 2)
						ts = ts + " " + dateTimeParser[2];
				}

				CSVParser p = new CSVParser(ds,"/");
				int y = Convert.ToInt32(p[2]);
				// Two-digit years are widened: 71 to 99 map to the 1900s, and 0 to 70 map to the
				// 2000s.
				if (y < 1000)
				{
					if (y > 70) // 70s and 80s
						y = y + 1900;
					else
						y = y + 2000;
				}
				int m = Convert.ToInt32(p[1]);
				int d;
				// Dates are read as day/month/year unless the middle field exceeds 12, in which
				// case they are read as month/day/year; "03/25/05" gives month 3, day 25, year
				// 2005. When both fields are 12 or below, the day-first reading is kept.
				if (m > 12)
				{
					m = Convert.ToInt32(p[0]);
					d = Convert.ToInt32(p[1]);
				}
				else
					d = Convert.ToInt32(p[0]);
				// Rebuilds the date as year-month-day so that Convert.ToDateTime receives the year
				// first, with month and day in a fixed order.
				ds = y + "-" + m + "-" + d;
				string strDateTime = ds + " " + ts;
				return Convert.ToDateTime(strDateTime);
			}
		}
		/// <summary>
		/// One spray pass point from a .src line: the two boom ends in the map's coordinate system,
		/// the time, three bin rates and an optional elevation.
		/// </summary>
		private class SprayLine
		{
			public Pt LeftWing;
			public Pt RightWing;
			public DateTime Time;
			public double[] Rates;
			public double Elevation;
			public double GeoSeparation;
			public double HDOP;
			public double GPSQuality;
			public int SectionNo;
			//-----------------------
			public bool Parse(string str)
			{
				CSVParser p = new CSVParser(str,",");
				// Field layout: 1 to 4 hold the left and right wing coordinates, 5 the timestamp,
				// 6 to 8 the bin rates and 9 the elevation. Fields 1 to 5 must exist, or indexing
				// throws, and callers catch that.
				if (p[0] != "SPRAYLINE")
					return false;
				LeftWing = new Pt(Convert.ToDouble(p[1]),Convert.ToDouble(p[2]));
				RightWing = new Pt(Convert.ToDouble(p[3]),Convert.ToDouble(p[4]));
				Time = SprayMap.ParseDate(p[5]);

				Rates = new double[3];
				for (int i = 0; i < 3; i ++)
				{
					string s = GetStr(p,6+i);
					// A missing or empty rate counts as zero, so every Rates entry is set.
					if (s.Length == 0)
						Rates[i] = 0; 
					else
						Rates[i] = Convert.ToDouble(s);
				}
				string e = GetStr(p,9);
				// Elevation stays at 0 when the field is absent.
				if (e.Length > 0)
					Elevation = Convert.ToDouble(p[9]);
				return true;
			}
			//---------------------------------------------
			private string GetStr(CSVParser p, int idx)
			{
				if (idx >= p.Count)
					return "";
				return p[idx];
			}
		}
		//==========================================================================
		private SyncMan SMan;
		//--------Connect and build the GenericData (complete table model) here ----------
		public override GenericData Connect(string ASource)
		{
			string FileName;

			// An empty source falls back to BrowseCardPath; if that also yields an empty path,
			// null is returned and nothing is created.
			if (ASource.Length > 0)
				FileName = ASource;
			else
			    FileName = BrowseCardPath();

			if (FileName.Length == 0)
				return null;
			
			//what to do when a file is specified, also check if it's a log or a src
			string fileExt = Path.GetExtension(FileName);

			//parse the filenames
			ArrayList fileList = new ArrayList();
			GenericData GD = new GenericData();
			SMan = new SyncMan();
			
			// A path with no extension is treated as a folder and searched for *.src, vrc*.log and
			// grn*.log files in that order; a path with any extension is imported as a single
			// file.
			if (fileExt.Length > 0)
				fileList.Add(FileName);
			else
			{
				//directory so collect the appropriate files
				string[] sprayFileNames = Directory.GetFiles(FileName,"*.src");
				string[] vrcFileNames = Directory.GetFiles(FileName,"vrc*.log"); 
				string[] grainFileNames = Directory.GetFiles(FileName,"grn*.log"); 
				foreach(string s in sprayFileNames)
					fileList.Add(s);
				foreach(string s in vrcFileNames)
					fileList.Add(s);
				foreach(string s in grainFileNames)
					fileList.Add(s);
			}
			
			GD.Source = FileName;

			// An empty folder still returns a GenericData with its Source set but no logs.
			if (fileList.Count == 0)
				return GD;

			//import each file
			StreamReader sr = null;

			foreach(string s in fileList)
			{
				// The extension is compared in lower case, so .SRC files take this branch too.
				if (Path.GetExtension(s).ToLower() == ".src")
				{
					try
					{
						sr = new StreamReader(s);
						string line = sr.ReadLine();
						SprayMap SM = new SprayMap();
						SprayLine SprayL = new SprayLine();
						if (SM.Parse(line))
						{
							// The first data line supplies the start time and year. If it is
							// missing or not a SPRAYLINE, the file is skipped, and the finally
							// block still closes the reader.
							string firstLine = sr.ReadLine();
							if ((firstLine == null) || (firstLine.Length == 0))
								continue;
							if (!SprayL.Parse(firstLine))
								continue;
							// Farm and paddock names are cut to 20 and 30 characters before the
							// log is created.
							if (SM.Farm.Length > 20)
								SM.Farm = SM.Farm.Substring(0,20);
							if (SM.Paddock.Length > 30)
								SM.Paddock = SM.Paddock.Substring(0,30);
							
							SMLog newSMLog = SMan.CreateLog(GD, s, "Client", SM.Farm, SM.Paddock, SprayL.Time.Year, "Product Application");
							if (SM.Operator.Length > 0)
								SMan.SetOperator(newSMLog, SM.Operator);
							if (SM.Machine.Length > 0)
								SMan.SetMachine(newSMLog, SM.Machine, "No serial No");
							newSMLog.StartTime = SprayL.Time;
							// The header's coordinate system signature is kept on the log so that
							// Load can convert the spray lines to WGS 84.
							newSMLog.CSSignature = SM.CS.Signature;
							SMan.SaveLog(newSMLog, s);
						}	
					}
					catch(Exception e)
					{
						Log.Err("WelnoTor SRC importer failed to connect to file " + s + ". The file probably is damaged.",e);
					}
					finally
					{
						if (sr != null) sr.Close();
					}
				}
				else // assuming a grain or VRC log b/c that's all that's possible
				{
					// Every file not ending in .src reaches here, and its type comes from the
					// first three letters of its name.
					FileStream fs = null;
					try
					{
						fs = new FileStream(s, FileMode.Open,FileAccess.Read);
						LogFileType fileType = GetLogFiletype(s);

						// The header holds two integers: a revision, which is discarded, and the
						// byte length that bounds every record loop below.
						LogReader.ReadInt(fs); //read revision number
						int fileSize = LogReader.ReadInt(fs);
						// The start time falls back to the file's creation time when no timed
						// record is found.
						DateTime fileCreationTime = File.GetCreationTime(s);
						string fileTripName = "Unknown";

						SMLog newSMLog = null;
						switch(fileType)
						{
							case LogFileType.VRC: //VRC Logs
								// Looks at no more than 100 records to find the first rate
								// record's time, picking up a trip name on the way; a trip record
								// that comes after the first rate record is not seen.
								for (int j = 0; (j < 100) && (fs.Position < fileSize); j ++) //pre-read 100 records only
								{
									LogRecord lr = LogReader.ReadRecord(fs);
									if (lr.RecordType == LogRecordType.VrcRate)
									{
										fileCreationTime = lr.Time;
										break;
									}
									else if (lr.RecordType == LogRecordType.TripVRC)
										fileTripName = (lr as LRTripVRC).TripName.Trim();
								}
								// VRC logs carry no farm, so "Unknown Farm" is used and the trip
								// name fills the paddock slot; positions in these logs are stored
								// as WGS 84.
								newSMLog = SMan.CreateLog(GD,s,"Client","Unknown Farm",fileTripName,fileCreationTime.Year,"Product Application");
								newSMLog.StartTime = fileCreationTime;
								newSMLog.CSSignature = CSMan.WGS84.Signature;
								newSMLog.Description = Path.GetFileName(s);
								SMan.SaveLog(newSMLog,s);
							
								break;
							case LogFileType.GRN: //Grain Files
								for (int j = 0; (j < 100) && (fs.Position < fileSize); j ++) //pre-read 100 records only
								{
									LogRecord lr = LogReader.ReadRecord(fs);
									if (lr.RecordType == LogRecordType.TripGrain)
										fileTripName = (lr as LRTripGrain).TripName;
									
									if (lr.RecordType == LogRecordType.GrainWeight)
									{
										fileCreationTime = lr.Time;
										break;
									}
								}

								
								// Grain logs are registered as harvesting rather than product
								// application.
								newSMLog = SMan.CreateLog(GD,s,"Client","Unknown Farm",fileTripName,fileCreationTime.Year,"Harvesting");
								newSMLog.StartTime = fileCreationTime;
								newSMLog.CSSignature = CSMan.WGS84.Signature;
								newSMLog.Description = Path.GetFileName(s);
								
								SMan.SaveLog(newSMLog,s);
							
								break;
							default:
								// Enum.Parse already throws for unknown prefixes; a type that
								// parses but has no case here is logged, and no log is created.
								Log.Err("WelnoTor LOG file type " + fileType + " is currently unsupported. Please contact Fenleza for upgrade.");
								break;
						}
					}
					catch(Exception e)
					{
						// Errors are logged per file, so the remaining files in the list are still
						// imported.
						Log.Err("WelnoTor LOG importer failed to connect to file " + s + ". The file prbably is damaged or blocked by another programm.",e);
					}
					finally
					{
						if (fs != null)
							fs.Close();
					}
				}
			}

			SMan.Merge(GD);
			return GD;

		}
		//--------------------------------------------------------------------------
		public override void Disconnect()
		{
			// Load depends on the SyncMan set up by Connect, so Load cannot be used after this
			// call until Connect runs again.
			SMan = null;
		}
		//--------------------------------------------------------------------------
		public override int Load(GenericData FPG, string AStreamName)
		{
			//access the SMLog generic object
			if (Path.GetExtension(AStreamName).ToLower() == ".src")
			{
				//only one of them per file - opening and closing it
				StreamReader sr = new StreamReader(AStreamName);
				//first line not interested because it has been read already in connect
				SMLog smLog = SMan.GetLog(AStreamName);	
				// The log is found by file name in the SyncMan, then by UID in the GenericData
				// passed in, so rows are added to FPG's copy.
				SMLog smLogL = FPG[smLog.UID] as SMLog;
				// Skips the header line already parsed by Connect.
				sr.ReadLine();
				// Each point is converted to WGS 84 with the coordinate system recorded by
				// Connect, which is why the log's signature is then set to "WGS 84".
				CoordSystem lines_cs = CSMan.GetCS(smLog.CSSignature);

				//create SMLog columns
				smLogL.CreateColumns(StdOperType.Application);
				// Extras 0 to 2 and 3 to 6 written below fill these seven columns in the order
				// they are added here.
				smLogL.AddColumn("BinRate1",typeof(double));
				smLogL.AddColumn("BinRate2",typeof(double));
				smLogL.AddColumn("BinRate3",typeof(double));
				smLogL.AddColumn("LeftWingLng",typeof(double));
				smLogL.AddColumn("LeftWingLat",typeof(double));
				smLogL.AddColumn("RightWingLng",typeof(double));
				smLogL.AddColumn("RightWingLat",typeof(double));
				smLogL.CSSignature = "WGS 84";
				smLogL.Description = "WelnoTor Spray Map";

				smLogL.BeginLoadData();
				
				string str = sr.ReadLine();
				Pt prev_pos = null;
				// Each valid line becomes one application record, placed at the midpoint of the
				// two wings.
				while (str != null)
				{
					SprayLine s = new SprayLine();
					try
					{
						if ((str.Length>0) && (s.Parse(str)))
						{
							AppRecord newAppRec = smLogL.NewAppRecord();
							Pt3 p1Wgs = lines_cs.ToWGS84(new Pt3(s.LeftWing));
							Pt3 p2Wgs = lines_cs.ToWGS84(new Pt3(s.RightWing));
							Pt3 mWgs = lines_cs.ToWGS84(new Pt3((s.LeftWing + s.RightWing)/2)); 
							double dist;
							// Distance is the great-circle distance between consecutive midpoints,
							// with 0 for the first valid line; lines that fail to parse do not
							// move prev_pos.
							if (prev_pos == null)
							{
								prev_pos = mWgs.Clone();
								dist = 0;
							}
							else
							{
								dist = ReferenceEllipsoid.GCDist(prev_pos, mWgs);
								prev_pos = mWgs;
							}
							// Header width is the great-circle distance between the two wing ends.
							double hw = ReferenceEllipsoid.GCDist(p1Wgs, p2Wgs);
							newAppRec.Coords = new Pt3(mWgs,s.Elevation);
							newAppRec.Time = s.Time;
							newAppRec.Distance = dist;
							newAppRec.HeaderWidth = hw;
							// All spray lines go into load 1.
							newAppRec.LoadNo = 1;
							newAppRec.SetExtra(0,s.Rates[0]);
							newAppRec.SetExtra(1,s.Rates[1]);
							newAppRec.SetExtra(2,s.Rates[2]);
							newAppRec.SetExtra(3,p1Wgs.x);
							newAppRec.SetExtra(4,p1Wgs.y);
							newAppRec.SetExtra(5,p2Wgs.x);
							newAppRec.SetExtra(6,p2Wgs.y);
							newAppRec.Save();
						}	
					}
					catch(Exception e)
					{
						// A bad line is logged and skipped, and reading continues with the next
						// line.
						Log.Warn("Invalid SRC File","WelnoTor Importer failed to parse source line:\r\n" + str + "\r\nSystem Message: " + e.Message + "\r\nSmartMachines will try to continue importing.");
					}
					str = sr.ReadLine();
				}
				smLogL.EndLoadData();
				
				sr.Close();
				// Returns 0 whether or not lines were skipped.
				return 0;
			}
		
			//we could have a log or a GRN file.
			FileStream fs = null;
			
			try
			{
				SMLog smLog = SMan.GetLog(AStreamName);	
				SMLog smLogL = FPG[smLog.UID] as SMLog;
				// Binary logs store positions in WGS 84.
				smLogL.CSSignature = CSMan.WGS84.Signature;
				fs = new FileStream(AStreamName, FileMode.Open,FileAccess.Read);
				LogFileType fileType = GetLogFiletype(AStreamName);
				LogReader.ReadInt(fs); //read revision number
				int fileSize = LogReader.ReadInt(fs);
				DateTime fileCreationTime = File.GetCreationTime(AStreamName);
				Pt3 prev_pos = null;
				
				switch(fileType)
				{
					case LogFileType.VRC: //VRC Logs
						// This width is used until a VRC calibration record is read, and a
						// calibration record changes the width only for the rate records that
						// follow it.
						double defaultMachineWidth = 15.3d;
						smLogL.Description = "WelnoTor VRC " + smLog.Description;
						smLogL.CreateColumns(StdOperType.Application);

						smLogL.AddColumn ("BinRate1", typeof(Double));
						smLogL.AddColumn ("BinRate2", typeof(Double));
						smLogL.AddColumn ("BinRate3", typeof(Double));
						smLogL.AddColumn ("BinRate4", typeof(Double));

						smLogL.BeginLoadData();

						LRTripVRC tvrc = null;
						while (fs.Position < fileSize)
						{
							LogRecord rec = LogReader.ReadRecord(fs);
							if (rec.RecordType == LogRecordType.VrcRate)
							{
								// Skipped points leave prev_pos unchanged, so the next distance
								// spans the gap.
								if ((rec.Pos.x < 0.01)&&(rec.Pos.y < 0.01))	//wrong gps values
									continue;
								//points here correspond to time moments and so we create a line between each of them
								LRVRCRate vrcRate = rec as LRVRCRate;
								AppRecord newAppRec = smLogL.NewAppRecord();
								DateTime recTime = rec.Time;
								newAppRec.Coords = vrcRate.Pos;
								newAppRec.Time = vrcRate.Time;
								newAppRec.HeaderWidth = defaultMachineWidth;
								if (prev_pos != null)
								{
									// For example, 10 m between points at the default width gives
									// an area of 10 × 15.3 = 153. The first valid point keeps the
									// default distance and area.
									newAppRec.Distance = ReferenceEllipsoid.GCDist(vrcRate.Pos,prev_pos);
									newAppRec.Area = newAppRec.Distance * defaultMachineWidth;
								}
								prev_pos = vrcRate.Pos.Clone();
								// LoadNo comes from the latest trip record read before this point.
								if (tvrc != null)
									newAppRec.LoadNo = tvrc.TripNumber;
								newAppRec.SetExtra(0,vrcRate.BinRates[0]);
								newAppRec.SetExtra(1,vrcRate.BinRates[1]);
								newAppRec.SetExtra(2,vrcRate.BinRates[2]);
								newAppRec.SetExtra(3,vrcRate.BinRates[3]);

								newAppRec.Save();

							}
							if (rec.RecordType == LogRecordType.TripVRC)
								tvrc = rec as LRTripVRC;
							
							if (rec.RecordType == LogRecordType.CalDataVRC)
							{
								LRCalDataVRC vrcCal = rec as LRCalDataVRC;
								defaultMachineWidth = vrcCal.MachineWidth;
							}
						}
						smLogL.EndLoadData();
						// Uses the file's last trip record to rename the four bin columns; product
						// "ABC" on bin index 1 gives "Bin 2 ABC", and an empty name gives "Bin 2".
						if (tvrc != null)
						{
							int firstBinLogIndex = smLog.IndexOfColumn("BinRate1");
							for (int i = 0; i < 4; i ++)
							{
								string newProductOnBin = tvrc.Products[i].Trim();
								if (newProductOnBin.Length > 0)
									smLog.RenameColumn(firstBinLogIndex + i,"Bin " + (i+1) + " " + newProductOnBin);
								else
									smLog.RenameColumn(firstBinLogIndex + i,"Bin " + (i + 1));
							}
						}
						break;
					case LogFileType.GRN: //Grain Files
						smLogL.Description = "WelnoTor Yield " + smLog.Description;

						smLogL.CreateColumns(StdOperType.Harvesting);

						LRTripGrain tg = null;
						LRCalDataGrain cal = null;
						smLogL.BeginLoadData();
						// Trip and calibration records are remembered as they appear, and each
						// weight record uses the latest of each. A weight record that comes before
						// either one throws here and ends this file in the catch block.
						while (fs.Position < fileSize)
						{
							LogRecord rec = LogReader.ReadRecord(fs);
							if (rec.RecordType == LogRecordType.TripGrain)
								tg = rec as LRTripGrain;
							if (rec.RecordType == LogRecordType.CalDataGrain)
								cal = rec as LRCalDataGrain;
							if (rec.RecordType == LogRecordType.GrainWeight)
							{
								if ((rec.Pos.x < 0.01)&&(rec.Pos.y < 0.01))	//wrong gps values
									continue;
								LRGrainWeight gw = rec as LRGrainWeight;
								gw.AppCalibrationData(cal);	// recompute moisture and wetmass based on cal record

								HarvestRecord newHarvRec = smLogL.NewHarvestRecord();
								newHarvRec.Coords = gw.Pos;
								newHarvRec.Time = gw.Time;
								newHarvRec.HeaderWidth = cal.MachineWidth / 100d; // the number is in centimeters
								// Area stays -1 for the first point, so its yields are left unset.
								double area = -1;
								if (prev_pos != null)
								{
									newHarvRec.Distance = ReferenceEllipsoid.GCDist(gw.Pos,prev_pos);
									area = newHarvRec.Distance * newHarvRec.HeaderWidth;
									newHarvRec.Area = area;
								}
								else
									newHarvRec.Distance = 0;
								prev_pos = gw.Pos.Clone();
								newHarvRec.LoadNo = tg.TripNumber;
								newHarvRec.Moisture = gw.Moisture;

								newHarvRec.WetMass = gw.WetMass;
								// For example, a wet mass of 200 with 15% moisture gives (1 -
								// 0.15) × 200 = 170 dry.
								newHarvRec.DryMass = (1 - gw.Moisture/100) * gw.WetMass;

								// Yields are set only when area is positive, so a zero distance
								// also leaves them unset; 170 dry mass over an area of 500 gives
								// 0.1 × 170 / 500 = 0.034.
								if (area > 0)
								{
									newHarvRec.WetYield = (0.1 * newHarvRec.WetMass)/area;
									newHarvRec.DryYield = (0.1 * newHarvRec.DryMass)/area;
								}

								newHarvRec.Save();
							}
						}
						smLogL.EndLoadData();
						break;
					default:
						Log.Err("WelnoTor LOG file type " + fileType + " is currently unsupported. Please contact Fenleza for upgrade.");
						break;
				}
			}
			catch(Exception e)
			{
				// Any failure stops reading the rest of this file and is logged as a warning; Load
				// still returns 0.
				Log.Warn("Invalid LOG File","WelnoTor Importer failed to import file " + AStreamName + "\r\nSystem Message: " + e.Message + "\r\nSmartMachines will try to continue importing.");
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
			return 0;
		}

		private LogFileType GetLogFiletype(string AFileName)
		{
			// The type is the file name's first three letters in upper case, so "vrc001.log"
			// parses as VRC. A name shorter than three characters throws in Substring, and an
			// unknown prefix throws in Enum.Parse; both are caught by the callers.
			string fext = Path.GetFileName(AFileName).Substring(0,3).ToUpper();
			return (LogFileType)Enum.Parse(typeof(LogFileType),fext);
		}
	}
}

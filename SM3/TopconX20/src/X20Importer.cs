/*
 * Imports Topcon X20 .gdx processing logs into a new GenericData set of clients, farms, paddocks
 * and processing logs. Connect reads only each file's header, reusing or creating client, farm and
 * paddock records, and builds an empty log whose columns follow the operation type. It also keeps
 * an X20LogInfo parse plan per file path in Content. MergeFiles then groups the logs by signature
 * in LogRefs, keeping the first log of each group and removing the rest. Load later takes a
 * group's signature, gives the kept log the planned columns and calls AppendFile on every file of
 * the group to read the data rows. Connect must therefore run before Load, and Disconnect drops
 * the lookup tables.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;
using System.Collections.Generic;

namespace SM3.TopconX20
{
	class X20Importer : SMImporter
	{
		/// <summary>
		/// Import options: bMerge decides whether logs with equal signatures are combined, and
		/// bWeather decides whether $WEATHER lines become columns.
		/// </summary>
		private CtrlExtraImport Extra;
		private GeneralProcessor _Progress;

		/// <summary>
		/// One reader shared by Connect, ReadHeader and AppendFile; ReadHeader reads through this
		/// field rather than its parameter, so SR must be open on the file being read.
		/// </summary>
		protected StreamReader SR;
		/// <summary>
		/// AppendFile opens a new reader only while this is false, and every path that finishes a
		/// file sets it back to false.
		/// </summary>
		private bool FileOpened;

		public int ErrorCode;
		public string ErrorMessage;

		private double FileSize;
		/// <summary>
		/// Sum of the characters in the data lines read by AppendFile, across all files.
		/// </summary>
		private double AlreadyLoaded;

		/// <summary>
		/// These three tables are keyed by the lowercased name and live from Connect until
		/// Disconnect, so a name repeated across files resolves to one record.
		/// </summary>
		private Hashtable FarmsByName;
		private Hashtable PaddocksByName;
		private Hashtable ClientsByName;
		/// <summary>
		/// Maps a file path to its X20LogInfo; Load and AppendFile look plans up by the file paths
		/// kept in LogRefs.
		/// </summary>
		private Hashtable Content;

		/// <summary>
		/// Maps a group signature to its X20LogRef; built by MergeFiles and read by Load.
		/// </summary>
		private Hashtable LogRefs;

		public X20Importer() : base()
		{
			_Progress = new GeneralProcessor();
			_Progress.Title = "Importing Topcon X20 Data";
			_Progress.Description = "";

			Extra = new CtrlExtraImport();
		}

		public override UserControl SetupExtra
		{
			get
			{
				return Extra;
			}
		}

		public override GeneralProcessor Progress
		{
			get
			{
				return _Progress;
			}
		}

		public override string FileFilter
		{
			get
			{
				return "Topcon X20 Processing Logs (*.gdx)|*.gdx";
			}
		}

		public override string DeviceName
		{
			get
			{
				return "Topcon X20 (*.gdx)";
			}
		}

		public override string DeviceDescription
		{
			get
			{
				return "Topcon X20 series compatible device";
			}
		}

		public override bool IsCardCompatible(string ACardPath)
		{
			int hits = 0;
			String[] files;

			// Directory.GetFiles throws if the folder does not exist; the card counts as
			// compatible if any .rnx, .log or .gdx file is present.
			files = Directory.GetFiles(ACardPath, "*.rnx");
			hits += files.Length;

			files = Directory.GetFiles(ACardPath, "*.log");
			hits += files.Length;

			files = Directory.GetFiles(ACardPath, "*.gdx");
			hits += files.Length;

			return hits > 0;
		}

		public override bool IsAble(MachineCaps AFeature)
		{
			switch (AFeature)
			{
				case MachineCaps.ProductApplication:
				case MachineCaps.Transport:
				case MachineCaps.YieldMonitoring:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Parse plan for one file: the source field positions of X, Y and zone, plus the other
		/// data columns in the order they are added to the log's records.
		/// </summary>
		private class X20LogInfo
		{
			public SMLog smLog;
			public string CSName;
			public int XColumnNo, YColumnNo, ZoneColumnNo;

			private ArrayList DataColumns;
			private ArrayList Signatures;

			public int Count
			{
				get
				{
					return DataColumns.Count;
				}
			}
			public X20DataColumn this [int ct]
			{
				get
				{
					return (DataColumns[ct] as X20DataColumn);
				}
			}

			public X20LogInfo()
			{
				DataColumns = new ArrayList();
				Signatures = new ArrayList();
			}

			/// <summary>
			/// Renames a clashing destination name in place by trying suffixes in turn: a first
			/// "Tag" stays "Tag", a second becomes "Tag (1)", and a third becomes "Tag (2)".
			/// </summary>
			public void AddColumn(X20DataColumn AColumn)
			{
				string tmp = AColumn.DstName;
				int ct = 1;
				while (Signatures.Contains(AColumn.DstName))
				{
					AColumn.DstName = tmp + " (" + ct + ")";
					ct++;
				}
				DataColumns.Add(AColumn);
				Signatures.Add(AColumn.DstName);
			}

			/// <summary>
			/// The new column reads the field after the last planned one. For example, with Tag at
			/// 4 and layers at 5 and 6, the next column reads field 7. With no columns yet it
			/// starts at field 0.
			/// </summary>
			public void AddNextColumn(string ADstColumnName)
			{
				if (DataColumns.Count == 0)
				{
					DataColumns.Add(new X20DataColumn(0, ADstColumnName));
					Signatures.Add(ADstColumnName);
				}
				else
				{
					X20DataColumn xdc = DataColumns[DataColumns.Count - 1] as X20DataColumn;
					AddColumn(new X20DataColumn(xdc.SrcIdx + 1, ADstColumnName));
				}
			}
		}

		/// <summary>
		/// SrcIdx is a field position in a space-separated data line, and DstName is the matching
		/// column name in the log's records.
		/// </summary>
		private class X20DataColumn
		{
			public string DstName;
			public string SrcUOM;
			public string DstUOM;
			public int SrcIdx;

			public X20DataColumn(int ASourceIdx, String ADestinationName)
			{
				DstName = ADestinationName;
				SrcIdx = ASourceIdx;
				SrcUOM = "";
				DstUOM = "";
			}

			public override string ToString()
			{
				return DstName + " (" + SrcIdx + ")";
			}
		}

		/// <summary>
		/// One merge group: the UIDs and file names of logs sharing a signature. Entry 0 is the log
		/// that is kept.
		/// </summary>
		private class X20LogRef
		{
			public string Signature;
			public ArrayList LogUIDs;
			public ArrayList LogFiles;

			public X20LogRef()
			{
				LogUIDs = new ArrayList();
				LogFiles = new ArrayList();
			}
			public X20LogRef(SMLog ALog, bool bMerge)
			{
				LogUIDs = new ArrayList();
				LogFiles = new ArrayList();

				LogUIDs.Add(ALog.UID);

				Signature = SignatureOf(ALog, bMerge);

				LogFiles.Add(ALog.Name);
			}

			public void Add(SMLog ALog)
			{
				LogUIDs.Add(ALog.UID);
				LogFiles.Add(ALog.Name);
			}

			/// <summary>
			/// In merge mode, logs with the same season, farm, paddock, operation type, crop and
			/// column names produce the same string once spaces are removed. Otherwise the UID
			/// makes each log its own group.
			/// </summary>
			public static String SignatureOf(SMLog ALog, bool bMerge)
			{
				if (bMerge)
				{
					string s = ALog.Season.ToString()
									+ ALog.Paddock.Farm.Name 
									+ ALog.Paddock.Name
									+ ALog.OperationType;
					if (ALog.Crop != null)
						s += ALog.Crop.Signature;
					for (int i = 0; i < ALog.Records.Columns.Count; i++)
						s += ALog.Records.Columns[i].ColumnName;
					return s.Replace(" ", "");
				}
				else
					return ALog.UID.ToString();
			}
		}

		public override MelviDex.GenericData Connect(string ACardPath)
		{
			String Dir;
			// An empty path asks the user to browse, and an empty answer returns null.
			if (ACardPath.Length > 0)
				Dir= ACardPath;
			else
				Dir = BrowseCardPath();
			if (Dir.Length == 0)
				return null;

			// A path with an extension is read as a single file. Otherwise the folder is scanned
			// with each pattern from GetFileExtensions.
			string ext = Path.GetExtension(Dir);
			ArrayList Files = new ArrayList();
			if (ext.Length > 0)
				Files.Add(Dir);
			else
			{
				String[] Extensions = GetFileExtensions();
				String[] Names = null;
				for (int ctx = 0; ctx < Extensions.Length; ctx++)
				{
					Names = Directory.GetFiles(Dir, Extensions[ctx]);
					foreach (String f in Names)
						Files.Add(f);
				}
		  }
			GenericData gdr = new MelviDex.GenericData();
			// The lookup tables are reset on each Connect, so records are shared only within one
			// import.
			ClientsByName = new Hashtable();
			FarmsByName = new Hashtable();
			PaddocksByName = new Hashtable();
			Content = new Hashtable();
			foreach (string TFile in Files)
			{
				System.IO.FileInfo fil;
				try
				{
					fil = new System.IO.FileInfo(TFile);

					SR = new System.IO.StreamReader(TFile);
				}
				catch (Exception e)
				{
					ErrorCode = 1;
					ErrorMessage = SM3.TopconX20.Properties.Resources.MSG_MISSING_FILE + " " + TFile+ " " + SM3.TopconX20.Properties.Resources.MSG_PLEASE_CHECK_FILE;
					Log.Err(ErrorMessage, e);
					return null;
				}
				FileSize = fil.Length;
				// Only the header is read here; the data rows are read later by AppendFile during
				// Load.
				Hashtable header = ReadHeader(SR);

				// A header without all four keys rejects the file with error 4 and a message, and
				// the loop moves on.
				if (header != null && header.ContainsKey("$company") && header.ContainsKey("$program") && header.ContainsKey("$version") && header.ContainsKey("$operation"))
				{
					SMClient client = null;

					// A missing or empty name falls back to one shared "Unknown Client", found
					// under its lowercased name. Farms and paddocks follow the same pattern below.
					if (header.ContainsKey("$customername") && (string)header["$customername"] != "")
					{
                        string nm = (string)header["$customername"];
						client = ClientsByName[nm.ToLower()] as SMClient;
						if (client == null)
						{
							client = new SMClient(gdr, nm);
							client.Save();
							ClientsByName.Add(nm.ToLower(), client);
						}
					}
					else
					{
						client = ClientsByName["unknown client"] as SMClient;
						if (client == null)
						{
							client = new SMClient(gdr, "Unknown Client");
							client.Save();
							ClientsByName.Add(client.Name.ToLower(), client);
						}
					}

					SMFarm farm = null;

					if (header.ContainsKey("$farmname") && (string)header["$farmname"] != "")
					{
                        String nm = (String)header["$farmname"];
						farm = FarmsByName[nm.ToLower()] as SMFarm;
						if (farm == null)
						{
							// A new farm belongs to the current file's client; a reused farm keeps
							// the client of the file that created it.
							farm = new SMFarm(gdr, client.UID);
							farm.Name = nm;
							farm.Save();
							FarmsByName.Add(nm.ToLower(), farm);
						}
					}
					else
					{
						farm = FarmsByName["unknown farm"] as SMFarm;
						if (farm == null)
						{
							farm = new SMFarm(gdr, client.UID);
							farm.Name = "Unknown Farm";
							farm.Save();
							FarmsByName.Add(farm.Name.ToLower(), farm);
						}
					}

					SMPaddock paddock = null;

					if (header.ContainsKey("$fieldname") && (string)header["$fieldname"] != "")
					{
                        String nm = (String)header["$fieldname"];
						paddock = PaddocksByName[nm.ToLower()] as SMPaddock;
						if (paddock == null)
						{
							paddock = new SMPaddock(gdr, farm.UID);
							paddock.Name = nm;
							paddock.Save();
							PaddocksByName.Add(paddock.Name.ToLower(), paddock);
						}
					}
					else
					{
						paddock = PaddocksByName["unknown paddock"] as SMPaddock;
						if (paddock == null)
						{
							paddock = new SMPaddock(gdr, farm.UID);
							paddock.Name = "Unknown Paddock";
							paddock.Save();
							PaddocksByName.Add(paddock.Name.ToLower(), paddock);
						}
					}

					SMLog log = new SMLog(paddock);

					// The start time comes from $createdate, then from $date, and otherwise from
					// the file's creation time; the season is its year.
					DateTime tim =new DateTime();
					bool ok = false;
					if (header.ContainsKey("$createdate") && (string)header["$createdate"] != "")
						ok = ParseTopconDate((string)header["$createdate"], out tim);

					if (!ok && header.ContainsKey("$date") && (string)header["$date"] != "")
						ok = ParseTopconDate((string)header["$date"], out tim);

					if (!ok)
					{
						Log.Msg("Invalid or missing Date/Time in Topcon GDX file " + TFile + ":\r\n");
                        log.StartTime = fil.CreationTime; 
					}
					else
						log.StartTime = tim;
					log.Season = log.StartTime.Year;
					// Elevation column name, with the header's $elevation value appended in
					// brackets when present.
					string ds = "Elevation";
                    if (header.ContainsKey("$elevation") && (string)header["$elevation"] != "")
						ds = ds + " (" + header["$elevation"] + ")";

					SMOperationType operation = null;
					X20LogInfo LI;
					String LabelCS;
					int XColumn, YColumn, ZoneColumn;
					int dtp;
					String OperationName;
					LI = new X20LogInfo();
					ZoneColumn = -1;
					OperationName = ((String)header["$operation"]);
					OperationName = OperationName.ToLower();
					String ProgName = "";

					if (header.ContainsKey("$program"))
						ProgName = (String)header["$program"];
					// All operations read X from field 1, Y from field 2, zone from 3 and Tag from
					// 4; they differ in the fields that follow.
					switch (OperationName)
					{
						case "treatment":
							LabelCS = "MGA 94";
							XColumn = 1;
							YColumn = 2;
							ZoneColumn = 3;
							LI.AddColumn(new X20DataColumn(4, "Tag"));
							if (header.ContainsKey("$layers"))
							{
                                string layers;
								// ReadHeader joined the $layer lines with ';'. Here the '" "'
								// between quoted parts becomes '|', so each layer splits into
								// parts: part 0 is the name, part 3 an optional display name, and
								// the last part the unit.
								layers = ((String)header["$layers"]).Replace("\" \"", "|");
								CSVParser lparse = new CSVParser(layers, ";");
								for (dtp = 0; dtp < lparse.Count; dtp++)
								{
									string hdr;
									hdr = lparse[dtp];
									hdr = hdr.Replace("\"", "");
									hdr = hdr.Trim();
									CSVParser hparse = new CSVParser(hdr, "|");
									// Height layers are left out, but dtp still counts them, so
									// the next layer keeps its own source field; layer 1 with
									// display name N and unit U reads field 6 as "N (U)".
									if (hparse[0].ToLower().Trim().IndexOf("height") < 0)
									{
										string s;
										s = "";
										if (hparse[3].Length > 0)
											s = hparse[3];
										else
											s = hparse[0];
										X20DataColumn r = new X20DataColumn(dtp + 5, s + " (" + hparse[hparse.Count - 1] + ")");
										r.SrcUOM = hparse[hparse.Count - 1];
										LI.AddColumn(r);
									}
								}
							}
							// Rate, CropSpec and elevation follow the layer fields, each one field
							// after the last planned column.
							if ((string)header["$program"] == "LYNXGUIDE")
								LI.AddNextColumn("Rate");
							if (header.ContainsKey("$cropspec"))
								LI.AddNextColumn("CropSpec");
							if (header.ContainsKey("$elevation"))
								LI.AddNextColumn(ds);
							operation = gdr.Std("Product Application") as SMOperationType;
							break;
						case "track":
							LabelCS = "MGA 94";
							XColumn = 1;
							YColumn = 2;
							ZoneColumn = 3;
							if (ProgName.ToLower() == "tpavrc" && (string)header["$version"] != "2.0.6.0")
							{
								LI.AddColumn(new X20DataColumn(4, "Tag"));
								LI.AddColumn(new X20DataColumn(6, "Value"));
								LI.AddColumn(new X20DataColumn(7, ds));
							}
							else
							{
								LI.AddColumn(new X20DataColumn(4, "Tag"));
								LI.AddColumn(new X20DataColumn(5, "Unknown"));
								LI.AddColumn(new X20DataColumn(6, ds));
							}
							operation = gdr.Std("Transport") as SMOperationType;
							break;
						case"yieldmap":
							LabelCS = "MGA 94";
							XColumn = 1;
							YColumn = 2;
							ZoneColumn = 3;
							LI.AddColumn(new X20DataColumn(4, "Tag"));
							LI.AddColumn(new X20DataColumn(5, "Mass"));
							LI.AddColumn(new X20DataColumn(6, "Moisture"));
							operation = gdr.Std(StdOperType.Harvesting) as SMOperationType;
							break;
						default:
                            
							// An unsupported operation closes the file, records error 5 and skips
							// to the next file without creating a log.
							MessageBox.Show(  SM3.TopconX20.Properties.Resources.STR_OPERATION + " " + OperationName.ToUpper() + " " + SM3.TopconX20.Properties.Resources.MSG_UNSUPP_OPERATION
								, SM3.TopconX20.Properties.Resources.STR_UNSUPPORTED_OPERATION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							SR.Close();
							XColumn = 1;
							YColumn = 2;
							ZoneColumn = 3;
							LabelCS = "MGA 94";
							ErrorCode = 5;
							ErrorMessage = SM3.TopconX20.Properties.Resources.STR_UNSUPPORTED_OPERATION + " " + OperationName;
							continue;
					}
					operation.Save();
					log.OperTypeRef = operation.UID;
					LI.XColumnNo = XColumn;
					LI.YColumnNo = YColumn;
					LI.ZoneColumnNo = ZoneColumn;
					LI.CSName = LabelCS;
					FileOpened = false;
					log.Name = TFile;
					// The records hold Longitude and Latitude at indexes 0 and 1, then one double
					// column per planned column, in plan order; AppendFile relies on that layout.
					log.Records = new DataTable();
					log.AddColumn("Longitude", "Longitude", typeof(double));
					log.AddColumn("Latitude", "Latitude", typeof(double));
					for (int ctc = 0; ctc < LI.Count; ctc++)
						log.AddColumn(LI[ctc].DstName, LI[ctc].DstName, typeof(double));
					// Load replaces this description in every case.
					if (!Extra.bMerge)
						log.Description = Path.GetFileName(TFile);
					log.Save();
					LI.smLog = log;
					// Keyed by file path; the same path given twice makes Hashtable.Add throw.
					Content.Add(log.Name, LI);
					SR.Close();
				}
				else
				{
					SR.Close();
					FileOpened = false;
					ErrorCode = 4;
					ErrorMessage = SM3.TopconX20.Properties.Resources.MSG_UNSUP_FORMAT_VER;
					MessageBox.Show(SM3.TopconX20.Properties.Resources.MSG_TRY_TO_CONTINUE, ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			// Grouping runs once every file's log exists, so logs from different files can share a
			// group.
			MergeFiles(gdr);
			gdr.Source = Dir;
			return gdr;
		}

		public override void Disconnect()
		{
			if (SR != null)
				SR.Close();
			SR = null;
			FileOpened = false;
			FarmsByName = null;
			PaddocksByName = null;
			ClientsByName = null;
			Content = null;
		}

		public override int Load(MelviDex.GenericData FPG, string AStreamName)
		{
			// AStreamName must be a signature key of LogRefs, which MergeFiles also wrote into the
			// kept log's Name.
			X20LogRef lref = LogRefs[AStreamName] as X20LogRef;
			String LogFile = (String) lref.LogFiles[0];
			X20LogInfo LI = Content[LogFile] as X20LogInfo;
			SMLog log = FPG[(Guid)lref.LogUIDs[0]] as SMLog;
			// DataTable.Clone copies the columns without rows. The first file's plan sets the
			// layout, and in merge mode the signature already requires equal column names.
			log.Records = LI.smLog.Records.Clone();
			log.Season = LI.smLog.Season;
			log.Description = "Topcon X20 " + LI.smLog.OperationType.Name + " " + Path.GetFileName(LogFile);
			// Return codes from AppendFile are ignored; only an empty result is reported, with 2.
			foreach (String s in lref.LogFiles)
				AppendFile(log, s);
			log.XColumn = 0;
			log.YColumn = 1;
			// AppendFile has already converted positions to WGS 84, so columns 0 and 1 are
			// longitude and latitude.
			log.CSSignature = "WGS 84";
			if (log.Count == 0)
			{
				MessageBox.Show(SM3.TopconX20.Properties.Resources.MSG_EMPTY_LOG, SM3.TopconX20.Properties.Resources.STR_IMPORT_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return 2;
			}
			return 0;
		}

		/// <summary>
		/// Appends the data rows of one file to ALog. It returns 2 when the file has no data lines,
		/// 3 when a line fails to parse and 0 otherwise. ColsParsed counts lines for the error
		/// message.
		/// </summary>
		private int AppendFile(SMLog ALog, string AFileName)
		{
			String Line;
			CSVParser RowParse;
			Pt3 P;
			DataRow Row;

			int ColsParsed;
			bool HasWeatherRecords;

			if (!FileOpened)
			{
				SR = new System.IO.StreamReader(AFileName);
			}
			CoordSystem cs = null;
			X20LogInfo LI = Content[AFileName] as X20LogInfo;
			// A null cs means positions are stored as read.
			if (LI.CSName != "WGS 84")
				cs = CSMan.GetCS(LI.CSName);

			ColsParsed = 0;

			Line = SR.ReadLine();
			ColsParsed++;
			if (Line == null)
			{
				SR.Close();
				return 2;
			}
			// Empty, '$' and '+' lines before the first data line are skipped; the length test
			// must come first so Line[0] is not read on an empty line.
			while (Line.Length == 0 || Line[0] == '$' || Line[0] == '+')
			{
				Line = SR.ReadLine();
				ColsParsed++;
				if (Line == null)
				{
					SR.Close();
					FileOpened = false;
					return 2;
				}
			}
			HasWeatherRecords = ALog.Records.Columns.Contains("Wind Speed");
			ALog.BeginLoadData();
			try
			{
				while (Line != null)
				{
					// Lines of three characters or fewer are ignored, as are '$' and '+' lines.
					if (Line.Length > 3 && Line[0] != '+' && Line[0] != '$')
					{
						AlreadyLoaded += Line.Length;
						RowParse = new CSVParser(Line, " ");

						P = new Pt3(Convert.ToDouble(RowParse[LI.XColumnNo]), Convert.ToDouble(RowParse[LI.YColumnNo]), 0.0f);
						if (cs != null)
						{
							// The zone is taken from each row before converting, so one file may
							// cross projection zones.
							if (cs is ProjectedSystem)
								(cs as ProjectedSystem).Zone = Convert.ToInt32(RowParse[LI.ZoneColumnNo]);
							P = cs.ToWGS84(P);
						}

						Row = ALog.Records.NewRow();
						Row[0] = P.x;
						Row[1] = P.y;

						for (int ct = 0; ct < LI.Count; ct++)
						{
							X20DataColumn COL = LI[ct];
							Row[COL.DstName] = Convert.ToDouble(RowParse[COL.SrcIdx]);
						}
						// When a line has more fields than the row has columns, the last field
						// overwrites the last column.
						if (RowParse.Count > Row.ItemArray.Length)
							Row[Row.ItemArray.Length - 1] = Convert.ToDouble(RowParse[RowParse.Count - 1]);

						ALog.Records.Rows.Add(Row);
					}
					// The weather columns are added on the first $WEATHER line. Comma-separated
					// fields 3 to 6 after the prefix fill the most recent data row, and a weather
					// line before any data row is dropped.
					if (Extra.bWeather && Line.Length > 10 && Line.Substring(0, 8) == "$WEATHER")
					{
						if (!HasWeatherRecords)
						{
							HasWeatherRecords = true;
							ALog.AddColumn("Wind Speed", typeof(double));
							ALog.AddColumn("Wind Direction", typeof(double));
							ALog.AddColumn("Temperature", typeof(double));
							ALog.AddColumn("Humidity", typeof(double));
						}
						if (ALog.Records.Rows.Count > 0)
						{
							DataRow row = ALog.Records.Rows[ALog.Records.Rows.Count - 1];
							CSVParser parser = new CSVParser(Line.Substring(9), ",");
							row["Wind Speed"] = double.Parse(parser[3]);
							row["Wind Direction"] = double.Parse(parser[4]);
							row["Temperature"] = double.Parse(parser[5]);
							row["Humidity"] = double.Parse(parser[6]);
						}
					}
					Line = SR.ReadLine();
					ColsParsed++;
				}
			}
			catch (Exception e)
			{
				Log.Err("Topcon Data Reader unable to read file. The File is corrupted.\r\nFile: " + AFileName + ", Line #" + ColsParsed, e);
				ALog.EndLoadData();
				SR.Close();
				FileOpened = false;
				return 3;
			}

			ALog.EndLoadData();
			SR.Close();
			FileOpened = false;
			return 0;
		}

		/// <summary>
		/// Builds a table from the leading '$' lines: each key is the lowercased text before the
		/// first colon, and each value is the trimmed text after it.
		/// </summary>
		private Hashtable ReadHeader(StreamReader AReader)
		{
			Hashtable result = new Hashtable();
			try
			{
				result = new Hashtable();
				String Line;
				Line = SR.ReadLine();
				// A first line not starting with '$' gives error 2 and an empty table, which
				// Connect then rejects. An empty file or empty first line throws and lands in the
				// catch with error 3.
				if (Line[0] != '$')
				{
					SR.Close();
					ErrorCode = 2;
					ErrorMessage = "Not a Topcon X20 Data Format";
				}

				while (Line != null && Line[0] == '$')
				{
					int idx = Line.IndexOf(':');
					if (idx > 0)
					{
						String Key;
						Key = Line.Substring(0, idx).Trim().ToLower();
						// When the colon is the last or second-to-last character, the value is
						// stored as empty.
						if (idx < Line.Length - 2)
						{
							// Every key starting with "$layer" is appended to one "$layers" value,
							// separated by ';'.
							if (Key.Length >= 6
									&& Key.Substring(0, "$layer".Length) == "$layer")
							{
								String layers;
								if (result.ContainsKey("$layers"))
								{
									layers = (String)result["$layers"];
									layers = layers + ";" + Line.Substring(idx + 1).Trim();
									result["$layers"] = layers;
								}
								else
									result.Add("$layers", Line.Substring(idx + 1).Trim());
							}
							else
							{
								int ct = 1;
								// A repeated key is stored as "key(1)", then "key(2)", so the
								// first value keeps the plain key.
								while (result.ContainsKey(Key))
								{
									Key = (Line.Substring(0, idx).Trim().ToLower() + "(" + ct + ")");
									ct++;
								}
                                string Value;
								Value = Line.Substring(idx + 1).Trim();
								result.Add(Key, Value);
							}
						}
						else
							result.Add(Key, "");
					}
					Line = SR.ReadLine();
					// Skip comments
					while (Line != null && Line[0] == '+')
						Line = SR.ReadLine();
				}
			}
			catch 
			{
				ErrorMessage = "Topcon X20 file reading error";
				ErrorCode = 3;
				Fenleza.Common.Log.Msg(ErrorMessage);
			}
			return result;
		}

		private void MergeFiles(MelviDex.GenericData gdr)
		{
			// Without any processing logs there is nothing to group, and LogRefs keeps its earlier
			// value.
			ISetupTable Logs = gdr["Processing Log"];
			if (Logs == null)
				return;

			LogRefs = new Hashtable();
			foreach (ISetupObject o in Logs)
			{
				SMLog log = (SMLog) o;
				String Signature = X20LogRef.SignatureOf(log, Extra.bMerge);
				if (!LogRefs.ContainsKey(Signature))
				{
					LogRefs.Add(Signature, new X20LogRef(log, Extra.bMerge));
				}
				else
				{
					X20LogRef r = LogRefs[Signature] as X20LogRef;
					r.Add(log);
				}
			}
			foreach (X20LogRef r in LogRefs.Values)
			{
				if (r.LogUIDs.Count > 0)
				{
					SMLog log = gdr[(Guid)r.LogUIDs[0]] as SMLog;
					// The kept log is renamed to the signature so Load can find its group; the
					// other logs are removed, but their file names stay in LogFiles, so their rows
					// are read into the kept log.
					log.Name = r.Signature;
					for (int ctx = 1; ctx < r.LogUIDs.Count; ctx++)
					{
						SMLog r2 = gdr[(Guid)r.LogUIDs[ctx]] as SMLog;
						gdr.Remove(r2.UID);
					}
				}
			}
		}

		/// <summary>
		/// First tries Convert.ToDateTime with the current culture. Then it tries space-separated
		/// "year month day hour minute" with seconds set to 0, and returns false if both fail.
		/// </summary>
		private bool ParseTopconDate(string AString, out DateTime ATime)
		{
			ATime = new DateTime();
			try
			{
				DateTime dt;
				dt = Convert.ToDateTime(AString);
				ATime = dt;
				return true;
			}
			catch
			{
			}
			try
			{
				string s;
				s = AString.Trim();
				CSVParser parser = new CSVParser(s, " ");
				int year, month, day;
				year = Convert.ToInt32(parser[0]);
				month = Convert.ToInt32(parser[1]);
				day = Convert.ToInt32(parser[2]);
				int hour, mins, secs;
				hour = Convert.ToInt32(parser[3]);
				mins = Convert.ToInt32(parser[4]);
				secs = 0;
				DateTime dt = new DateTime(year, month, day, hour, mins, secs);
				ATime = dt;
				return true;
			}
			catch
			{
			}
			return false;
		}

	}
}

/*
 * Imports processing logs into GenericData in two phases. Connect reads each file's '$' header
 * through ReadHeader, creates or reuses client, farm and paddock records by lower-cased name,
 * builds an empty SMLog whose columns follow the header's operation, and stores that file's column
 * layout in Content keyed by file path. Load is then called for each path to reopen the file, skip
 * the header, convert each space-separated data row's grid coordinates to WGS 84 and fill the
 * log's records. Disconnect closes the reader and drops the caches and Content, so Load needs a
 * preceding Connect and no Disconnect in between.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Fenleza;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;

namespace SM3.ZynxX15 {
    /// <summary>
    /// ErrorCode and ErrorMessage hold the last failure: 1 file cannot be opened, 2 first line is
    /// not a '$' line, 3 exception while reading the header, 4 required header keys missing, 5
    /// unsupported operation.
    /// </summary>
    class X15Importer : SMImporter {
        GeneralProcessor _Progress;
        /// <summary>
        /// One reader shared by Connect, ReadHeader and Load; each of them closes it before moving
        /// on to the next file.
        /// </summary>
        protected StreamReader SR;
        /// <summary>
        /// Load opens a fresh reader on its path whenever this is false, and every assignment shown
        /// sets it to false.
        /// </summary>
        bool FileOpened;
        public int ErrorCode;
        public string ErrorMessage;
        /// <summary>
        /// FileSize is set from each file's length in Connect; AlreadyLoaded grows by each data
        /// line's character count in Load and is never reset, so it sums over all files.
        /// </summary>
        double FileSize;
        double AlreadyLoaded;
        /// <summary>
        /// The three name caches map lower-cased names to records and are rebuilt at every Connect,
        /// so files sharing a name within one Connect share one record; Content maps each file path
        /// to its X20LogInfo.
        /// </summary>
        Hashtable FarmsByName, PaddocksByName, ClientsByName, Content;

        /// <summary>
        /// Per-file layout made by Connect and read back by Load: the coordinate system name, which
        /// fields of a data line hold X, Y and zone, and the semicolon-separated column names.
        /// </summary>
        class X20LogInfo {
            public SMLog smLog;
            public string CSName;
            public int XColumnNo;
            public int YColumnNo;
            public int ZoneColumnNo;
            /// <summary>
            /// Names in data-line order; the names at XColumnNo, YColumnNo and ZoneColumnNo are
            /// left out of the log's columns.
            /// </summary>
            public string PAMColumnNames;
            public int[] ColumnNumbers;
        }


        public override GeneralProcessor Progress {
            get {
                return _Progress;
            }
        }

        public override string FileFilter {
            get {
                return "Zynx X15 Processing Logs (*.gdx)|*.gdx";
            }
        }

        public override string DeviceName {
            get {
                return "Zynx X15 (*.gdx)";
            }
        }
        public override string DeviceDescription {
            get {
                return "Zynx X15 compatible device";
            }
        }

        public X15Importer() {
            _Progress = new GeneralProcessor();
            _Progress.Title = "Importing Zynx X15 Data";
            _Progress.Description = "";
        }

        /// <summary>
        /// A folder counts as compatible when it holds at least one .rnx, .log or .gdx file; the
        /// counts of the three patterns are summed and only compared with zero.
        /// </summary>
        public override bool IsCardCompatible(string ACardPath) {
            int i = 0;
            String[] sArr = Directory.GetFiles(ACardPath, "*.rnx");
            i += sArr.Length;
            sArr = Directory.GetFiles(ACardPath, "*.log");
            i += sArr.Length;
            sArr = Directory.GetFiles(ACardPath, "*.gdx");
            i += sArr.Length;
            return (i > 0);
        }
        /// <summary>
        /// Matches the flag combination exactly: data alone, data with target, or data with target
        /// and actual return true; any other combination, including target without data, returns
        /// false.
        /// </summary>
        public override bool IsAble(MachineCaps AFeature) {
            switch (AFeature) {
                case MachineCaps.mcData:
                case MachineCaps.mcData | MachineCaps.mcTarget:
                case MachineCaps.mcData | MachineCaps.mcTarget | MachineCaps.mcActual:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// An empty path asks the user to browse; an empty result means cancel and yields null.
        /// </summary>
        public override GenericData Connect(string  ACardPath) {
            string FolderName;
            if (ACardPath.Length > 0) {
                FolderName = ACardPath;
            } else {
                FolderName = BrowseCardPath();
            }
            if (FolderName.Length == 0) {
                return null;      // User Cancelled
            }

            // A path with an extension is taken as one file; a path without one is treated as a
            // folder and every file matching GetFileExtensions is collected.
            string s = Path.GetExtension(FolderName);
            ArrayList fileNames = new ArrayList();
            if (s.Length > 0) {
                fileNames.Add(FolderName);
            } else {
                string[] ext = this.GetFileExtensions();
                string[] arrFiles = null;
                for (int i = 0; i < ext.Length; i++) {
                    arrFiles = Directory.GetFiles(FolderName, ext[i]);
                    foreach (string fn in arrFiles) {
                        fileNames.Add(fn);
                    }
                }
            }
            {
                FileInfo fi;
                Hashtable headerInfo;
                GenericData smData = new GenericData();
                ClientsByName = new Hashtable();
                FarmsByName = new Hashtable();
                PaddocksByName = new Hashtable();
                Content = new Hashtable();

                // An unreadable file aborts the whole Connect with null, discarding records
                // already made for earlier files.
                foreach (string file in fileNames) {
                    try {
                        fi = new FileInfo(file);
                        this.SR = new StreamReader(file);
                    } catch (Exception e) {
                        this.ErrorCode = 1;
                        this.ErrorMessage = "Missing or inacessible Topcon X20 Data file " + file +
                            "Please, check the file exists and not opened by another program.";
                        Log.Err(this.ErrorMessage, e);
                        return null;
                    }
                    FileSize = fi.Length;
                    // ReadHeader reads through the shared reader SR and consumes every leading '$'
                    // line plus the first line after them.
                    headerInfo = this.ReadHeader(SR);
                    // A file missing any of the four required keys is closed, flagged with code 4
                    // and skipped after a warning, and the loop continues.
                    if ((headerInfo != null) &&
                            (headerInfo.ContainsKey("$company")) &&
                            (headerInfo.ContainsKey("$program")) &&
                            (headerInfo.ContainsKey("$version")) &&
                            (headerInfo.ContainsKey("$operation"))) {
                        //**************** Unpacking the Header *******************
                        SMClient smClient = null;
                        if (headerInfo.ContainsKey("$customername")) {
                            string customerName = (string)headerInfo["$customername"];
                            // Client names are matched case-insensitively, so "Smith" and "SMITH"
                            // share one client; a file without a customer name goes to a single
                            // shared "Unknown Client".
                            smClient = ClientsByName[customerName.ToLower()] as SMClient;
                            if (smClient == null) {
                                smClient = new SMClient(smData, customerName);
                                smClient.Save();
                                ClientsByName.Add(customerName.ToLower(), smClient);
                            }
                        } else {
                            smClient = ClientsByName["unknown client"] as SMClient;
                            if (smClient == null) {
                                smClient = new SMClient(smData, "Unknown Client");
                                smClient.Save();
                                ClientsByName.Add(smClient.Name.ToLower(), smClient);
                            }
                        }
                        SMFarm smFarm = null;
                        if (headerInfo.ContainsKey("$farmname")) {
                            string farmName = (string)headerInfo["$farmname"];
                            // Farms are cached by name alone, not per client, so a farm name seen
                            // under a second client reuses the farm created under the first one.
                            smFarm = FarmsByName[farmName.ToLower()] as SMFarm;
                            if (smFarm == null) {
                                smFarm = new SMFarm(smData, smClient.UID);
                                smFarm.Name = farmName;
                                smFarm.Save();
                                FarmsByName.Add(farmName.ToLower(), smFarm);
                            }
                        } else {
                                smFarm = FarmsByName["unknown farm"] as SMFarm;
                            if (smFarm == null) {
                                smFarm = new SMFarm(smData, smClient.UID);
                                smFarm.Name = "Unknown Farm";
                                smFarm.Save();
                                FarmsByName.Add(smFarm.Name.ToLower(), smFarm);
                            }
                        }
                        SMPaddock smPaddock = null;
                        if (headerInfo.ContainsKey("$fieldname")) {
                            string paddockName = (string)headerInfo["$fieldname"];
                            // Paddocks are likewise cached by name alone and attached to whichever
                            // farm first created them.
                            smPaddock = PaddocksByName[paddockName.ToLower()] as SMPaddock;
                            if (smPaddock == null) {
                                smPaddock = new SMPaddock(smData, smFarm.UID);
                                smPaddock.Name = paddockName;
                                smPaddock.Save();
                                PaddocksByName.Add(smPaddock.Name.ToLower(), smPaddock);
                            }
                        } else {
                            smPaddock = PaddocksByName["unknown paddock"] as SMPaddock;
                            if (smPaddock == null) {
                                smPaddock = new SMPaddock(smData, smFarm.UID);
                                smPaddock.Name = "Unknown Paddock";
                                smPaddock.Save();
                                PaddocksByName.Add(smPaddock.Name.ToLower(), smPaddock);
                            }
                        }
                        SMLog newSMLog = new SMLog(smPaddock);
                        // An unparsable creation date falls back to the file's creation time; when
                        // the key is absent StartTime keeps whatever SMLog starts with.
                        if (headerInfo.ContainsKey("$createdate")) {
                            try {
                                newSMLog.StartTime = Convert.ToDateTime((string)headerInfo["$createdate"]);
                            } catch {
                                Log.Warn("Invalid Data Value", "Invalalid Date/Time format in Topcon GDX file " + file + ":\r\n" +
                                    (string)headerInfo["$createdate"]);
                                newSMLog.StartTime = fi.CreationTime;
                            }
                        }
                        // Season is the calendar year of StartTime, e.g. a start in March 2021
                        // gives season 2021.
                        newSMLog.Season = newSMLog.StartTime.Year;
                        // The elevation column name gets the header's elevation text in brackets
                        // when present, e.g. "Elevation (X)".
                        string PAMColumnNum4_11 = "Elevation";
                        if (headerInfo.ContainsKey("$elevation")) {
                            PAMColumnNum4_11 += " (" + headerInfo["$elevation"] + ")";
                        }
                        SMOperationType LogOper = null;
                        X20LogInfo x20log = new X20LogInfo();
                        string CSName;
                        int X, Y;
                        int z = -1;
                        // The operation picks the column names and the standard operation type;
                        // all three supported operations read East, North and Zone from fields 1,
                        // 2 and 3 and use the "MGA 94" system.
                        string operation = ((string)headerInfo["$operation"]).ToLower();
                        switch (operation) {
                            case "treatment":
                                CSName = "MGA 94";
                                X = 1;
                                Y = 2;
                                z = 3;
                                // Layer header lines are merged by ReadHeader into one ';'-joined
                                // value, one entry per layer.
                                if (headerInfo.ContainsKey("$layers")) {
                                    // X20 Format is badly broken! It can contain both ';' and spaces as delimiters in the same line!
                                    // Following replacements try to unbreak the formatting a bit
                                    string s1 = ((string)headerInfo["$layers"]).Replace("\" \"", "|");
                                    // Each layer entry is split on ';' and then on '|', where '|'
                                    // replaced quote-space-quote; the column is named from its
                                    // first and last parts, so parts A, B, C become "A (C)".
                                    CSVParser p1 = new CSVParser(s1, ";");
                                    x20log.PAMColumnNames = "Time;East;North;Zone;Tag;";
                                    for (int l = 0; l < p1.Count; l++) {
                                        string s2 = p1[l];
                                        CSVParser p2 = new CSVParser(s2, "|");
                                        x20log.PAMColumnNames += p2[0] + " (" + p2[p2.Count -1] + ");";
                                    }
                                    x20log.PAMColumnNames += PAMColumnNum4_11;
                                } else {
                                    // Without layer lines the treatment columns fall back to ten
                                    // generic value names, and no elevation column is added.
                                    x20log.PAMColumnNames = "Time;East;North;Zone;Tag;Value 1;Value 2;Value 3;Value 4;Value 5;Value 6;Value 7;Value 8;Value 9;Value 10";
                                }
                                x20log.ColumnNumbers = new int[10];
                                for (int l = 0; l < 10; l++) {
                                    x20log.ColumnNumbers[l] = l + 5;
                                }
                                LogOper = smData.Std("Product Application") as SMOperationType;
                                break;
                            case "track":
                                CSName = "MGA 94";
                                X = 1;
                                Y = 2;
                                z = 3;
                                // Track logs carry a single "Unknown" value followed by the
                                // elevation column.
                                x20log.PAMColumnNames = "Time;East;North;Zone;Tag;Unknown;" + PAMColumnNum4_11;
                                x20log.ColumnNumbers = new int[10];
                                for (int l = 0; l < 10; l++) {
                                    x20log.ColumnNumbers[l] = l + 5;
                                }
                                LogOper = smData.Std("Transport") as SMOperationType;
                                break;
                            case "yieldmap":
                                CSName = "MGA 94";
                                X = 1;
                                Y = 2;
                                z = 3;
                                x20log.PAMColumnNames = "Time;East;North;Zone;Tag;Yield;Moisture";
                                x20log.ColumnNumbers = new int[10];
                                for (int l = 0; l < 10; l++) {
                                    x20log.ColumnNumbers[l] = l + 5;
                                }
                                LogOper = smData.Std(StdOperType.Harvesting) as SMOperationType;
                                break;
                            default:
                                // An unsupported operation closes the file, records code 5 and
                                // skips to the next file without adding anything to Content, so
                                // Load cannot be called for it.
                                MessageBox.Show("Operation " + operation.ToUpper() + " is not currently supported.\r\n" + 
                                    "Please contact Brightfield Systems if you need to process this file in FarmStar",
                                    "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                SR.Close();
                                X = 1;
                                Y = 2;
                                z = 3;
                                CSName = "MGA 94";
                                ErrorCode = 5;
                                ErrorMessage = "Unsupported Rinex Operation " + operation;
                                continue;
                        }
                        // LogOper is non-null here only because every supported case assigns it
                        // and the default case continues.
                        LogOper.Save();
                        newSMLog.OperTypeRef = LogOper.UID;

                        //************ Unpacking file starts here ***************
                        x20log.XColumnNo = X;
                        x20log.YColumnNo = Y;
                        x20log.ZoneColumnNo = z;
                        x20log.CSName = CSName;
                        this.FileOpened = false;
                        // The log is named by its file path, the same key used in Content, so Load
                        // must be called with exactly this path string.
                        newSMLog.Name = file;
                        newSMLog.Records = new DataTable();
                        // Columns are Longitude and Latitude first, then every name except indices
                        // 1, 2 and 3; for "Time;East;North;Zone;Tag;Yield;Moisture" this gives
                        // Longitude, Latitude, Time, Tag, Yield, Moisture.
                        CSVParser p = new CSVParser(x20log.PAMColumnNames, ";");
                        newSMLog.AddColumn("Longitude", "Longitude", typeof(Double));
                        newSMLog.AddColumn("Latitude", "Latitude", typeof(Double));
                        for (int k = 0; k < p.Count; k++) {
                            if ((k != X) && (k != Y) && (k != z)) {
                                newSMLog.AddColumn(p[k], p[k], typeof(Double));
                            }
                        }
                        newSMLog.Save();
                        x20log.smLog = newSMLog;
                        // Adding a second file with the same path to Content throws, since
                        // Hashtable.Add rejects duplicate keys.
                        Content.Add(newSMLog.Name, x20log);
                        
                        //************ Unpacking the file ends here *************
                        this.SR.Close(); 
                    } else {
                        // Code 4 is set for headers lacking a required key, including when
                        // ReadHeader stopped early on an error.
                        this.SR.Close();
                        this.FileOpened = false;
                        this.ErrorCode = 4;     // Unsupported X20 File Format
                        this.ErrorMessage = "Unsupported Topcon X20 Data Format Version";
                        MessageBox.Show("Smart Machines will try to continue importing data.", this.ErrorMessage,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                return smData;
            }
        }
        /// <summary>
        /// Once this runs Content is null, so Load cannot be used until the next Connect.
        /// </summary>
        public override void Disconnect() {
            if (SR != null) {
                SR.Close();
            }
            SR = null;
            FileOpened = false;
            FarmsByName = null;
            PaddocksByName = null;
            ClientsByName = null;
            Content = null;
        }
        /// <summary>
        /// Returns 0 on success (even when no rows were read), 2 when the file is empty or has no
        /// data lines after the header, and 3 when a data line fails to parse.
        /// </summary>
        public override int Load(GenericData FPG, string AStreamName) {
            if (!this.FileOpened) {
                this.SR = new StreamReader(AStreamName);
            }
            CoordSystem cs = null;
            X20LogInfo x20Info = Content[AStreamName] as X20LogInfo;
            // A null cs means the coordinates are already WGS 84 and are stored unconverted.
            if (x20Info.CSName != "WGS 84") {
                cs = CSMan.GetCS(x20Info.CSName);
            }
            string s;

            s = SR.ReadLine();
            if (s == null) {
                SR.Close();
                return 2;
            }
            // Skips blank lines, '$' header lines and '+' lines to reach the first data line.
            while ((s != null) && ((s.Length == 0) || (s[0] == '$') || ((s[0] == '+')))) {
              s = SR.ReadLine();
            }
            if (s == null) {
                SR.Close();
                FileOpened = false;
                MessageBox.Show("Processing Log " + AStreamName + " is damaged. It will be ignored.", "Import Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 2;
            }
            // The log saved by Connect is looked up by UID in FPG, and its records get the empty
            // schema built there.
            SMLog smLog = FPG[x20Info.smLog.UID] as SMLog;
            smLog.Records = x20Info.smLog.Records.Clone();
            smLog.Season = x20Info.smLog.Season;
            smLog.Description = "Zynx X15 " + x20Info.smLog.OperationType.Name;
            smLog.BeginLoadData();
            try {
                while (s != null) {
                    // Lines of three characters or fewer and '+' lines are skipped.
                    if ((s.Length > 3) && (s[0] != '+')) {
                        AlreadyLoaded += s.Length;
                        CSVParser p = new CSVParser(s, " ");
                        // X and Y come from the fields named in X20LogInfo; for a projected system
                        // the zone is set from the line's zone field before each conversion, so
                        // rows may lie in different zones.
                        Pt3 p3 = new Pt3(Convert.ToDouble(p[x20Info.XColumnNo]), Convert.ToDouble(p[x20Info.YColumnNo]), 0);
                        if (cs != null) {
                            if (cs is ProjectedSystem) {
                                (cs as ProjectedSystem).Zone = Convert.ToInt32(p[x20Info.ZoneColumnNo]);
                            }
                            p3 = cs.ToWGS84(p3);
                        }
                        DataRow row = smLog.Records.NewRow();
                        row[0] = p3.x;
                        row[1] = p3.y;
                        // Remaining fields fill columns from index 2 in order, skipping X, Y and
                        // zone; for fields "t e n z tag 5" t goes to row[2], tag to row[3] and 5
                        // to row[4], matching the column order built in Connect.
                        int j = 2;
                        for (int i = 0; i < p.Count; i++) {
                            if ((i != x20Info.XColumnNo) && (i != x20Info.YColumnNo) && (i != x20Info.ZoneColumnNo)) {
                                row[j] = Convert.ToDouble(p[i]);
                                j++;
                            }
                        }
                        smLog.Records.Rows.Add(row);
                    }
                    s = SR.ReadLine();
                }
                smLog.EndLoadData();
            }
            catch (Exception e) {
                // Any parse failure, such as a non-numeric field or a line with fewer fields than
                // the zone index, ends the whole file with code 3; rows added before the failure
                // stay in the table.
                Log.Err("Zynx Data Reader unable to read file. The File is corrupted.", e);
                smLog.EndLoadData();
                this.SR.Close();
                this.FileOpened = false;
                return 3;           // Corrupted File
            };
            // Longitude and Latitude sit in columns 0 and 1 and are always stored as WGS 84,
            // whatever system the file used.
            smLog.XColumn = 0;
            smLog.YColumn = 1;
            smLog.CSSignature = "WGS 84";
            smLog.EndLoadData();
            
            this.SR.Close();
            this.FileOpened = false;
            // An empty log only triggers a warning; it still returns 0.
            if (smLog.Count == 0) {
                MessageBox.Show("The Zynx X15 Processing Log is Empty, it will be ignored.", "Import Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return 0;
        }

        /// <summary>
        /// Returns a table of lower-cased, trimmed header keys mapped to trimmed values, or
        /// whatever was collected before an exception.
        /// </summary>
        private Hashtable ReadHeader(StreamReader AReader) {
            Hashtable result = new Hashtable();
            try {
                result = new Hashtable();
                string line = SR.ReadLine();
                // A first line not starting with '$' sets code 2, but the loop below then adds
                // nothing and an empty table is returned.
                if (line[0] != '$') {
                    SR.Close();
                    this.ErrorCode = 2;     // Illegal X20 File Format
                    this.ErrorMessage = "Not a Zynx X15 compatible Data Format";
                }
                while ((line != null) && (line[0] == '$')) {
                        int p = line.IndexOf(':');
                        // A line is kept only when its colon is not first and at least two
                        // characters follow it; "$a: 1" is kept, "$a:1" is ignored.
                        if ((p > 0) && (p < line.Length - 2)) {
                            string k = line.Substring(0, p).Trim().ToLower();
                            // Every key starting with "$layer" is merged into "$layers", joined
                            // with ';' in file order.
                            if (k.StartsWith("$layer")) {
                                if (result.ContainsKey("$layers")) {
                                    string s = (string)result["$layers"];
                                    s = s + ";" + line.Substring(p + 1).Trim();
                                    result["$layers"] = s;
                                } else {
                                    result.Add("$layers", line.Substring(p + 1).Trim());
                                }
                            } else {
                                // Repeated keys get a numbered suffix, so a second and third
                                // "$note" become "$note(1)" and "$note(2)".
                                int i = 1;
                                while (result.ContainsKey(k)) {
                                    k = line.Substring(0, p).Trim().ToLower() + "(" + i.ToString() + ")";
                                    i++;
                                }
                                string v = line.Substring(p + 1).Trim();
                                result.Add(k, v);
                            }
                        }
                        line = SR.ReadLine();
                }
            } catch {
                // Any exception, including an empty line in the header, sets code 3 and keeps the
                // keys read so far.
                this.ErrorMessage = "Zynx X15 file reading error";
                this.ErrorCode = 3;     // X20 Reading Error 
                Log.Msg(this.ErrorMessage);
            }
            return result;
        }
    }
}

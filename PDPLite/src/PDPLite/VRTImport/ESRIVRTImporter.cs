/*
 * Loads a VRT project from an ESRI shape file in two calls. Connect validates a given .shp path,
 * or asks the user for one, and stores it. Import reads the file into a map group and requires its
 * first layer to be polygons. It then lets the user pick a DBF rate column and builds one
 * prescription whose zones are coloured by rate. Failures set the inherited result code and
 * message, and Import then returns null.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using Fenleza;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fmt.ESRI;
using PDPLite.Common;
using System.Collections;
using PDPLite.Properties;
using System.Windows.Forms;
using Xceed.Editors;


namespace PDPLite.VRTImport
{   
    /// <summary>
    /// Verifies and imports VRT from ESRI Shape File
    /// </summary>
    class ESRIVRTImporter : VRTImporter
    {
        /// <summary>
        /// Set only by a successful Connect; Import reads the shape from it and derives the
        /// companion .dbf path from it.
        /// </summary>
        string shapePath = "";

        public ESRIVRTImporter()
        {
        }

        public override string FormatName
        {
            get { return "ESRI Shape Files"; }
        }

        /// <summary>
        /// A non-empty path is only checked and stored, never opened here. A null or empty path
        /// opens a file dialog instead.
        /// </summary>
        public override VRTImportResult Connect(string APath)
        {
            //
            // Verify shape file name
            //
            if (APath != null && APath.Length > 0)
            {
                try
                {
                    // GetExtension can throw on a malformed path; the catch below reports that as
                    // InvalidFileName.
                    string lower = System.IO.Path.GetExtension(APath).ToLower();
                    // The extension is lower-cased first, so "ZONES.SHP" passes.
                    if (lower != ".shp")
                    { // Not ESRI Shape file
                        _ErrorMessage = "Invalid file name: " + APath;
                        _ImportResult = VRTImportResult.InvalidFileName;
                        return _ImportResult;
                    }
                    if (!File.Exists(APath))
                    { // File not exists
                        _ErrorMessage = "File not exists: " + APath;
                        _ImportResult = VRTImportResult.PathNotExists;
                        return _ImportResult;
                    }
                }
                catch (Exception e)
                {
                    _ErrorMessage = e.Message;
                    _ImportResult = VRTImportResult.InvalidFileName;
                    return _ImportResult;
                }

                // Success leaves _ImportResult and _ErrorMessage as they were.
                shapePath = APath;
                return VRTImportResult.OK;
            }
            // Get ESRI File name from user
            string LastDir = Settings.Default.ESRIVRTLastPath;
            OpenFileDialog dlgName = new OpenFileDialog();
            if (LastDir.Length > 0)
            {
                dlgName.FileName = LastDir;
            }
            dlgName.Filter = "ESRI Shape Files (*.shp)|*.shp";
            // On cancel shapePath keeps its old value, and AbortedByUser is returned without being
            // stored in _ImportResult.
            if (dlgName.ShowDialog() == DialogResult.OK)
            {
                shapePath = dlgName.FileName;
                return VRTImportResult.OK;
            }
            return VRTImportResult.AbortedByUser;
        }

        /// <summary>
        /// Performs import of ESRI Shape file to VRT Project
        /// </summary>
        /// <param name="AData">
        /// GenericData based project bound with VRT import control.
        /// </param>
        /// <returns>
        /// GenericData based object represent VRT project.
        /// </returns>
        public override VRTProject Import(GenericData AData)
        {
            MapGroup map = new MapGroup();
            // ReadError gives res a value before the try; an exception from fmt.Import returns
            // early, so this value is never switched on.
            FormatResult res = FormatResult.ReadError;
            FmtESRI fmt = new FmtESRI();

            try
            {
                res = fmt.Import(map, shapePath);
            }
            catch (Exception e)
            {
                _ErrorMessage = "ESRI Shape Importer failed to import file " + shapePath;
                _ErrorMessage += "\r\nSystem Message: " + e.Message;
                _ImportResult = VRTImportResult.InvalidDataFormat;
                return null;
            }

            // Maps each format result to an import result and message; only the OK case leaves
            // them untouched.
            switch (res)
            {
                // No errors
                case FormatResult.OK:
                    break;

                // No data
                case FormatResult.NothingToDo:
                    _ImportResult = VRTImportResult.NothingToImport;
                    _ErrorMessage = "ESRI Shape File not contains shapes that could be imported as VRT project";
                    break;

                // Format error
                case FormatResult.DataCorrupted:
                    _ImportResult = VRTImportResult.InvalidDataFormat;
                    _ErrorMessage = "File corrupted";
                    break;

                // The reader uses some unsupported feature
                case FormatResult.Unsupported:
                    _ImportResult = VRTImportResult.InvalidDataFormat;
                    _ErrorMessage = fmt.ErrorMessage + ". Please, use ESRI Shape Polygon files for VRT Import.";
                    break;

                default:
                    _ImportResult = VRTImportResult.InvalidDataFormat;
                    _ErrorMessage = "Invalid source file format";
                    break;
            }

            // For FormatResult.OK the switch sets nothing, so this check passes only when
            // _ImportResult already holds OK.
            if (_ImportResult != VRTImportResult.OK)
                return null;

            // Extract first VisibleLayer that must be PolygonLayer
            VisibleLayer visObj = map[0] as VisibleLayer;

            // If the first item is not a VisibleLayer, the as cast gives null and this test also
            // fails, so that case ends as NothingToImport too.
            if (!(visObj is PolygonLayer))
            { // No polygons in ESRI Shape file
                _ImportResult = VRTImportResult.NothingToImport;
                _ErrorMessage = "ESRI ShapeFile " + shapePath + " not contains polygons and could not be imported as prescription map";
                return null;
            }

            // Create VRTProject and VRTPrescription
            try
            {
                PolygonLayer pzone = visObj as PolygonLayer;
                // The DBF attribute rows come from the layer's Tag as a DataTable. Row i is
                // treated as the attributes of polygon i below.
                DataTable tblDBF = (pzone.Tag as DataTable);
                // Example: C:\maps\zones.shp gives C:\maps\zones.dbf.
                string strDBFpath = Path.GetDirectoryName(shapePath) + "\\" + Path.GetFileNameWithoutExtension(shapePath) + ".dbf";
                // The using block disposes the form on every exit, including the return of the
                // project inside it.
                using (FrmDBFValMapper frmMap = new FrmDBFValMapper(tblDBF))
                {
                frmMap.DBFFile = strDBFpath;
                // Any dialog result other than OK falls through to the warning below and ends as
                // AbortedByUser.
                if (frmMap.ShowDialog() == DialogResult.OK)
                {
                    VRTProject vrt = new VRTProject(AData, Guid.NewGuid());
                    SMVRTPrescription psc = new SMVRTPrescription(AData);
                    psc.Zones = pzone;

                    //-------------------------
                    // Create rate color list
                    //------------------------
                    Hashtable rclTable = null;
                    // A negative RateColumnIdx means no rate column. rclTable then stays null and
                    // each zone gets its own random colour.
                    if (frmMap.RateColumnIdx >= 0)
                    {
                        rclTable = new Hashtable();
                        // Builds one colour per distinct rate text. Numeric cells are keyed by the
                        // text of Val, other cells by ToString, and DBNull by the empty string.
                        // Example: rates 10, 20, 10 give two keys and two colours.
                        foreach (DataRow row in tblDBF.Rows)
                        {
                            string strRate = "";
                            if (row[frmMap.RateColumnIdx] != DBNull.Value)
                            {
                                if (row[frmMap.RateColumnIdx] is Numeric)
                                    strRate = (row[frmMap.RateColumnIdx] as Numeric).Val.ToString();
                                else
                                    strRate = row[frmMap.RateColumnIdx].ToString();
                            }
                            if (!rclTable.ContainsKey(strRate))
                                rclTable.Add(strRate, RandomColor.Next());
                        }
                    }


                    //------------------------------------------------
                    // Assign fill color to each zone
                    // Each zone polygon gets temporary random Rate
                    //-----------------------------------------------
                    double dblRate = 0;
                    // The zone count comes from the polygon layer and may differ from the DBF row
                    // count; zones past the last row are handled below.
                    int nZones = (psc.Zones as PolygonLayer).Count;
                    string strDefaultRate = "";
                    for (int iZone = 0; iZone < nZones; iZone++)
                    {
                        string strRate = "0";
                        if (iZone < tblDBF.Rows.Count && frmMap.RateColumnIdx >= 0)
                        {
                            strRate = tblDBF.Rows[iZone][frmMap.RateColumnIdx].ToString().Trim();
                        }
                        else
                        {
                            strRate = "999";
                        }

                        double.TryParse(strRate, out dblRate);

                        if (rclTable == null)
                        {
                            Color ranCol = RandomColor.Next();
                            (psc.Zones as PolygonLayer)[iZone].Style.FillColor = ranCol;
                            (psc.Zones as PolygonLayer)[iZone].Style.UseFill = true;
                        }
                        else
                        {
                            string rateKey = "";
                            // A zone with a row and a non-null cell builds its key by the same
                            // rule as the table build, so its colour is always found. Zones past
                            // the rows, or with DBNull, share one default key.
                            if (iZone < tblDBF.Rows.Count && tblDBF.Rows[iZone][frmMap.RateColumnIdx] != DBNull.Value)
                            {
                                if (tblDBF.Rows[iZone][frmMap.RateColumnIdx] is Numeric)
                                    rateKey = (tblDBF.Rows[iZone][frmMap.RateColumnIdx] as Numeric).Val.ToString();
                                else
                                    rateKey = tblDBF.Rows[iZone][frmMap.RateColumnIdx].ToString();
                            }
                            else
                            {
                                // The default key "0" is added once, on the first zone that needs
                                // it. If a row already had the rate text "0", that colour is
                                // reused.
                                if (strDefaultRate == "")
                                { // Create default rate
                                    strDefaultRate = "0";
                                    if (!rclTable.ContainsKey(strDefaultRate))
                                        rclTable.Add(strDefaultRate, RandomColor.Next());
                                }
                                rateKey = strDefaultRate;
                            }

                            Color ranCol = (Color)rclTable[rateKey];
                            (psc.Zones as PolygonLayer)[iZone].Style.FillColor = ranCol;
                            (psc.Zones as PolygonLayer)[iZone].Style.UseFill = true;
                        }
                        
                    }

                    // Format rate list
                    if (rclTable != null)
                    {
                        // Each key becomes one rate entry with its colour. Text that fails to
                        // parse, and the empty key, get rate 0; for example "12.5" gives 12.5 and
                        // "abc" gives 0. Hashtable order is not defined, so neither is the order
                        // of the rate list.
                        foreach (string r in rclTable.Keys)
                        {
                            dblRate = 0;
                            if (r != "")
                                double.TryParse(r, out dblRate);
                            psc.AddRate((Color)rclTable[r], dblRate);
                        }
                    }

                    psc.Save();
                    // Bind prescriptions with project
                    vrt.Add(psc);

                    // Setup VRT properties
                    vrt.Name = Path.GetFileNameWithoutExtension(shapePath);
                    // The same device code is returned by the ESRI editor's DeviceCode.
                    vrt.DeviceCode = "ESRI";
                    vrt.TimeStamp = DateTime.Now;
                    // Season is the calendar year of the import time.
                    vrt.Season = vrt.TimeStamp.Year;

                    return vrt;
                }

                MessageBox.Show(Resources.MSG_NO_RATE_COLUMN_SELECTED,
                                Resources.STR_NO_RATE_COLUMN_SELECTED,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                _ImportResult = VRTImportResult.AbortedByUser;
                _ErrorMessage = Resources.MSG_VRT_IMPORT_CANCELLED;
                return null;
                }
            }
            catch (Exception e)
            {
                // Any exception while building the project, including from the dialog, ends as
                // Crash with the message and stack trace, and null is returned below.
                _ImportResult = VRTImportResult.Crash;
                _ErrorMessage = e.Message + "\r\n" + e.StackTrace;
            }

            return null;
        }
    }
}

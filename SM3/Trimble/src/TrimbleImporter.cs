/*
 * Imports Trimble point shapefiles as application logs in two passes. Connect scans a folder for
 * files matching FileMask and reads only the first record of each point shapefile to get the
 * paddock name and year. It registers one log per file with a SyncMan and merges them into the
 * returned GenericData. Load later takes one of those logs, builds its columns from the first
 * readable source file's dBase header, and fills one row per record with position, time and every
 * attribute. Connect must run before Load, because Connect creates the SyncMan that Load and
 * Disconnect use.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Windows.Forms;

using Fenleza;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;

using Geotools;
using Geotools.Shape;
using Geotools.IO;

namespace SM3.Trimble
{
  class TrimbleImporter : SMImporter
  {
    CtrlExtraImport Extra;
    GeneralProcessor _Progress;
    SyncMan SMan;
    public override UserControl SetupExtra { get { return Extra; } }
    public override GeneralProcessor Progress { get { return _Progress; } }
    public override string DeviceName { get { return "Trimble Application Logs (Track 3D files)"; } }
    public override string DeviceDescription { get { return "Trimble Application Logs (Track 3D files)"; } }
    public override string FileFilter { get { return "Trimble logs (*.shp)|*.shp"; } }
    // The files read and the system their points are in; the ESRI points importer builds on this one.
    protected virtual string FileMask { get { return "Track3D*.shp"; } }
    protected virtual CoordSystem LogCS { get { return CSMan.WGS84; } }

    public TrimbleImporter() 
    {
      Extra = new CtrlExtraImport();
    }

    /// <summary>
    /// Only Application and HasSingleOutput are reported; every other feature gives false.
    /// </summary>
    public override bool IsAble(MachineCaps AFeature)
    {
      switch (AFeature)
      {
        case MachineCaps.Application:
        case MachineCaps.HasSingleOutput:
          return true;
      }
      return false;
    }

    public override void Disconnect()
    {
      SMan = null;
    }

    /// <summary>
    /// True when at least one file matching FileMask sits directly in the folder; subfolders are
    /// not searched.
    /// </summary>
    public override bool IsCardCompatible(string ACardPath)
    {
      string[] files = Directory.GetFiles(ACardPath, FileMask);
      return (files.Length > 0);
    }

    public override GenericData Connect(string ASource)
    {
      CoordSystem cs = CSMan.WGS84;
      GenericData FPG = new GenericData();
      string path;
      // An empty source opens a folder browser; if that also yields an empty path, the empty
      // GenericData is returned and no SyncMan is created.
      if (ASource.Length > 0)
        path = ASource;
      else
        path = BrowseCardPath();
      if (path.Length==0) return FPG;
      SMan = new SyncMan();

      string[] files = Directory.GetFiles(path, FileMask);
      FPG.Source = path;
      foreach (string file in files)
      {
        string paddockname = "Unknown Paddock";
        string date = "";
        string time = "";
        // The year defaults to the current one and is replaced only when UTC_Date parses.
        int year = DateTime.Now.Year;

        ShapefileDataReader reader = null;
        try
        {
          reader = Shapefile.CreateDataReader(file);
        }
        catch (Exception E)
        {
          Log.Err("Shape points importer failed to read file " + file, E);
          if (reader != null && ! reader.IsClosed) reader.Close();
          continue;
        }

        // Only point shapefiles with at least one record become logs; files of other shape types
        // are closed and skipped.
        switch (reader.ShapeHeader.ShapeType)
        {
          case ShapeType.Point:
          case ShapeType.PointM:
          case ShapeType.PointMZ:
          if (reader.RecordCount > 0)
          {
            reader.Read();
            ArrayList Fields = reader.CurrentData as ArrayList;
            int nameindex = -1;
            int timeindex = -1;
            int dateindex = -1;
            // Header field positions are matched to names, but the record's value list is offset
            // by one, so header field k is read from Fields[k + 1].
            for (int findex = 0; findex < reader.DbaseHeader.NumFields; findex++)
            {
              string fn = reader.DbaseHeader.Fields[findex].Name;
              switch (fn)
              {
                case "Field_Name": nameindex = findex; break;
                case "Local_Time": timeindex = findex; break;
                case "UTC_Date": dateindex = findex; break;
              }
            }
            if (timeindex >= 0)
              time = Fields[timeindex + 1].ToString();
            if (dateindex >= 0)
              date = Fields[dateindex + 1].ToString();
            if (nameindex >= 0)
              paddockname = (string) Fields[nameindex + 1];

            DateTime edited;
            if (dateindex >= 0 && DateTime.TryParse(date, out edited))
            {
              year = edited.Year;
              if (timeindex >= 0)
                TryParseTime(date, time, out edited);
            }
            // Client and farm are fixed placeholders; the file goes to SaveLog, and Load later
            // reopens the files SourceOf lists for the log.
            SMLog Log = SMan.CreateLog(FPG, file, "Unknown Client", "Unknown Farm", paddockname, year, "Product Application");
            SMan.SaveLog(Log, file);
          }
          break;
          default:
          break;
        }
        reader.Close();
      }
      // Merge runs once, after every file has been scanned.
      SMan.Merge(FPG);

      return FPG;
    }

    /// <summary>
    /// Combines the calendar day of ADate with the clock time of ATime; if either fails to parse,
    /// ADateTime stays DateTime.MinValue and false is returned. A parsed date and "14:22:07" yield
    /// that day at 14:22:07.
    /// </summary>
    private bool TryParseTime(string ADate, string ATime, out DateTime ADateTime)
    {
      ADateTime = DateTime.MinValue;
      DateTime date;
      DateTime time;
      if (DateTime.TryParse(ADate, out date) && DateTime.TryParse(ATime, out time))
      {
        ADateTime = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second, time.Millisecond);
        return true;
      }
      return false;
    }

    public override int Load(GenericData FPG, string AStreamName)
    {
      bool newtable = true;
      SMLog log = SMan.GetLog(AStreamName) as SMLog;
      // The log is found by stream name in SyncMan, but the copy held in FPG under its UID is the
      // one that gets filled.
      log = FPG[log.UID] as SMLog;
      log.CSSignature = LogCS.Signature;
      log.Description = "Trimble 3d Track";
      object[] files = SMan.SourceOf(log.Name);
      ShapefileDataReader reader = null;
      ShapeType stype = ShapeType.Undefined;
      int recordoffset = 0;
      int timeindex = -1;
      int dateindex = -1;

      foreach (string file in files)
      {
        try
        {
          reader = Shapefile.CreateDataReader(file);
        }
        catch (Exception E)
        {
          //can't open file - ignore
          Log.Warn(Properties.Resources.STR_DATA_READ_ERROR, E.Message + "\r\n" + Properties.Resources.MSG_FILE_IGNORED);
          if (reader != null && ! reader.IsClosed) reader.Close();
          continue;
        }
        // Only the first file opened sets the columns and shape type; later files are read with
        // that same layout.
        if (newtable)
        {
          stype = reader.ShapeHeader.ShapeType;
          log.CreateColumns(StdOperType.Application);
          // Attributes are written from column 8 onward: dBase field i goes to column i + 8 and is
          // read from fields[i + 1], so field 0 lands in column 8.
          recordoffset = 8;
          for (int fieldcount = 0; fieldcount < reader.DbaseHeader.Fields.Length; fieldcount++)
          {
            string name = reader.DbaseHeader.Fields[fieldcount].Name;
            string ftype = Convert.ToString(reader.DbaseHeader.Fields[fieldcount].DbaseType);
            ftype = ftype.ToLower();
            // Types n, f, b and o become Double columns, i becomes int, and anything else becomes
            // string.
            switch (ftype)
            {
              case "n":
              case "f":
              case "b":
              case "o":
                log.AddColumn(name, typeof(Double));
                break;
              case "i":
                log.AddColumn(name, typeof(int));
                break;
              default:
                log.AddColumn(name, typeof(string));
                break;
            }
            switch (name)
            {
              case "Local_Time": timeindex = fieldcount; break;
              case "UTC_Date": dateindex = fieldcount; break;
            }
          }
          newtable = false;
        }

        // Start of record loading iteration - assumes one file contains no duplicate columns
        log.BeginLoadData();
        // lasttime starts at DateTime's default value, so in merge mode the first record with a
        // parsed time is kept.
        DateTime lasttime = new DateTime();
        TimeSpan maxtimegap = new TimeSpan(0, 0, 1);
        while (reader.Read())
        {
          ArrayList fields = reader.CurrentData as ArrayList;
          string date = dateindex < 0 ? "" : fields[dateindex + 1].ToString();
          string time = timeindex < 0 ? "" : fields[timeindex + 1].ToString();
          DateTime utctime;

          // A failed parse leaves utctime at DateTime.MinValue, and that value is still written to
          // the row.
          TryParseTime(date, time, out utctime);
          TimeSpan timegap = utctime - lasttime;
          if (Extra.IsMergeMode)
          {
            // merge mode - most GPS devices register 10 positions per second so these are simply ignored
            if (timegap < maxtimegap) continue;
            lasttime = utctime;
          }
          DataRow newrow = log.Records.NewRow();

          // Columns 0 to 3 hold x, y, z and the time as text; z is set only for PointM and PointMZ
          // files, judged by the first file's shape type.
          newrow[3] = utctime.ToString();
          object shape = reader.CurrentShape;
          Pt pt = shape as Pt;
          Pt3 pt3 = new Pt3(pt);
          newrow[0] = pt3.x;
          newrow[1] = pt3.y;
          if (stype == ShapeType.PointM)
            newrow[2] = (shape as Pt3).z;
          if (stype == ShapeType.PointMZ)
            newrow[2] = (shape as Pt4).z;
          for (int i = 0; i < reader.DbaseHeader.Fields.Length; i++)
          {
            try
            {
              // String values bound for non-string columns are skipped, and any failed assignment
              // is dropped, leaving that cell at its default.
              if (fields[i + 1] is string && log.Records.Columns[i + recordoffset].DataType != typeof(string))
                continue;
              newrow[i + recordoffset] = fields[i + 1];
            }
            catch (Exception)
            { }
          }
          log.Records.Rows.Add(newrow);
        }
        reader.Close();
        log.EndLoadData();
      }
      // Post-processing and clearing the source list run once, after all files are loaded.
      SMan.PostProcessLog(log);
      SMan.ClearLogSource(log.Name);
      return 0;
    }
  }
}

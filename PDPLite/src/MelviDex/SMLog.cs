/*
 * Holds one processing log for a paddock: a DataTable of point records, plus Guid references to
 * paddock, crop, variety, job, machine, operator and operation type that are looked up in _Master
 * each time they are read. CreateColumns lays out a standard column set per operation type, and
 * the fixed indexes used by AppRecord, HarvestRecord, StdVal and the time sort rely on that
 * layout. AddColumn keeps optional captions in ColumnDescriptions. Rows can be appended between
 * BeginLoadData and EndLoadData, sorted by time and written to CSV with the captions as header.
 * Save stores the referenced objects before the log itself.
 */
namespace MelviDex
{
  using Fenleza.Common;
  using Fenleza.Map;

  using System;
  using System.Collections;
  using System.Globalization;
  using System.IO;
  using System.Data;


  public class SMLog : GenericObject
  {
    public string Description = "";

    public override string Type { get { return "Processing Log"; } }
    /// <summary>
    /// Paddock is dereferenced without a check, so the signature throws if PdkRef does not resolve
    /// to an SMPaddock.
    /// </summary>
    public override string Signature { get { return Paddock.Signature + UID.ToString(); } }

    public Guid PdkRef, CropRef, VarRef, JobRef, MachRef, OperRef, OperTypeRef;

    /// <summary>
    /// Each reference property uses an as-cast, so it yields null when the object found under the
    /// Guid is not of the expected type.
    /// </summary>
    public SMPaddock Paddock { get { return _Master[PdkRef] as SMPaddock; } }
    public SMCrop Crop { get { return _Master[CropRef] as SMCrop; } }
    public SMVariety CropVar { get { return _Master[VarRef] as SMVariety; } }
    public SMJob Job { get { return _Master[JobRef] as SMJob; } }
    public SMMachine Machine { get { return _Master[MachRef] as SMMachine; } }
    public SMOperator Operator { get { return _Master[OperRef] as SMOperator; } }
    public SMOperationType OperationType
    {
      get { return _Master[OperTypeRef] as SMOperationType; }
      // The setter keeps only the UID and the getter looks it up again in _Master. Assigning null
      // throws, because value.UID is read.
      set { OperTypeRef = value.UID; }
    }

    /// <summary>
    /// Set only by a successful SaveToCSV, and then to the name actually written, which NameChecker
    /// may have changed.
    /// </summary>
    string _CSVFile;
    public string CSVFile { get { return _CSVFile; } }

    public PrecVarArray MethaData;
    public DateTime StartTime;
    public int Season;
    public double SensorDelay;
    public DataTable Records;
    public int Count { get { return Records.Rows.Count; } }
    public bool IsEmpty { get { return Records.Rows.Count == 0; } }

    /// <summary>
    /// Maps column name to caption. It stays null until the first AddColumn call, which is why
    /// CaptionOf and SaveToCSV check for null.
    /// </summary>
    Hashtable ColumnDescriptions;

    /// <summary>
    /// Indexes of the coordinate and zone columns in Records; -1 means unset.
    /// </summary>
    public int XColumn, YColumn, ZoneColumn;
    public string CSSignature; // to hold the target coordinate system (GIS projection)

    /// <summary>
    /// Assigning an unknown name stores -1 from IndexOf, and a negative index makes the getter
    /// return an empty string.
    /// </summary>
    public string XColumnName { get { if (XColumn < 0) return ""; return Records.Columns[XColumn].ColumnName; } set { XColumn = Records.Columns.IndexOf(value); } }
    public string YColumnName { get { if (YColumn < 0) return ""; return Records.Columns[YColumn].ColumnName; } set { YColumn = Records.Columns.IndexOf(value); } }
    public string ZoneColumnName { get { if (ZoneColumn < 0) return ""; return Records.Columns[ZoneColumn].ColumnName; } set { ZoneColumn = Records.Columns.IndexOf(value); } }


    /// <summary>
    /// Leaves the table with no columns; CreateColumns or AddColumn must run before any rows are
    /// added.
    /// </summary>
    public SMLog(SMPaddock APdk)
      : base(APdk)
    {
      PdkRef = APdk.UID;
      Create();
    }

    public SMLog(SMPaddock APdk, StdOperType AStandardOperation)
      : base(APdk)
    {
      PdkRef = APdk.UID;
      // Create must come first, because it makes Records and resets the indexes that CreateColumns
      // then fills.
      Create();
      CreateColumns(AStandardOperation);
    }


    public SMLog(GenericData gd, SMLog APrototype)
      : base(gd, APrototype)
    {
      // Only PdkRef is taken from the prototype here; the new table starts with no columns and no
      // rows.
      PdkRef = APrototype.PdkRef;
      Create();
    }

    void Create()
    {
      Records = new DataTable();
      XColumn = -1;
      YColumn = -1;
      ZoneColumn = -1;
      MethaData = new PrecVarArray();
    }

    /// <summary>
    /// Unboxes the cell as double, so Time (index 3), Load Number (an int) or a DBNull cell throws
    /// InvalidCastException. For example, StdYieldVal(0, StdYieldColumn.WetMass) reads column 4 of
    /// the first row.
    /// </summary>
    public double StdYieldVal(int ARowIdx, StdYieldColumn AColumn)
    { return (double)Records.Rows[ARowIdx][(int)AColumn]; }

    /// <summary>
    /// Only the Harvesting layout gives coordinates a 0.0 default; in the other layouts an unset
    /// coordinate is DBNull and throws here.
    /// </summary>
    public double StdVal(int ARowIdx, StdLogColumn AColumn)
    { return (double)Records.Rows[ARowIdx][(int)AColumn]; }

    /// <summary>
    /// Looks the column up by the name "Time", unlike LogTimeComparer, which relies on index 3.
    /// </summary>
    public DateTime TimeOf(int ARowIdx)
    { return (DateTime)Records.Rows[ARowIdx]["Time"]; }

    /// <summary>
    /// Columns are appended to whatever Records already has, so the fixed enum indexes hold only on
    /// a table without columns. A second call throws DuplicateNameException from Columns.Add.
    /// StdOperType.Other adds nothing.
    /// </summary>
    public void CreateColumns(StdOperType AnOperType)
    {
      switch (AnOperType)
      {
        case StdOperType.Harvesting:
          // Order must stay in step with StdYieldColumn and HarvestRecord: Time 3, Wet Mass 4 and
          // so on up to Load Number 13.
          AddColumn("Longitude", typeof(double), 0.0);
          AddColumn("Latitude", typeof(double), 0.0);
          AddColumn("Elevation (m)", typeof(double), 0.0);
          AddColumn("Time", typeof(DateTime));
          AddColumn("Wet Mass (kg)", typeof(double));
          AddColumn("Dry Mass (kg)", typeof(double));
          AddColumn("Moisture (%)", typeof(double));
          AddColumn("Area (m2)", typeof(double));
          AddColumn("Wet Yield (t/ha)", typeof(double)); 
          AddColumn("Dry Yield (t/ha)", typeof(double));
          AddColumn("Harvest Rate (t/hr)", typeof(double));
          AddColumn("Distance (m)", typeof(double));
          AddColumn("Header Width (m)", typeof(double));
          AddColumn("Load Number", typeof(int));
          // Column 0 (Longitude) is X and column 1 (Latitude) is Y.
          XColumn = 0;
          YColumn = 1;
          // Found by name in _Master.Std; the setter throws if no SMOperationType comes back.
          OperationType = _Master.Std("Harvesting") as SMOperationType;
          break;

        case StdOperType.Application:
          // Order must stay in step with StdAppColumn and AppRecord: Time 3, Area 4, Distance 5,
          // Header Width 6, Load Number 7.
          AddColumn("Longitude", typeof(double));
          AddColumn("Latitude", typeof(double));
          AddColumn("Elevation (m)", typeof(double));
          AddColumn("Time", typeof(DateTime));
          AddColumn("Area (m2)", typeof(double));
          AddColumn("Distance (m)", typeof(double));
          AddColumn("Header Width (m)", typeof(double));
          AddColumn("Load Number", typeof(int));
          XColumn = 0;
          YColumn = 1;
          OperationType = (_Master.Std("Product Application") as SMOperationType);
          break;

        // Transport sets neither the X/Y indexes nor OperationType, so StdOperationType keeps
        // whatever operation type was there before.
        case StdOperType.Transport:
          AddColumn("Longitude", typeof(double));
          AddColumn("Latitude", typeof(double));
          AddColumn("Elevation (m)", typeof(double));
          AddColumn("Time", typeof(DateTime));
          break;
      }
    }

    /// <summary>
    /// Speeds update of embedded table when new records will be appended 
    /// </summary>
    public void BeginLoadData()
    {
      // Must be paired with EndLoadData; the table's constraints and indexes are brought up to
      // date again in that call.
      Records.BeginLoadData();
    }
    /// <summary>
    /// Applies all records appended since the BeginLoadData call
    /// </summary>
    public void EndLoadData()
    {
      Records.EndLoadData();
    }


    public override int Save(GenericData AMaster)
    {
      // Paddock is saved without a null check; the other references are skipped when they do not
      // resolve. The Crop reference is not among those saved here.
      Paddock.Save(AMaster);
      if (CropVar != null) CropVar.Save(AMaster);
      if (Job != null) Job.Save(AMaster);
      if (Machine != null) Machine.Save(AMaster);
      if (Operator != null) Operator.Save(AMaster);
      if (OperationType!=null) OperationType.Save(AMaster);
      return base.Save(AMaster);
    }

    public void AddColumn(string AName, string ADescription, Type AType, object DefaultValue)
    {
      // Columns.Add throws on a duplicate name before the description is stored. A null
      // DefaultValue leaves new cells as DBNull.
      DataColumn col = Records.Columns.Add(AName, AType);
      if (DefaultValue != null) col.DefaultValue = DefaultValue;
      if (ColumnDescriptions == null) ColumnDescriptions = new Hashtable();
      // The description lives only in this Hashtable, not in DataColumn.Caption.
      ColumnDescriptions.Add(AName, ADescription);
    }

    public void AddColumn(string ADescription, Type AType, object DefaultValue)
    { AddColumn(ADescription, ADescription, AType, DefaultValue); }

    public void AddColumn(string ADescription, Type AType)
    { AddColumn(ADescription, ADescription, AType, null); }

    public void AddColumn(string AName, string ADescription, Type AType)
    { AddColumn(AName, ADescription, AType, null); }

    /// <summary>
    /// The row gets the table's columns and defaults but is not in Records until it is added. Typed
    /// access is correct only for the Application layout.
    /// </summary>
    public AppRecord NewAppRecord()
    { return new AppRecord(Records.NewRow()); }

    /// <summary>
    /// Typed access is correct only for the Harvesting layout; on another layout the properties
    /// read the wrong columns or throw.
    /// </summary>
    public HarvestRecord NewHarvestRecord()
    { return new HarvestRecord(Records.NewRow()); }

    public ISimpleDataReader GetReader()
    { return new TableReader(Records); }

    public string CaptionOf(string AColumnName)
    {
      // Falls back to the column name when there is no caption table or no entry for that name.
      if (ColumnDescriptions == null) return AColumnName;
      if (ColumnDescriptions.ContainsKey(AColumnName))
        return (string)ColumnDescriptions[AColumnName];
      return AColumnName;
    }

    public bool ContainsColumn(string AColumnName)
    { return Records.Columns.Contains(AColumnName); }

    public int RenameColumn(string AnOldName, string ANewName)
    {
      if (!ContainsColumn(AnOldName)) return -1;
      // Caption is set before ColumnName, because afterwards the old name no longer finds the
      // column. Entries in ColumnDescriptions stay keyed by the old name.
      Records.Columns[AnOldName].Caption = ANewName;
      Records.Columns[AnOldName].ColumnName = ANewName;
      return 0;
    }

    public int RenameColumn(int AColumnIdx, string ANewName)
    {
      // Returns -1 for an index out of range and 0 after renaming.
      if ((AColumnIdx < 0) || (AColumnIdx >= Records.Columns.Count)) return -1;
      Records.Columns[AColumnIdx].ColumnName = ANewName;
      Records.Columns[AColumnIdx].Caption = ANewName;
      return 0;
    }

    public int IndexOfColumn(string AColumnName)
    { return Records.Columns.IndexOf(AColumnName); }

    public int SaveToCSV(string AFileName)
    {
      // Return codes: 1 when there are no rows, 2 when writing failed (already logged), 0 on
      // success.
      if (Records == null || Records.Rows.Count == 0) return 1;
      string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
      string colsep = ",";
      // With a comma decimal separator, as in de-DE, fields are split by ';' so that 1,5 is not
      // cut into two fields.
      if (sep == colsep) colsep = ";";
      string s = "";
      string dsc;
      foreach (DataColumn col in Records.Columns)
      {
        if (ColumnDescriptions != null && ColumnDescriptions.ContainsKey(col.ColumnName))
        {
          dsc = (string)ColumnDescriptions[col.ColumnName];
          // An empty description falls back to the column name.
          if (dsc.Length > 0) s += dsc;
          else s += col.ColumnName;
        }
        else s += col.ColumnName;
        s += colsep;
      }
      // Drops the trailing separator left by the loop.
      s = s.Remove(s.Length - 1);

      // check for unique name, potentially changing the path
      AFileName = NameChecker.GetUniqFileName(AFileName);

      string folder = Path.GetDirectoryName(AFileName);
      // An empty folder means a bare file name, written relative to the current directory.
      if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
      StreamWriter log = null;
      try
      {
        log = new StreamWriter(AFileName);
        log.WriteLine(s);
        for (int i = 0; i < Records.Rows.Count; i++)
        {
          DataRow r = Records.Rows[i];
          string line = "";
          for (int j = 0; j < r.ItemArray.Length; j++)
          {
            // DBNull cells become empty fields, so every line keeps one field per column.
            if (System.DBNull.Value != r[j])
              line += r[j].ToString() + colsep;
            else
              line += colsep;
          }
          line = line.Remove(line.Length - 1);
          log.WriteLine(line);
        }
        log.Close();
        // The name is recorded only after the file has been closed.
        _CSVFile = AFileName;
      }
      catch (Exception e)
      {
        // The file may be left half written; only the error is logged.
        if (log != null) log.Close();
        log = null;
        Log.Err("Failed to save the processing log", e);
        return 2;
      }
      return 0;
    }

    public StdOperType StdOperationType
    {
      get
      {
        // Maps by the operation type's Name, using the strings registered in StdObjects; "Other
        // Operations" and any unknown name give Other.
        if (OperationType == null) return StdOperType.Other;
        switch (OperationType.Name)
        {
          case "Product Application":
            return StdOperType.Application;

          case "Harvesting":
            return StdOperType.Harvesting;

          case "Transport":
            return StdOperType.Transport;

          default:
            return StdOperType.Other;
        }
      }
    }

    /// <summary>
    /// Implements native list sorting by time. Time must always be in the column with index 3.
    /// </summary>
    private class LogTimeComparer : IComparer
    {
      /// <summary>
      /// Unboxes element 3 as DateTime, so a row whose Time is DBNull throws InvalidCastException
      /// while sorting.
      /// </summary>
      public int Compare(object x, object y)
      {
        DateTime t1 = (DateTime)((object[])x)[3];
        DateTime t2 = (DateTime)((object[])y)[3];
        if (t1 == t2) return 0;
        else if (t1 < t2) return -1;
        else return 1;
      }


    }
    /// <summary>
    /// Sorts records by time. Record time must always be in the column with index 3.
    /// </summary>
    public void SortByTime()
    {
      System.GC.Collect();
      // Each row is copied into an object array, the table is emptied, the arrays are sorted and
      // then added back as new rows. ArrayList.Sort is not stable, so rows with equal times may
      // change order. DataRow references held from before the sort no longer belong to Records.
      ArrayList AL = new ArrayList();
      int cols = Records.Columns.Count;
      int rows = Records.Rows.Count;
      for (int i = 0; i < rows; i++)
      {
        object[] item = new object[cols];
        DataRow A = Records.Rows[i];
        for (int j = 0; j < cols; j++)
        {
          item[j] = A[j];
        }
        AL.Add(item);
      }
      Records.Rows.Clear();
      System.GC.Collect();
      AL.Sort(new LogTimeComparer());
      for (int i = 0; i < rows; i++)
      {
        object[] item = (object[])AL[i];
        DataRow A = Records.NewRow();
        for (int j = 0; j < cols; j++)
        {
          A[j] = item[j];
        }
        Records.Rows.Add(A);
      }
      System.GC.Collect();
    }

    public override string ToString()
    {
      // Gives, for example, "North (12records)" for a log named North with 12 rows.
      return Name + " (" + Count.ToString() + "records)";
    }
  }
}

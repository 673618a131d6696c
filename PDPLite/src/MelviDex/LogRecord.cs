namespace MelviDex
{
  using System;
  using System.Data;
  using Fenleza.Map;

  /// <summary>
  /// A new row of a processing log's table. Every layout starts with Longitude, Latitude and
  /// Elevation, then StdColumnCount standard columns; the columns added after them are the extras.
  /// </summary>
  public abstract class LogRecord
  {
    protected DataRow _R;

    protected abstract int StdColumnCount { get; }

    public double Longitude
    { get { return (double)_R[(int)StdLogColumn.Longitude]; } set { _R[(int)StdLogColumn.Longitude] = value; } }

    public double Latitude
    { get { return (double)_R[(int)StdLogColumn.Latitude]; } set { _R[(int)StdLogColumn.Latitude] = value; } }

    public double Elevation
    { get { return (double)_R[(int)StdLogColumn.Elevation]; } set { _R[(int)StdLogColumn.Elevation] = value; } }

    public Pt3 Coords
    {
      get { return new Pt3(Longitude, Latitude, Elevation); }
      set { Longitude = value.x; Latitude = value.y; Elevation = value.z; }
    }

    /// <summary>
    /// Sets the AnIdx-th column after the standard ones.
    /// </summary>
    public void SetExtra(int AnIdx, double AValue)
    { _R[(int)StdLogColumn.Elevation + 1 + StdColumnCount + AnIdx] = AValue; }

    /// <summary>
    /// Appends the record to its log.
    /// </summary>
    public void Save() { _R.Table.Rows.Add(_R); }
  }
}

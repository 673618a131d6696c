/*
 * Typed view over one row of an application log table. Each property casts a fixed column of the
 * wrapped DataRow, and those indexes match the Application layout built by SMLog.CreateColumns and
 * listed in StdAppColumn.
 */
namespace MelviDex
{
  using System;
  using System.Data;
  using Fenleza.Map;

  public class AppRecord : LogRecord
  {
    protected override int StdColumnCount { get { return 5; } }

    public object this[StdAppColumn c]
    { get { return _R[(int)c]; } set { _R[(int)c] = value; } }

    public DateTime Time
    { get { return (DateTime)_R[3]; } set { _R[3] = value; } }

    public double Distance
    { get { return (double)_R[5]; } set { _R[5] = value; } }

    public double HeaderWidth
    { get { return (double)_R[6]; } set { _R[6] = value; } }

    public double Area
    { get { return (double)_R[4]; } set { _R[4] = value; } }

    public int LoadNo
    { get { return (int)_R[7]; } set { _R[7] = value; } }

    /// <summary>
    /// The row is wrapped, not copied, so setters write straight into it; a row from Records.NewRow
    /// stays detached until it is added to the table.
    /// </summary>
    public AppRecord(DataRow r) { _R = r; }

    public override string ToString()
    { return (new Pt3(Longitude,Latitude,Elevation)).ToString()+","+Time.ToString(); }
  }
}

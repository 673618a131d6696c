/*
 * Typed view over one row of a harvest log table. Each property casts a fixed column of the
 * wrapped DataRow, and those indexes follow the Harvesting layout of SMLog.CreateColumns and
 * StdYieldColumn, from Time at 3 to LoadNo at 13.
 */
namespace MelviDex
{
  using System;
  using System.Data;

  public class HarvestRecord : LogRecord
  {
    protected override int StdColumnCount { get { return 11; } }

    public object this[StdYieldColumn c]
    { get { return _R[(int)c]; } set { _R[(int)c] = value; } }

    public DateTime Time
    { get { return (DateTime)_R[3]; } set { _R[3] = value; } }

    public double Distance
    { get { return (double)_R[11]; } set { _R[11] = value; } }

    public double HeaderWidth
    { get { return (double)_R[12]; } set { _R[12] = value; } }

    public double Area
    { get { return (double)_R[7]; } set { _R[7] = value; } }

    public int LoadNo
    { get { return (int)_R[13]; } set { _R[13] = value; } }

    /// <summary>
    /// In the Harvesting layout only the coordinates get a default, so reading WetMass or any later
    /// column of a fresh row casts DBNull.Value and throws InvalidCastException.
    /// </summary>
    public double WetMass
    { get { return (double)_R[4]; } set { _R[4] = value; } }

    public double DryMass
    { get { return (double)_R[5]; } set { _R[5] = value; } }

    public double Moisture
    { get { return (double)_R[6]; } set { _R[6] = value; } }

    public double WetYield
    { get { return (double)_R[8]; } set { _R[8] = value; } }

    public double DryYield
    { get { return (double)_R[9]; } set { _R[9] = value; } }

    public double HarvestRate
    { get { return (double)_R[10]; } set { _R[10] = value; } }

    public HarvestRecord(DataRow r) { _R = r; }
  }
}

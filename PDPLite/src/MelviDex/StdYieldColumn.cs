/*
 * Harvesting column indexes after the coordinates: Time 3 through LoadNo 13.
 */
namespace MelviDex
{
  public enum StdYieldColumn
  {
    Time = (int)StdLogColumn.Elevation + 1,
    WetMass,
    DryMass,
    Moisture,
    Area,
    WetYield,
    DryYield,
    HarvestRate,
    Distance,
    HeaderWidth,
    LoadNo
  }
}

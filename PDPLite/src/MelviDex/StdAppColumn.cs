/*
 * Application column indexes after the coordinates: Time 3 through LoadNo 7.
 */
namespace MelviDex
{
  public enum StdAppColumn
  {
    Time = (int)StdLogColumn.Elevation + 1,
    Area,
    Distance,
    HeaderWidth,
    LoadNo
  }
}

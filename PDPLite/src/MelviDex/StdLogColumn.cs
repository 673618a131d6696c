/*
 * Indexes 0 to 2: the coordinate columns opening every standard layout.
 */
namespace MelviDex
{
  public enum StdLogColumn { Longitude, Latitude, Elevation }
}

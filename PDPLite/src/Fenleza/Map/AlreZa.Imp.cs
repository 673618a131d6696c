/*
 * Declares the Hemisphere enum, with North and South, inside the coordinate systems region.
 */
namespace Fenleza.Map
{
	#region Coordinate Systems.

  public enum Hemisphere { North, South };
	#endregion
}

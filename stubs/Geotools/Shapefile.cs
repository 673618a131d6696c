/*
 * Stand-in for the Geotools shapefile entry point and shape type list that 021 TrimbleImporter
 * uses: Shapefile.CreateDataReader(file) and ShapeType (Point, PointM, PointMZ, Undefined).
 * The reader itself is in ShapefileDataReader.cs.
 */
using Geotools.IO;

namespace Geotools
{
	public static class Shapefile
	{
		/// <summary>Opens the .shp with its .dbf beside it; throws when they can't be read.</summary>
		public static ShapefileDataReader CreateDataReader(string AFileName)
		{
			return new ShapefileDataReader(AFileName);
		}
	}
}

namespace Geotools.Shape
{
	/// <summary>Shape types by their number in the .shp header. Every type but the points is Undefined here.</summary>
	public enum ShapeType
	{
		Undefined = 0,
		Point = 1,
		PointMZ = 11,
		PointM = 21
	}
}

/*
 * Kinds of drawable map objects, numbered 0 to 18 with no gaps, plus two markers: otAny as zero
 * and otNil set apart.
 */
namespace Fenleza.Data

{
	using Fenleza.Data;     
	
public enum DBMapObjectType
    {
      /// <summary>
      /// 32768 sits far above the 0 to 18 object codes, so otNil never equals a real kind or otAny.
      /// </summary>
      otNil = 32768,
      otAny = 0,
      otPolygon = 1,
      otLine = 2,
      otPoint = 3,
      otCircle = 4,
      otSymbol = 5,
      otLabel = 6,
      otNote = 7,
      otImage = 8,
      otScale = 9,
      otMapView = 10,
      otRectangle = 11,
      otNorthArrow = 12,
      otLegend = 13,
      otMetafile = 14,
      otLogo = 15,
      otWayPoint = 16,
      otInnerPolygon = 17,
      otOuterPolygon = 18
    }
}

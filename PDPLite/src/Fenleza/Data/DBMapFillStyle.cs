/*
 * Fill patterns for map shapes, numbered 0 to 12 with no gaps, covering solid, hatched, bitmap and
 * character fills.
 */
namespace Fenleza.Data
{
using Fenleza.Data;
	
	public enum DBMapFillStyle
	{
		mfSolid = (0),
		mfClear = (1),
		mfHorizontal = (2),
		mfVertical = (3),
		mfFDiagonal = (4),
		mfBDiagonal = (5),
		mfCross = (6),
		mfDiagCross = (7),
		mfBitmapTile = (8),
		mfBitmapFill = (9),
		mfText = (10),
		mfChar = (11),
		mfTransparentChar = (12)
	}

}

/*
 * Stands in for Xceed's colour helper used by the SmartUI theme (part 004): darkens, lightens and
 * blends colours by a fraction from 0 to 1.
 */
using System;
using System.Drawing;

namespace Xceed.Utils.Drawing
{
  public static class XceedColor
  {
    /// <summary>Moves each channel the given fraction of the way to black.</summary>
    public static Color Dark( Color color, double fraction )
    {
      return Merge( Color.Black, fraction, color );
    }

    /// <summary>Moves each channel the given fraction of the way to white.</summary>
    public static Color Light( Color color, double fraction )
    {
      return Merge( Color.White, fraction, color );
    }

    /// <summary>Takes the given fraction of the first colour and the rest of the second.</summary>
    public static Color Merge( Color first, double fraction, Color second )
    {
      double f = Math.Max( 0.0, Math.Min( 1.0, fraction ) );
      return Color.FromArgb(
        Channel( first.R, f, second.R ),
        Channel( first.G, f, second.G ),
        Channel( first.B, f, second.B ) );
    }

    private static int Channel( int first, double fraction, int second )
    {
      return ( int )Math.Round( first * fraction + second * ( 1.0 - fraction ) );
    }
  }
}

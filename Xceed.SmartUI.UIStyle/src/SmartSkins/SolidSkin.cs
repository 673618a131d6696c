/*
 * Fills a rectangle with one color and draws one-pixel borders on the sides chosen by a Borders
 * flag set, all sides by default. Both go through ThemePaint with the given opacity, and the fill
 * comes first so the borders stay on top.
 */
using System.Drawing;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class SolidSkin : SmartSkin
  {
    private Color m_solidBorderColor = Color.Empty;
    private Color m_solidFillColor = Color.Empty;
    private Borders m_solidBorders = Borders.All;

    public SolidSkin( Color borderColor, Color fillColor )
    {
      m_solidBorderColor = borderColor;
      m_solidFillColor = fillColor;
    }

    public SolidSkin( Color borderColor, Color fillColor, Borders borders )
    {
      m_solidBorderColor = borderColor;
      m_solidFillColor = fillColor;
      m_solidBorders = borders;
    }

    public override void Draw(Graphics graphics, Rectangle rectangle, double opacity)
    {
      bool bLeft = true;
      bool bRight = true;
      bool bTop = true;
      bool bBottom = true;

      // When the set is not All, each side is drawn only if its flag is set, e.g. Top | Bottom
      // draws just the horizontal edges.
      if( m_solidBorders != Borders.All )
      {
        if( ( m_solidBorders & Borders.Top ) != Borders.Top )
          bTop = false;

        if( ( m_solidBorders & Borders.Bottom ) != Borders.Bottom )
          bBottom = false;

        if( ( m_solidBorders & Borders.Left ) != Borders.Left )
          bLeft = false;

        if( ( m_solidBorders & Borders.Right ) != Borders.Right )
          bRight = false;
      }

      // Rectangle.IsEmpty is true only when location and size are all zero; through DoDraw the
      // location is zero, so a zero-size area draws nothing.
      if( !rectangle.IsEmpty )
      {
        ThemePaint.FillRectangle( m_solidFillColor, graphics, rectangle, opacity );
        
        // Right - 1 and Bottom - 1 are the last pixels inside, e.g. rect 0,0,10,5 gives a top line
        // from (0,0) to (9,0) and a bottom line on row 4.
        if( bTop )
          ThemePaint.DrawLine( m_solidBorderColor, new Point( rectangle.Left, rectangle.Top ),  new Point( rectangle.Right - 1, rectangle.Top ), graphics, opacity );
        
        if( bBottom )
          ThemePaint.DrawLine( m_solidBorderColor, new Point( rectangle.Left, rectangle.Bottom - 1 ),  new Point( rectangle.Right - 1, rectangle.Bottom - 1 ), graphics, opacity );

        if( bLeft )
          ThemePaint.DrawLine( m_solidBorderColor, new Point( rectangle.Left, rectangle.Top ),  new Point( rectangle.Left, rectangle.Bottom - 1 ), graphics, opacity );
        
        if( bRight )
          ThemePaint.DrawLine( m_solidBorderColor, new Point( rectangle.Right - 1, rectangle.Top ),  new Point( rectangle.Right - 1, rectangle.Bottom - 1 ), graphics, opacity );
      }
    }
  }
}

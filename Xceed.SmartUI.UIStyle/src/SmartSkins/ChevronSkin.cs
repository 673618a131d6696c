/*
 * Draws a chevron marker. With a first color set and a height above 17, it fills a 17-pixel
 * radial-gradient circle and overlays an embedded chevron image. Otherwise it fills two stacked
 * black V-shaped polygons sized from the height. The glyphs are placed using only the rectangle's
 * width and height, which fits DoDraw's move of the area to the origin, and opacity is not
 * applied.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{

  public class ChevronSkin : SmartSkin
  {
    const int Diameter = 17;
    Color m_color1 = Color.Empty;
    Color m_color2 = Color.Empty;

    public ChevronSkin()
    {
    }

    public ChevronSkin( Color gradientColor1, Color gradientColor2 )
    {
      m_color1 = gradientColor1;
      m_color2 = gradientColor2;
    }

    public override void Draw( Graphics graphics, Rectangle rectangle, double opacity )
    {
      // There is enough room to draw a round gradient.
      if( ( rectangle.Height > ChevronSkin.Diameter ) && ( !m_color1.IsEmpty ) )
      {
        using( GraphicsPath g = new GraphicsPath() )
        {
          // Centres the circle by taking half the size minus 9 for a 17-pixel box, e.g. width 40
          // and Left 0 give X 11, so the circle spans 11 to 28.
          Rectangle ellipseRect = new Rectangle( rectangle.Left + rectangle.Width / 2 - 8 - 1, rectangle.Top + rectangle.Height / 2 - 8 - 1, ChevronSkin.Diameter, ChevronSkin.Diameter );
          g.AddEllipse( ellipseRect );
          using( PathGradientBrush pathBrush = new PathGradientBrush( g ) )
          {
            pathBrush.SurroundColors = new Color[] { m_color2 };
            pathBrush.CenterColor = m_color1;
            // Moving the centre 4 pixels in from the box corner puts the first color toward the
            // upper left.
            pathBrush.CenterPoint = new Point( ellipseRect.X + 4, ellipseRect.Y + 4 );
            SmoothingMode mode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.FillPath( pathBrush, g );
            graphics.SmoothingMode = mode;

            // Loads the image from a resource named Chevrons.png in the namespace of ChevronSkin.
            using( Bitmap chevrons = new Bitmap( typeof( ChevronSkin ), "Chevrons.png" ) )
            {
              if( chevrons != null )
              {
                graphics.DrawImage( chevrons, new Rectangle( ( rectangle.Width - 5 ) / 2, ( rectangle.Height - 8 ) / 2, chevrons.Width, chevrons.Height ) );
              }
            }
          }
        }
      }
      else
      {
        using( Brush solidBrush = new SolidBrush( Color.Black ) )
        {
          // For Height 17: fullPixel is 8, halfPixel is 5 - 1 = 4 and variation is 2. With
          // rectangle.Y 0 the points run (x,4), (x+2,6), (x+4,4), (x+4,6), (x+2,8), (x,6), a V
          // band two pixels thick.
          int fullPixel = Math.Max( 0, rectangle.Height - 8 - 1 );
          int halfPixel = Math.Max( 0, (int)(fullPixel * 0.625) - 1 );
          int variation = (int)(2 * fullPixel / 8);

          Point[] chevronGlyph = new Point[ 6 ];
          chevronGlyph[ 0 ] = new Point( ( rectangle.Width - 5 ) / 2, rectangle.Y + 4 );
          chevronGlyph[ 1 ] = new Point( chevronGlyph[ 0 ].X + halfPixel / 2, chevronGlyph[ 0 ].Y + fullPixel / 2 - variation );
          chevronGlyph[ 2 ] = new Point( chevronGlyph[ 0 ].X + halfPixel, chevronGlyph[ 0 ].Y );
          chevronGlyph[ 3 ] = new Point( chevronGlyph[ 2 ].X, chevronGlyph[ 2 ].Y + variation );
          chevronGlyph[ 4 ] = new Point( chevronGlyph[ 1 ].X, chevronGlyph[ 1 ].Y + variation );
          chevronGlyph[ 5 ] = new Point( chevronGlyph[ 0 ].X, chevronGlyph[ 0 ].Y + variation );

          SmoothingMode mode = graphics.SmoothingMode;
          graphics.SmoothingMode = SmoothingMode.None;
          graphics.FillPolygon( solidBrush, chevronGlyph, FillMode.Winding );
          // The second chevron is the first shifted down by half of fullPixel, which is 4 pixels
          // in the Height 17 example.
          fullPixel /= 2;
          for( int i = 0; i < 6; ++i )
            chevronGlyph[ i ].Y += fullPixel;
          graphics.FillPolygon( solidBrush, chevronGlyph, FillMode.Winding );
          graphics.SmoothingMode = mode;
        }
      }
    }
  }
}

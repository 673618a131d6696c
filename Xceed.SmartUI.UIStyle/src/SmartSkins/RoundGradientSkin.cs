/*
 * Fills a rounded rectangle with a two-color linear gradient and can add a shadow line along its
 * bottom. The constructors chain to the full one, which defaults to radius 3 and no shadow. Draw
 * reserves the bottom row when a shadow color is set, builds the rounded outline with
 * CreateRoundRect, and fills it with smoothing switched on and then restored. It then draws the
 * shadow over that reserved row.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class RoundGradientSkin : SmartSkin
  {
    private int m_radius;

    public RoundGradientSkin( Color gradientColor1, Color gradientColor2, GradientStyle style )
      : this( gradientColor1, gradientColor2, style, Color.Empty )
    {}

    public RoundGradientSkin( Color gradientColor1, Color gradientColor2, GradientStyle style, Color shadowColor )
      : this( gradientColor1, gradientColor2, style, 3, shadowColor )
    {}

    public RoundGradientSkin( Color gradientColor1, Color gradientColor2, GradientStyle style, int radius, Color shadowColor )
    {
      m_color1 = gradientColor1;
      m_color2 = gradientColor2;
      m_shadowColor = shadowColor;
      m_gradientStyle = style;
      m_radius = radius;
    }

    private Color m_color1 = Color.Empty;
    private Color m_color2 = Color.Empty;
    private Color m_shadowColor = Color.Empty;
    private GradientStyle m_gradientStyle = GradientStyle.DiagonalUp;

    public override void Draw( Graphics graphics, Rectangle rectangle, double opacity )
    {
      int alpha = ThemePaint.OpacityToAlpha( opacity );

      Point startColor = Point.Empty;
      Point endColor = Point.Empty;
      Rectangle gradient = rectangle;

      // Leaves the last row free for the shadow line drawn at Bottom - 1 below.
      if( m_shadowColor != Color.Empty )
        gradient.Height -= 1;

      switch( m_gradientStyle )
      {
        case GradientStyle.Vertical:
          startColor = new Point( gradient.Left + gradient.Width / 2, gradient.Top );
          endColor   = new Point( gradient.Left + gradient.Width / 2, gradient.Bottom );
          break;

        case GradientStyle.Horizontal:
          startColor = new Point( gradient.Left, gradient.Top + gradient.Width / 2 );
          endColor   = new Point( gradient.Right, gradient.Top + gradient.Width / 2 );
          break;

        case GradientStyle.DiagonalUp:
          startColor = gradient.Location;
          endColor   = new Point( gradient.Right, gradient.Bottom );
          break;

        case GradientStyle.DiagonalDown:
          startColor = new Point( gradient.Right, gradient.Top );
          endColor   = new Point( gradient.Left, gradient.Bottom );
          break;
      }

      // Opaque fills use HighQuality smoothing and translucent ones use AntiAlias; both save and
      // restore the caller's mode so later drawing is unaffected.
      if( alpha == 255 )
      {
        using( GraphicsPath path = CreateRoundRect( gradient, m_radius ) )
        {
          using( LinearGradientBrush fillBrush = new LinearGradientBrush( startColor, endColor, m_color1, m_color2 ) )
          {
            SmoothingMode mode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.FillPath( fillBrush, path );
            graphics.SmoothingMode = mode;
          }
        }
      }
      else
      {
        using( GraphicsPath path = CreateRoundRect( gradient, m_radius ) )
        {
          // Alpha replaces each color's own alpha, e.g. alpha 128 gives both ends 128.
          using( LinearGradientBrush fillBrush =
                new LinearGradientBrush(
                    startColor,
                    endColor,
                    Color.FromArgb( alpha, m_color1 ),
                    Color.FromArgb( alpha, m_color2 ) ) )
          {
            SmoothingMode mode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.FillPath( fillBrush, path );
            graphics.SmoothingMode = mode;
          }
        }
      }

      if( m_shadowColor != Color.Empty )
      {
        using( Pen pen = new Pen( ( alpha == 255 ) ? m_shadowColor : Color.FromArgb( alpha, m_shadowColor ) ) )
        {
          // Starts and ends radius pixels in from the sides so the line stays under the straight
          // part of the bottom edge, e.g. width 50 and radius 3 give x 3 to 47.
          graphics.DrawLine( pen, rectangle.X + m_radius, rectangle.Bottom - 1, rectangle.Right - m_radius, rectangle.Bottom - 1 );
        }
      }
    }

    /// <summary>
    /// Builds a closed outline clockwise from the top-left: top edge, top-right arc, right edge,
    /// bottom-right arc, bottom edge, bottom-left arc, left edge, top-left arc. Each arc lies in a
    /// square of side 2 × radius at a corner, starting at angles 270, 0, 90 and 180. The segments
    /// join because each new line or arc in a figure connects to the previous end. E.g. rect
    /// 0,0,50,20 with radius 3 gives a top-right arc box of (44,0,6,6) and a bottom-left arc box of
    /// (0,14,6,6).
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath CreateRoundRect( Rectangle rect, float radius )
    {
      System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

      path.AddLine( rect.X + radius, rect.Y, rect.X + rect.Width - ( radius * 2 ), rect.Y );
      path.AddArc( rect.X + rect.Width - ( radius * 2 ), rect.Y, radius * 2, radius * 2, 270, 90 );
      path.AddLine( rect.X + rect.Width, rect.Y + radius, rect.X + rect.Width, rect.Y + rect.Height - ( radius * 2 ) );
      path.AddArc( rect.X + rect.Width - ( radius * 2 ), rect.Y + rect.Height - ( radius * 2 ), radius * 2, radius * 2, 0, 90 );
      path.AddLine( rect.X + rect.Width - ( radius * 2 ), rect.Y + rect.Height, rect.X + radius, rect.Y + rect.Height );
      path.AddArc( rect.X, rect.Y + rect.Height - ( radius * 2 ), radius * 2, radius * 2, 90, 90 );
      path.AddLine( rect.X, rect.Y + rect.Height - ( radius * 2 ), rect.X, rect.Y + radius );
      path.AddArc( rect.X, rect.Y, radius * 2, radius * 2, 180, 90 );
      path.CloseFigure();

      return path;
    }
  }
}

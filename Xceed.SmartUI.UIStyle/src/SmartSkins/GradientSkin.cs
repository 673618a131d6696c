/*
 * Fills a rectangle with a two-color linear gradient whose direction comes from the chosen style,
 * DiagonalUp by default. The style picks start and end points on the rectangle's edges. Below full
 * opacity, both colors get the computed alpha.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class GradientSkin : SmartSkin
  {
    private Color m_color1 = Color.Empty;
    private Color m_color2 = Color.Empty;
    private GradientStyle m_gradientStyle = GradientStyle.DiagonalUp;

    /// <summary>
    /// The second color is the same color with alpha 0, so the fill fades to transparent at the end
    /// point.
    /// </summary>
    public GradientSkin( Color gradientColor )
    {
      m_color1 = gradientColor;
      m_color2 = Color.FromArgb( 0, gradientColor );
    }

    public GradientSkin( Color gradientColor1, Color gradientColor2 )
    {
      m_color1 = gradientColor1;
      m_color2 = gradientColor2;
    }

    public GradientSkin( Color gradientColor1, Color gradientColor2, GradientStyle style )
    {
      m_color1 = gradientColor1;
      m_color2 = gradientColor2;
      m_gradientStyle = style;
    }

    public override void Draw(Graphics graphics, Rectangle rectangle, double opacity)
    {
      int alpha = ThemePaint.OpacityToAlpha( opacity );

      Point startColor = Point.Empty;
      Point endColor = Point.Empty;
      switch( m_gradientStyle)
      {
        // Vertical runs from the top centre to the bottom centre; only the direction between the
        // two points matters for the gradient.
        case GradientStyle.Vertical:
          startColor = new Point( rectangle.Left + rectangle.Width / 2, rectangle.Top );
          endColor   = new Point( rectangle.Left + rectangle.Width / 2, rectangle.Bottom );
          break;

        case GradientStyle.Horizontal:
          startColor = new Point( rectangle.Left, rectangle.Top + rectangle.Width / 2 );
          endColor   = new Point( rectangle.Right, rectangle.Top + rectangle.Width / 2 );
          break;

        case GradientStyle.DiagonalUp:
          startColor = rectangle.Location;
          endColor   = new Point( rectangle.Right, rectangle.Bottom );
          break;

        case GradientStyle.DiagonalDown:
          startColor = new Point( rectangle.Right, rectangle.Top );
          endColor   = new Point( rectangle.Left, rectangle.Bottom );
          break;
      }

      // In this branch the colors keep their own alpha. In the other branch alpha replaces it,
      // e.g. alpha 128 makes both ends 128, even the transparent end set by the single-color
      // constructor.
      if( alpha == 255 )
      {
        using( LinearGradientBrush fillBrush = new LinearGradientBrush( startColor, endColor, m_color1, m_color2 ) )
        {
          graphics.FillRectangle( fillBrush, rectangle );
        }
      }
      else
      {
        using( LinearGradientBrush fillBrush = new LinearGradientBrush( startColor, endColor, Color.FromArgb( alpha, m_color1 ), Color.FromArgb( alpha, m_color2 ) ) )
        {
          graphics.FillRectangle( fillBrush, rectangle );
        }
      }
    }
  }
}

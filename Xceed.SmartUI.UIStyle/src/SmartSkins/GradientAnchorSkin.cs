/*
 * Adds a one-pixel line in the anchor color along one edge of a gradient fill, then shrinks the
 * gradient area by that pixel so the fill leaves the line visible. Only Top, Bottom, Left or Right
 * on its own draws a line; any other flag combination fills the whole rectangle with no line.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class GradientAnchorSkin : GradientSkin
  {
    const int AnchorSize = 1;

    public GradientAnchorSkin( Color gradientColor1, Color gradientColor2, GradientStyle style, AnchorStyles anchorPosition, Color anchorColor )
      : base( gradientColor1, gradientColor2, style )
    {
      m_anchorPosition = anchorPosition;
      m_anchorColor = anchorColor;
    }

    public override void Draw( Graphics graphics, Rectangle rectangle, double opacity )
    {
      Rectangle gradient = rectangle;

      using( Pen pen = new Pen( m_anchorColor, 1 ) )
      {
        // The line is drawn without the opacity the gradient uses.
        switch( m_anchorPosition )
        {
          case AnchorStyles.Bottom:
          {
            // E.g. rectangle 0,0,100,20 gives a 100 by 19 gradient and a line on row 19.
            gradient = new Rectangle( rectangle.Location, new Size( rectangle.Width, rectangle.Height - 1 ) );
            graphics.DrawLine( pen, rectangle.X, rectangle.Bottom - 1, rectangle.Right, rectangle.Bottom - 1 );
          }
          break;

          case AnchorStyles.Left:
          {
            // Shifts the gradient right by one, leaving column X for the line.
            gradient = new Rectangle( new Point( rectangle.X + 1, rectangle.Y ), new Size( rectangle.Width - 1, rectangle.Height ) );
            graphics.DrawLine( pen, rectangle.X, rectangle.Y, rectangle.X, rectangle.Bottom );
          }
          break;

          case AnchorStyles.Right:
          {
            gradient = new Rectangle( rectangle.Location, new Size( rectangle.Width - 1, rectangle.Height ) );
            // Right - 1 is the last column inside the rectangle.
            graphics.DrawLine( pen, rectangle.Right - 1, rectangle.Top, rectangle.Right - 1, rectangle.Bottom );
          }
          break;

          case AnchorStyles.Top:
          {
            gradient = new Rectangle( new Point( rectangle.X, rectangle.Y + 1 ), new Size( rectangle.Width, rectangle.Height - 1 ) );
            graphics.DrawLine( pen, rectangle.X, rectangle.Y, rectangle.Right, rectangle.Y );
          }
          break;

          case AnchorStyles.Top | AnchorStyles.Bottom:
        break;
        }
      }

      base.Draw( graphics, gradient, opacity );
    }

    private AnchorStyles m_anchorPosition;
    private Color m_anchorColor = Color.Empty;
  }
}

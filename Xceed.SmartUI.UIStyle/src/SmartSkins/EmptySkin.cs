/*
 * Skin that paints nothing in either overload, leaving the target area as it is.
 */
using System.Drawing;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class EmptySkin : SmartSkin
  {
    public void Draw( Graphics graphics, Rectangle rectangle )
    {}

    public override void Draw( Graphics graphics, Rectangle rectangle, double opacity )
    {}
  }
}

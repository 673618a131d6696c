/*
 * Base for all skins. Subclasses implement Draw against a rectangle at the origin, and callers use
 * DoDraw, which moves the graphics origin to the target location, draws with a zero-based
 * rectangle of the same size, then moves the origin back. Dispose does nothing here.
 */
using System;
using System.Drawing;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public abstract class SmartSkin : IDisposable
  {
    #region Public methods

    public void DoDraw( Graphics graphics, Rectangle rectangle, double opacity )
    {
      Point location = rectangle.Location;
      Rectangle graphRect = new Rectangle( Point.Empty, rectangle.Size );

      if( location != Point.Empty )
      {
        graphics.TranslateTransform( location.X, location.Y );
      }

      Draw( graphics, graphRect, opacity );

      if( location != Point.Empty )
      {
        graphics.TranslateTransform( -location.X, -location.Y );
      }
    }

    public abstract void Draw( Graphics graphics, Rectangle rectangle, double opacity );

    public virtual void Dispose ()
    {}
  }
#endregion
}

/*
 * Draws a layer whose instance is an image: the image's WGS bounds are projected to screen and the
 * bitmap is stretched over that rectangle, but only when it meets the visible clip area.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenleza.Map
{
    class ImageRenderer : IRenderer
    {

        #region IRenderer Members

        public string Name
        {
            get { return "ImageRenderer"; }
        }

        public int Render(Graphics g, IMapLayer layer, Transform ToScreen)
        {
            if (layer.Instance is IMapImage)
            {
                IMapImage i = layer.Instance as IMapImage;
                MBR scr = ToScreen.Direct(i.MbrWGS);
                MBR bounds = new MBR(g.VisibleClipBounds);

                if (scr.Intersect(bounds) != null)
                {
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.DrawImage(i.Img, new RectangleF((float)scr.Min.x, (float)scr.Min.y, (float)scr.Width, (float)scr.Height));
                }
                return 0;
            }
            // Returning 1 reports that the layer is not an image; image layers return 0 whether or
            // not anything was drawn.
            return 1;
        }

        #endregion
    }
}

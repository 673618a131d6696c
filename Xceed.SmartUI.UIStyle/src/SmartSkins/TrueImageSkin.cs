/*
 * Draws a bitmap at its natural size, positioned inside the target rectangle by a ContentAlignment
 * and never scaled. Copying the whole bitmap to that position goes through DrawStretchSkin with
 * equal source and destination sizes.
 */
using System.Drawing;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class TrueImageSkin : BitmapSkin
  {
    /// <summary>
    /// The constructor always overwrites this default.
    /// </summary>
    private ContentAlignment m_contentAlignment = ContentAlignment.MiddleCenter;

    public TrueImageSkin(Bitmap skinBitmap, ContentAlignment alignment)
    {
      this.Bitmap = skinBitmap;
      m_contentAlignment = alignment;
    }

    public override void Draw(Graphics graphics, Rectangle rectangle, double opacity)
    {
      if (this.Bitmap == null)
        return;

      // Starts at top-left; the cases below move left and top from there.
      int left = rectangle.Left;
      int top = rectangle.Top;

      switch (m_contentAlignment)
      {
        case ContentAlignment.TopLeft:
          break;

        case ContentAlignment.TopCenter:
          // Integer halving puts an odd leftover pixel on the right. For x 10, width 50 and bitmap
          // width 21, left is 24; if the bitmap is wider than the rectangle, it overhangs both
          // sides.
          left += (rectangle.Width - this.Bitmap.Width) / 2;
          break;

        case ContentAlignment.TopRight:
          // Right alignment places the bitmap's right edge on the rectangle's right edge, even
          // when the bitmap is wider than the rectangle.
          left = rectangle.Right - this.Bitmap.Width;
          break;

        case ContentAlignment.MiddleLeft:
          top += (rectangle.Height - this.Bitmap.Height) / 2;
          break;

        case ContentAlignment.MiddleCenter:
          top += (rectangle.Height - this.Bitmap.Height) / 2;
          left += (rectangle.Width - this.Bitmap.Width) / 2;
          break;

        case ContentAlignment.MiddleRight:
          top += (rectangle.Height - this.Bitmap.Height) / 2;
          left = rectangle.Right - this.Bitmap.Width;
          break;

        case ContentAlignment.BottomCenter:
          top = rectangle.Bottom - this.Bitmap.Height;
          left += (rectangle.Width - this.Bitmap.Width) / 2;
          break;

        case ContentAlignment.BottomLeft:
          // Bottom alignment places the bitmap's bottom edge on the rectangle's bottom edge.
          top = rectangle.Bottom - this.Bitmap.Height;
          break;

        case ContentAlignment.BottomRight:
          top = rectangle.Bottom - this.Bitmap.Height;
          left = rectangle.Right - this.Bitmap.Width;
          break;
      }

      // Any alignment value not listed above keeps the top-left position.
      this.DrawStretchSkin(graphics, new Rectangle(0, 0, this.Bitmap.Width, this.Bitmap.Height),
                                     new Rectangle(left, top, this.Bitmap.Width, this.Bitmap.Height), opacity);
    }
  }
}

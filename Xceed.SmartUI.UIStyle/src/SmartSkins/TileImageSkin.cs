/*
 * Draws a bitmap as a nine-piece frame in which the corners are copied at native size while the
 * edges and the center are tiled by DrawTileSkin. When the bitmap's center area is exactly one
 * pixel, the center is filled with that pixel's color instead. VerifyBitmapSize can replace the
 * bitmap at construction time with a copy whose center has been repeated to about 20 pixels, so
 * each tile covers more area. It builds that copy by running this same Draw through a temporary
 * skin.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class TileImageSkin : BitmapSkin
  {
    /// <summary>
    /// Sizing margins in bitmap pixels. They stay Empty when the constructor without margins is
    /// used.
    /// </summary>
    private Margins m_sizingMargins = Margins.Empty;

    internal TileImageSkin(Bitmap skinBitmap, Margins skinMargins, bool verifyBitmap)
    {
      // Margins must be set before VerifyBitmapSize runs, because it reads them to find the center
      // area.
      m_sizingMargins = skinMargins;
      this.Bitmap = skinBitmap;

      if (verifyBitmap)
        this.VerifyBitmapSize();
    }

    /// <summary>
    /// With no margins, the whole bitmap is the center area, and it is tiled.
    /// </summary>
    public TileImageSkin(Bitmap skinBitmap, bool verifyBitmap)
    {
      this.Bitmap = skinBitmap;

      if (verifyBitmap)
        this.VerifyBitmapSize();
    }

    /// <summary>
    /// Public constructors always verify, which can replace the passed bitmap with an enlarged
    /// copy.
    /// </summary>
    public TileImageSkin(Bitmap skinBitmap, Margins skinMargins)
      : this(skinBitmap, skinMargins, true)
    {
    }

    public TileImageSkin(Bitmap skinBitmap)
      : this(skinBitmap, true)
    {

    }

    public override void Draw(Graphics graphics, Rectangle rectangle, double opacity)
    {
      if (this.Bitmap == null)
        return;

      Rectangle leftTopRectangle = new Rectangle(0, 0, m_sizingMargins.Left, m_sizingMargins.Top);
      Rectangle leftBottomRectangle = new Rectangle(0, rectangle.Height - m_sizingMargins.Bottom, m_sizingMargins.Left, m_sizingMargins.Bottom);
      Rectangle rightTopRectangle = new Rectangle(rectangle.Width - m_sizingMargins.Right, 0, m_sizingMargins.Right, m_sizingMargins.Top);
      Rectangle rightBottomRectangle = new Rectangle(rectangle.Width - m_sizingMargins.Right, rectangle.Height - m_sizingMargins.Bottom, m_sizingMargins.Right, m_sizingMargins.Bottom);

      Rectangle destinationRectangle;

      // Size.IsEmpty is true only when both sides are zero, so a corner with a single nonzero
      // margin is still passed to DrawStretchSkin.
      if (!leftTopRectangle.Size.IsEmpty)
      {
        //draw leftTop
        this.DrawStretchSkin(graphics, new Rectangle(0, 0,
                                                     m_sizingMargins.Left, m_sizingMargins.Top),
                                       leftTopRectangle, opacity);
      }

      if (m_sizingMargins.Top != 0)
      {
        // Top edge: the bitmap's top strip between the corners is tiled across the target width
        // minus the left and right margins.
        this.DrawTileSkin(graphics, new Rectangle(m_sizingMargins.Left, 0,
                                                  this.Bitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Top),
                                    new Rectangle(m_sizingMargins.Left, 0,
                                                  rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Top),
                                    opacity);
      }

      if (!rightTopRectangle.Size.IsEmpty)
      {
        this.DrawStretchSkin(graphics, new Rectangle(this.Bitmap.Width - m_sizingMargins.Right, 0,
                                                     m_sizingMargins.Right, m_sizingMargins.Top),
                                       rightTopRectangle, opacity);
      }

      if (m_sizingMargins.Left != 0)
      {
        //draw left
        this.DrawTileSkin(graphics, new Rectangle(0, m_sizingMargins.Top,
                                                  m_sizingMargins.Left, this.Bitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom),
                                    new Rectangle(0, m_sizingMargins.Top,
                                                  m_sizingMargins.Left, rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom),
                                     opacity);
      }

      if (m_sizingMargins.Right != 0)
      {
        //draw right
        this.DrawTileSkin(graphics, new Rectangle(this.Bitmap.Width - m_sizingMargins.Right, m_sizingMargins.Top,
                                                  m_sizingMargins.Right, this.Bitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom),
                                    new Rectangle(rectangle.Width - m_sizingMargins.Right, m_sizingMargins.Top,
                                                  m_sizingMargins.Right, rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom),
                                     opacity);
      }

      if (!leftBottomRectangle.Size.IsEmpty)
      {
        //draw leftBottom
        this.DrawStretchSkin(graphics, new Rectangle(0, this.Bitmap.Height - m_sizingMargins.Bottom,
                                                     m_sizingMargins.Left, m_sizingMargins.Bottom),
                                       leftBottomRectangle, opacity);
      }


      if (m_sizingMargins.Bottom != 0)
      {
        //draw bottom
        this.DrawTileSkin(graphics, new Rectangle(m_sizingMargins.Left, this.Bitmap.Height - m_sizingMargins.Bottom,
                                                  this.Bitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Bottom),
                                    new Rectangle(m_sizingMargins.Left, rectangle.Height - m_sizingMargins.Bottom,
                                                  rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Bottom),
                                    opacity);
      }

      if (!rightBottomRectangle.Size.IsEmpty)
      {
        //draw rightBottom
        this.DrawStretchSkin(graphics, new Rectangle(this.Bitmap.Width - m_sizingMargins.Right, this.Bitmap.Height - m_sizingMargins.Bottom,
                                                     m_sizingMargins.Right, m_sizingMargins.Bottom),
                                       rightBottomRectangle, opacity);
      }

      //Draw center
      destinationRectangle = new Rectangle(m_sizingMargins.Left, m_sizingMargins.Top,
                                           rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right,
                                           rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom);

      // A bitmap exactly one pixel larger than its margins in both directions has a 1x1 center, so
      // a solid fill replaces tiling.
      if ((this.Bitmap.Width == m_sizingMargins.Left + m_sizingMargins.Right + 1) &&
          (this.Bitmap.Height == m_sizingMargins.Top + m_sizingMargins.Bottom + 1))
      {
        Color pixel = this.Bitmap.GetPixel(m_sizingMargins.Left, m_sizingMargins.Top);

        // The pixel's alpha is scaled by opacity, for example 200 at 0.5 gives 100. Color.FromArgb
        // throws if the result leaves 0..255, so opacity is expected in 0..1.
        using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(pixel.A * opacity), pixel)))
        {
          graphics.FillRectangle(brush, destinationRectangle);
        }
      }
      else
      {
        // Tiles the bitmap's center area over the whole inner destination.
        this.DrawTileSkin(graphics, new Rectangle(m_sizingMargins.Left, m_sizingMargins.Top,
                                                  this.Bitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right,
                                                  this.Bitmap.Height - m_sizingMargins.Bottom - m_sizingMargins.Top),
                                    destinationRectangle, opacity);
      }
    }

    public void VerifyBitmapSize()
    {
      if (this.Bitmap != null)
      {
        // Size of the center area left between the margins.
        int width = this.Bitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right;
        int height = this.Bitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom;

        // Centers of one pixel in either direction are left as they are; Draw fills a 1x1 center
        // with a solid color.
        if ((width > 1) && (height > 1))
        {
          if ((width < 20) || (height < 20))
          {
            // Integer division gives the number of repeats. A 6x30 center gives widthRatio 3 and
            // heightRatio 0, and heightRatio is raised to 1 below, so the new center is 18x30.
            int widthRatio = 20 / width;
            int heightRatio = 20 / height;

            if (widthRatio < 1)
              widthRatio = 1;

            if (heightRatio < 1)
              heightRatio = 1;

            // The new bitmap keeps the same margins around the enlarged center.
            Bitmap newBitmap = new Bitmap(m_sizingMargins.Left + m_sizingMargins.Right + (width * widthRatio),
                                          m_sizingMargins.Top + m_sizingMargins.Bottom + (height * heightRatio));

            try
            {
              using (Graphics graphics = Graphics.FromImage(newBitmap))
              using (SmartSkin skin = new TileImageSkin(this.Bitmap, m_sizingMargins, false))
              {
                // Drawn at full opacity so the copy keeps the source's own alpha.
                skin.DoDraw(graphics, new Rectangle(0, 0, newBitmap.Width, newBitmap.Height), 1);
              }

              // The old bitmap is released only after the copy succeeds; this skin owns its bitmap
              // from then on.
              this.Bitmap.Dispose();
              this.Bitmap = newBitmap;
            }
            catch
            {
              // On failure the partial bitmap is released and the original bitmap is kept.
              newBitmap.Dispose();
              throw;
            }
          }
        }
      }
    }
  }
}

/*
 * Draws a stretched background skin and then centers an optional glyph bitmap over it, fading the
 * glyph by the same opacity. The background comes from the base stretch drawing and the glyph is
 * drawn afterward so it sits on top. This skin disposes the glyph bitmap together with its own
 * resources.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class StretchImageGlyphSkin : StretchImageSkin
  {
    /// <summary>
    /// Glyph painted over the background; null means only the background is drawn.
    /// </summary>
    private Bitmap m_glyph;

    public StretchImageGlyphSkin( Bitmap skinBitmap, Margins skinMargins, Bitmap glyphBitmap)
    : base(skinBitmap, skinMargins)
    {
      m_glyph = glyphBitmap;
    }

    public override void Dispose()
    {
      base.Dispose();

      if (m_glyph != null)
      {
        m_glyph.Dispose();
        // Clearing the field makes a repeated Dispose skip the glyph, and Draw skips a null glyph.
        m_glyph = null;
      }
    }

    public override void Draw(Graphics graphics, Rectangle rectangle, double opacity)
    {
      int alpha = ThemePaint.OpacityToAlpha(opacity);

      // draw the background 
      base.Draw(graphics, rectangle, opacity);

      if (m_glyph != null) 
      {
        // Position comes only from the rectangle's width and height: a 40x20 rectangle with a
        // 16x16 glyph gives x 12, y 2.
        Rectangle drawGlyphRectangle = new Rectangle(new Point((rectangle.Width - m_glyph.Width) / 2,
                                                               (rectangle.Height - m_glyph.Height) / 2),
                                                     m_glyph.Size);

        // Draw the glyph with the specified opacity using an ImageAttributes.
        if (alpha == 255)
        {
          graphics.DrawImage(m_glyph, drawGlyphRectangle);
        }
        else
        {
          // Identity matrix except the alpha row, which multiplies each pixel's alpha by
          // alpha/255; for example, 128 gives about 0.5.
          ColorMatrix drawGlyphMatrix = new ColorMatrix(new float[][]
          {
            new float[] {1,0,0,0,0},
            new float[] {0,1,0,0,0},
            new float[] {0,0,1,0,0},
            new float[] {0,0,0,(float)(alpha/255.0),0},
            new float[] {0,0,0,0,1}
          });

          using(ImageAttributes drawGlyphAttributes = new ImageAttributes())
          {
            drawGlyphAttributes.SetColorMatrix( drawGlyphMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );

            graphics.DrawImage( m_glyph,
                                drawGlyphRectangle,
                                0, 0, drawGlyphRectangle.Width, drawGlyphRectangle.Height,
                                GraphicsUnit.Pixel, drawGlyphAttributes );
          }
        }
      }
    }
  }
}

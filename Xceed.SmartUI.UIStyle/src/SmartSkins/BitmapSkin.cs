/*
 * Base for skins that paint from a source bitmap, with two modes: stretching a source region over
 * a destination, or repeating it as a tile. Both turn opacity into an alpha value and, below 255,
 * scale the bitmap's alpha channel with a color matrix. The stretch path falls back to tiling for
 * one-pixel-wide strips whose height already matches. Disposing the skin disposes the assigned
 * bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public abstract class BitmapSkin : SmartSkin
  {
    private Bitmap m_bitmap;

    /// <summary>
    /// Setting a new bitmap does not dispose the previous one; only Dispose releases the current
    /// one.
    /// </summary>
    public Bitmap Bitmap
    {
      get
      {
        return m_bitmap;
      }

      set
      {
        m_bitmap = value;
      }
    }

    public void DrawStretchSkin( Graphics graphics, Rectangle sourceBounds, Rectangle destBounds, double opacity )
    {
      int alpha = ThemePaint.OpacityToAlpha( opacity );

      // When enlarging, trims the last source column so the stretch samples one column less, e.g.
      // a 10-pixel-wide source drawn 30 wide uses columns 0 to 8; a width of 1 is kept.
      if( ( sourceBounds.Width > 1 ) && ( destBounds.Width > sourceBounds.Width ) )
        sourceBounds.Width -= 1;

      if( ( sourceBounds.Height > 1 ) && ( destBounds.Height > sourceBounds.Height ) )
        sourceBounds.Height -= 1;

      // Nothing is drawn without a bitmap, a positive-sized source, or a positive destination
      // height.
      if( ( m_bitmap != null ) && ( sourceBounds.Width > 0 ) && ( sourceBounds.Height > 0 ) && ( destBounds.Height > 0 ) )
      {
        using( Image resized = new Bitmap( sourceBounds.Width, destBounds.Height ) )
        {
          using( Graphics graphResized = Graphics.FromImage( resized ) )
          {
            graphResized.DrawImage( m_bitmap, new Rectangle( 0, 0, sourceBounds.Width, destBounds.Height ), sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel );
            // resized has the source width, so this picks one-pixel-wide strips; equal heights
            // mean the height was not trimmed above.
            if( ( resized.Width == 1 ) && ( sourceBounds.Height == destBounds.Height ) )
            {
              // Tile the Buton Skin which width is egal to 1 pixel and the height is egal to the destBounds 
              // to get a good rendering. Otherwise, the last bitmap line will be the default transparent color.
              this.DrawTileSkin( graphics, sourceBounds, destBounds, opacity );
            }
            else
            {
              if( alpha == 255 )
              {
                graphics.DrawImage( m_bitmap, destBounds, sourceBounds, GraphicsUnit.Pixel );
              }
              else
              {
                // Identity matrix except the alpha row, which multiplies each pixel's alpha by
                // alpha/255, e.g. alpha 128 scales it by about 0.5.
                float[][] ptsArray =
                {
                    new float[] { 1, 0, 0, 0, 0 },
                    new float[] { 0, 1, 0, 0, 0 },
                    new float[] { 0, 0, 1, 0, 0 },
                    new float[] { 0, 0, 0, (float)alpha / (float)255, 0 },
                    new float[] { 0, 0, 0, 0, 1 }
                };

                ColorMatrix clrMatrix = new ColorMatrix( ptsArray );
                using( ImageAttributes attributes = new ImageAttributes() )
                {
                  attributes.SetColorMatrix( clrMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );

                  graphics.DrawImage( m_bitmap, destBounds, sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel, attributes );
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Copies the source region into a bitmap of the same size, applying opacity during the copy,
    /// then fills destBounds with a texture brush made from that copy. The source size must be
    /// positive, since a Bitmap cannot be created with a zero dimension.
    /// </summary>
    public void DrawTileSkin( Graphics graphics, Rectangle sourceBounds, Rectangle destBounds, double opacity )
    {
      int alpha = ThemePaint.OpacityToAlpha( opacity );
      using( Image resized = new Bitmap( sourceBounds.Width, sourceBounds.Height ) )
      {
        if( resized != null )
        {
          using( Graphics graph = Graphics.FromImage( resized ) )
          {
            if( graph != null )
            {
              if( alpha == 255 )
              {
                graph.DrawImage( m_bitmap, new Rectangle( 0, 0, sourceBounds.Width, sourceBounds.Height ), sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel );
              }
              else
              {
                float[][] ptsArray =
                {
                    new float[] { 1, 0, 0, 0, 0 },
                    new float[] { 0, 1, 0, 0, 0 },
                    new float[] { 0, 0, 1, 0, 0 },
                    new float[] { 0, 0, 0, (float)alpha / (float)255, 0 },
                    new float[] { 0, 0, 0, 0, 1 }
                };
                ColorMatrix clrMatrix = new ColorMatrix( ptsArray );
                using( ImageAttributes attributes = new ImageAttributes() )
                {
                  attributes.SetColorMatrix( clrMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );

                  graph.DrawImage( m_bitmap, new Rectangle( 0, 0, sourceBounds.Width, sourceBounds.Height ), sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height, GraphicsUnit.Pixel, attributes );
                }
              }
              using( TextureBrush texture = new TextureBrush( resized ) )
              {
                if( texture != null )
                {
                  // Texture brushes tile from the coordinate origin, so moving the origin to the
                  // destination corner starts the first tile there; the second translation
                  // restores the caller's transform.
                  graphics.TranslateTransform( destBounds.Left, destBounds.Top );
                  graphics.FillRectangle( texture, 0, 0, destBounds.Width, destBounds.Height );
                  graphics.TranslateTransform( -destBounds.Left, -destBounds.Top );
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Releases the assigned bitmap and clears the field, so DrawStretchSkin afterwards draws
    /// nothing.
    /// </summary>
    public override void Dispose()
    {
      if( m_bitmap != null )
      {
        m_bitmap.Dispose();
        m_bitmap = null;
      }
      base.Dispose ();
    }
  }
}

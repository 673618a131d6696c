/*
 * Stands in for SmartUI's bitmap conversion used by the Win32 theme cache (part 004): cuts one
 * frame out of a 32-bit image strip and returns it as an ARGB bitmap that keeps the alpha bytes
 * stored with the pixels. Offsets follow the bottom-up row order of a device-independent bitmap:
 * ImageOffsetX counts from the left edge, ImageOffsetY from the bottom edge; a size of 0 means the
 * whole width or height. An image without 32-bit pixels, or whose alpha bytes are all 0, gives
 * null, and the caller then cuts the frame itself and applies its transparent colour.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Xceed.SmartUI.UIStyle.Win32
{
  public class BitmapConversion
  {
    public int NewWidth;
    public int NewHeight;
    public int ImageOffsetX;
    public int ImageOffsetY;

    public Bitmap ConvertToArgb( Bitmap source )
    {
      if( Image.GetPixelFormatSize( source.PixelFormat ) != 32 )
        return null;

      int width = NewWidth > 0 ? NewWidth : source.Width;
      int height = NewHeight > 0 ? NewHeight : source.Height;
      Rectangle frame = new Rectangle( ImageOffsetX, source.Height - ImageOffsetY - height, width, height );

      int[] pixels = new int[ width * height ];
      BitmapData sourceData = source.LockBits( frame, ImageLockMode.ReadOnly, source.PixelFormat );
      try
      {
        for( int y = 0; y < height; y++ )
          Marshal.Copy( sourceData.Scan0 + y * sourceData.Stride, pixels, y * width, width );
      }
      finally
      {
        source.UnlockBits( sourceData );
      }

      bool hasAlpha = false;
      foreach( int pixel in pixels )
      {
        if( ( pixel & unchecked( ( int )0xFF000000 ) ) != 0 )
        {
          hasAlpha = true;
          break;
        }
      }
      if( !hasAlpha )
        return null;

      Bitmap result = new Bitmap( width, height, PixelFormat.Format32bppArgb );
      BitmapData resultData = result.LockBits( new Rectangle( 0, 0, width, height ), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb );
      try
      {
        for( int y = 0; y < height; y++ )
          Marshal.Copy( pixels, y * width, resultData.Scan0 + y * resultData.Stride, width );
      }
      finally
      {
        result.UnlockBits( resultData );
      }
      return result;
    }
  }
}

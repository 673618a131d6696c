/*
 * Draws a bitmap as a nine-piece frame: the sizing margins cut the bitmap into four corners, four
 * edges and a center, and each piece is handed to DrawStretchSkin together with the matching piece
 * of the target area. Corners keep their margin size, top and bottom edges stretch only
 * horizontally, left and right edges stretch only vertically, and the center stretches both ways.
 * Destination pieces are laid out from (0,0) using only the target rectangle's width and height.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace Xceed.SmartUI.UIStyle.SmartSkins
{
  public class StretchImageSkin : BitmapSkin
  {
    /// <summary>
    /// Margin widths in bitmap pixels; the same values size the destination borders, so the border
    /// band keeps its thickness at any target size.
    /// </summary>
    private Margins m_sizingMargins = Margins.Empty;

    public StretchImageSkin(Bitmap skinBitmap, Margins skinMargins)
    {
      this.Bitmap = skinBitmap;
      // Margins are stored as given; nothing checks them against the bitmap size.
      m_sizingMargins = skinMargins;
    }

    public override void Draw(Graphics graphics, Rectangle rectangle, double opacity)
    {
      // With no bitmap nothing is drawn.
      if (this.Bitmap == null)
        return;

      Rectangle leftTopRectangle = new Rectangle(0, 0, m_sizingMargins.Left, m_sizingMargins.Top);
      // For a 100x40 target with every margin 5, the bottom-left corner is (0,35,5,5), the
      // top-right corner is (95,0,5,5) and the bottom-right corner is (95,35,5,5).
      Rectangle leftBottomRectangle = new Rectangle(0, rectangle.Height - m_sizingMargins.Bottom, m_sizingMargins.Left, m_sizingMargins.Bottom);
      Rectangle rightTopRectangle = new Rectangle(rectangle.Width - m_sizingMargins.Right, 0, m_sizingMargins.Right, m_sizingMargins.Top);
      Rectangle rightBottomRectangle = new Rectangle(rectangle.Width - m_sizingMargins.Right, rectangle.Height - m_sizingMargins.Bottom, m_sizingMargins.Right, m_sizingMargins.Bottom);

      int drawWidth = 0;
      int drawHeight = 0;
      int drawXOffset = 0;
      int drawYOffset = 0;
      Rectangle destinationRectangle = Rectangle.Empty;

      // Draw the leftTop.
      if ((leftTopRectangle.Width != 0) && (leftTopRectangle.Height != 0))
      {
        // A corner is drawn only when both of its margins are nonzero; source and destination have
        // the same size, so it is copied without scaling.
        this.DrawStretchSkin(graphics, new Rectangle( 0, 
                                                      0, 
                                                      m_sizingMargins.Left, 
                                                      m_sizingMargins.Top ), 
                                       leftTopRectangle, opacity );
      }

      // Draw the top.
      if (m_sizingMargins.Top != 0)
      {
        // Top edge: for a 30-pixel-wide bitmap with margins of 5, the 20-pixel source strip at x 5
        // is stretched to fill the target width minus 10.
        drawWidth = this.Bitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right;
        drawHeight = m_sizingMargins.Top;
        drawXOffset = m_sizingMargins.Left;
        drawYOffset = 0;
        destinationRectangle = new Rectangle( m_sizingMargins.Left, 0, 
                                              rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Top );

        // Skipped when the target is no wider than the left and right margins together, where the
        // computed width would be zero or negative.
        if ((destinationRectangle.Width) > 0)
          this.DrawStretchSkin(graphics, new Rectangle(drawXOffset, drawYOffset, drawWidth, drawHeight), destinationRectangle, opacity);
      }

      // Draw the rightTop.
      if (rightTopRectangle.Width != 0 && rightTopRectangle.Height != 0)
      {
        // Source is taken from the bitmap's right margin band, starting at bitmap width minus the
        // right margin.
        this.DrawStretchSkin(graphics, new Rectangle( this.Bitmap.Width - m_sizingMargins.Right, 0, 
                                                      m_sizingMargins.Right, m_sizingMargins.Top), 
                                       rightTopRectangle, opacity);
      }

      // Draw the left.
      if (m_sizingMargins.Left != 0)
      {
        // Left edge: keeps its width and stretches the source height (bitmap height minus top and
        // bottom margins) to the target height minus the same margins.
        drawWidth = m_sizingMargins.Left;
        drawHeight = this.Bitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom;
        drawXOffset = 0;
        drawYOffset = m_sizingMargins.Top;
        destinationRectangle = new Rectangle( 0, m_sizingMargins.Top, 
                                              m_sizingMargins.Left, rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom);

        this.DrawStretchSkin(graphics,  new Rectangle(drawXOffset, drawYOffset, drawWidth, drawHeight), 
                                        destinationRectangle, opacity );
      }

      // Draw the right.
      if (m_sizingMargins.Right != 0)
      {
        drawWidth = m_sizingMargins.Right;
        drawHeight = this.Bitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom;
        // Source x is measured from the bitmap's width, while the destination x is measured from
        // the target width, so the right band stays flush with each right side.
        drawXOffset = this.Bitmap.Width - m_sizingMargins.Right;
        drawYOffset = m_sizingMargins.Top;
        destinationRectangle = new Rectangle( rectangle.Width - m_sizingMargins.Right, m_sizingMargins.Top,
                                              m_sizingMargins.Right, rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom );

        this.DrawStretchSkin( graphics,   new Rectangle(drawXOffset, drawYOffset, drawWidth, drawHeight), 
                                          destinationRectangle, opacity );
      }

      if (leftBottomRectangle.Width != 0 & leftBottomRectangle.Height != 0)
      {
        // Bottom-left corner, taken from the bitmap's bottom margin band and drawn at native size.
        this.DrawStretchSkin(graphics, new Rectangle(0, this.Bitmap.Height - m_sizingMargins.Bottom,
                                                     m_sizingMargins.Left, m_sizingMargins.Bottom),
                                       leftBottomRectangle, opacity);
      }

      // Draw the bottom.
      if (m_sizingMargins.Bottom != 0)
      {
        drawWidth = this.Bitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right;
        drawHeight = m_sizingMargins.Bottom;
        drawXOffset = m_sizingMargins.Left;
        // Source y is the bitmap height minus the bottom margin; the destination y is the target
        // height minus the bottom margin.
        drawYOffset = this.Bitmap.Height - m_sizingMargins.Bottom;
        destinationRectangle = new Rectangle( m_sizingMargins.Left, rectangle.Height - m_sizingMargins.Bottom, 
                                              rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right, m_sizingMargins.Bottom );

        this.DrawStretchSkin(graphics,  new Rectangle(drawXOffset, drawYOffset, drawWidth, drawHeight), 
                                        destinationRectangle, opacity );
      }

      if (rightBottomRectangle.Width != 0 && rightBottomRectangle.Height != 0)
      {
        this.DrawStretchSkin(graphics, new Rectangle( this.Bitmap.Width - m_sizingMargins.Right, this.Bitmap.Height - m_sizingMargins.Bottom,
                                                      m_sizingMargins.Right, m_sizingMargins.Bottom ),
                                       rightBottomRectangle, opacity );
      }

      // Draw the center.
      drawWidth = this.Bitmap.Width - m_sizingMargins.Left - m_sizingMargins.Right;
      drawHeight = this.Bitmap.Height - m_sizingMargins.Top - m_sizingMargins.Bottom;
      drawXOffset = m_sizingMargins.Left;
      drawYOffset = m_sizingMargins.Top;
      // Center: with a 30x30 bitmap, margins of 5 and a 100x40 target, source (5,5,20,20) is
      // stretched onto (5,5,90,30).
      destinationRectangle = new Rectangle( m_sizingMargins.Left, m_sizingMargins.Top, 
                                            rectangle.Width - m_sizingMargins.Left - m_sizingMargins.Right,
                                            rectangle.Height - m_sizingMargins.Top - m_sizingMargins.Bottom );

      // The center is drawn last and always, with no zero-size check.
      this.DrawStretchSkin( graphics,   new Rectangle(m_sizingMargins.Left, m_sizingMargins.Top,
                                                      this.Bitmap.Width - m_sizingMargins.LeftPlusRight,
                                                      this.Bitmap.Height - m_sizingMargins.TopPlusBottom ), 
                                        destinationRectangle, opacity);
    }
  }
}

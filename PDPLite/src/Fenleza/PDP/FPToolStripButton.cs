/*
 * Gives a toolbar button the same hand-drawn raised or sunken look as the push button. It keeps
 * its own Checked flag, which is set while the mouse is pressed and cleared on release.
 * DisplayStyle picks whether text, image or both are drawn. Paint exceptions are logged, not
 * thrown.
 */
using System;
using System.Windows.Forms ;
using System.Drawing ;
using Fenleza.Common ;

namespace Fenleza.PDP {
    class FPToolStripButton : ToolStripButton {
        bool _HasDropDown;
        bool _Checked;

        [System.ComponentModel.Browsable(true)]
        public bool HasDropDown {
            get { return _HasDropDown; }
            set { _HasDropDown = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public new bool Checked {
            get { return _Checked; }
            set { 
                _Checked = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent) {
            try {
                Graphics g = pevent.Graphics;
                Pen pShadow = new Pen(System.Drawing.SystemColors.ButtonShadow, 2);
                Pen pLight = new Pen(System.Drawing.SystemColors.ButtonHighlight, 2);
                SolidBrush bCopyBack = new SolidBrush(System.Drawing.SystemColors.ButtonFace);
                SolidBrush bText = new SolidBrush(System.Drawing.SystemColors.ControlText);

                g.FillRectangle(bCopyBack, new Rectangle(0, 0, this.Width, this.Height));
                //text
                if (DisplayStyle == ToolStripItemDisplayStyle.Text || DisplayStyle == ToolStripItemDisplayStyle.ImageAndText) {
                    SizeF size = g.MeasureString(Text, Font);
                    // Same centring as the push button. A 60-wide item with 30-wide text starts
                    // the text at X = 15, or at 23 when an Image is set.
                    PointF point = new PointF((Width - size.Width) / 2, (Height - size.Height) / 2);
                    if (Image != null) {
                        point.X += 8;
                    }
                    g.DrawString(Text, Font, bText, point);
                }
                // Sunken while checked and raised otherwise. Width - 1 and Height - 1 keep the
                // lines on the outer pixel edges.
                if (Checked) {
                    g.DrawLine(pShadow, new Point(0, 0), new Point(Width - 1, 0));
                    g.DrawLine(pShadow, new Point(0, 0), new Point(0, Height - 1));
                    g.DrawLine(pLight, new Point(0, Height - 1), new Point(Width - 1, Height - 1));
                    g.DrawLine(pLight, new Point(Width - 1, 0), new Point(Width - 1, Height - 1));
                } else {
                    g.DrawLine(pLight, new Point(0, 0), new Point(Width - 1, 0));
                    g.DrawLine(pLight, new Point(0, 0), new Point(0, Height - 1));
                    g.DrawLine(pShadow, new Point(0, Height - 1), new Point(Width - 1, Height - 1));
                    g.DrawLine(pShadow, new Point(Width - 1, 0), new Point(Width - 1, Height - 1));
                }
                if (Image != null) {
                    // The image appears only for the Image and ImageAndText styles, drawn at (3,
                    // 2) on top of the text.
                    if (DisplayStyle == ToolStripItemDisplayStyle.ImageAndText || DisplayStyle == ToolStripItemDisplayStyle.Image) {
                        g.DrawImage(Image, new Point(3, 2));
                    }
                }
                pShadow.Dispose();
                pLight.Dispose();
                bCopyBack.Dispose();
                bText.Dispose();
            } catch (Exception ex) { Fenleza.Common.Log.Err("FPToolstripButton paint crashed", ex) ; }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            // Press always checks and release always unchecks, so the mouse never leaves this item
            // checked.
            Checked = true;
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e) {
            Checked = false;
            base.OnMouseUp(e);
        }

    }
}

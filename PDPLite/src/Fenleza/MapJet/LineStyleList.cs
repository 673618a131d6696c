/*
 * Owner-drawn drop-down list of line styles. Item 0 is a fixed "Do not Use" entry, and each later
 * item k shows MapStyles[k - 1] as a width label, with a sample line drawn in that style's colour
 * and width.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Fenleza.Map;

namespace Fenleza.MapJet
{
    public class LineStyleList : ComboBox
    {
        System.Collections.ArrayList MapStyles;

        /// <summary>
        /// Write-only; recolours every added style, so later paints show all samples in that
        /// colour.
        /// </summary>
        public Color LineColor
        {
            set
            {
                foreach (StdPolygonStyle p in MapStyles)
                    p.BndColor = value;
            }
        }

        public LineStyleList()
            : base()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.Items.Add("Do not Use");
            MapStyles = new System.Collections.ArrayList();
 
            this.DrawItem += new DrawItemEventHandler(StylishDrawItem);
        }


        public void AddStyle(StdPolygonStyle AStyle)
        {
            // The width is truncated for the label, so 1.5 becomes "1 Pt".
            int w = (int)AStyle.LineWidth;
            this.Items.Add(w + " Pt");
            MapStyles.Add(AStyle);
        }

        public void AddStyle(Color AColor, int AWidth)
        {
            StdPolygonStyle s = new StdPolygonStyle();
            s.BndColor = AColor;
            s.LineWidth = AWidth;
            AddStyle(s);
        }

        void StylishDrawItem(object sender, DrawItemEventArgs e)
        {
            if (this.DesignMode)
                return;

            if (e.Index < 0)
                return;

            StdPolygonStyle s = new StdPolygonStyle();

            // Item 0 has no stored style and is drawn with a default StdPolygonStyle.
            if (e.Index > 0)
                s = this.MapStyles[e.Index - 1] as StdPolygonStyle;

            Brush b = new SolidBrush(s.BndColor);
            Pen p = new Pen(b, (float)s.LineWidth);
            int yline = e.Bounds.Top + (int)(e.Bounds.Height / 2);

            e.Graphics.DrawString((string) this.Items[e.Index], e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
            // The sample line runs across the text at the item's mid-height, from x = 25 to 5
            // pixels before the right edge.
            e.Graphics.DrawLine(p, new Point(25, yline), new Point(e.Bounds.Width -5, yline)); 
            p.Dispose();
            b.Dispose();
        }
    }
}

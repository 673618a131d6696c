/*
 * Draws polygon layers with GDI+. Render checks that the layer is a PolygonLayer and picks a style
 * for each polygon. RenderPolygon then turns the polygon's boundary and holes into one
 * GraphicsPath, which it fills, strokes and marks with vertex dots as that style asks. RenderRing
 * strokes a single ring as separate line segments.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenleza.Map
{
    /// <summary>
    /// Class PolygonRenderer (renderer for polygons)
    /// </summary>
    public class PolygonRenderer : IRenderer
    {
        #region IRenderer Members

        public string Name
        {
            get { return "PolygonRenderer"; }
        }

        /// <summary>
        /// Returns 1 and draws nothing when the layer instance is not a PolygonLayer, and returns 0
        /// after drawing every polygon.
        /// </summary>
        public int Render(System.Drawing.Graphics g, IMapLayer layer, Transform ToScreen)
        {

            if (!(layer.Instance is PolygonLayer))
                return 1; // error

            StdPolygonStyle Style;

            foreach (MapPolygon p in (layer.Instance as PolygonLayer)) {
                // A polygon that is a SpatialObject uses its own style; any other polygon uses the
                // layer's shared style.
                if (p is SpatialObject)
                    Style = (p as SpatialObject).Style;
                else
                    Style = (layer.Instance as PolygonLayer).Style;

                RenderPolygon(g, Style, p, ToScreen);
            }
            
            return 0;
        }

        #endregion

        /// <summary>
        /// Does nothing for a ring with fewer than two points. Otherwise it draws each consecutive
        /// pair of points, then one more segment from the last point back to the first, so the
        /// outline is closed.
        /// </summary>
        static void RenderRing(Graphics g, Pen APen, Ring r, Transform ToScreen)
        {
            if (r.Count < 2)
                return;

            for (int i = 0; i < r.Count - 1; ++i) {
                Pt scr1 = ToScreen.Direct(r[i]);
                Pt scr2 = ToScreen.Direct(r[i + 1]);
                g.DrawLine(APen, (Point)scr1, (Point)scr2);
            }
            // The closing segment is drawn with the stock black pen, not with APen.
            g.DrawLine(Pens.Black, (Point)ToScreen.Direct(r[0]),
                (Point)ToScreen.Direct(r[r.Count - 1]));
        }

        void RenderPolygon(Graphics g, StdPolygonStyle AStyle, MapPolygon p, Transform ToScreen)
        {
            if (p.Boundary.Count < 2)
                return;

            // draw our polygon using graphic paths!
            PointF[] pp = new PointF[p.Boundary.Count]; // points to draw

            for (int i = 0; i < p.Boundary.Count; ++i)
                pp[i] = (PointF)ToScreen.Direct(p.Boundary[i]);

            GraphicsPath gp = new GraphicsPath(); // our graphic path
            // When the boundary has only two points and the outline is visible, it is drawn as a
            // single black line and nothing is filled.
            if (pp.Length == 2 && AStyle.ShowBnd) {
                gp.AddLine(pp[0], pp[1]); // special case!
                g.DrawPath(Pens.Black, gp);
                gp.Dispose();
                return;
            }

            gp.StartFigure();
            gp.AddPolygon(pp);

            // Each hole ring with more than two points becomes another polygon in the same path. A
            // two-point hole is drawn on its own as a black line, because it cannot enclose an
            // area.
            if (p.HaveHoles) {
                foreach (Ring r in p) {
                    if (r.Count > 2) {
                        pp = new PointF[r.Count];
                        for (int i = 0; i < r.Count; ++i)
                            pp[i] = (PointF)ToScreen.Direct(r[i]);
                        gp.AddPolygon(pp);
                    }
                    else if (r.Count == 2) { // special case for hole ring!
                        GraphicsPath gpt = new GraphicsPath();
                        gpt.AddLine((PointF)ToScreen.Direct(r[0]), (PointF)ToScreen.Direct(r[1])); // special case!
                        g.DrawPath(Pens.Black, gpt);
                        gpt.Dispose();
                    }
                }
            }

            gp.CloseFigure();

            if (AStyle.UseFill) { // for fill
                // Alternate (even-odd) filling leaves the areas inside the hole polygons
                // unpainted, since they lie inside two polygons of the path.
                gp.FillMode = FillMode.Alternate;
                SolidBrush BrFill = new SolidBrush(AStyle.FillColor);
                g.FillPath(BrFill, gp); // fill our path
                BrFill.Dispose();
            }
            if (AStyle.ShowBnd) {  // for stroke
                Pen p1 = new Pen(AStyle.BndColor);
                g.DrawPath(p1, gp); // stroke our path
                p1.Dispose();
            }
            // Each boundary vertex gets a 6x6 pixel black dot centred on its screen position; hole
            // vertices get no dot.
            if (AStyle.Highlight) { // show nodes
                Pt scrpt;
                foreach (Pt wgsPt in p.Boundary) {
                    scrpt = ToScreen.Direct(wgsPt);
                    g.FillEllipse(Brushes.Black, (float)scrpt.x - 3, (float)scrpt.y - 3, 6, 6);
                }
            }
            gp.Dispose();
        }
    } // end class
}

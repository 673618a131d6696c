/*
 * Draws every point of a point layer that falls inside the graphics clip area. Each point can get
 * a 10-pixel filled circle, an outline with a crosshair, and a text label offset down and to the
 * right. Layers of any other kind, and empty point layers, draw nothing. The method always returns
 * 0.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenleza.Map{
using SFG = System.Drawing.Graphics;

class PointRenderer : IRenderer {
	public string Name{
		get { return "PointRenderer"; }
	}
	public Int32 Render(SFG g, IMapLayer layer, Transform ToScreen){
		if ( layer.Instance is PointLayer ) {
			PointLayer points = layer.Instance as PointLayer;
			if ( points.Count == 0 ) {
				return 0;
			}
			MBR PointsScreenMbr = ToScreen.Direct(points.MbrWGS);
			
			// здесь оставляем только видимый куб - без этого точки за его пределами 
			// увеличивают MBR и объект может исчезнуть
			RectangleF f = g.ClipBounds;
			MBR ClientMbr = new MBR(
				new Pt(f.X, g.ClipBounds.Y), 
				new Pt(g.ClipBounds.X + g.ClipBounds.Width, g.ClipBounds.Y + g.ClipBounds.Height)
			);
			Pen pen = new Pen(Color.FromArgb(255, Color.Black),1);
			System.Drawing.SolidBrush sb = new SolidBrush(Color.White);
			System.Drawing.SolidBrush sbt = new SolidBrush(Color.White);
			System.Drawing.Font f1 = new Font("Arial", 10);

			Int32 ei = 10; // ellipse diameter
			Int32 bi = 7; // label bias

			// The whole layer is skipped when its screen bounding box misses the clip area, and
			// points are then tested one by one.
			if ( PointsScreenMbr.Intersect(ClientMbr) != null ) {
				// Smoothing is switched to high quality only for the markers and restored
				// afterwards, so later drawing keeps the caller's setting.
				SmoothingMode sm = g.SmoothingMode;
				g.SmoothingMode = SmoothingMode.HighQuality;

				for ( var i = 0; i < points.Count; i++ ) {

					Pt3Text p = points[i];
					Pt ScPoint = ToScreen.Direct(p);
					if ( !ClientMbr.IsInside(ScPoint) ) {
						continue;
					}

					if ( p.Style.UseFill ){
						sb.Color = p.Style.FillColor;
						// ei / 2 is integer division, giving 5, so the 10-pixel circle is centred
						// on the point.
						g.FillEllipse(sb, (float)ScPoint.x - ei / 2, (float)ScPoint.y - ei / 2, (float)ei, (float)ei);
					}

					if ( p.Style.ShowBnd ){
						pen.Color = p.Style.BndColor;
						pen.Width = (Single)p.Style.LineWidth;
						g.DrawEllipse(pen,
							(float)ScPoint.x - ei / 2, 
							(float)ScPoint.y - ei / 2, (float)ei, (float)ei);
						// Crosshair arms reach bi, which is 7 pixels, on each side of the point,
						// so they extend 2 pixels beyond the circle.
						g.DrawLine(pen, new PointF((float)(ScPoint.x - bi), (float)(ScPoint.y)),
							new PointF((float)(ScPoint.x + bi), (float)(ScPoint.y)));
						g.DrawLine(pen, new PointF((float)(ScPoint.x), (float)(ScPoint.y + bi)),
							new PointF((float)(ScPoint.x), (float)(ScPoint.y - bi)));
				}

					if ( p.Style.ShowLabel && p.Text.Length > 0 ){
						// Labels use the boundary colour and start bi pixels right of and below
						// the point.
						sbt.Color = p.Style.BndColor;
						g.DrawString(p.Text, f1, sbt, (float)(ScPoint.x + bi), (float)(ScPoint.y + bi));
					}

				}
				g.SmoothingMode = sm;
			}
			pen.Dispose();
			sb.Dispose();
			sbt.Dispose();
			f1.Dispose();
		}
		return 0;
	}
}

}

/*
 * Draws a labelled coordinate grid over the map. The view is converted into the label coordinate
 * system, a round step is chosen so that the labels fit across the screen, and each grid node is
 * taken back through WGS84 to screen pixels. Nodes in the first column get Y labels, the row below
 * the first gets X labels, and all other nodes get a cross. Std and the two Fit overloads do the
 * rounding: Std picks a round number of a given magnitude, and Fit widens a range outward to
 * multiples of it.
 */
using System;
using Fenleza.Map;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fenleza.Map
{
	public class MapGrid
    {
        /// <summary>
        /// Round mantissas for Std; the nearer one wins, so 3.7 snaps to 2.5 and 3.8 to 5.
        /// </summary>
        static double[] FineValues = new double[] { 1, 1.25, 1.5, 2, 2.5, 5, 10 };
        CoordSystem _LableCS;
        public CoordSystem LableCS { get { return _LableCS; } }
		/// <summary>
		/// Ignored for projected systems, whose labels are always plain numbers.
		/// </summary>
		public DegreesFormat LabelFormat;

        public MapGrid(CoordSystem ALableCS)
        {
            _LableCS = ALableCS;
			LabelFormat = DegreesFormat.DDMMSS;
        }

		public void Render(System.Drawing.Graphics g, Transform ToScreen, MBR AFullScreenMBR, 
			bool IsForPrinting)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			MBR screen = AFullScreenMBR;
			MBR cgRect = new MBR(
				new Pt(g.ClipBounds.X, g.ClipBounds.Y),
				new Pt(g.ClipBounds.X + g.ClipBounds.Width, g.ClipBounds.Y + g.ClipBounds.Height)
				);
			MBR scrWGS = ToScreen.Inverse(screen);

			// zone consideration is important for Gauss-Kruger. Zone has to be found first from the view center
			// before next step. 

			int ALableZoneIdx = -1;

			MBR LableBounds;

			if (_LableCS.WGS84Compatible) {
				LableBounds = scrWGS;
			} else {

				// Only the two corners are converted, so the label bounds are the box spanned by
				// them.
				Pt3 l = _LableCS.FromWGS84(new Pt3(scrWGS.Min));
				Pt3 r = _LableCS.FromWGS84(new Pt3(scrWGS.Max));

				LableBounds = new MBR(l, r);

                if (_LableCS is ProjectedSystem)
                {
                    ProjectedSystem p = _LableCS as ProjectedSystem;
                    ALableZoneIdx = p.ZoneOf(scrWGS.Center);
                }
				
			}

            // Find number of lables that fit on the map, horizontally
			Font fLabel = new Font("Arial", 10, FontStyle.Bold);
			// Each label is allowed 1.4 times the width of the sample string; at least 4 labels
			// are kept.
			int n = (int)(screen.Width /(1.4f* g.MeasureString("DDD_MM_SS.SS", fLabel).Width));
			if (n < 4) { n = 4; }

            // Find Label Step
            double dy = LableBounds.Height;
            // E.g. height / n = 0.333 gives r = 0.00333, Std snaps that to 0.0025, and the step
            // becomes 134 × 0.0025 = 0.335.
            double dStep = Fit(dy / n, 100);

            // The start is rounded away from zero onto a multiple of Std(bound / count), where
            // count is how many steps fit in the bound; a bound within one step of zero gives a
            // count of 0 and a start of 0.
            double ylow = Fit(LableBounds.ymin, (int)(LableBounds.ymin / dStep));
            double xlow = Fit(LableBounds.xmin, (int)(LableBounds.xmin / dStep));

			Pt ptLabelMin = new Pt(xlow, ylow);
			Pt ptLabelStep = new Pt(dStep, dStep);

			int ncolumns = 1 + (int)(LableBounds.Width / dStep);
			int nrows = 2 + (int)(LableBounds.Height / dStep);

			for(int i=0; i< ncolumns; i++){
				// Row -1 only carries X labels, whose pixel y is replaced by the bottom edge of
				// the screen, or of the clip rectangle when printing.
				for(int j=-1; j< nrows; j++){

					Pt ptLabel2d = new Pt(i*dStep, j*dStep);

					Pt ptLabel = ptLabelMin + ptLabel2d;

					Pt3 ptWGS;
					if (ALableZoneIdx < 0)
						ptWGS = _LableCS.ToWGS84(new Pt3(ptLabel));
					else {
                        (_LableCS as ProjectedSystem).Zone = ALableZoneIdx;
						ptWGS = _LableCS.ToWGS84(new Pt3(ptLabel));
					}

					Pt3 pPix =  ToScreen.Direct(ptWGS);

					// Column 0 is tested first, so node (0, -1) gets a Y label; Y labels sit at
					// pixel 0, or at the clip rectangle's left edge when printing.
					if (i == 0){
                        string strLabel;
                        if((_LableCS is ProjectedSystem) || LabelFormat== DegreesFormat.DecimalDegrees)
                        {
						  strLabel = ptLabel.y.ToString();
                        }else
						  strLabel = Pt.FormatDDMMSS(ptLabel.y);

						if(IsForPrinting){
							pPix.x = cgRect.xmin;
						}else
							pPix.x = 0;

						DrawGridLabelY(g, fLabel, pPix, strLabel);
					} else if(j == -1){
                        string strLabel;

                        if ((_LableCS is ProjectedSystem) || LabelFormat == DegreesFormat.DecimalDegrees)
                        {
                            strLabel = ptLabel.x.ToString();
                        }
                        else
                            strLabel = Pt.FormatDDMMSS(ptLabel.x);

						pPix.y = screen.Height;

						if (IsForPrinting)
							pPix.y = cgRect.ymin + cgRect.Height;

						DrawGridLabelX(g, fLabel, pPix, strLabel);
					} else {
						DrawGridCross(g, pPix);
					}

				}
			}

			fLabel.Dispose();
		}

        /// <summary>
        /// Plus sign with 10-pixel arms on the rounded pixel position.
        /// </summary>
        void DrawGridCross(Graphics g, Pt3 pPix)
        {
            Point p = new Point((int)Math.Round(pPix.x), (int)Math.Round(pPix.y));

            int nPixLen = 10;

            g.DrawLine(Pens.Black, 
                new Point(p.X - nPixLen, p.Y),
                new Point(p.X + nPixLen, p.Y)
                );

            g.DrawLine(Pens.Black, 
                new Point(p.X, p.Y + nPixLen),
                new Point(p.X, p.Y - nPixLen)
                );
        }

        void DrawGridLabelY(Graphics g, Font f, Pt3 pPix, string strVal)
        {
            g.DrawString(strVal, f, Brushes.Black,
                (float) pPix.x + 3,
                (float)pPix.y - f.Height / 2);

        }

        void DrawGridLabelX(Graphics g, Font f, Pt3 pPix, string strVal)
        {
            float x = (float)pPix.x - g.MeasureString(strVal, f).Width/2.0f;

            g.DrawString(strVal, f, Brushes.Black, 
                x,
                (float) pPix.y - f.Height - 3);
        }

        /// <summary>
        /// Widens [AMin, AMax] outward to multiples of Std((AMax - AMin) / n) and returns the count
        /// of steps between the new ends.
        /// </summary>
        static int Fit(ref double AMin, ref double AMax, int n)
        {
            double r = (AMax - AMin) / n;

            double s = Std(r);

            int k = (int)Math.Floor(AMin / s);
            AMin = s * k;

            k = (int)Math.Ceiling(AMax / s);
            AMax = s * k;

            return (int)((AMax - AMin) / s);

        }

        /// <summary>
        /// Splits |z| into a mantissa in [1, 10) and a power of ten, snaps the mantissa to the
        /// nearer bracketing FineValues entry and keeps the sign: 0.00333 gives 3.33, which lies
        /// between 2.5 and 5, so the result is 0.0025.
        /// </summary>
        static double Std(double z)
        {

            int e = (int)Math.Floor(Math.Log10(Math.Abs(z)));
            double u = Math.Pow(10, e);

            double d = Math.Abs(z) / u;

            u *= Math.Sign(z);

            for (int i = 0; i < FineValues.Length; i++)
            {
                if (d < FineValues[i])
                {
                    if (i == 0)
                        return u;

                    if (d - FineValues[i - 1] < FineValues[i] - d)
                        return FineValues[i - 1] * u;
                    else
                        return FineValues[i] * u;
                }
            }

            return u * 10;
        }

        /// <summary>
        /// Rounds z away from zero via the range 0..z; a zero input or a zero count returns 0.
        /// </summary>
        static double Fit(double z, int n)
        {
            if (z == 0 || n == 0) { return 0; }

            double Min, Max;

            if (z > 0) {
                Min = 0;
                Max = z;
            } else {
                Max = 0;
                Min = z;
            }

            Fit(ref Min, ref Max, n);

            if (z > 0)
                return Max;
            else
                return Min;


        }



    }
}

/*
 * Approximates the straight-line distance between two points using a precomputed lookup table
 * instead of a square root.
 */
using System;

namespace Fenleza.Map {
	/// <summary>
	/// Summary description for Estimator.
	/// </summary>
	static class Estimator {
		const int EstLength = 100;
		static double[] EstTab;

		static Estimator() {
			EstTab = new double[EstLength];
			for (int i = 0; i < EstLength; i++) {
				// Each entry holds sec(atan(r)) = sqrt(1 + r²) for the ratio r = i/99, which runs
				// from 0 to 1.
				EstTab[i] = 1 / Math.Cos(Math.Atan((double)i/(EstLength - 1)));
			}
		}
		public static double Estimate(Pt p1, Pt p2) {
			double xmin = Math.Abs(p1.x - p2.x);
			double ymin = Math.Abs(p1.y - p2.y);
			int idx;
			
			if (xmin > ymin) {
				idx = (int)(ymin / xmin * (EstLength - 1));
				return xmin * EstTab[idx];
			}
			// Both offsets zero returns 0. Example: offsets 3 and 4 give idx (int)(0.75*99) = 74,
			// so 4 * sqrt(1+(74/99)²) ≈ 4.99.
			if (ymin == 0) { return 0; }
			idx = (int)(xmin / ymin * (EstLength - 1));
			return ymin * EstTab[idx];
		}
	}
}

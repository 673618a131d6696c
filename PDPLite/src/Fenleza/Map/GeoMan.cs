/*
 * Geometry helpers over rings: a point-in-polygon test by even-odd ray casting, the index of the
 * ring edge near a point, the foot of a perpendicular and the area of a ring. IsInside counts,
 * through GetCrossCount and IsCrossingBeam, how often a ray from the point toward growing x
 * crosses the edges of each ring; an odd total means inside. GetCrossCount builds a missing ring
 * MBR first and skips all edges when the point lies outside that box.
 */
using System;

namespace Fenleza.Map
{
	/// <summary>
	/// Description of GeoMan.
	/// </summary>
	public static class GeoMan
	{
		// Покрывает ли полигон заданную точку
		public static bool IsInside( Pt p, MapPolygon APolygon)
		{
			// Crossings from all rings are summed before the parity check, so a ring nested inside
			// another flips the answer back to outside, as a hole.
			int nCross = 0;
			for ( int k=0; k<APolygon.AllRings.Count; k++)
			{
				Ring ring = APolygon.AllRings[k];
				nCross += GetCrossCount( p, ring);
			}
			return ( (nCross & 1) == 1);
		}
    // область точки
		public static bool IsInside( Pt p, Ring ARing)
		{// Сосчитать количество пересечений
			int nCross = GetCrossCount( p, ARing);
			return ( (nCross & 1) == 1);
		}

    private static int GetCrossCount( Pt p, Ring ARing)
		{
			int nCross = 0;
			// Проверить границы полигона
			if ( ARing.Mbr == null)
			{
				// The box is built only when absent; an existing box is used as it stands.
				ARing.UpdateMBR();
			}
			if ( ARing.Mbr.IsInside( p))
			{
			// Проверить границы полигона
				for ( int i = 0; i < ARing.Count; i++)
				{
					Dash d = ARing.GetSegment(i);
					if ( IsCrossingBeam( p, d))
					{
						nCross++;
					}
				}
			}
			return nCross;
		}

		// Луч проходит через отрезок прямой
		private static bool IsCrossingBeam( Pt p, Dash dash)
		{
			// 1. в диапазон удвоенного отрезка входит хотя бы один конец из двух
			if ( ( dash.p0.y > p.y && dash.p1.y < p.y) ||
				( dash.p1.y > p.y && dash.p0.y < p.y))
			{
				// Reaching here the edge straddles the ray height strictly, so an endpoint lying
				// exactly at p.y is never counted. With both ends right of p, the crossing is
				// right of p.
				if ( dash.p0.x > p.x && dash.p1.x > p.x)
				{
					return true;
				}
				else if ( dash.p0.x > p.x)
				{
					// Only p0 is right of p. With p1 as origin, the edge crosses right of p
					// exactly when beam.y/beam.x is steeper than dashLine.y/dashLine.x. For
					// example, p1 (0,0), p0 (4,2) and p (1,1) give r1 = 1 > r2 = 0.5, and the edge
					// meets y = 1 at x = 2.
					Pt dashLine = dash.p0 - dash.p1;
					Pt beam = p - dash.p1;
					if ( beam.x > 0 && dashLine.x > 0)
					{
						double r1 = Math.Abs( beam.y/beam.x);
						double r2 = Math.Abs( dashLine.y/dashLine.x);
						return r1 > r2;
					}
				}
        else if ( dash.p1.x > p.x)
        {
					// This is the mirror case, with p0 as origin when only p1 lies right of p.
					Pt dashLine = dash.p1 - dash.p0;
					Pt beam = p - dash.p0;
					if ( beam.x > 0 && dashLine.x > 0)
					{
						double r1 = Math.Abs( beam.y/beam.x);
						double r2 = Math.Abs( dashLine.y/dashLine.x);
						return r1 > r2;
					}
        }
			}
			return false;
		}

		/// <summary>
		/// Returns the first edge i (point i to i+1) whose box, widened by ATolerance on each side,
		/// holds ALoc and whose absolute MathLine distance is below ATolerance. The box test limits
		/// matches to the edge's own extent. The closing edge from the last point to the first
		/// yields Count-1, and no hit gives -1.
		/// </summary>
		public static int GetSegmentIdxAt( Ring ARing, Pt ALoc, double ATolerance)
		{
			for ( int i=0; i<ARing.Count-1; i++)
			{
				if ( ALoc.x >= Math.Min( ARing[i].x, ARing[i+1].x)-ATolerance &&
					ALoc.x <= Math.Max( ARing[i].x, ARing[i+1].x)+ATolerance &&
					ALoc.y >= Math.Min( ARing[i].y, ARing[i+1].y)-ATolerance &&
					ALoc.y <= Math.Max( ARing[i].y, ARing[i+1].y)+ATolerance)
				{
					MathLine lne = new MathLine( ARing[i], ARing[i+1]);
					if ( Math.Abs(lne.DistanceTo( ALoc)) < ATolerance)
					{
						return i;
					}
				}
			}
			// The closing edge is tested last, so an ordinary edge wins when both match.
			int n = ARing.Count-1;
			if ( ALoc.x >= Math.Min( ARing[n].x, ARing[0].x)-ATolerance &&
					ALoc.x <= Math.Max( ARing[n].x, ARing[0].x)+ATolerance &&
					ALoc.y >= Math.Min( ARing[n].y, ARing[0].y)-ATolerance &&
					ALoc.y <= Math.Max( ARing[n].y, ARing[0].y)+ATolerance)
				{
					MathLine lne = new MathLine( ARing[n], ARing[0]);
					if ( Math.Abs(lne.DistanceTo( ALoc)) < ATolerance)
					{
						return ARing.Count-1;
					}
				}
			return -1;
		}

		// Опустить перпендикуляр из точки на линию
		public static Pt DropPerpOn( Pt APoint, Dash ALine)
		{
			// создать ортогональную прямую, проходящую через точку
			MathLine lne = new MathLine( ALine.p0, ALine.p1);
			// The perpendicular passes through APoint at the edge's angle plus a right angle; its
			// intersection with the edge's line is the foot.
			MathLine lnn = new MathLine( APoint, lne.Alpha + Math.PI/2);
			// искать точку пересечения
			return lne.Intersect( lnn);
		}

		/// <summary>
		/// Rotates the points to start at the one with the greatest y, shifts them by the MBR
		/// minimum and sums (B.x-A.x)*(B.y+A.y) over every edge, including the closing one. Half
		/// the absolute sum is the area for either winding. For example, (0,0),(1,0),(1,1),(0,1)
		/// sums 0+0-2+0 = -2, giving 1.
		/// </summary>
		public static double AreaOf( Ring ARing)
		{
			// Найти начало отсчета - нижняя левая точка
			if ( ARing.Mbr == null)
			{
				ARing.UpdateMBR();
			}
			// Левая нижняя точка
			int ll = 0;
			double max = ARing[0].y;
			for ( int i=1; i<ARing.Count; i++)
			{
				if ( ARing[i].y > max)
				{
					max = ARing[i].y;
					ll = i;
				}
			}
			Pt[] pts = new Pt[ARing.Count];
			for ( int i=0; i<ARing.Count; i++)
			{
				int j = i+ll;
				if ( j >= ARing.Count)
				{
					j -= ARing.Count;
				}
				// Translating a closed ring leaves the sum unchanged; the shift makes coordinates
				// relative to the box corner.
				pts[i] = ARing[j] - ARing.Mbr.Min;
			}
			double sq = 0;
			for ( int i=0; i<pts.Length; i++)
			{
				Pt A = pts[i];
				Pt B;
				if ( i < pts.Length-1)
				{
					B = pts[i+1];
				}
				else
				{
					B = pts[0];
				}
				sq += ( B.x-A.x)*(B.y+A.y);
			}
			if ( sq >= 0)
			{
				return sq/2;
			}
			else
			{
				return -sq/2;
			}
		}
	}
}

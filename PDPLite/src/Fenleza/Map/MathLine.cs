using System;

namespace Fenleza.Map
{
	/// <summary>
	/// Straight line through a point at angle Alpha (radians from the x axis).
	/// </summary>
	public class MathLine
	{
		Pt p0;
		double _Alpha;

		public double Alpha { get { return _Alpha; } }

		public MathLine( Pt p1, Pt p2) : this( p1, Math.Atan2( p2.y - p1.y, p2.x - p1.x)) { }
		public MathLine( Pt p, double AnAlpha)
		{
			p0 = p;
			_Alpha = AnAlpha;
		}

		// Signed distance: negative left of the direction of the line, positive right of it
		public double DistanceTo( Pt p)
		{
			return Math.Sin( _Alpha) * ( p.x - p0.x) - Math.Cos( _Alpha) * ( p.y - p0.y);
		}

		// Crossing point, null for parallel lines
		public Pt Intersect( MathLine l)
		{
			double c1 = Math.Cos( _Alpha), s1 = Math.Sin( _Alpha);
			double c2 = Math.Cos( l._Alpha), s2 = Math.Sin( l._Alpha);
			double det = c1 * s2 - s1 * c2;
			if ( det == 0)
			{
				return null;
			}
			double t = ( ( l.p0.x - p0.x) * s2 - ( l.p0.y - p0.y) * c2) / det;
			return new Pt( p0.x + t * c1, p0.y + t * s1);
		}
	}
}

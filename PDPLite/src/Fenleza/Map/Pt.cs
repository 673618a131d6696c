using System;
using System.Drawing;

namespace Fenleza.Map
{
	/// <summary>
	/// Point on the plane: x is the longitude (or easting), y the latitude (or northing).
	/// A class with open fields: callers change a point through the reference they hold.
	/// </summary>
	public class Pt
	{
		public double x;
		public double y;

		public Pt() { }
		public Pt( double Ax, double Ay)
		{
			x = Ax;
			y = Ay;
		}

		// Length of the vector from the origin
		public virtual double Norm { get { return Math.Sqrt( x*x + y*y); } }
		// Coordinates in radians
		public double rLng { get { return x * Math.PI / 180; } }
		public double rLat { get { return y * Math.PI / 180; } }

		public Pt Clone()
		{
			return new Pt( x, y);
		}

		public double DistanceTo( Pt p)
		{
			return Math.Sqrt( (p.x-x)*(p.x-x) + (p.y-y)*(p.y-y));
		}

		// Fast estimate of the distance
		public double EvaluateDistance( Pt p)
		{
			return Estimator.Estimate( this, p);
		}

		// Degrees as D°MM'SS"
		public static string FormatDDMMSS( double deg)
		{
			long sec = (long)Math.Round( Math.Abs( deg) * 3600);
			return ( deg < 0 ? "-" : "") + ( sec / 3600).ToString() + "°" + ( sec / 60 % 60).ToString( "00") + "'" + ( sec % 60).ToString( "00") + "\"";
		}

		public static Pt operator +( Pt a, Pt b) { return new Pt( a.x + b.x, a.y + b.y); }
		public static Pt operator -( Pt a, Pt b) { return new Pt( a.x - b.x, a.y - b.y); }
		public static Pt operator -( Pt a) { return new Pt( -a.x, -a.y); }
		public static Pt operator *( Pt a, double d) { return new Pt( a.x * d, a.y * d); }
		public static Pt operator /( Pt a, double d) { return new Pt( a.x / d, a.y / d); }
		// Component by component
		public static Pt operator /( Pt a, Pt b) { return new Pt( a.x / b.x, a.y / b.y); }

		public static explicit operator PointF( Pt p) { return new PointF( (float)p.x, (float)p.y); }
		public static explicit operator Point( Pt p) { return new Point( (int)p.x, (int)p.y); }
		public static explicit operator Pt( Size s) { return new Pt( s.Width, s.Height); }

		public override string ToString()
		{
			return x.ToString() + "," + y.ToString();
		}
	}
}

using System;

namespace Fenleza.Map
{
	/// <summary>
	/// Point with a third value z (height or a measured value); x and y as in Pt.
	/// </summary>
	public class Pt3 : Pt
	{
		public double z;

		public Pt3() : base() { }
		public Pt3( Pt p) : base( p.x, p.y) { }
		public Pt3( Pt p, double Az) : base( p.x, p.y)
		{
			z = Az;
		}
		public Pt3( double Ax, double Ay, double Az) : base( Ax, Ay)
		{
			z = Az;
		}

		public new Pt3 Clone()
		{
			return new Pt3( x, y, z);
		}

		public static Pt3 operator +( Pt3 a, Pt3 b) { return new Pt3( a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Pt3 operator -( Pt3 a, Pt3 b) { return new Pt3( a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Pt3 operator *( Pt3 a, double d) { return new Pt3( a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return base.ToString() + "," + z.ToString();
		}
	}
}

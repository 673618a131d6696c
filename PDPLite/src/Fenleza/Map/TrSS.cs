/*
 * Maps points by an axis-wise scale then shift, and Inverse undoes it: Scale (2,-2) with Offset
 * (100,50) sends (10,5) to (120,40) and back.
 */
using System;

namespace Fenleza.Map
{
	/// <summary>
	/// Shift and scale: Direct(p) = p*Scale + Offset, axis by axis. new TrSS() leaves points as they are.
	/// </summary>
	public class TrSS : Transform
	{
		public Pt Offset;
		public Pt Scale;

		public TrSS() : this( new Pt( 0, 0), new Pt( 1, 1)) { }
		public TrSS( Pt AnOffset, Pt AScale)
		{
			Offset = AnOffset.Clone();
			Scale = AScale.Clone();
		}

		public override Pt Direct( Pt p)
		{
			return new Pt( p.x * Scale.x + Offset.x, p.y * Scale.y + Offset.y);
		}
		public override Pt Inverse( Pt p)
		{
			// A Scale axis of zero makes this division give infinity or NaN for that coordinate.
			return new Pt( ( p.x - Offset.x) / Scale.x, ( p.y - Offset.y) / Scale.y);
		}
		public override Pt3 Direct( Pt3 p)
		{
			return new Pt3( Direct( (Pt)p), p.z);
		}
		public override Pt3 Inverse( Pt3 p)
		{
			return new Pt3( Inverse( (Pt)p), p.z);
		}

		/// <summary>
		/// Compares the doubles exactly, and any Transform that is not a TrSS compares unequal.
		/// </summary>
		public override bool Equals( Transform t)
		{
			TrSS tr = t as TrSS;
			return tr != null && tr.Offset.x == Offset.x && tr.Offset.y == Offset.y && tr.Scale.x == Scale.x && tr.Scale.y == Scale.y;
		}
		public override object Clone()
		{
			return new TrSS( Offset, Scale);
		}
	}
}

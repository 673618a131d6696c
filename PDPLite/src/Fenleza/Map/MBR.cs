/*
 * Keeps an axis-aligned box as four bounds that start inverted, so every constructor and Update
 * only widens it by taking minima and maxima. Queries compare the bounds directly, Intersect clips
 * two boxes, and FitTo turns the box pair into a scale-and-shift transform.
 */
using System;
using System.Drawing;

namespace Fenleza.Map
{
	/// <summary>
	/// Minimal bounding rectangle. A new MBR() is empty: the first Update sets it to the point or box given.
	/// </summary>
	public class MBR : ICloneable
	{
		/// <summary>
		/// While empty, Width and Height are negative infinity, so Area comes out as positive
		/// infinity.
		/// </summary>
		public double xmin = double.PositiveInfinity;
		public double ymin = double.PositiveInfinity;
		public double xmax = double.NegativeInfinity;
		public double ymax = double.NegativeInfinity;

		public MBR() { }
		public MBR( Pt p)
		{
			Update( p);
		}
		/// <summary>
		/// Corner order does not matter: (5,1) and (2,4) both give x 2..5 and y 1..4.
		/// </summary>
		public MBR( Pt p1, Pt p2)
		{
			Update( p1);
			Update( p2);
		}
		public MBR( MBR m)
		{
			Update( m);
		}
		// Box 0..w, 0..h
		public MBR( double w, double h) : this( new Pt(), new Pt( w, h)) { }
		/// <summary>
		/// Center (10,10) with w 4 and h 2 gives x 8..12 and y 9..11.
		/// </summary>
		public MBR( Pt center, double w, double h) : this( new Pt( center.x - w/2, center.y - h/2), new Pt( center.x + w/2, center.y + h/2)) { }
		/// <summary>
		/// Update sorts the corners, so ymin takes Top and ymax takes Bottom.
		/// </summary>
		public MBR( RectangleF r) : this( new Pt( r.Left, r.Top), new Pt( r.Right, r.Bottom)) { }
		// Box of the transformed corners
		public MBR( MBR m, Transform t) : this( t.Direct( m.Min), t.Direct( m.Max)) { }

		public static MBR CreateSquare( Pt center, double size)
		{
			return new MBR( center, size, size);
		}

		public Pt Min { get { return new Pt( xmin, ymin); } }
		public Pt Max { get { return new Pt( xmax, ymax); } }
		public Pt Center { get { return new Pt( ( xmin + xmax)/2, ( ymin + ymax)/2); } }
		// North-west and south-east corners
		public Pt TopLeft { get { return new Pt( xmin, ymax); } }
		public Pt BottomRight { get { return new Pt( xmax, ymin); } }
		public Pt Size { get { return new Pt( Width, Height); } }
		public double Width { get { return xmax - xmin; } }
		public double Height { get { return ymax - ymin; } }
		public double Area { get { return Width * Height; } }

		public void Update( Pt p)
		{
			xmin = Math.Min( xmin, p.x);
			ymin = Math.Min( ymin, p.y);
			xmax = Math.Max( xmax, p.x);
			ymax = Math.Max( ymax, p.y);
		}
		public void Update( MBR m)
		{
			xmin = Math.Min( xmin, m.xmin);
			ymin = Math.Min( ymin, m.ymin);
			xmax = Math.Max( xmax, m.xmax);
			ymax = Math.Max( ymax, m.ymax);
		}

		public bool IsInside( Pt p)
		{
			// Edges count as inside.
			return p.x >= xmin && p.x <= xmax && p.y >= ymin && p.y <= ymax;
		}
		public bool Contains( MBR m)
		{
			return m.xmin >= xmin && m.xmax <= xmax && m.ymin >= ymin && m.ymax <= ymax;
		}
		// Common part, null when the boxes do not meet
		public MBR Intersect( MBR m)
		{
			MBR res = new MBR();
			res.xmin = Math.Max( xmin, m.xmin);
			res.ymin = Math.Max( ymin, m.ymin);
			res.xmax = Math.Min( xmax, m.xmax);
			res.ymax = Math.Min( ymax, m.ymax);
			// Boxes that only touch give a zero-width result, not null.
			if ( res.xmin > res.xmax || res.ymin > res.ymax)
			{
				return null;
			}
			return res;
		}
		public void Move( double dx, double dy)
		{
			xmin += dx; xmax += dx;
			ymin += dy; ymax += dy;
		}
		// Transform whose Direct maps this box onto m, corner to corner
		public Transform FitTo( MBR m)
		{
			Pt scale = m.Size / Size;
			// The offset is m.Min minus this Min scaled, so this Min lands exactly on m.Min.
			return new TrSS( m.Min - new Pt( xmin * scale.x, ymin * scale.y), scale);
		}

		public object Clone()
		{
			// The copy constructor widens an empty box by this one, so bounds match and an empty
			// box clones as empty.
			return new MBR( this);
		}

		public override string ToString()
		{
			return Min.ToString() + ";" + Max.ToString();
		}
	}
}

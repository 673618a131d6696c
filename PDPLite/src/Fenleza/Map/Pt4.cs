/*
 * A point with x and y from Pt plus z and m. It adds a four-component norm, a component-wise copy
 * and a comparison that orders points by the sum of their coordinates.
 */
using System;

namespace Fenleza.Map
{
    public class Pt4 : Pt
    {
        public Double z;
        public Double m;

        public override Double Norm { get { return System.Math.Sqrt(x * x + y * y + z * z + m * m); } }

        public Pt4() : base() { }
        /// <summary>
        /// m is not assigned here and keeps the default 0; the constructor that takes a Pt and a
        /// value likewise leaves m at 0.
        /// </summary>
        public Pt4(Double Ax, Double Ay, Double Az) : base()
        {
            x = Ax;
            y = Ay;
            z = Az;
        }
        public Pt4(Double Ax, Double Ay, Double Az, Double AnM) : base()
        {
            x = Ax;
            y = Ay;
            z = Az;
            m = AnM;
        }

        public Pt4(Pt p) : base()
        {
            x = p.x;
            y = p.y;
            z = 0;
            m = 0;
        }
        public Pt4(Pt p, Double val) : base()
        {
            x = p.x;
            y = p.y;
            z = val;
        }


        public Int32 CompareTo(Object p1)
        {
            // An argument that is a Pt but neither a Pt3 nor a Pt4 is handled here on x and y alone.
            // Exact equality returns 0; otherwise the result is 1 when the argument's x + y is
            // larger and -1 when it is not. For this (1, 2) and argument (2, 2), the sums 3 and 4
            // give 1.
            if (p1 is Pt && !(p1 is Pt3) && !(p1 is Pt4))
            {
                if (((p1 as Pt).x == x) && ((p1 as Pt).y == y))
                {
                    return 0;
                }
                if ((p1 as Pt).x + (p1 as Pt).y > x + y)
                {
                    return 1;
                }
                return -1;
            }

            if (p1 is Pt3)
            {
                if (((p1 as Pt3).x == x) && ((p1 as Pt3).y == y) && ((p1 as Pt3).z == z))
                {
                    return 0;
                }
                if ((p1 as Pt3).x + (p1 as Pt3).y + (p1 as Pt3).z > x + y + z)
                {
                    return 1;
                }
                return -1;
            }

            if (!(p1 is Pt4))
            {
                throw new ArgumentException("Object is not a point.", "p1");
            }
            if (((p1 as Pt4).x == x) && ((p1 as Pt4).y == y) && ((p1 as Pt4).z == z) && ((p1 as Pt4).m == m))
            {
                return 0;
            }
            if ((p1 as Pt4).x + (p1 as Pt4).y + (p1 as Pt4).z + (p1 as Pt4).m > x + y + z + m)
            {
                return 1;
            }
            return -1;
        }
        public Pt4 Clone()
        {
            return new Pt4(x, y, z, m);
        }

        public override String ToString()
        {
            return base.ToString() + "," + z.ToString() + "," + m.ToString();
        }

    }
}

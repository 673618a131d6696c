/*
 * A planar rotation kept as a 2×2 matrix and its inverse, both rebuilt by Create whenever Rad or
 * Deg is set. Direct applies the matrix and Inverse applies the precomputed inverse. The Pt3
 * overloads rotate x and y and carry z through unchanged.
 */
using System;

namespace Fenleza.Map
{
    public class Rotation : Transform
    {
        protected double _Alpha;
        /// <summary>
        /// Forward matrix rows are (a1, b1) and (a2, b2). They stay zero until an angle is set, so
        /// a freshly constructed Rotation maps every point to (0, 0).
        /// </summary>
        protected double a1;
        protected double b1;
        protected double a2;
        protected double b2;
        protected double ia1;
        protected double ib1;
        protected double ia2;
        protected double ib2;
        public double Rad 
        {
            get { return _Alpha;  }
            set
            {
                _Alpha = value;
                Create(_Alpha);
            }
        }

        public double Deg
        {
            get { return _Alpha * 180 / 3.141592653589793; }
            set
            {
                _Alpha = value * 3.141592653589793 / 180;
                Create(_Alpha);
            }
        }

        public override Pt Direct(Pt p)
        {
            Pt p1 = new Pt();
            // Counter-clockwise for positive angles: at 90 degrees the point (1, 0) becomes (0,
            // 1).
            p1.x = a1 * p.x + b1 * p.y;
            p1.y = a2 * p.x + b2 * p.y;
            return p1;
        }

        public override Pt Inverse(Pt p)
        {
            Pt p1 = new Pt();
            p1.x = ia1 * p.x + ib1 * p.y;
            p1.y = ia2 * p.x + ib2 * p.y;
            return p1;
        }

        public override Pt3 Direct(Pt3 p)
        {
            Pt p1 = Direct((Pt)(p));
            return new Pt3(p1.x,p1.y,p.z);
        }

        public override Pt3 Inverse(Pt3 p)
        {
            Pt p1 = Inverse((Pt)(p));
            return new Pt3(p1.x, p1.y, p.z);
        }

        public override Object Clone()
        {
            Rotation rot = new Rotation();
            rot._Alpha = _Alpha;
            rot.a1 = a1;
            rot.a2 = a2;
            rot.b1 = b1;
            rot.b2 = b2;

            rot.ia1 = ia1;
            rot.ia2 = ia2;
            rot.ib1 = ib1;
            rot.ib2 = ib2;

            return rot;
      
        }

        public override bool Equals(Transform t)
        {
            // Equality compares only the stored angle, and exactly, so 0 and 2π radians count as
            // different rotations.
            if ((t is Rotation) && ((t as Rotation)._Alpha == _Alpha)) {
                return true;
            } else {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return _Alpha.GetHashCode();
        }

        public override Boolean Equals(Object t)
        {
            if ((t is Rotation) && ((t as Rotation)._Alpha == _Alpha))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected void Create(Double fi)
        {
            a1 = System.Math.Cos(fi);
            b1 = -System.Math.Sin(fi);
            a2 = System.Math.Sin(fi);
            b2 = System.Math.Cos(fi);

            // det is cos² + sin², so it is 1 up to rounding, and the inverse is effectively the
            // transposed matrix.
            double det = a1 * b2 - b1 * a2;

            ia1 = b2 / det;
            ib1 = -b1 / det;
            ia2 = -a2 / det;
            ib2 = a1 / det;
        }

        public override string ToString()
        {
            return Deg.ToString("N2");
        }

        public Rotation() : base() { }
    }
}

/*
 * Rotates about Center: the point is shifted so Center sits at the origin, rotated by the
 * inherited matrix, then shifted back. With Center (10, 0) and 90 degrees, (11, 0) becomes (10,
 * 1).
 */
using System;

namespace Fenleza.Map
{
    public class RotationAround : Rotation
    {
        public Pt Center;
        public RotationAround() : base()
        {
            Center = new Pt();
        }
        public RotationAround(Double Grad) : base()
        {
            Create(3.141592653589793 * Grad / 180);
            Center = new Pt();
        }

        public RotationAround(Double Grad, Pt ACenter) : base()
        {
            Create(3.141592653589793 * Grad / 180, ACenter);
        }

        public override Pt Direct(Pt p)
        {
            return base.Direct(p - Center) + Center;
        }

        public override Pt Inverse(Pt p)
        {
            return base.Inverse(p - Center) + Center;
        }

        public override Pt3 Direct(Pt3 p)
        {
            // The pivot for Pt3 points has z set to 0, so only x and y are shifted around the
            // rotation.
            Pt3 c = new Pt3(Center.x, Center.y, 0);
            return base.Direct(p - c) + c;
        }

        public override Pt3 Inverse(Pt3 p)
        {
            Pt3 c = new Pt3(Center.x, Center.y, 0);
            return base.Inverse(p - c) + c;
        }

        protected void Create(Double fi, Pt ACenter)
        {
            Create(fi);
            // Center gets its own Pt, so later changes to ACenter do not move the pivot.
            Center = new Pt(ACenter.x, ACenter.y);
        }
    }
}

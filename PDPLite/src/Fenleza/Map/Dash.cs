/*
 * A segment between two stored point references, with its length computed on demand. The shift
 * operators return a new segment with both ends moved by the same offset, and the Pt3 overloads
 * use only the offset's x and y.
 */
namespace Fenleza.Map
{
    public class Dash
    {
        public Pt p0;
        public Pt p1;
        public double Length { get { return p0.DistanceTo(p1); } }

        public Dash(Pt APt1, Pt APt2)
        {
            p0 = APt1;
            p1 = APt2;
        }

        public static Dash operator +(Dash dash, Pt inc)
        {
            return new Dash(dash.p0 + inc, dash.p1 + inc);
        }

        public static Dash operator -(Dash dash, Pt inc)
        {
            return new Dash(dash.p0 - inc, dash.p1 - inc);
        }

        public static Dash operator +(Dash dash, Pt3 inc)
        {
            return new Dash(dash.p0 + new Pt(inc.x, inc.y), dash.p1 + new Pt(inc.x, inc.y));
        }

        public static Dash operator -(Dash dash, Pt3 inc)
        {
            return new Dash(dash.p0 - new Pt(inc.x, inc.y), dash.p1 - new Pt(inc.x, inc.y));
        }
    }
}

/*
 * A labelled point: Pt3 coordinates plus a caption and a point style. Each constructor creates its
 * own default style, so two instances never share one.
 */
using System;

namespace Fenleza.Map
{
    public class Pt3Text : Pt3
    {
        public String Text;
        public StdPointStyle Style;

        public Pt3Text() : base()
        {
            Text = "";
            Style = new StdPointStyle();
        }

        /// <summary>
        /// Only x and y are copied from p; any other coordinates keep whatever the Pt3 constructor
        /// set.
        /// </summary>
        public Pt3Text(Pt p, String AText) : base()
        {
            Text = AText;
            x = p.x;
            y = p.y;
            Style = new StdPointStyle();
        }
        public Pt3Text(double Ax, double Ay, String AText) : base()
        {
            Text = AText;
            x = Ax;
            y = Ay;
            Style = new StdPointStyle();
        }
        public override string ToString()
        {
            return base.ToString() + " " + Text;
        }
    }
}

/*
 * A polygon carrying its own style and an arbitrary Tag object. Clone builds a separate copy of
 * the boundary, the rings from index 1 onward as holes, the style and the Tag.
 */
using System;

namespace Fenleza.Map
{
    public class SpatialObject : MapPolygon
    {

        public Object Tag;

        public SpatialObject() : base()
        {
            Style = new StdPolygonStyle();
        }
        public SpatialObject(Ring r) : base(r)
        {
            Style = new StdPolygonStyle();
        }
        public SpatialObject(MapPolygon APolygon) :
            base(APolygon)
        {
            Style = new StdPolygonStyle();
        }

        /// <summary>
        /// Declared with new, so a call through a MapPolygon reference runs the base Clone instead.
        /// A non-null Tag must implement ICloneable, or the cast yields null and Clone throws.
        /// </summary>
        public new SpatialObject Clone()
        {
            SpatialObject o = new SpatialObject();
            o._Bnd = this._Bnd.Clone();
            for (Int32 i = 1; i < this.AllRings.Count; i++)
            {
                o.AddHole(this.AllRings[i].Clone());
            }
            o.Style = this.Style.Clone();
            if (Tag != null)
            {
                o.Tag = (Tag is ICloneable) ? (Tag as ICloneable).Clone() : Tag;
            }
            return o;
        }
    }
}

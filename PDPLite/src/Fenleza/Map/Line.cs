/*
 * Ring that also carries a drawing style and an arbitrary tag, with a deep-copying Clone.
 */
using System;

namespace Fenleza.Map {
	/// <summary>
	/// Summary description for Line.
	/// </summary>
	public class Line : Ring {
		public StdPolygonStyle Style;
		public object Tag;
	
		public Line() : base() {
			Style = new StdPolygonStyle();
		}

		public Line(int Count) : base(Count) {}

		public Line(Pt[] APoints) : base(APoints) {}

		/// <summary>
		/// The copy is built through the Count constructor, which creates no style, so a null Style
		/// stays null in the copy.
		/// </summary>
		new public Line Clone() {
			Line line = new Line(Count);
			for (int i = 0; i < Count; i++) {
				line.Points[i] = Points[i].Clone();
			}
			line._mbr = _mbr == null ? null : _mbr.Clone() as MBR;
			if (Style != null) {
				line.Style = Style.Clone();
			}
			if (Tag != null) {
				// A tag that does not implement ICloneable is shared by reference between original
				// and copy.
				line.Tag = (Tag is ICloneable) ? (Tag as ICloneable).Clone() : Tag;
			}
			return line;
		}
	}
}

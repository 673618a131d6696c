/*
 * Holds text-labelled points in WGS coordinates for PointRenderer, keeping a bounding box grown as
 * points are added. New layers start visible but neither editable nor selectable, and get a fresh
 * Guid and a TrSS transform.
 */
using System;
using System.Collections;

namespace Fenleza.Map {
	public enum PointFigure {None, Cross, Circle}

	public class PointLayer : VisibleLayer {

		/// <summary>
		/// Only Pt3Text values are added by Add and the indexer setter, so the getter's cast yields
		/// null only for foreign entries.
		/// </summary>
		private ArrayList Points;

		private Transform _FromWGS;
		private MBR _MbrWGS;

		public override string Renderer {
			get { return "PointRenderer"; }
		}
		public override Transform FromWGS { get { return _FromWGS; } }
		public override MBR MbrWGS { get { return _MbrWGS; } }

		public int Count {get {return Points.Count;}}
		public Pt3Text this[int idx] {
			get {return Points[idx] as Pt3Text;}
			set {Points[idx] = value;}
		}

		public PointLayer() { Create(); }

		private void Create() {
			_FromWGS = new TrSS();
			Points = new ArrayList();
			_Visible = true;
			_Editable = false;
			_Selectable = false;
			UID = Guid.NewGuid();
		}

		public void Add(Pt3Text pt) {
			Points.Add(pt);
			// The first Add builds the box from that point. Later calls widen it.
			if (_MbrWGS == null) {
				_MbrWGS = new MBR(pt);
			} else {
				_MbrWGS.Update(pt);
			}
		}

		public void Clear() {
			Points.Clear();
			// After Clear the box is a new empty MBR rather than null, so the next Add updates it
			// instead of rebuilding it.
			_MbrWGS = new MBR();
		}

		public void Delete(object APt3Text) {
			// Delete does not recompute the bounding box, and an object that is not in the list is
			// ignored.
			if (Points.Contains(APt3Text)) {
				Points.Remove(APt3Text);
			}
		}

		public override string ToString() {
			if (Points == null) { return "Point Layer " + _Name + " (Empty)"; }
			return "Point Layer " + Name +", " + Points.Count.ToString() + " points";
		}
	}
}

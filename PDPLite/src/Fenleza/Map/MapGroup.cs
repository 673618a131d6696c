/*
 * Keeps an ordered set of map layers, and this group can itself sit inside another MapGroup, so
 * groups form a tree. Three parallel lists hold each layer, its name and its UID at the same
 * index, and the mutators keep them aligned. Name and UID lookups check the direct children first
 * and then search nested groups depth-first. The group's WGS rectangle and the transform derived
 * from it are widened when a layer is added and rebuilt when one is removed or replaced, and both
 * paths pass the change up to the parent group through Map.
 */
using System;
using System.Collections;

namespace Fenleza.Map {
	public class MapGroup : VisibleLayer, IEnumerable, IMapVisibleLayer, IDisposable {
		/// <summary>
		/// Parallel to _Contents and _UIDs: index i in all three lists refers to the same layer,
		/// and the index-based lookups depend on that.
		/// </summary>
		private ArrayList _Layers;
		private ArrayList _Contents;
		private ArrayList _UIDs;
		private MBR _Mbr;
		private Transform _FromWGS;

		public override object Instance { get { return this; } }

		public override string Renderer {
			get { return "MetaRenderer"; }
		}
		public override MBR MbrWGS { get { return _Mbr; } }
		public override Transform FromWGS { get { return _FromWGS; } }

		public int Count { get { return _Layers.Count; } }
		public IMapLayer this[string idx] { get { return GetLayer(idx); } }
		public IMapLayer this[int idx] { get { return GetLayer(idx); } }


		public MapGroup() : base() {
			_Layers = new ArrayList();
			_Contents = new ArrayList();
			_UIDs = new ArrayList();
			_Mbr = new MBR();
			_FromWGS = new TrSS();
		}

		public MapGroup(string AName) : this() {
			_Name = AName;
		}

		// Holds nothing to release; 021 FrmWorkOrder puts a map in a using block.
		public void Dispose() { }

		public override object SelectAt(Pt AWGSLocation) {
			return null;
		}

		/// <summary>
		/// Returns 1 with no change when a direct child already has this name, and 0 after
		/// appending. UpdateMBR runs before the lists grow, so its empty-list check tells whether
		/// this is the first layer.
		/// </summary>
		public int Add(IMapLayer l) {
			if (_Contents.Contains(l.Name)) { return 1; }
			UpdateMBR(l);
			l.Map = this;
			_Contents.Add(l.Name);
			_Layers.Add(l);
			_UIDs.Add(l.UID);
			return 0;
		}
		public int Insert(IMapLayer l) {
			if (_Contents.Contains(l.Name)) { return 1; }
			UpdateMBR(l);
			l.Map = this;
			_Contents.Insert(0, l.Name);
			_Layers.Insert(0, l);
			_UIDs.Insert(0, l.UID);
			return 0;
		}
		/// <summary>
		/// Returns 1 for a duplicate name and 2 when ABaseLayer is not a direct child; otherwise it
		/// places l right after the base layer. Here the bounds are widened only after insertion,
		/// when the list already holds the base layer.
		/// </summary>
		public int InsertAfter(IMapLayer l, string ABaseLayer) {
			if (_Contents.Contains(l.Name)) { return 1; }
			if (_Contents.Contains(ABaseLayer) == false) {
				return 2;
			}
			int i = _Contents.IndexOf(ABaseLayer);
			l.Map = this;
			if (i == _Contents.Count - 1) {
				_Contents.Add(l.Name);
				_Layers.Add(l);
				_UIDs.Add(l.UID);
			} else {
				_Contents.Insert(i + 1, l.Name);
				_Layers.Insert(i + 1, l);
				_UIDs.Insert(i + 1, l.UID);
			}
			UpdateMBR(l);
			return 0;
		}
		/// <summary>
		/// GetLayer searches the whole tree. If the layer is not a direct child, removal is handed
		/// to the nested groups in order and stops at the first one that returns 0.
		/// </summary>
		public int Remove(string ALayerName) {
			IMapLayer ml = GetLayer(ALayerName);
			if (ml == null) {
				return 1;
			}
			if (_Contents.Contains(ALayerName) == false) {
				foreach (IMapLayer l in _Layers) {
					if (l is MapGroup && (l as MapGroup).Remove(ALayerName) == 0) {
						return 0;
					}
				}
				return 1;
			}
			_Layers.Remove(ml);
			_Contents.Remove(ALayerName);
			_UIDs.Remove(ml.UID);
			RefreshMBR();
			return 0;
		}
		/// <summary>
		/// Puts l in the slot of the direct child with the same name, so _Contents stays as it is;
		/// returns 1 when there is no such child. The bounds are rebuilt because the new layer may
		/// cover less than the old one.
		/// </summary>
		public int Replace(IMapLayer l) {
			if (_Contents.Contains(l.Name) == false) {
				return 1;
			}
			int idx = _Contents.IndexOf(l.Name);
			IMapLayer bl = _Layers[idx] as IMapLayer;
			_Layers.Remove(bl);
			_Layers.Insert(idx, l);
			_UIDs.Remove(bl.UID);
			_UIDs.Insert(idx, l.UID);
			l.Map = this;
			RefreshMBR();
			return 0;
		}
		public bool Contains(string ALayerName) {
			return _Contents.Contains(ALayerName);
		}
		public void Clear() {
			_Contents.Clear();
			_Layers.Clear();
			_UIDs.Clear();
			_Mbr = new MBR();
		}
		public IEnumerator GetEnumerator() {
			return _Layers.GetEnumerator();
		}
		/// <summary>
		/// Only layers that expose a non-null WGS rectangle change the bounds. In an empty group
		/// the rectangle starts as a new MBR built from the layer's rectangle; otherwise it is
		/// widened. The parent is then updated with this group as the layer, and this repeats up
		/// the tree.
		/// </summary>
		void UpdateMBR(IMapLayer l) {
			if (l is ISpatial && (l as ISpatial).MbrWGS != null) {
				if (_Layers.Count == 0) {
					_Mbr = new MBR((l as ISpatial).MbrWGS);
				} else {
					_Mbr.Update((l as ISpatial).MbrWGS);
				}
				_FromWGS = ReferenceEllipsoid.GetTransform(_Mbr);
				if (this.Map != null && this.Map is MapGroup) {
					(this.Map as MapGroup).UpdateMBR(this);
				}
			}
		}
		public IMapLayer GetLayer(string ALayerName) {
			if (_Contents.Contains(ALayerName)) {
				return _Layers[_Contents.IndexOf(ALayerName)] as IMapLayer;
			}
			foreach (IMapLayer l in _Layers) {
				if (l is MapGroup) {
					IMapLayer ml = (l as MapGroup).GetLayer(ALayerName);
					if (ml != null) {
						return ml;
					}
				}
			}
			return null;
		}

		public IMapLayer GetLayer(Guid AnUID) {
			if (_UIDs.Contains(AnUID)) {
				return _Layers[_UIDs.IndexOf(AnUID)] as IMapLayer;
			}
			foreach (IMapLayer l in _Layers) {
				if (l is MapGroup) {
					IMapLayer ml = (l as MapGroup).GetLayer(AnUID);
					if (ml != null) {
						return ml;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// An index outside 0..Count-1 gives null instead of throwing.
		/// </summary>
		IMapLayer GetLayer(int Idx) {
			if (Idx < 0 || Idx >= _Contents.Count) {
				return null;
			}
			return _Layers[Idx] as IMapLayer;
		}

		/// <summary>
		/// Rebuilds the bounds from every ISpatial child. When none is left, the group goes back to
		/// an empty rectangle and a default TrSS, as after construction.
		/// </summary>
		void RefreshMBR() {
			int MbrCount = 0;
			foreach (IMapLayer l in _Layers) {
				if (l is ISpatial) {
					if (MbrCount == 0) {
						_Mbr = new MBR((l as ISpatial).MbrWGS);
					} else {
						_Mbr.Update((l as ISpatial).MbrWGS);
					}
					MbrCount++;
				}
			}
			if (MbrCount > 0) {
				_FromWGS = ReferenceEllipsoid.GetTransform(_Mbr);
			} else {
				_Mbr = new MBR();
				_FromWGS = new TrSS();
			}
			if (this.Map != null && this.Map is MapGroup) {
				(this.Map as MapGroup).RefreshMBR();
			}
		}
	}
}

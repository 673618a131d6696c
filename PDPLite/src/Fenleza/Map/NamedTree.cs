/*
 * Named node that keeps, next to its own children, a flat list of every node added through it. The
 * list can be indexed and sorted.
 */
using System;
using System.Collections;

namespace Fenleza.Map {
	public class NamedTree : NamedNode {
		/// <summary>
		/// Holds nodes in insertion order until Sort is called. Only this list is reordered, and
		/// the Leafs collection is left as it is.
		/// </summary>
		private ArrayList _AllNodes;
		public NamedNode this[int idx] {
			get { return _AllNodes[idx] as NamedNode; }
		}
		public int TotalCount { get { return _AllNodes.Count; } }

		public NamedTree() {
			_AllNodes = new ArrayList();
		}
		public override void Add(NamedNode AChild) {
			base.Add(AChild);
			_AllNodes.Add(AChild);
		}
		public void Clear() {
			_Leafs.Clear();
			_AllNodes.Clear();
		}
		public void Remove(NamedNode ANode) {
			// Leafs are removed by name, while the flat list is matched by object reference.
			Leafs.Remove(ANode.Name);
			_AllNodes.Remove(ANode);
		}
		public void Sort() {
			_AllNodes.Sort(new SignatureComparer());
		}

		class SignatureComparer : IComparer {
			#region IComparer Members
			public int Compare(object x, object y) {
				// Orders nodes by ordinal-culture String.Compare of Signature. A null Signature
				// sorts first.
				return String.Compare((x as NamedNode).Signature, (y as NamedNode).Signature);
			}
			#endregion
		}


	}
}

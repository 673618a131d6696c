using System;
using System.Collections;
using System.Collections.Generic;

namespace Fenleza.Map
{
	/// <summary>
	/// Polygon: a boundary ring and hole rings. AllRings[0] is the boundary, AllRings[1..HolesCount] the holes;
	/// enumeration goes over the holes.
	/// </summary>
	public class MapPolygon : IEnumerable
	{
		protected Ring _Bnd;
		protected List<Ring> _Holes = new List<Ring>();
		// Set by SpatialObject; importers colour zones through it
		public StdPolygonStyle Style;

		public MapPolygon()
		{
			_Bnd = new Ring();
		}
		public MapPolygon( Ring ABoundary)
		{
			_Bnd = ABoundary;
		}
		public MapPolygon( MapPolygon APolygon)
		{
			_Bnd = APolygon._Bnd;
			_Holes.AddRange( APolygon._Holes);
		}

		public Ring Boundary
		{
			get { return _Bnd; }
			set { _Bnd = value; }
		}
		public List<Ring> AllRings
		{
			get
			{
				List<Ring> rings = new List<Ring>();
				rings.Add( _Bnd);
				rings.AddRange( _Holes);
				return rings;
			}
		}
		public int HolesCount { get { return _Holes.Count; } }
		public bool HaveHoles { get { return _Holes.Count > 0; } }
		public MBR Mbr
		{
			get
			{
				if ( _Bnd.Mbr == null)
				{
					_Bnd.UpdateMBR();
				}
				return _Bnd.Mbr;
			}
		}

		public void AddHole( Ring AHole)
		{
			_Holes.Add( AHole);
		}
		// ARingIdx counts as AllRings does: the first hole is 1
		public void RemoveHole( int ARingIdx)
		{
			_Holes.RemoveAt( ARingIdx - 1);
		}
		public void DeletePoint( int ARingIdx, int APointIdx)
		{
			AllRings[ARingIdx].Delete( APointIdx);
		}

		public MapPolygon Clone()
		{
			MapPolygon p = new MapPolygon( _Bnd.Clone());
			foreach ( Ring r in _Holes)
			{
				p.AddHole( r.Clone());
			}
			return p;
		}

		public IEnumerator GetEnumerator()
		{
			return _Holes.GetEnumerator();
		}
	}
}

/*
 * Declares spatial contracts: a WGS bounding box and transform, and enumerable Pt3 collections
 * with count, bounding box and indexed access.
 */
using System.Collections;
using System.Collections.Generic;

namespace Fenleza.Map {
	public interface ISpatial {
		MBR MbrWGS {get; }
		Transform FromWGS { get;}
	}

	public interface ISpatialData: IEnumerable<Pt3> {
		int Count { get;}
		MBR Mbr { get; }
	}

	public interface ISpatialList: ISpatialData {
		Pt3 this[int idx] {get;}
	}
}

/*
 * Declares map layer contracts: identity, name, tag and parent map, plus visibility, editing and
 * selection flags for drawable layers.
 */
using System;

namespace Fenleza.Map {
	public interface IMapLayer {
		Guid UID {get; set;}
		string Name {get; set;}
		object Instance {get;}
		IMapLayer Map {get; set;}
		object Tag {get; set;}
	}

	public interface IMapVisibleLayer : IMapLayer {
		bool Visible {get; set;}
		bool Editable {get; set;}
		bool Selectable {get; set;}
		string Renderer {get;}
		object SelectAt(Pt AWGSLocation);
	}
}

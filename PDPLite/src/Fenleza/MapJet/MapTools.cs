/*
 * Keeps a fixed registry of five map tools. The static constructor creates them once, storing
 * their names in order and the tool objects keyed by name. Select disconnects the active tool
 * before switching. An unknown name makes the selection null, because a Hashtable lookup on a
 * missing key returns null.
 */
using System.Windows.Forms;
using System.Collections;
using Fenleza.Map;

namespace Fenleza.MapJet{
internal static class MapTools {
	static ArrayList Content = new ArrayList();
	static Hashtable Tools = new Hashtable();
	public static string[] List {
		get { return (string[])Content.ToArray(typeof(string)); }
	}
	static MapTool SelectedTool;
	/// <summary>
	/// Tools.Add throws if two tools share a Name, since Hashtable rejects duplicate keys.
	/// </summary>
	static MapTools (){
		MapToolHand hand = new MapToolHand();
		Content.Add(hand.Name);
		Tools.Add(hand.Name, hand);

		MapToolSelector select = new MapToolSelector();
		Content.Add(select.Name);
		Tools.Add(select.Name, select);

		MapToolShape shape = new MapToolShape();
		Content.Add(shape.Name);
		Tools.Add(shape.Name, shape);

		MapToolNewShape newshape = new MapToolNewShape();
		Content.Add(newshape.Name);
		Tools.Add(newshape.Name, newshape);

		MapToolNewHole newhole = new MapToolNewHole();
		Content.Add(newhole.Name);
		Tools.Add(newhole.Name, newhole);
	}
	public static MapTool Select(string ATool){
		if ( SelectedTool != null ){
			SelectedTool.Disconnect();
		}
		SelectedTool = Tools[ATool] as MapTool;
		return SelectedTool;
	}
}

}

using System.Drawing;

namespace Fenleza.Map {
	/// <summary>
	/// Summary description for IRenderer.
	/// </summary>

	public interface IRenderer {
		string Name {get;}
		int Render(Graphics g, IMapLayer layer, Transform ToScreen);
	}
}

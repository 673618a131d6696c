using System.Drawing;

namespace Fenleza.Map {
	/// <summary>
	/// Summary description for IMapImage.
	/// </summary>
	public interface IMapImage : IMapLayer, ISpatial {
		Bitmap Img {get;}
		Pt Resolution {get;}
	}
}

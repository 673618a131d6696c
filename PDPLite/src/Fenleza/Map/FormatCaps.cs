namespace Fenleza.Map
{
	/// <summary>
	/// Summary description for FormatCaps.
	/// </summary>
	public enum FormatCaps {
		Import, Export, MultyLayer, ExportImage
	}
}

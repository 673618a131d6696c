namespace Fenleza.Map {
	/// <summary>
	/// Summary description for IValue.
	/// </summary>
	interface IValue {
		double X { get; set; }	//longitude
		double Y { get; set; }	//latiitude
		double Value { get; set; }
	}
}

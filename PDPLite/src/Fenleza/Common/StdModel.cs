namespace Fenleza.Common
{
  //==========================================================================================
  /// <summary>
	/// The StdVar enumeration contains the standard variables.
	/// </summary>
	public enum StdVar {Mass, Volume, HarvestMass, Yield, Density, AppVolRate, HarvestRate, PaddockArea, AppMassRate, DefaultPlantingRate};
	/// <summary>
	/// The StdList enumeration contains the standard units of measure lists.
	/// </summary>
	public enum StdList {PurchasingUnits, AppVolRate, AppMassRate, Concentration};

}

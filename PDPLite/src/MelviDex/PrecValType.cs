/// <summary>
/// Grid structure of possible observations mappable to a grid.
/// </summary>
public enum PrecValType
{
  Longitude, Latitude, Elevation, Easting, Northing, ZoneNo, Area,
  DryMass, WetMass, Moisture,
  DryYield, WetYield, HarvestRate, VolumeRate, MassRate,
  WindDir, WindSpeed, SoilTemp, AirTemp, Humidity,
  Speed, IndicatedWetMassTotal, WetMassTotal, IndicatedProcessed, 
  SmartSwathProcessedArea
}

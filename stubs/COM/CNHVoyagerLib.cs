/*
 * Stand-in for the Case New Holland Voyager card COM server (CNHVoyagerLib), which exists only as a
 * registered Windows COM component. Only the members VoyagerHarvestReader calls. The stand-in opens
 * no card and finds no farms, fields or combines on it, so the reader ends with no streams.
 */
using System;
using System.Collections;

namespace CNHVoyagerLib
{
	public class CNHCardClass
	{
		public string Path;

		public void Open() { }

		public void Close() { }

		public IEnumerable Farms { get { return new Farm[0]; } }

		public IEnumerable Combines { get { return new Combine[0]; } }

		public Field get_FieldByID(string AFieldID) { return null; }
	}

	public interface Farm
	{
		string Name { get; }
		IEnumerable Fields { get; }
	}

	public interface Field
	{
		string Name { get; }
		string FieldID { get; }
		IEnumerable HarvestLoads { get; }
	}

	public interface HarvestLoad
	{
		DateTime TimeLoadStarted { get; }
		IEnumerable HarvestSamples { get; }
		double CropWeight { get; }
	}

	public interface HarvestSample
	{
		double Longitude { get; }
		double Latitude { get; }
		double Altitude { get; }
		double CropFlow { get; }
		double CropMoisturePercent { get; }
		double CropOilPercent { get; }
		double CropProteinPercent { get; }
		DateTime EditTime { get; }
		double Area { get; }
		double DistanceTraveled { get; }
		bool AreaCountIsOn { get; }
	}

	public interface Combine
	{
		string CombineID { get; }
		IEnumerable TagTypes { get; }
		IEnumerable CropTypes { get; }
	}

	public interface TagType
	{
		string TagName { get; }
	}

	public interface CropType
	{
		int GrainAnalyzerProductType { get; }
		string Name { get; }
	}
}

/*
 * Stand-in for the John Deere EIC SDK engine (JohnDeere.EquipmentInterface): providers, target streams,
 * import and export. The SDK's card providers are not here, so the engine knows no provider: it gives
 * no provider properties, finds no streams and exports nothing. EICHarvestReader.Connect then reports
 * no card, and RCDSetupWriter.WriteSetup ends in its error path.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace JohnDeere.EquipmentInterface
{
	public enum OperationType { Import, Export }

	public class EicDataModelRoot { }

	public class Engine
	{
		static readonly Engine _Instance = new Engine();

		public static Engine Instance { get { return _Instance; } }

		public void Initialize() { }

		/// <summary>The properties of the named provider; null: no such provider.</summary>
		public NameValueCollection GetProviderProperties(string AProvider) { return null; }

		public void SetProviderProperties(string AProvider, NameValueCollection AProperties)
		{
			throw new InvalidOperationException("No provider " + AProvider);
		}

		public string[] GetAvailableProviders(OperationType AType) { return new string[0]; }

		public TargetStreams GetAvailableStreams(string AProvider) { return new TargetStreams(); }

		public void Export(string AProvider, EicDataModelRoot ARoot, bool AOverwrite)
		{
			throw new InvalidOperationException("No provider " + AProvider);
		}
	}

	public class TargetStreams : IEnumerable
	{
		readonly ArrayList _Streams = new ArrayList();

		public int Count { get { return _Streams.Count; } }

		public TargetStream this[int AIndex] { get { return _Streams[AIndex] as TargetStream; } }

		public IEnumerator GetEnumerator() { return _Streams.GetEnumerator(); }
	}

	public abstract class TargetStream
	{
		public abstract global::JohnDeere.EquipmentInterface.Archive.EntryType EntryType { get; }
		public abstract string Name { get; }
		public abstract string DisplayName { get; }
		public abstract string EntryName { get; }
		public abstract DateTime ContentDate { get; }
		public abstract EicDataModelRoot Import(NameValueCollection AProviderProperties);
	}
}

namespace JohnDeere.EquipmentInterface.Archive
{
	public enum EntryType { File }
}

namespace JohnDeere.Exceptions
{
	public static class ExceptionManager
	{
		public static void Show(Exception e)
		{
			Console.Error.WriteLine(e);
		}
	}
}

namespace JohnDeere.EquipmentInterface.GSxProviderCommon
{
	public enum OperType { }
}

namespace JohnDeere.EquipmentInterface.GSxImportModel
{
	using System.Collections;
	using JohnDeere.UnitSystem;

	// The GreenStar (GSx) import model as the readers walk it.
	public abstract class GsxImportModelRoot : JohnDeere.EquipmentInterface.EicDataModelRoot
	{
		public abstract IEnumerable Client { get; }
	}

	public interface Client { int Tag { get; } string Name { get; } IEnumerable Farm { get; } }
	public interface Farm { int Tag { get; } string Name { get; } IEnumerable Field { get; } }
	public interface Field { int Tag { get; } string Name { get; } IEnumerable ProcSeason { get; } }
	public interface ProcSeason { DateTime Date { get; } IEnumerable Crop { get; } }
	public interface Crop { int CropId { get; } string CropName { get; } IEnumerable Task { get; } }
	public interface Task { int TaskID { get; } string Name { get; } IEnumerable TaskRegion { get; } }

	public interface TaskRegion
	{
		DateTime StartTime { get; }
		Machine Machine { get; }
		Operator Operator { get; }
		INumber Width { get; }
		SpatialLayer SpatialLayer { get; }
		IEnumerable Operation { get; }
	}

	public interface Machine { int Tag { get; } string Name { get; } string UnitSerialNumber { get; } string Model { get; } }
	public interface Operator { int Tag { get; } string Name { get; } }

	public interface SpatialLayer
	{
		void ResetShapeCursor();
		bool MoveToNextShape();
		object CurrentShape { get; }
		INumber Elevation { get; }
		INumber Distance { get; }
		INumber DeltaTime { get; }
	}

	public interface Operation { JohnDeere.EquipmentInterface.GSxProviderCommon.OperType OperType { get; } IEnumerable SectionRate { get; } }
	public interface SectionRate { INumber LogRate { get; } }
}

namespace JohnDeere.GISGeneral.Interfaces
{
	using JohnDeere.UnitSystem;

	public interface IPointShape { INumber X { get; } INumber Y { get; } }
	public interface ISpatialValueInt32 { int Value { get; set; } }
	public interface ISpatialValueRepresentationNumber { INumber Value { get; } }
}

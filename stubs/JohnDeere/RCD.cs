/*
 * Stand-in for the John Deere EIC SDK's GreenStar 2 (RCD) data model: the farm setup objects the setup
 * writer builds and exports, the log model the RCD readers walk, the prescription catalog and grid.
 * Only the members the 012 RCD code calls. No provider here yields such a model (see Engine.cs).
 */
using System;
using System.Collections;
using JohnDeere.UnitSystem;
using JohnDeere.RepresentationSystem;
using JohnDeere.GISGeneral.Interfaces;

namespace JohnDeere.EquipmentInterface.RCD.ImportData
{
	/// <summary>What every setup object carries.</summary>
	public class SetupObject
	{
		public Guid Erid;
		public string Name;
		public DateTime LastModified;
		public Guid SourceNode;
		public bool Active;
	}

	public class Client : SetupObject { }
	public class Farm : SetupObject { public Client Client; }

	public class Field : SetupObject
	{
		public Farm Farm;
		public VariableNumber Area;

		public Field(string AName, Guid AErid, DateTime ALastModified, Guid ASourceNode, VariableNumber AArea, bool AActive, Farm AFarm)
		{
			Name = AName; Erid = AErid; LastModified = ALastModified; SourceNode = ASourceNode; Area = AArea; Active = AActive; Farm = AFarm;
		}
	}

	public class Operator : SetupObject { }
	public class Job : SetupObject { }
	public class MachineType : SetupObject { }
	public class ImplementType : SetupObject { }
	public class Machine : SetupObject { public MachineType MachineType; }
	public class ChemicalType : SetupObject { }
	public class FertilizerType : SetupObject { }

	/// <summary>A product an operation applies or sows.</summary>
	public class CropInput : SetupObject { }

	public class Crop : CropInput
	{
		public int Id;
		public readonly ArrayList CropVarieties = new ArrayList();
	}

	public class CropVariety : CropInput { public Crop Crop; }

	public class Chemical : CropInput
	{
		public ChemicalType ChemicalType;
		public JohnDeere.EquipmentInterface.Domain.MaterialClassification MaterialClassification;
	}

	public class Fertilizer : CropInput
	{
		public FertilizerType FertilizerType;
		public JohnDeere.EquipmentInterface.Domain.MaterialClassification MaterialClassification;
	}

	public class OperationalInfo { public object DataElement; }

	public class Operation
	{
		public int Id;
		public DefinedTypeValue OperationClass;
		public CropInput Product;
		public readonly ArrayList OperationalInfoCollection = new ArrayList();
	}

	public class Task : SetupObject
	{
		public string Comment;
		public readonly ArrayList Operations = new ArrayList();

		/// <summary>The faults that keep the task from being exported: one without operations.</summary>
		public ArrayList Validate()
		{
			ArrayList faults = new ArrayList();
			if (Operations.Count == 0)
				faults.Add(new JohnDeere.EquipmentInterface.RCD.Common.ValidationMessage("Task " + Name + " has no operation"));
			return faults;
		}
	}

	public class Setup
	{
		public readonly ArrayList Clients = new ArrayList();
		public readonly ArrayList Farms = new ArrayList();
		public readonly ArrayList Fields = new ArrayList();
		public readonly ArrayList Crops = new ArrayList();
		public readonly ArrayList CropVarieties = new ArrayList();
		public readonly ArrayList Chemicals = new ArrayList();
		public readonly ArrayList Fertilizers = new ArrayList();
		public readonly ArrayList Operators = new ArrayList();
		public readonly ArrayList Tasks = new ArrayList();
		public readonly ArrayList ChemicalTypes = new ArrayList();
		public readonly ArrayList FertilizerTypes = new ArrayList();
		public readonly ArrayList Jobs = new ArrayList();
		public readonly ArrayList Machines = new ArrayList();
	}

	/// <summary>The setup a log block was recorded with.</summary>
	public class ConfigSetup : Setup { }

	// The GreenStar 2 log model as the readers walk it.
	public interface RcdImportModelRoot
	{
		RCDLogFile RCDLogFile { get; }
		SetupFile SetupFile { get; }
	}

	public interface SetupFile { Setup Setup { get; } }

	public interface RCDLogFile
	{
		JohnDeere.Collections.RCDLogBlockCollection LogBlocks { get; }
		void ProcessTotals();
		LogHeader LogHeader { get; }
	}

	public interface LogHeader { SetupObject Task { get; } }

	public interface RCDLogBlock { ConfigBlock ConfigBlock { get; } }

	public interface ConfigBlock
	{
		LogTaskRegion LogTaskRegion { get; }
		ConfigSetup Setup { get; }
		VariableNumber GetWidth();
	}

	public interface LogTaskRegion
	{
		Guid TaskRegionId { get; }
		Machine Machine { get; }
		Crop Crop { get; }
		Operator Operator { get; }
		DateTime TimeStamp { get; }
		IEnumerable LogOperations { get; }
		INumber LogInterval { get; }
		JohnDeere.EquipmentInterface.SpatialLibrary.LogSpatialLayer SpatialLayer { get; }
	}

	public interface LogOperation
	{
		int Id { get; }
		DefinedTypeValue OperationClass { get; }
		IEnumerable Meters { get; }
		Crop Crop { get; }
		string LoadNumber { get; }
		CropInput Product { get; }
	}

	public interface Meter
	{
		int Id { get; }
		bool HasRates();
		MeasuredElement MeasuredElement { get; }
	}

	public interface MeasuredElement
	{
		Representation Representation { get; }
		VRColumn VRColumn { get; }
	}

	public interface VRColumn { object SpatialValue { get; } }
}

namespace JohnDeere.EquipmentInterface.Domain
{
	public enum MaterialClassification { Liquid, Solid }
}

namespace JohnDeere.EquipmentInterface.RCD.Common
{
	public class ValidationMessage
	{
		public string Message;

		public ValidationMessage(string AMessage) { Message = AMessage; }
	}
}

namespace JohnDeere.Collections
{
	public interface RCDLogBlockCollection : IEnumerable
	{
		int Count { get; }
		JohnDeere.EquipmentInterface.RCD.ImportData.RCDLogBlock this[int AIndex] { get; }
	}
}

namespace JohnDeere.EquipmentInterface.SpatialLibrary
{
	public interface LogSpatialLayer
	{
		void ResetShapeCursor();
		bool MoveToNextShape();
		object CurrentShape { get; }
		object Elevation { get; }
		DateTime StartTime { get; }
		ISpatialValueRepresentationNumber SpatialValueElevation { get; }
		ISpatialValueRepresentationNumber SpatialValueDistance { get; }
		ISpatialValueRepresentationNumber SpatialValueTime { get; }
	}
}

namespace JohnDeere.RCDImportData
{
	public interface IStatefulTimeFilter { int LogInterval { get; set; } }

	public static class StatefulTimeFilterFactory
	{
		public static IStatefulTimeFilter CreateFilter(bool AStateful) { return new TimeFilter(); }

		class TimeFilter : IStatefulTimeFilter { public int LogInterval { get; set; } }
	}
}

namespace JohnDeere.EquipmentInterface.RCD.ExportData
{
	using JohnDeere.EquipmentInterface.RCD.ImportData;

	public class RcdExportModelRoot : EicDataModelRoot
	{
		public Setup Setup;
		public readonly ArrayList FieldExportCatalogs = new ArrayList();
	}

	public class FieldExportCatalog
	{
		public Guid FieldErid;
		public readonly ArrayList PrescriptionLayers = new ArrayList();

		public FieldExportCatalog(Guid AFieldErid) { FieldErid = AFieldErid; }
	}
}

namespace JohnDeere.EquipmentInterface.SpatialCatalog
{
	public enum GeometryType { Grid }

	public class MBR
	{
		public string Representation, SourceUOM, TargetUOM;
		public double North, South, East, West;

		public MBR(string ARepresentation, string ASourceUOM, string ATargetUOM, double ANorth, double ASouth, double AEast, double AWest)
		{
			Representation = ARepresentation; SourceUOM = ASourceUOM; TargetUOM = ATargetUOM;
			North = ANorth; South = ASouth; East = AEast; West = AWest;
		}
	}

	public class PrescriptionDataValue
	{
		public string SourceUOM, TargetUOM, VariableRepresentation, DataPlaneID;
		public Guid CropInput;
		public VariableNumber OutOfFieldRate, LossOfGPSRate, MinimumRate, MaximumRate;
		public object SpatialValue;
		public readonly Hashtable RateValues = new Hashtable();

		public void AddRateValue(byte AIndex, double AValue) { RateValues[AIndex] = AValue; }
	}

	public class PrescriptionLayer
	{
		public Guid Erid, SourceNode;
		public DateTime LastModified;
		public string Name, FileName;
		public GeometryType GeometryType;
		public MBR MBR;
		public PrescriptionDataValue PrescriptionDataValue;
		public object PrescriptionRasterLayer;
	}
}

namespace JohnDeere.SpatialII.DefaultImplementation
{
	public class DefSpatialExtent
	{
		public BaseNumber South, West, North, East;
	}

	/// <summary>A grid of int cells over an extent; a value written goes to the current cell.</summary>
	public class DefRasterGridLayer
	{
		public readonly DefSpatialExtent Extent;
		public readonly int[,] Cells;
		int _Column, _Row;

		public DefRasterGridLayer(DefSpatialExtent AExtent, int AColumns, int ARows)
		{
			Extent = AExtent;
			Cells = new int[AColumns, ARows];
		}

		public void SetCurrentCell(int AColumn, int ARow) { _Column = AColumn; _Row = ARow; }

		public ISpatialValueInt32 AddSpatialValueInt32() { return new CellValue(this); }

		class CellValue : ISpatialValueInt32
		{
			readonly DefRasterGridLayer _Layer;
			public CellValue(DefRasterGridLayer ALayer) { _Layer = ALayer; }
			public int Value
			{
				get { return _Layer.Cells[_Layer._Column, _Layer._Row]; }
				set { _Layer.Cells[_Layer._Column, _Layer._Row] = value; }
			}
		}
	}
}

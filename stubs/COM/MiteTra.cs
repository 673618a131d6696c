/*
 * Stand-in for the AgLF yield-file COM server behind 006 Interop.MiteTra. Mono has no COM, and creating
 * the interop's ComImport classes aborts it, so the core compiles these in their place (a source type
 * wins over the referenced interop's). Only what BrateRelHarvestReader and BrateRelSetupWriter call.
 * The stand-in opens no file and writes none: each call that would reach the server throws
 * NotSupportedException, which the reader logs before it ends with no streams. The interop's
 * enums and IAgLFCreateYLDFile are used as they are.
 */
using System;
using System.Collections;

namespace MiteTra
{
	public class AgLFFileClass
	{
		internal static NotSupportedException NotAvailable()
		{
			return new NotSupportedException("The AgLF file server is not available on this system");
		}

		public void FileInfo(string fileName, ref AgLFFileType fileType, ref string fileSignature, ref string firstMASerialNum, ref string endKey)
		{
			throw NotAvailable();
		}

		public void ReadFile(string fileName) { throw NotAvailable(); }

		public void CloseFile() { }

		public AgLFSystem[] Systems { get { throw NotAvailable(); } }
	}

	public class AgLFCreateYLDFileClass : IAgLFCreateYLDFile
	{
		public void StartCreation(AgLFFileType fileType, AgLFYLDDataType DataType, AgLFGeneralLanguageType langType, AgLFGeneralUnitSystemType unitType) { throw AgLFFileClass.NotAvailable(); }
		public void InitWithYLDFile(string yldFileName, bool reuseFields, bool reuseLoads) { throw AgLFFileClass.NotAvailable(); }
		public void AddField(string fieldName, out int pRetFieldID, out string pRetFieldName) { throw AgLFFileClass.NotAvailable(); }
		public void AddLoad(ref AgLFCreateYLDLoadStruct pLoadStruct) { throw AgLFFileClass.NotAvailable(); }
		public void AlterMarkerFlag(int flagIndex, string markerFlagName, out string pRetMarkerFlagName) { throw AgLFFileClass.NotAvailable(); }
		public void WriteFile(string fileName) { throw AgLFFileClass.NotAvailable(); }
		public void SetMonitorSN(string monitorSN) { throw AgLFFileClass.NotAvailable(); }
	}

	// The object model a read file would expose, as the reader walks it.
	public interface AgLFSystem { AgLFMode[] Modes { get; } }

	public interface AgLFMode
	{
		AgLFObjectType ModeType { get; }
		ICollection SampleGrps { get; }
	}

	public interface AgLFHarvGrainSampleGrp
	{
		AgLFModeInstance ModeInstance { get; }
		AgLFHarvGrainModeInst HarvGrainModeInst { get; }
		DateTime TimeStamp { get; }
		AgLFSamples Samples { get; }
		int NumSampleColumns { get; }
	}

	public interface AgLFModeInstance
	{
		int ModeInstanceID { get; }
		string Name { get; }
	}

	public interface AgLFHarvGrainModeInst
	{
		AgLFHarvGrainCrop HarvGrainCrop { get; }
		AgLFHarvGrainEquipment HarvGrainEquipment { get; }
	}

	public interface AgLFHarvGrainCrop
	{
		double UnitScaleFactor { get; }
		int CropID { get; }
		string Description { get; }
	}

	public interface AgLFHarvGrainEquipment
	{
		int EquipmentID { get; }
		string Name { get; }
	}

	public interface AgLFSamples
	{
		int Count { get; }
		AgLFSample this[int Index] { get; }
	}

	public interface AgLFSample { DateTime TimeStamp { get; } }

	public interface IAgLFHarvGrainSample : AgLFSample
	{
		ICollection SwathDataSamples { get; }
		double Distance { get; }
		double Longitude { get; }
		double Latitude { get; }
		double Elevation { get; }
	}

	public interface AgLFSwathDataSample { AgLFSwathDataSampleType SwathDataSampleType { get; } }

	public interface IAgLFHarvGrainFlowSDSample : AgLFSwathDataSample
	{
		double SwathWidth { get; }
		double SampleValue { get; }
		AgLFMoistureMode MoistureMode { get; }
		double ManualMoistureContent { get; }
		double AutoMoistureContent { get; }
	}
}

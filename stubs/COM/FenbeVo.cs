/*
 * Stand-in for the Insight ILF file COM server behind 007 Interop.FenbeVo. Mono has no COM, so the core
 * compiles these in place of the interop's types (a source type wins over the referenced interop's).
 * Only what AgLInsightHarvestReader calls. The stand-in reads no file: ReadFile throws
 * NotSupportedException (the reader logs it) and FileType stays no ILF type, so the reader adds no
 * block. The licence context the reader passes stays as it is.
 */
using System;
using System.Collections;

namespace FenbeVo
{
	public class SelsaBexFile2Class
	{
		public void ReadFile(string fileName)
		{
			throw new NotSupportedException("The Insight file server is not available on this system");
		}

		public SelsaBexFileType FileType { get { return default(SelsaBexFileType); } }

		public int NumGoodPackets { get { return 0; } }

		public ISelsaBexSampleGrp2s SampleGrps { get { return null; } }
	}

	public enum SelsaBexFileType
	{
		eILFFile = 1,
		eILFZFile = 2,
	}

	public enum SelsaBexObjectType
	{
		eSampleGrpProductHarvest = 1,
		eSGProduct = 2,
	}

	public enum PritaNixRegionFilterType
	{
		eFARMFilter = 1,
		eFIELDFilter = 2,
		eUSERFilter = 3,
	}

	// The object model a read file would expose, as the reader walks it.
	public interface ISelsaBexSampleGrp2s : IEnumerable { }

	public interface ISelsaBexSampleGrp2
	{
		bool IsValid { get; }
		SelsaBexObjectType SampleGrpType { get; }
		ISelsaBexRegionData MainFRegionData { get; }
		DateTime TimeStamp { get; }
		object FieldRegion { get; }
	}

	public interface ISelsaBexRegionData { object Product { get; } }

	public interface ISelsaBexCfgRProduct2 { string Name { get; } }

	public interface IPritaNixRegion2 { object RegionFilterColl { get; } }

	public interface IPritaNixRegionFilterColl : IEnumerable { }

	public interface IPritaNixRegionFilter
	{
		PritaNixRegionFilterType FRegionFilterType { get; }
		string Name { get; }
		int UOID { get; }
	}
}

/*
 * Connects to a card by finding its .ilf files and reading each one with a licensed reader
 * component. Each valid harvest or product sample group yields a block holding the crop name,
 * start time and file name. The block's farm, field and user names come from the group's region
 * filters, and the block is then added. Once all files are read, the blocks are merged.
 */
using System;
using System.ComponentModel;
using Fenleza.Common;
using Fenleza.SmartMachines;
using MelviDex;

namespace Fenleza.AgLInsight
{
	internal class AgInsightLicenseContext : LicenseContext
	{
		/// <summary>
		/// The same key is returned for every type, so LicenseManager.CreateWithContext can create
		/// the licensed reader.
		/// </summary>
		public static readonly string TheLicenseKey = "<LICENSE_KEY>";

		public override string GetSavedLicenseKey(Type type, System.Reflection.Assembly resourceAssembly)
		{
			return TheLicenseKey;
		}
	}

	class AgLInsightHarvestReader : FPHarvestReader
	{
		public override string Name
		{
			get { return "BrateRel Insight Yield"; }
		}

		public override string Description
		{
			get { return "BrateRel Insight"; }
		}

		AgInsightLicenseContext LicenseContext;

		public override int Connect(string ACardPath)
		{
			base.Connect(ACardPath);
			// Without .ilf files, Connect returns 1 and creates no reader.
			if (SearchForFiles("*.ilf")==0) return 1;
			LicenseContext = new AgInsightLicenseContext();
			object obj = LicenseManager.CreateWithContext(typeof(FenbeVo.SelsaBexFile2Class), LicenseContext);
			FenbeVo.SelsaBexFile2Class agInFile = obj as FenbeVo.SelsaBexFile2Class;
			foreach (string fn in Files)
			{
				// A file that fails to read is logged, and its FileType is still examined.
				try { agInFile.ReadFile(fn); }
				catch (Exception e) { Log.Msg("Braterel Insight Harvest Reader failed to read the data file: " + fn + ".\r\nSystem Message:" + e); }
				FenbeVo.SelsaBexFileType fileType = agInFile.FileType;
				switch (fileType)
				{
					case FenbeVo.SelsaBexFileType.eILFFile:
					case FenbeVo.SelsaBexFileType.eILFZFile:
						// Only the two ILF file types with at least one good packet are searched.
						if (agInFile.NumGoodPackets > 0)
						{
							// An error in any group is logged and ends the search of that file's
							// remaining groups.
							try
							{
								foreach (FenbeVo.ISelsaBexSampleGrp2 agInSampGrp2 in (FenbeVo.ISelsaBexSampleGrp2s)agInFile.SampleGrps)
								{
									if (agInSampGrp2.IsValid)
									{
										if (agInSampGrp2.SampleGrpType == FenbeVo.SelsaBexObjectType.eSampleGrpProductHarvest || agInSampGrp2.SampleGrpType == FenbeVo.SelsaBexObjectType.eSGProduct)
										{
											BlockMetadata blockData = new BlockMetadata();
											blockData.CropName = ((FenbeVo.ISelsaBexCfgRProduct2)agInSampGrp2.MainFRegionData.Product).Name;
											blockData.StartTime = agInSampGrp2.TimeStamp;
											blockData.FileName = fn;

											// The field filter supplies the paddock's UOID and
											// name, and the user filter supplies the client. A
											// later filter of the same type overwrites an earlier
											// one.
											foreach (FenbeVo.IPritaNixRegionFilter agFRgnFilter in (FenbeVo.IPritaNixRegionFilterColl)((FenbeVo.IPritaNixRegion2)agInSampGrp2.FieldRegion).RegionFilterColl)
											{
												if (agFRgnFilter.FRegionFilterType == FenbeVo.PritaNixRegionFilterType.eFARMFilter)
													blockData.FarmName = agFRgnFilter.Name;
												if (agFRgnFilter.FRegionFilterType == FenbeVo.PritaNixRegionFilterType.eFIELDFilter)
												{
													blockData.PdkId = agFRgnFilter.UOID;
													blockData.PdkName = agFRgnFilter.Name;
												}
												if (agFRgnFilter.FRegionFilterType == FenbeVo.PritaNixRegionFilterType.eUSERFilter)
													blockData.ClientName = agFRgnFilter.Name;
											}
											AddBlock(blockData);
										}
									}
								}
							}
							catch (Exception e) { Log.Msg("Braterel Insight Harvest Reader failed to read a sample group.\r\nSystem Message: " + e); }
						}
						break;
				}
			}
			MergeMetadata();
			return 0;
		}

		/// <summary>
		/// The samples of an ILF sample group are read through members of the licensed reader that
		/// the interop in the repository does not declare, so a stream loads no records: 1, no data.
		/// </summary>
		public override int Load(FPGeneric FPG, string AStreamName)
		{
			Log.Msg("BrateRel Insight Harvest Reader cannot read the samples of stream " + AStreamName);
			return 1;
		}
	}
}

/*
 * Reads harvest-grain yield data from `.yld` files under a card path, using a licence-created
 * AgLFFileClass component. Connect turns each sample group into a BlockMetadata block tagged with
 * its file name. It then fills `PdkIDs` and `PdkNames` so that blocks named "(NA)" can borrow the
 * name of another block with the same id. Load later walks a Pdk's blocks and calls GetGroup,
 * which keeps one file open in static fields and caches its groups by stream name, so consecutive
 * blocks from the same file do not re-read it. Because that cache is static and shared by every
 * instance, Connect closes any file GetGroup left open.
 */
using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using MiteTra;
using AgLLicenseContext = Fenleza.AgLInsight.AgInsightLicenseContext;

namespace Fenleza.BrateRel
{
	internal partial class BrateRelHarvestReader : FPHarvestReader
	{
		static String _SerialNo = "";

		public override String Name
		{
			get { return "BrateRel Yield"; }
		}

		public override String Description
		{
			get { return "BrateRel Compatible Yield Monitor"; }
		}

		/// <summary>
		/// `CurrentFileName` names the file now open in `AgFile`, and `Groups` maps that file's
		/// stream names to its sample groups; an empty name means no file is open yet.
		/// </summary>
		static string CurrentFileName  = "";
		static Hashtable Groups;
		static AgLFFileClass AgFile;

		/// <summary>
		/// `PdkIDs` maps id to name and `PdkNames` maps name to id; they are filled in Connect, and
		/// GetGroup reads `PdkIDs`, so Connect must run before Load.
		/// </summary>
		Hashtable PdkIDs;
		Hashtable PdkNames;

		public override int Connect(String ACardPath)
		{
			base.Connect(ACardPath);

			// Closes the file GetGroup may have left open from an earlier load; with the name
			// cleared, the next GetGroup creates a fresh component.
			if(CurrentFileName.Length != 0)
			{
				if(AgFile != null)
					AgFile.CloseFile();
				CurrentFileName = "";
			}

			// When the search reports no `.yld` matches, returns 1 before any block is added.
			if(SearchForFiles("*.yld") == 0)
				return 1;

			int rc = 0;

			PdkIDs = new Hashtable();
			PdkNames = new Hashtable();

			try
			{
				Log.Msg("BrateRel Harvest reader is connecting to " + ACardPath);
				AgLLicenseContext context = new AgLLicenseContext();

				Log.Msg("The license context is " + context.UsageMode);

				// The component is built through LicenseManager with the licence context rather
				// than by a plain constructor.
				AgLFFileClass file = LicenseManager.CreateWithContext(typeof(AgLFFileClass), context) as AgLFFileClass;

				Log.Msg("AgLFFileClass created");

				AgLFFileType eFileType = AgLFFileType.AgLFFileTypeUnknown;
				string sName = "", sDesc = "", sTimestamp = "";
				foreach(String fileName in Files)
				{
					try
					{
					file.FileInfo(fileName,
						ref eFileType, ref sName, ref sDesc, ref sTimestamp);
					file.ReadFile(fileName);

					// Only the first mode of the first system is examined (the collections are
					// 1-based); a file whose mode is not harvest-grain adds no blocks.
					AgLFMode mode = file.Systems[1].Modes[1];
					if(mode.ModeType == AgLFObjectType.AgLFObjectTypeHarvGrain)
					{
						int grpNo = mode.SampleGrps.Count;
						try
						{
							// Adds one block per sample group, stamped with its file name so
							// GetGroup can reopen that file later.
							foreach(AgLFHarvGrainSampleGrp group in mode.SampleGrps)
							{
								BlockMetadata md = GetMetadata(group);
								md.FileName = fileName;
								AddBlock(md);
							}
						}
						catch (Exception ex)
						{
							Log.Msg("Ag Harvest Reader failed to load the data group");
							// A failing group adds a placeholder block warning against import and
							// sets rc to 2; blocks added before the failure stay.
							BlockMetadata md = new BlockMetadata();
							md.ClientName = "Damaged data block, do not import";
							AddBlock(md);
							Log.Msg("Damaged group in the harvest file" + ex);
							rc = 2;
						}
					}
					}
					catch(Exception ex)
					{
						Log.Msg("BrateRel HWR failed to read file " + fileName + ": " + ex);
						rc = 2;
					}
					finally
					{
						// Runs after every file, whether or not it failed, so the single file
						// object can be reused for the next one.
						file.CloseFile();
					}
				}
			}
			catch(Exception ex)
		    {
				// Only logs the failure; rc is unchanged and the code continues with whatever
				// blocks were added.
				Log.Msg("BrateRel HWR connection exception: " + ex);
		    }



			// On the first pass, the first id seen for each name and the first name seen for each
			// id win, and "(NA)" names are skipped.
			foreach(BlockMetadata md in Blocks)
			{
				if(md.PdkName != "(NA)")
				{
					if(!PdkNames.ContainsKey(md.PdkName))
						PdkNames.Add(md.PdkName, md.PdkId);
					if(!PdkIDs.ContainsKey(md.PdkId))
						PdkIDs.Add(md.PdkId, md.PdkName);
				}
			}

			// On the second pass, an "(NA)" block takes the name recorded for its id; for example,
			// an "(NA)" block with id 7 becomes "North" if another block with id 7 is named
			// "North".
			foreach(BlockMetadata md in Blocks)
			{
				if(md.PdkName == "(NA)")
					if(PdkIDs.ContainsKey(md.PdkId))
					md.PdkName = (String)PdkIDs[md.PdkId];
			}

			// Runs after the backfill, so the merge sees the resolved names.
			MergeMetadata();
			return rc;
		}

		/// <summary>
		/// Ids 1 and 9 both give "1000Seeds"; 8 and any id outside 1–14 give an empty string.
		/// </summary>
		static private String AgUnitsToString(int UnitId)
		{
            switch(UnitId)
            {
                case 1:
                    return "1000Seeds";
                case 2:
                    return "lb";
                case 3:
                    return "gal";
                case 4:
                    return "quart";
                case 5:
                    return "pints";
                case 6:
                    return "oz";
                case 7:
                    return "ton";
                
                case 9:
                    return "1000Seeds";
                case 10:
                    return "kg";
                case 11:
                    return "g";
                case 12:
                    return "l";
                case 13:
                    return "ml";
                case 14:
                    return "t";
                default:
		            return "";

            }
        }
        

        /// <summary>
        /// Ids 1 to 6 map to a label; any other id gives an empty string.
        /// </summary>
        static private String AgMachineNameToString(int type)
        {
            switch(type)
            {
                case 1:     // "YM2000":
                    return "YM2000";
                case 2:     //"PF3000":
                    return "PF3000";
                case 3:     // "CASE":
                    return "CASE";
                case 4:     // "CASEG13":
                    return "CASEG13";
                case 5:     // "PFL":
                    return "PFL";
                case 6:     // "PFL2":
                    return "PFL2";
                default:
                    return "";
            }
        }

        

		/// <summary>
		/// Returns the sample group for a block's stream, reading a file only when the block names
		/// a different file from the one open. The first call creates `AgFile`, and a file switch
		/// closes the old file and rebuilds `Groups`.
		/// </summary>
		AgLFHarvGrainSampleGrp GetGroup(BlockMetadata bmd)
		{
			String AFilePath = bmd.FileName;

			if(CurrentFileName.Length == 0)
			{
				CurrentFileName = AFilePath;
				AgLLicenseContext context = new AgLLicenseContext();
				AgFile = LicenseManager.CreateWithContext(typeof(AgLFFileClass), context) as AgLFFileClass;
			}
			else
			{
				if(CurrentFileName == AFilePath)
				{
					return Groups[bmd.StreamName] as AgLFHarvGrainSampleGrp;
				}
				AgFile.CloseFile();
				CurrentFileName = AFilePath;
			}

			Groups = new Hashtable();

			AgFile.ReadFile(CurrentFileName);

			AgLFMode mode = AgFile.Systems[1].Modes[1];
			if(mode.ModeType == AgLFObjectType.AgLFObjectTypeHarvGrain)
			{
				int grpNo = mode.SampleGrps.Count;
				try
				{
					foreach(AgLFHarvGrainSampleGrp group in mode.SampleGrps)
					{
						BlockMetadata md = GetMetadata(group);
						// Applies the same id-based name backfill as Connect, using the `PdkIDs`
						// built there.
						if(md.PdkName == "(NA)" 
							&& PdkIDs.ContainsKey(md.PdkId))
							md.PdkName = (String)PdkIDs[md.PdkId];
						md.FileName = CurrentFileName; 
						// Hashtable.Add throws on a duplicate stream name; the catch below keeps
						// the groups added so far.
						Groups.Add(md.StreamName, group);
					}
				}
				catch (Exception ex)
				{
					Log.Msg("Damaged group in the harvest file " + ex);
				} 
			}
			// Gives null when the stream is not in the file, for example after a damaged group or
			// a mode that is not harvest-grain; Load skips null groups.
			return Groups[bmd.StreamName] as AgLFHarvGrainSampleGrp;
		}



		/// <summary>
		/// Builds one FPHarvestData per group and collects them into `d`, which is rectified,
		/// sorted, averaged and handed to FPG. It returns 10, with nothing added to FPG, when
		/// UpdateProgress returns false.
		/// </summary>
		public override int Load(FPGeneric FPG, String AStreamName)
		{
			Log.Msg("BrateRel Harvest Reader is loading stream " + AStreamName);
			PdkMetadata md = GetPdk(AStreamName);
			
			if(!UpdateProgress(md))
				return 10;

			FPHarvestData d = CreateHarvestData(md);
			int modeCount = 0;
			String modeName = "Undefined";
			int rc = 0;

			foreach(BlockMetadata bmd in md.Blocks)
			{
				AgLFHarvGrainSampleGrp Group = GetGroup(bmd);
				if(Group != null)
				{
					// `modeCount` rises each time the mode instance name differs from the previous
					// group's name and becomes the LoadNumber; the names A, A, B, A give 1, 1, 2,
					// 3.
					if(modeCount == 0)
					{
						modeName = Group.ModeInstance.Name;
						modeCount ++;
					}
					else
					{
						if(modeName != Group.ModeInstance.Name)
						{
							modeName = Group.ModeInstance.Name;
							modeCount ++;
						}
					}

					double 	flow_scale = Group.HarvGrainModeInst.HarvGrainCrop.UnitScaleFactor;
					
					FPHarvestData LoadData = CreateHarvestData(md);

					FPCrop c = new FPCrop(Group.HarvGrainModeInst.HarvGrainCrop.CropID,
						Group.HarvGrainModeInst.HarvGrainCrop.Description);
					LoadData.Crop = c;

					LoadData.Machine = new FPMachine(Group.HarvGrainModeInst.HarvGrainEquipment.EquipmentID,
						Group.HarvGrainModeInst.HarvGrainEquipment.Name);

					try
					{
						LoadData.StartTime = Group.TimeStamp;
						LoadData.Season = LoadData.StartTime.Year;

						int num_samples = Group.Samples.Count;
						int modes = Group.NumSampleColumns;

						int i;

						double Moisture;
						double SensorLoad = 0;
						double SwathSpacing;

						AgLFSamples samples = Group.Samples;

						DateTime dt;

						// The samples collection is 1-based.
						for(i = 1; i <= samples.Count; i++)
						{
							AgLFSample sample = samples[i];

							if(sample is IAgLFHarvGrainSample)
							{
								FPHarvestRecord r = new FPHarvestRecord();
								r.Time = sample.TimeStamp;

								IAgLFHarvGrainSample GrainSample = sample as IAgLFHarvGrainSample;
								int iModes = GrainSample.SwathDataSamples.Count;

								foreach(AgLFSwathDataSample ss in GrainSample.SwathDataSamples)
								{
									// Only flow swath entries make records, one record per entry,
									// so a grain sample with two flow entries yields two records
									// with the same time.
									if(ss.SwathDataSampleType == AgLFSwathDataSampleType.AgLFSwathDataSampleTypeHarvGrainFlow)
									{
										IAgLFHarvGrainFlowSDSample FlowSample = ss as IAgLFHarvGrainFlowSDSample;
									   
										r.HWWidth = SwathSpacing = FlowSample.SwathWidth;
										// Area is distance times swath width; for example, a
										// distance of 2 and a width of 10 give an area of 20.
										r.Area = GrainSample.Distance * SwathSpacing;

										Pt3 p = new Pt3();
										p.x = GrainSample.Longitude;
										p.y = GrainSample.Latitude;
										p.z = GrainSample.Elevation;
										r.Coords = p;

										r.LoadNumber = modeCount;

										// Add the HWW's Distance to this harvest records distance
										r.HWDistance =  GrainSample.Distance;
										SensorLoad = FlowSample.SampleValue;

										// Use BrateRel's new conversion factor, if available - scaled by the logged value units
										SensorLoad /= flow_scale;
										r.WetMass = SensorLoad;

										if(FlowSample.MoistureMode == AgLFMoistureMode.AgLFMoistureModeManual)
											Moisture = FlowSample.ManualMoistureContent;
										else
											Moisture = FlowSample.AutoMoistureContent;
										r.Moisture = Moisture;
										// Wet yield is set only when the area is positive; a mass
										// of 50 over an area of 20 gives 10 × 50 / 20 = 25.
										if(r.Area > 0)
											r.WetYield = 10.0 * r.WetMass / r.Area;

										LoadData.Add(r);
										// Returning here still runs the finally block below, but
										// `d` never reaches FPG.
										if(!UpdateProgress(r))
											return 10;
									}                                                                                
								}                               
							}
					
							dt = sample.TimeStamp;
							sample.ToString();
						}
					}
					catch(Exception ex)
					{
						// A failure is logged and shown in a dialog; the records collected before
						// it are still kept by the finally block.
						String msg = "BrateRel harvest data importing module have detected a damaged data block\r\n";
						msg = msg + "File :" + AStreamName + "\r\n";
						msg +=  "Message: " + ex + "\r\n";
						msg += "The data block will not be imported";
						Log.Msg(msg);
						System.Windows.Forms.MessageBox.Show(msg);
						rc = 0;
					}
					finally
					{
						d.Add( LoadData );
					}
				}
			}
			// Post-processing runs once over all groups, after every block has been added.
			d.Rectify();
			d.SortByTime();
			d.CalcAvg();
			FPG.AddHarvestData(d);
			return rc;
		}
	}
}

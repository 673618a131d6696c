/*
 * Reads John Deere RCD card data into the FP import model, using the TgStreams, ProviderProps and
 * directory helpers inherited from its base reader. Load turns the blocks of one paddock stream
 * into harvest data: each log task region with a wet-mass meter becomes one FPHarvestData whose
 * records carry position, time, moisture, wet mass, yield and harvest rate. LoadJobs walks every
 * file stream and registers farms, paddocks, machines, crops, operators, consumables and
 * operations. It then drops duplicate operations and groups the rest into one job per task region.
 * Both switch to the home directory first and switch back before each return shown.
 */
using System;
using System.Collections;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.JohnDeere;
using JohnDeere.EquipmentInterface.RCD.Common;
using JohnDeere.EquipmentInterface.RCD.ExportData;
using JohnDeere.EquipmentInterface.RCD.ImportData;
using JohnDeere.EquipmentInterface;
using JohnDeere.Collections;
using JohnDeere.UnitSystem;
using JohnDeere.RCDImportData;
using JohnDeere.EquipmentInterface.Archive;
using JohnDeere.RepresentationSystem;
using JohnDeere.GISGeneral.Interfaces;

namespace Fenleza.RCD
{
	internal class JDRCDHarvestReader : Fenleza.JohnDeere.EICHarvestReader
	{
		/// <summary>
		/// Import of the first stream, cached across Load calls and cleared by Connect so a newly
		/// connected card is imported again.
		/// </summary>
		private RcdImportModelRoot setupRoot = null;
        

		public override string Name
		{
			get
			{
				return "GreenStar 2";
			}
		}
		public override string Description
		{
			get
			{
				return "John Deere Green Star II";
			}
		}

		protected override string StdExt 
		{
			get{ return "FDL";}
		}

        public override int Connect(string ACardPath)
        {
            // Dropping the cache before the base connect makes the next Load re-import stream 0
            // from the new card.
            setupRoot = null;
            return base.Connect(ACardPath);
        }

        /// <summary>
        /// Copies the setup's clients, farms, fields (as paddocks), operators, crops, jobs and
        /// machines into fpg; each loop also assigns the matching fph member, so fph ends up with
        /// the last item of every list.
        /// </summary>
        private static void LoadSetup(FPGeneric fpg, ref FPHarvestData fph, Setup setup)
		{
			FPClient cl;
			foreach(Client c in setup.Clients)
			{
				cl= new FPClient(c.Erid,c.Name);
				fpg.AddClient(cl);
                fph.Client = cl;
			}
			FPFarm f;
			foreach(Farm fm in setup.Farms)
			{
				f= new FPFarm(fm.Erid,fm.Name);
				// Farms link to their client, and paddocks to their farm, by erid rather than by
				// object.
				f.ClientErid = fm.Client.Erid;
				fpg.AddFarm(f);
                fph.Farm = f;
			}
			FPPaddock pdk;
			foreach(Field fe in setup.Fields)
			{
				pdk = new FPPaddock(fe.Erid,fe.Name);
				pdk.FarmErid = fe.Farm.Erid;
				fpg.AddPaddock(pdk);
                fph.Paddock = pdk;
			}
			FPOperator o;
			foreach(Operator op in setup.Operators)
			{
				o = new FPOperator(op.Erid,op.Name);
				fpg.AddOperator(o);
                fph.Operator = o;
			}
            FPCrop cr;
			foreach(Crop cp in setup.Crops)
			{
				cr = new FPCrop(cp.Id, cp.Name);
				// Each crop goes through FindAndUpdate on fpg before it is added.
				fpg.FindAndUpdate(cr);
				fpg.AddCrop(cr);
                fph.Crop = cr;
            }
            FPJob jo;
            foreach (Job jb in setup.Jobs)
            {
              jo = new FPJob(jb.Erid, jb.Name);
              fpg.AddJob(jo);
              fph.Job = jo;
            }
            FPMachine m;
			foreach(Machine mc in setup.Machines)
			{
				m = new FPMachine(mc.Erid,mc.Name);
				fpg.AddMachine(m);
                fph.Machine = m;
			}
		}

		public override int Load(FPGeneric FPG, string AStreamName)
		{
			Fenleza.Common.Log.Msg("JD RCD Harvest Reader is loading stream " + AStreamName);

			SwitchToHomeDir();

			// Only the first Load after Connect imports stream 0.
			if (setupRoot == null)
			{
			  setupRoot = TgStreams[0].Import(ProviderProps) as RcdImportModelRoot;
			}

			PdkMetadata pdk = GetPdk(AStreamName);
			// A false answer from UpdateProgress means the user cancelled; the directory is
			// restored before returning.
			if (UpdateProgress(pdk) == false)
			{
				SwitchDirBack();
				return ActionResult.lrCancelled;
			}
			// Paddock-level container; every task region becomes its own child FPHarvestData added
			// to it.
			FPHarvestData fph = CreateHarvestData(pdk);
			FPHarvestData fph2;
			string loadnumber = "Undefined";
			// These two persist across all blocks and regions of this call, so load numbers keep
			// counting up from one task region to the next.
			int count = 0;
			foreach (BlockMetadata bm in pdk.Blocks)
			{
				// Maps the block's stream name to its index in TgStreams.
				int si = GetStreamIdx(bm.StreamName);

				RcdImportModelRoot setupRoot2 = null;
				try
				{
					TargetStream stream = TgStreams[si];
				  setupRoot2 = stream.Import(ProviderProps) as RcdImportModelRoot;
				  setupRoot2.RCDLogFile.ProcessTotals();
				}
				catch (Exception se)
				{
					// A stream that fails to import is reported and the loop moves on; the next
					// try has its own catch, so one bad block does not stop the rest.
					string error = "GSx Harvest Reader error: Invalid stream " + TgStreams[si].DisplayName + ". The file is possible broken. The system will attempt to continue download the data.\r\n\r\nSystem message:\r\n" + se;
					Log.Msg(error);
					System.Windows.Forms.MessageBox.Show(error, "Harvest Data Error");
				}

				try
				{
					foreach (RCDLogBlock block in setupRoot2.RCDLogFile.LogBlocks)
					{
						fph2 = CreateHarvestData(pdk);
						LogTaskRegion ltr = block.ConfigBlock.LogTaskRegion;

						ConfigSetup setup = block.ConfigBlock.Setup;

						// The task region id becomes the erid of this region's harvest data.
						fph2.Erid = ltr.TaskRegionId;
						if (ltr.Machine != null)
						{
							fph2.Machine = new FPMachine(ltr.Machine.Erid, ltr.Machine.Name);
							fph2.Machine.MachineType = new FPMachineType(ltr.Machine.MachineType.Erid, ltr.Machine.MachineType.Name);
						}
						if (ltr.Crop != null)
						{
							fph2.Crop = new FPCrop(ltr.Crop.Id, ltr.Crop.Name);
						}
						if (ltr.Operator != null)
						{
							fph2.Operator = new FPOperator(ltr.Operator.Erid, ltr.Operator.Name);
						}

						if (fph2.Machine != null)
						{
							// The machine type is matched before the machine that refers to it.
							FPG.FindAndUpdate(fph2.Machine.MachineType);
							FPG.FindAndUpdate(fph2.Machine);
						}

						fph2.Job = new FPJob();
						VariableNumber width = block.ConfigBlock.GetWidth();
						// Width is converted to meters; it serves as machine width and as each
						// record's swath width.
						width.TargetUnitOfMeasure = JDUnits.uomMeter;
						if (fph2.Machine != null)
						{
							fph2.Machine.Width = width.TargetValue;
						}

						fph2.StartTime = ltr.TimeStamp;
						int wetyieldrepId = -1;
						foreach (LogOperation lo in ltr.LogOperations)
						{
							// Only harvest operations are scanned for meters, crop and load
							// number.
							if (lo.OperationClass.ToString() == "dtiHarvest")
							{
								foreach (Meter meter in lo.Meters)
								{
									if (meter.MeasuredElement.Representation.DomainID == "vrHarvestMoisture")
									{
										int k = meter.Id;
									}
									if (meter.MeasuredElement.Representation.DomainID == "vrYieldWetMass")
									{
										// Only the presence of a wet-mass meter matters: the
										// region is skipped below when none is found.
										wetyieldrepId = meter.Id;
									}
								}
								if (lo.Crop != null)
								{
									fph2.Crop = new FPCrop(lo.Crop.Id, lo.Crop.Name);
								}
								// The first harvest operation starts load 1; each change of load
								// number adds one. Load numbers "A", "A", "B" give count 2.
								if(count == 0)
								{
									loadnumber = lo.LoadNumber;
									count++;
								}
								else
								{
									if(loadnumber!=lo.LoadNumber)
									{
										loadnumber = lo.LoadNumber;
										count++;
									}
								}
							}
						}
						// Regions with no wet-mass meter add nothing to fph.
						if (wetyieldrepId < 0)
							continue;

						IStatefulTimeFilter filter = StatefulTimeFilterFactory.CreateFilter(false);
						// Get logging interval passed to Greenstar V (milliseconds)
						UnitOfMeasure uom = UnitSystemManager.Instance.UnitOfMeasures["ms"];
						INumber interval = ltr.LogInterval;
						// With no logged interval the filter keeps its own default.
						if (!JDMath.IsNull(interval))
						{
							interval.TargetUnitOfMeasure = uom;
							filter.LogInterval = (int)interval.TargetValue;
						}

						// The cursor is reset before walking the shapes; each shape yields one
						// record.
						ltr.SpatialLayer.ResetShapeCursor();
						while (ltr.SpatialLayer.MoveToNextShape() == true)
						{
							FPHarvestRecord h = new FPHarvestRecord();
							h.HWWidth = width.TargetValue;
							ProcessHarvestOperation(ltr, h);
							h.HarvestRate = 0.0; 
							// Every record of the region gets the load count reached after
							// scanning its operations.
							h.LoadNumber = count;
							if(fph2.Records.Count > 0)
							{
								TimeSpan ts = h.Time - (fph2.Records[fph2.Records.Count-1] as FPHarvestRecord).Time;
								if(ts.TotalMilliseconds > 0.0d)
								{
									// WetMass is in kilograms and the gap in milliseconds, so 3600
									// × kg/ms gives tonnes per hour: 2 kg over 1000 ms gives 7.2.
									// The first record, or one with no time gap, keeps a rate of
									// 0.
									h.HarvestRate = 3600.0d * h.WetMass/ts.TotalMilliseconds;
								}
							}
							fph2.Add(h);
							// A cancel here returns at once, so fph is never added to FPG.
							if (UpdateProgress(h) == false)
							{
								SwitchDirBack();
								return ActionResult.lrCancelled;
							}
						}
					Log.Msg("JD GS2 Task Region processed: " + fph2.ToString());
						fph.Add(fph2);
					}
				}
				catch (Exception exc)
				{
					string error = "RCD Harvest reader failed to import a task region\r\nSystem message:\r\n" + exc;
					Log.Msg(error);
					System.Windows.Forms.MessageBox.Show(error);
				}
			}
			// Runs only once every block and region has been added to fph.
			fph.Rectify();
			fph.SortByTime();
			fph.CalcAvg();
			FPG.AddHarvestData(fph);
			SwitchDirBack();
			return ActionResult.lrAccept;
		}

		/// <summary>
		/// Splits "Client,Farm,Pdk,Operation": "C1, F1, P1, Harvest" gives client C1, farm F1,
		/// paddock P1 and operation Harvest, each trimmed.
		/// </summary>
		protected override BlockMetadata ParseStreamName(System.String name)
		{
			BlockMetadata bm = new BlockMetadata();
			try
			{
				// FORMAT is Client,Farm,Pdk,Operation Name

				int pos = name.IndexOf(',');
				// A name with no comma at all is not a stream of this form.
				if (pos < 0)
					return null;
				int prev = 0;
				bm.ClientName = name.Substring(0, pos).Trim();
				prev = pos + 1;
				pos = name.IndexOf(',', prev);
				// If the second or third comma is missing, IndexOf gives -1, Substring throws, and
				// the catch below logs and returns null.
				bm.FarmName = name.Substring(prev, pos - prev).Trim();
				prev = pos + 1;
				pos = name.IndexOf(',', prev);
				bm.PdkName = name.Substring(prev, pos - prev).Trim();
				prev = pos + 1;
				// Everything after the third comma, commas included, is the operation name.
				string operationname = name.Substring(prev).Trim();
				Log.Msg("Stream: " + name + "\r\n");
				
				bm.OperationName = operationname;
				return bm;
			}
			catch (System.Exception exc)
			{
				Log.Msg("JD RCD Harvest Reader is unable to process a Stream Name: " + name + "\r\n\r\nSystem Message:\r\n" + exc);
			}
			return null;
		}

		private static void ProcessHarvestOperation(LogTaskRegion taskRegion, FPHarvestRecord h)
		{
			// The current shape is cast to a point; its raw coordinates are stored without unit
			// conversion.
			IPointShape shape = (IPointShape) taskRegion.SpatialLayer.CurrentShape;
			h.Coords.x = shape.X.SourceValue;
			h.Coords.y = shape.Y.SourceValue;
			if (null != taskRegion.SpatialLayer.Elevation)
			{
				// Elevation is stored in meters, and only when the layer has elevation data.
				taskRegion.SpatialLayer.SpatialValueElevation.Value.TargetUnitOfMeasure = JDUnits.uomMeter;
				h.Coords.z = taskRegion.SpatialLayer.SpatialValueElevation.Value.TargetValue;
			}
			double d = 0.0;
			taskRegion.SpatialLayer.SpatialValueDistance.Value.TargetUnitOfMeasure = JDUnits.uomMeter;
			d = taskRegion.SpatialLayer.SpatialValueDistance.Value.TargetValue;
			h.HWDistance = d;
			// Area is swath width times distance in square meters: 9 m × 2 m gives 18 m².
			h.Area = h.HWWidth * d;

			if (null != taskRegion.SpatialLayer.SpatialValueTime.Value)
			{
				// The time value is a millisecond offset from the layer's start time.
				TimeSpan ts = new TimeSpan(0, 0, 0, 0, (int) taskRegion.SpatialLayer.SpatialValueTime.Value.SourceValue);
				DateTime dt = taskRegion.SpatialLayer.StartTime + ts;
				long longdate = ((((dt.Day * 24L) + dt.Hour) * 60 + dt.Minute) * 60 + dt.Second) * 1000 + dt.Millisecond;
				h.Time = dt;
			}

			//Now determine if this TimeStamp record processed a harvest operation.

			foreach (LogOperation op in taskRegion.LogOperations)
			{

				if (op.OperationClass.ToString() == "dtiHarvest")
				{
					foreach (Meter m in op.Meters)
					{
						// Meters without rates are skipped.
						if (m.HasRates() == false)
						{
							continue;
						}
						switch (m.MeasuredElement.Representation.DomainID)
						{
							case "vrHarvestMoisture":
								if (null != ((ISpatialValueRepresentationNumber) m.MeasuredElement.VRColumn.SpatialValue).Value)
								{
									h.Moisture = ((ISpatialValueRepresentationNumber) m.MeasuredElement.VRColumn.SpatialValue).Value.SourceValue;
                  // The raw moisture value is divided by 100, so 14 becomes 0.14.
                  h.Moisture /= 100;
								}
								else
								{
									h.Moisture = 0.0;
								}
								break;
							case "vrYieldWetMass":
								if (null != ((ISpatialValueRepresentationNumber) m.MeasuredElement.VRColumn.SpatialValue).Value)
								{
									((ISpatialValueRepresentationNumber) m.MeasuredElement.VRColumn.SpatialValue).Value.TargetUnitOfMeasure = JDUnits.uomKg;
									h.WetMass = ((ISpatialValueRepresentationNumber) m.MeasuredElement.VRColumn.SpatialValue).Value.TargetValue;
								}
								else
								{
									h.WetMass = 0.0;
								}
								break;
						}
					}
				}
			}
			// Yield is only set when the area is positive; 10 × kg/m² gives tonnes per hectare: 9
			// kg over 18 m² gives 5.
			if (h.Area > 0.0d)
			{
				h.WetYield = 10 * h.WetMass / h.Area;
			}
		}
		
		/// <summary>
		/// Builds farms, paddocks, machines, crops, operators, consumables and operations from
		/// every file stream, then replaces FPG's operations and jobs with the merged and grouped
		/// result.
		/// </summary>
		public int LoadJobs(FPGeneric FPG)
		{
			Log.Msg("JD RCD Harvest Reader is loading Jobs");

			DlgSimpleProgress progress = new DlgSimpleProgress();
			
			progress.Title= "Downloading Jobs...";
			progress.Update(5,100,"");
			progress.Show();

			SwitchToHomeDir();

			int cont = 0;
			foreach(TargetStream t in TgStreams)
			{
				RcdImportModelRoot setup = null;

				progress.Description = t.EntryName;
				progress.Comment = "File "+(++cont).ToString()+" of "+TgStreams.Count.ToString();
				// An abort restores the directory and disposes the progress dialog before
				// returning cancelled.
				if (progress.Update(cont, TgStreams.Count) == UserAction.RequestAbort)
				{
					SwitchDirBack();
					progress.Dispose();
					return ActionResult.lrCancelled;
				}
				// Only file entries are read; other entry types are passed over.
				if(t.EntryType == EntryType.File)
				{	
					try
					{
					  // An import that throws is logged; the next try logs any failure reading
					  // this setup, so the remaining streams are still read.
					  setup = (t.Import(ProviderProps) as RcdImportModelRoot);
					}
					catch (System.Exception e)
					{
						string error = "RCD Reader error: Invalid stream " + t.DisplayName + ". The file is possible broken. The system will attempt to continue download the data.\r\n\r\nSystem message:\r\n" + e;
						Log.Msg(error);
					}
					try
					{
						if (setup.RCDLogFile != null)
						{
							BlockMetadata bm = ParseStreamName(t.EntryName);
							if (bm != null)
							{
								// Farms and paddocks are found or created by name.
								FPFarm f = FPG.Farms.ForceGet(bm.FarmName);
								f.StrID = "RCDFarm" + f.Name;

								FPPaddock pdk = FPG.Paddocks.ForceGet(bm.PdkName);
								// The paddock StrID includes the farm name, so same-named paddocks
								// on different farms get different StrIDs.
								pdk.StrID = "RCDPdk" + f.Name + pdk.Name;
								pdk.FarmErid = f.Erid;

								foreach (RCDLogBlock block in setup.RCDLogFile.LogBlocks)
								{
									LogTaskRegion region = block.ConfigBlock.LogTaskRegion;
									FPCrop cr = null;
									if (region.Machine != null)
									{
										FPMachine m = new FPMachine(region.Machine.Erid, region.Machine.Name);
										m.MachineType = new FPMachineType(region.Machine.MachineType.Erid, region.Machine.MachineType.Name);
										m.StrID = "RCDMachine" + m.Name + m.MachineType.Name;
										m.AddSelf(FPG);
									}
									if (region.Crop != null)
									{
										cr = new FPCrop(region.Crop.Id, region.Crop.Name);
										cr.StrID = "RCDCrop" + cr.Name;
										cr.AddSelf(FPG);
									}
									if (region.Operator != null)
									{
										FPOperator o = new FPOperator(region.Operator.Erid, region.Operator.Name);
										o.StrID = "RCDOperator" + o.Name;
										o.AddSelf(FPG);
									}
									foreach (LogOperation op in region.LogOperations)
									{
										try
										{
											FPOperation fpOp = new FPOperation();
											fpOp.Name = op.OperationClass.EnumerationMember.Name;
											// Application splits on its product type, Fertilizer
											// giving "Fertilizing" and anything else "Spraying";
											// unknown classes become "Other".
											switch (op.OperationClass.EnumerationMember.DomainID)
											{
												case "dtiTillage": fpOp.Class = "Tillage"; break;
												case "dtiSeeding": fpOp.Class = "Seeding"; break;
												case "dtiHarvest": fpOp.Class = "Harvesting"; break;
												case "dtiApplication":
													fpOp.Class =
														(op.Product is Fertilizer) ?
														"Fertilizing" : "Spraying";
													break;
												case "dtiOther": fpOp.Class = "Other"; break;
												default: fpOp.Class = "Other"; break;
											}
											// StrID is built from name, class, paddock name,
											// consumable name and content date, in that order.
											fpOp.StrID = "RCDOp" + fpOp.Name + fpOp.Class;
											fpOp.PdkErid = pdk.Erid;
											fpOp.StrID += pdk.Name;
											// Stays Nothing when the product is neither a crop
											// variety nor a fertilizer.
											FPConsumable con = FPConsumable.Nothing;
											if (op.Product is CropVariety)
											{
												FPConType t2 = FPG.ConsumableTypes.ForceGet("CropVariety");
												con = new FPConsumable(op.Product.Name);
												con.Erid = op.Product.Erid;
												con.TypeErid = t2.Erid;
												// A crop variety product is also registered as a
												// crop under the consumable's erid and name.
												cr = new FPCrop(con.Erid, con.Name);
												cr.AddSelf(FPG);
												fpOp.StrID += con.Name;
											}
											if (op.Product is Fertilizer)
											{
												FPConType t2 = FPConType.Fertilizer;
												con = new FPConsumable(op.Product.Name);
												con.Erid = op.Product.Erid;
												con.TypeErid = t2.Erid;
												fpOp.StrID += con.Name;
											}
											con.StrID = "RCDCon" + con.Name;
											con.AddSelf(FPG);
											fpOp.ID = op.Id;
											fpOp.ConErid = con.Erid;
											// These parameters feed CreateOpSignature and
											// AssembleJobs: TaskErid and ContentDate form part of
											// the signature, while RegionErid, TaskName and
											// ContentDate shape the jobs.
											fpOp.AddParam("FarmErid", f.Erid);
											fpOp.AddParam("TaskErid", setup.RCDLogFile.LogHeader.Task.Erid);
											fpOp.AddParam("ContentDate", t.ContentDate);
											fpOp.AddParam("TaskName", setup.RCDLogFile.LogHeader.Task.Name);
											fpOp.AddParam("LoadNumber", op.LoadNumber);
											fpOp.AddParam("RegionErid", region.TaskRegionId);
											fpOp.StrID += t.ContentDate.Date.ToShortDateString();

											fpOp.AddSelf(FPG);
										}
										catch (System.Exception e1)
										{
											Log.Msg("RCD Job Loader is failed to load operation.\r\n\r\nSystem Message: " + e1);
										}
									}
								}
							}
						}
					}
					catch (System.Exception e2)
					{
						Log.Msg("RCD Job importer is failed to read Green Star II Task data\r\n\r\nSmart Machines will ignore the error and try to continue.\r\n\r\nSystem nessage: " + e2);
					}
				}
			}

			// Duplicates are removed before jobs are built. Only Operations and Jobs are copied
			// back into FPG; farms, paddocks, crops and consumables are the same collections in
			// both.
			FPGeneric src = MergeOperations(FPG);
			AssembleJobs(src);
			FPG.Operations = src.Operations;
			FPG.Jobs = src.Jobs;

			SwitchDirBack();
			progress.Dispose();
			return ActionResult.lrAccept;
		}
		
		/// <summary>
		/// Looks up a job under each operation's RegionErid. When none is found, it creates one
		/// with that erid, the TaskName as name and the ContentDate as date, then adds it to FPG.
		/// </summary>
		private void AssembleJobs(FPGeneric FPG)
		{
			FPJob job;
			FPJob job2;
			foreach(FPOperation op in FPG.Operations.Values)
			{
				if(FPG.Jobs.ContainsKey((Guid) op["RegionErid"]))
				{
					job = (FPJob) FPG.Jobs[(Guid) op["RegionErid"]];
					job.AddOperation(FPG,op);
				}
				else
				{
					job2 = new FPJob((Guid) op["RegionErid"], (string) op["TaskName"]);
					job2.Date = (DateTime) op["ContentDate"];
					job = job2;
					job.AddOperation(FPG,op);
					job.AddSelf(FPG);
				}
			}
			// Names are updated only after every operation has been attached.
			foreach(FPJob j in FPG.Jobs.Values)
			{
				j.UpdateSmartName(FPG);
			}
		}

		/// <summary>
		/// Concatenates name, ID, class, paddock erid, task erid and the short content date; two
		/// operations equal on all six are treated as one.
		/// </summary>
		private string CreateOpSignature(FPOperation op)
		{
			string newSign = "";
			newSign += op.Name + op.ID + op.Class + op.PdkErid;
			newSign += (Guid) op["TaskErid"] + ((DateTime) op["ContentDate"]).ToShortDateString();
			return newSign;
		}

		/// <summary>
		/// Keeps the first operation met for each signature and drops later ones; the new FPGeneric
		/// shares src's consumables, farms, paddocks and crops.
		/// </summary>
		private FPGeneric MergeOperations(FPGeneric src)
		{
			FPGeneric newFPG = new FPGeneric();
			newFPG.Consumables = src.Consumables;
			newFPG.Farms = src.Farms;
			newFPG.Paddocks = src.Paddocks;
			newFPG.Crops = src.Crops;
			ArrayList arr = new ArrayList();
			foreach(FPOperation op in src.Operations.Values)
			{
				string sign = CreateOpSignature(op);
				if(!arr.Contains(sign))
				{
					op.AddSelf(newFPG);
					arr.Add(sign);
				}
			}
			return newFPG;
		}
		

	}
}

/*
 * Reads yield data from a Case, New Holland or Voyager card. Connect opens the card and records
 * one block for each harvest load of each field of each farm, then merges the blocks into
 * paddocks. Load registers the card's combines and crops with the target once per connection. For
 * the chosen stream it then gathers that field's loads from the paddock's season. It rescales each
 * load's sample masses so they add up to the load's recorded crop weight. Load returns 0 on
 * success, 10 when the user aborts in the progress dialog, and 20 on failure. Disconnect closes
 * the card and clears the setup flag.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CNHVoyagerLib;
using MelviDex;
using Fenleza.Map;
using Fenleza.Common;

namespace Fenleza.Voyager
{
	internal class VoyagerHarvestReader : FPHarvestReader
	{
		CNHCardClass Card;

		bool SetupLoaded;
		private Hashtable Crops;

		private ArrayList Pdks;
		private bool IsVoyager2;
		public override string Name
		{
			get { return "Case New Holland Yield"; }
		}

		public override string Description
		{
			get { return "Case, New Holland or Voyager compatible Yield Monitor"; }
		}

		public override int Connect(string ACardPath)
		{
			IsVoyager2 = false;
			return Connect1(ACardPath);
		}

		private int Connect1(string ACardPath)
		{
			base.Connect(ACardPath);
			Card = new CNHCardClass();
			Card.Path = CardPath;
			Card.Open();
			Pdks = new ArrayList();
			try 
			{
				foreach (Farm farm in Card.Farms) 
				{
					foreach (Field field in farm.Fields) 
					{
						foreach (HarvestLoad loadInfo in field.HarvestLoads)
						{
							// A failing load loses only its own block, and the other loads are
							// still read.
							try 
							{
								BlockMetadata b = new BlockMetadata();
								// Name of Paddock in Fieldmate is limited to 30 chars. 
								// This can cause a name conflict. So we add the unique FieldID
								b.FarmName = farm.Name;
								b.PdkName = field.Name + " " + field.FieldID;
								b.StartTime = loadInfo.TimeLoadStarted;
								// The FieldID is kept so Load can fetch the field again with
								// get_FieldByID.
								b.PdkStrId = field.FieldID;
								AddBlock(b);
							} 
							catch (Exception exc) 
							{
								Log.Msg("Voyager Harvest Reader failed to download metadata.\r\n\r\nSystem Message:\r\n" + exc);
							}
						}
					}
				}
			} 
			catch (Exception exc) 
			{
				Log.Msg("Voyager Harvest Reader failed to download metadata.\r\n\r\nSystem Message:\r\n" + exc);
			}
			MergeMetadata();
			// A newly opened card must have its combines and crops registered again on the next
			// Load.
			SetupLoaded = false;
			return 0;
		}

		public override void Disconnect()
		{
			base.Disconnect();
			if (Card != null) {
				Card.Close();
			}
			Card = null;
			Crops = null;
			Pdks = null;
			SetupLoaded = false;
		}

		public override int Load(FPGeneric FPG, string AStreamName)
		{
			return Load1(FPG, AStreamName);
		}

		private int Load1(FPGeneric FPG, string AStreamName)
		{
			if (!SetupLoaded) 
			{
				// All combines share this single machine type.
				FPMachineType mt = new FPMachineType("Combine");
				if (Crops == null) 
					Crops = new Hashtable();
				else Crops.Clear();

				foreach (Combine comb in Card.Combines) 
				{
					FPMachine m = new FPMachine("Voyager " + comb.CombineID);
					m.MachineType = mt;
					foreach (TagType t in comb.TagTypes) 
					{
						string s = t.TagName;
					}
					FPG.AddMachine(m);
					foreach (CropType crop in comb.CropTypes) 
					{
						FPCrop c = new FPCrop(crop.GrainAnalyzerProductType, crop.Name);
						FPG.AddCrop(c);
					}
				}
				SetupLoaded = true;
			}

			PdkMetadata p = GetPdk (AStreamName);
			if (!UpdateProgress(p)) return 10;

			try
			{
				Field field = Card.get_FieldByID (p.PdkStrId);
				FPHarvestData data = CreateHarvestData(p);
				data.Name = AStreamName;

				try 
				{
					foreach (HarvestLoad loadInfo in field.HarvestLoads)
					{
						// Loads from other years belong to other season blocks of the same field.
						if (loadInfo.TimeLoadStarted.Year != p.Season) continue;

						FPHarvestData harvestResults = CreateHarvestData(p);

						double TotalArea = 0;
						double TotalWeight = 0;
						double ObservedWeight;

						foreach (HarvestSample sample in loadInfo.HarvestSamples) 
						{
							// Adding Records
							FPHarvestRecord r = new FPHarvestRecord();
							r.Coords = new Pt3();
							r.Coords.x = sample.Longitude;
							r.Coords.y = sample.Latitude;
							r.Coords.z = sample.Altitude;
							// When any counted mass exists, the rescaling below cancels this
							// factor, so only relative flow matters.
							r.WetMass = 2 * sample.CropFlow;
							// Percentages become fractions, so 14.5 gives 0.145.
							r.Moisture = sample.CropMoisturePercent / 100;
							r.Time = sample.EditTime;
							r.Oil = sample.CropOilPercent / 100;
							r.Protein= sample.CropProteinPercent / 100;
							r.Area = sample.Area;
							r.HWDistance = sample.DistanceTraveled;
							if (sample.DistanceTraveled > 0) 
							{
								// Swath width is area over distance, so area 12 over distance 4
								// gives width 3. At zero distance the width is set to 0 instead of
								// dividing.
								r.HWWidth = sample.Area / sample.DistanceTraveled;
							} else 
							{
								r.HWWidth = 0;
							}
							
							// StartTime is overwritten by each sample until one is added, so it
							// ends up as the time of the first counted sample.
							if (harvestResults.Records.Count == 0) {
								harvestResults.StartTime = r.Time;
							}
					
							// Only samples with area counting on are kept. A negative mass is
							// clamped to zero before it is summed.
							if (sample.AreaCountIsOn)
							{
								TotalArea += r.Area;
								if (r.WetMass < 0) r.WetMass = 0;
								harvestResults.Add (r);	
 
								// Aborting returns at once, and none of this stream's data reaches
								// FPG.
								if (!UpdateProgress(r)) return 10;

								// gain is calculated for data with sample weight
								TotalWeight += r.WetMass;
							}
						}

						// The factor maps summed sample mass onto the load's crop weight. For
						// example, a crop weight of 9000 over a total of 3000 triples each mass.
						// With no counted mass, the masses stay as they are.
						ObservedWeight = 1;
						if (TotalWeight > 0) {
							ObservedWeight = loadInfo.CropWeight / TotalWeight;
						}

						// asign new weights
						foreach(FPHarvestRecord r in harvestResults.Records) 
						{
							r.WetMass *= ObservedWeight;
						}

						if (data.Records.Count == 0) 
						{
							data.StartTime = harvestResults.StartTime;
						}
						data.Add (harvestResults);												

					}
				} catch (Exception exc) {
					string msg = "Voyager Harvest Reader failed to download a harvest load.\r\n"+
							"System message:\r\n" + exc;
					Log.Msg(msg);
					MessageBox.Show(msg);
				}

				// Finishing runs once on the combined data, so averages are taken over the
				// time-sorted records of every load.
				data.Rectify();
				data.SortByTime();
				data.CalcAvg();
				FPG.AddHarvestData (data);
				return 0;
			} 
			catch (Exception exc)
			{
				Log.Msg("Voyager Harvest Reader failed to get data for paddock "+p.Name+" [" + p.PdkStrId +"]\r\n\r\nSystem message:\r\n" + exc);
				return 20;
			}
		}
	}
}

/*
 * Imports card data into a data set. Connect picks the card path, asking the user when none is
 * given, and returns one saved log per stream. Load then fills one log with the stream's machine,
 * crop, operator and harvest points, turning each point's moisture fraction into dry mass and a
 * percentage. The progress display is shown once per batch and hidden on disconnect.
 */
using System;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.SmartMachines;
using MelviDex;

namespace Fenleza.SM2
{
	public abstract class SM2Importer : SMImporter
	{
		/// <summary>
		/// True once the progress display is shown for the current batch; Connect and a failed Load
		/// reset it.
		/// </summary>
		private bool InProgress;

		private GeneralProcessor _Progress;
		public override GeneralProcessor Progress
		{
			get { return _Progress; }
		}

		public SM2Importer()
		{
			_Progress = new GeneralProcessor();
			_Progress.UpdateFunc = new ProgressFunc(PdkUpdateProgress);
			InProgress = false;
		}

		/// <summary>
		/// Initial entry point to use SM2.
		/// User has specified the Display Name of their SmartMachine device.
		/// </summary>
		/// <param name="SM2DeviceName"></param>
		/// <returns></returns>
		public GenericData Connect(string ASource, string SM2DeviceName, string ALogDescription)
		{
			string CardPath;
			if (ASource.Length == 0)
			{
				// SM2 should now allow a user to browse for the proper path IF one is not provided in ASource
				CardPath = BrowseCardPath();

				// A cancelled browse gives an empty path, and Connect then returns null.
				if (CardPath.Length == 0)
				{
					return null;
				}
			}
			else
			{
				CardPath = ASource;
			}

			SMII.Setup(CardPath, SM2DeviceName, ALogDescription);

			GenericData gData = SMII.GetStreams();
			gData.Source = CardPath;

			InProgress = false;

			return gData;
		}

		public override int Load(GenericData FPG, string AStreamName)
		{
			if (!InProgress)
			{
				InProgress = true;
				SMII.Manage("ShowProgress", 0);
			}

			SMII.Manage("ClearProgressMap", 0);

			try
			{
				// The log was created by Connect under this stream name. Returns 1 when loading
				// fails or yields no points, and 2 when no harvest record has the stream's name.
				// Otherwise it returns 0; a caught exception returns 1.
				SMLog rcd = FPG[SMII.GetLogUID(AStreamName)] as SMLog;
				FPGeneric fpgen = SMII.Load(AStreamName);
				if (fpgen == null)
				{
					return 1;
				}
				FPHarvestData hd = fpgen.HarvestRecords[AStreamName];
				if (hd == null) return 2;
				if (hd == null || hd.Records.Count == 0)
					return 1;

				if (rcd.Records.Columns.Count == 0)
				{
					rcd.CreateColumns(StdOperType.Harvesting);
				}
				rcd.Season = hd.Season;
				rcd.CSSignature = "WGS 84";
				if (hd.Machine != null)
				{
					// Machine, crop and operator are looked up by Erid and created only when
					// absent, so logs that share one reuse it.
					SMMachine mach = FPG[hd.Machine.Erid] as SMMachine;
					if (mach == null)
					{
						mach = new SMMachine(FPG, hd.Machine.Erid)
							{
								Name = hd.Machine.Name
							};
						mach.Save();
					}
					rcd.MachRef = mach.UID;
				}
				if (hd.Crop != null)
				{
					SMCrop scr = FPG[hd.Crop.Erid] as SMCrop;
					if (scr == null)
					{
						scr = new SMCrop(FPG, hd.Crop.Erid, hd.Crop.Name);
						scr.Save();
					}
					rcd.CropRef = scr.UID;
				}
				if (hd.Operator != null)
				{
					SMOperator sop = FPG[hd.Operator.Erid] as SMOperator;
					if (sop == null)
					{
						sop = new SMOperator(FPG, hd.Operator.Erid, hd.Operator.Name);
						sop.Save();
					}
					rcd.OperRef = sop.UID;
				}

				// BeginLoadData and EndLoadData suspend the table's notifications and index upkeep
				// until all points are in.
				rcd.Records.BeginLoadData();
				HarvestRecord h;
				double dm;
				foreach (FPHarvestRecord hr in hd.Records)
				{
					h = rcd.NewHarvestRecord();
					// Moisture arrives as a fraction. For example, wet mass 10 at 0.15 gives dry
					// mass 8.5 and a stored moisture of 15.
					dm = hr.WetMass - (hr.WetMass * hr.Moisture);
					h.Coords = hr.Coords;
					h.Time = hr.Time;
					h.WetMass = hr.WetMass;
					h.DryMass = dm;
					h.Moisture = hr.Moisture * 100.0;
					h.HarvestRate = hr.HarvestRate;
					h.Distance = hr.HWDistance;
					h.HeaderWidth = hr.HWWidth;
					h.LoadNo = hr.LoadNumber;
					h.Save();
				}
				rcd.Records.EndLoadData();
				YieldMan.CalcDelay(rcd);
			}
			catch (Exception ex)
			{
				// On failure the card is disconnected and InProgress is reset, so a later Load
				// shows progress again.
				SMII.Manage("Disconnect", 0);
				InProgress = false;
				Log.Err("Import Failed", ex);
				return 1;
			}
			return 0;
		}

		public override void Disconnect()
		{
			SMII.Manage("Disconnect", 0);
		}

		public override bool IsAble(MachineCaps AFeature)
		{
			switch (AFeature)
			{
				case MachineCaps.Connect:
				case MachineCaps.CanHarvest:
				case MachineCaps.GetSourceDir:
				case MachineCaps.DoesActivityLog:
				case MachineCaps.ImportLog:
					return true;
				default:
					return false;
			}
		}

		private UserAction PdkUpdateProgress(int ACurrentValue, int ATotalValue, string AComment)
		{
			// Each callback sets the total, and the first of a batch shows the display. The import is
			// never asked to stop.
			SMII.Manage("Total", ATotalValue);
			if (!InProgress)
			{
				InProgress = true;
				SMII.Manage("ShowProgress", 0);
			}
			return UserAction.Calm;
		}
	}
}

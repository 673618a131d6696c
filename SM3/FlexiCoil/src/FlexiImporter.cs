/*
 * Imports Flexicoil binary processing logs into the host's generic field data. Connect takes a
 * folder, or prompts for one when none is given. It parses each file found there once to read its
 * farm, paddock and start year, and registers a log for each non-empty file with a SyncMan, which
 * then merges them into the returned data. Load later parses a file again by that same path, fills
 * its log with one row per distinct position, and saves it. Connect must run before Load, because
 * the SyncMan is created there; Disconnect drops it.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;

namespace SM3.FlexiCoil
{
	/// <summary>
	/// Summary description for FlexiImporter.
	/// </summary>
	internal class FlexiImporter : SMImporter
	{
		GeneralProcessor _Progress;
		
		SyncMan SMan;
		
		public override GeneralProcessor Progress { get { return _Progress; } }
		public override string DeviceName { get { return "Flexicoil Processing Logs (*.log)"; } }
		public override string DeviceDescription { get { return "Flexicoil Compatible Controller"; } }
		public override string FileFilter { get { return "Flexicoil Processing Logs (*.log)|*.log"; } }

		public FlexiImporter()
		{
			_Progress = new GeneralProcessor();
			_Progress.Title = "Flexicoil Log Import";
		}
		
		/// <summary>
		/// Reports support for input, actual, 3D actual and multi-file import; every other
		/// capability is refused.
		/// </summary>
		public override bool IsAble(MachineCaps AFeature)
		{
			switch (AFeature)
			{
				case MachineCaps.Input:
				case MachineCaps.Actual:
				case MachineCaps.Actual3D:
				case MachineCaps.MultiFile: return true;
			}
			
			return false;
		}
		
		public override GenericData Connect(string ACardPath)
		{
			string path;
			
			if (ACardPath.Length > 0)
				path = ACardPath;
			else
				path = BrowseCardPath();
				
			// An empty browse result ends the connect with null before any SyncMan is created.
			if (path.Length == 0)
				return null;
			
			string[] Files = null;
			
			GenericData FPG = new GenericData();
			GetFiles(FPG, path, out Files);
			
			SMan = new SyncMan();
			foreach (string F in Files)
			{
				FlexiLogFile FLog = new FlexiLogFile();
				CmdResult R = FLog.Load(F);
				// A file that fails to parse or holds no records gets no log, so Load is never
				// asked for it.
				if (R == CmdResult.OK)
				{
					if (FLog.LogData.Count > 0)
					{
						SMLog L = SMan.CreateLog(FPG, F, "Client", FLog.Farm, FLog.Paddock, FLog.StartTime.Year, "Product Application");
						SMan.SaveLog(L, F);
					}
				}
			}
			SMan.Merge(FPG);
			
			return FPG;
		}
		
		public override int Load(GenericData FPG, string AStreamName)
		{
			SMLog Log = (SMLog)SMan.GetLog(AStreamName);
			// The SyncMan's copy is used only to find the UID; the instance held in FPG is the one
			// that gets filled and saved.
			Log = FPG[Log.UID] as SMLog;
			
			Log.CreateColumns(StdOperType.Application);
			
			FlexiLogFile LogData = new FlexiLogFile();
			LogData.Load(AStreamName);
			
			MBR ExtMin = null;
			// first, determine extents
			foreach (object O in LogData.LogData)
				if (O is TimePt)
					if (ExtMin == null)
						ExtMin = new MBR(O as TimePt);
					else
						ExtMin.Update(O as TimePt);
						
			// setup UTM projection
			ProjectedSystem GPSCoords = (ProjectedSystem)(CSMan.GetCS("UTM") as ProjectedSystem);
			// The UTM zone is taken from the Min point of the position records' extents, so the
			// file needs at least one position record.
			GPSCoords.Zone = GPSCoords.ZoneOf(ExtMin.Min);
			
			// dirty little insideous trick
			Log.CSSignature = "WGS 84";
			
			for (int i=0; i<LogData.Products.Count; i++)
			{
				string P = (string)LogData.Products[i];
				Log.AddColumn(P+(i+1)+" (target)", typeof(double));
				Log.AddColumn(P+(i+1)+" (actual)", typeof(double));
			}
			
			Log.BeginLoadData();
			
			Pt3 LastPos = new Pt3(-1, -1, -1);
			DataRow LastRow = null;
			
			foreach (object O in LogData.LogData)
				if (O is AppRec)
				{
					AppRec re = O as AppRec;
					
					if ((re.UTMCoords.x == 0.0) || (re.UTMCoords.y == 0.0))
						continue;
					
					// Consecutive application records at the same x,y share one row, so each
					// channel fills its own column pair; a new position first commits the previous
					// row. The -1 sentinel makes the first kept record open a row.
					if ((re.UTMCoords.x != LastPos.x) || (re.UTMCoords.y != LastPos.y))
					{
						if (LastRow != null)
							Log.Records.Rows.Add(LastRow);
						LastRow = Log.Records.NewRow();
						
						Pt3 wgs = GPSCoords.ToWGS84(re.UTMCoords);
						
						LastRow[0] = wgs.x;
						LastRow[1] = wgs.y;
						LastRow[2] = (double)re.UTMCoords.z;
						LastRow[3] = re.Time;
						
						LastPos = re.UTMCoords;
					}
					
					if (re.ChannelID < LogData.Products.Count)
					{
						// Product columns are appended last, two per product. Example: with 2
						// products, channel 1 starts at Count - 4 + 2, which is the second pair.
						int ofs = Log.Records.Columns.Count - LogData.Products.Count * 2 + re.ChannelID * 2;
						LastRow[ofs] = re.TargetRate;
						LastRow[ofs+1] = re.ActualRate;
					}
				}
			
			if (LastRow != null)
				Log.Records.Rows.Add(LastRow);
			
			Log.EndLoadData();
			SMan.PostProcessLog(Log);
			
			Log.Description = "Flexicoil Log "+Path.GetFileName(AStreamName);
			Log.Save();
			
			return (int)CmdResult.OK;
		}
		
		public override void Disconnect()
		{
			SMan = null;
		}
		
		public override CmdResult Cmd(SMCmd ACommand)
		{
			return CmdResult.Unsupported;
		}
	}
}

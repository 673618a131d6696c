/*
 * Base class for harvest card readers. It keeps parallel lists: Files, Blocks with BlockNames, and
 * Paddocks with Streams, where a paddock and its stream name share an index. Subclasses call
 * AddBlock and AddFile while scanning in Connect, then MergeMetadata groups the blocks into
 * paddocks. The StreamIdx cursor is shared by Stream and the paddock properties, and
 * EnumerateStreams, NextStream and SelectStream move it. The progress dialog is static and shared
 * by all readers. Connect creates it, and the UpdateProgress and SetProgressTotal calls rely on it
 * existing.
 */
using System;
using System.IO;
using System.Collections;
using Fenleza;
using Fenleza.Common;
using Fenleza.Map;
using Fenleza.Dlg;

namespace MelviDex
{
	abstract internal class FPHarvestReader
	{
		public abstract string Name { get; }

		public abstract string Description { get; }

		//-------- getting info about the cardreader --------
		private static string _CardPath = "";
		public const string ContentName = "Harvest";
		/// <summary>
		/// Indexes both Streams and Paddocks.
		/// </summary>
		private int StreamIdx;

		private int FileIdx;
		private ArrayList Streams;
		public ArrayList Paddocks; //  of PdkMetadata
		protected ArrayList Files;
		protected ArrayList BlockNames;
		protected ArrayList Blocks;

		public static string CardPath { get { return _CardPath; } }

		/// <summary>
		/// FileIdx is only ever set to 0, so this returns the first file.
		/// </summary>
		public string File { 
			get { 
				return Files[FileIdx] as string; 
			} 
		}

		public int FileCount { get { return Files.Count; } }


		public string Stream { 
			get { 
				return Streams[StreamIdx] as string; 
			} 
		}

		public int StreamCount { 
			get { 
				// Streams stays null until a paddock is added, so this reports 0 in that case.
				if (Streams == null) return 0; return Streams.Count; 
			} 
		}

		public string ClientName { get { return (Paddocks[StreamIdx] as PdkMetadata).ClientName; } }

		public string FarmName { get { return (Paddocks[StreamIdx] as PdkMetadata).FarmName; } }

		public string PaddockName { get { return (Paddocks[StreamIdx] as PdkMetadata).PdkName; } }

		public int PaddockId { get { return (Paddocks[StreamIdx] as PdkMetadata).PdkId; } }

		public int Season { get { return (Paddocks[StreamIdx] as PdkMetadata).Season; } }

		public virtual int Connect(string ACardPath)
		{
			try 
			{
				Log.Msg("Connect " + Name + "Harvest Reader to " + ACardPath);
				_CardPath = ACardPath;
				StreamIdx = 0;
				FileIdx = 0;
				Streams = null;
				Files = null;
				BlockNames = null;
				// Blocks starts empty, while the other lists stay null until the first add or
				// merge.
				Blocks = new ArrayList();

				if (dlgProgress == null) 
					dlgProgress = new DlgImportProgress();

			} 
			catch (Exception e)
			{
				Log.Msg("Connect " + Name + " Harvest Reader failed: " + e.Message);
				return 1;
			}
			return 0;
		}

		public virtual void Disconnect()
		{
			Streams = null;
			Paddocks = null;
			Files = null;
			BlockNames = null;
			Blocks = null;
			Log.Msg("Harvest data reader is disconnected");
		}

		public int EnumerateStreams()
		{
			// Rewinds to the first stream. A caller reads Stream for it, then calls NextStream for
			// the rest.
			StreamIdx = 0;
			if (Streams == null) return 0;
			return Streams.Count;
		}

		public string NextStream()
		{
			// With 3 streams and StreamIdx 0, this returns stream 1, then stream 2, then "". The
			// "" marks the end and resets the cursor to 0.
			if (StreamIdx < StreamCount - 1) return Streams[++StreamIdx] as string;
			StreamIdx = 0;
			return "";
		}

		public int SelectStream(string AStreamName)
		{
			// An unknown name returns 1 and leaves the cursor where it was.
			int idx = Streams.IndexOf(AStreamName);
			if (idx < 0) 
				return 1;
			StreamIdx = idx;
			return 0;
		}

		public virtual string GetCardInfo(string APath)
		{
			return "";
		}


		/// <summary>
		/// Season comes from the current stream's paddock. An unknown name, or AverageYield with no
		/// dialog, gives "".
		/// </summary>
		public string GetProp(string APropertyName)
		{
			string retVal = "";
			switch (APropertyName) 
			{
				case "HarvestSeason":
					return this.Season.ToString();
				case "Name":
					return this.Name;

				case "AverageYield":
				{
					if (dlgProgress != null) 
						return dlgProgress.GetAvgYield().ToString();
				}
					break;
				default:
					break;
			}
			return retVal;
		}
		

		public abstract int Load(FPGeneric FPG, string AStreamName);

		protected BlockMetadata GetBlock(string ABlockName)
		{
			// Relies on BlockNames and Blocks staying parallel. A duplicate name returns the first
			// block.
			int idx = BlockNames.IndexOf(ABlockName);
			if (idx < 0) return null;
			return Blocks[idx] as BlockMetadata;
		}

		protected PdkMetadata GetPdk(string AStreamName)
		{
			int idx = Streams.IndexOf(AStreamName);
			if (idx < 0) return null;
			return Paddocks[idx] as PdkMetadata;
		}

		protected int IdxOfBlock(string ABlockName)
		{
			return BlockNames.IndexOf(ABlockName);
		}

		protected int IdxOfPdk(string AStreamName)
		{
			return Streams.IndexOf(AStreamName);
		}
		
		protected void MergeMetadata()
		{
			// With no blocks, Paddocks stays null and Streams keeps whatever it held before.
			Paddocks = null;
			if (Blocks == null) return;
			if (Blocks.Count == 0) return;

			foreach (Object o in Blocks)
			{
				BlockMetadata b = o as BlockMetadata;
				if (Paddocks == null) 
				{
					Paddocks = new ArrayList();
					Streams = new ArrayList();
					PdkMetadata p = new PdkMetadata(b);
					Paddocks.Add(p);
					Streams.Add(p.Name);
				}
				else 
				{
					bool added = false;
					
					foreach (Object po in Paddocks) 
					{
						PdkMetadata p = po as PdkMetadata;
						// The first paddock whose AddBlock accepts the block takes it. Otherwise a
						// new paddock is started, so blocks A, B and C, with B joining A, give two
						// paddocks.
						if (p.AddBlock(b))
						{
							added = true;
							break;
						}
					}
					if (!added) 
					{
						PdkMetadata p = new PdkMetadata(b);
						Paddocks.Add(p);
						Streams.Add(p.Name);
					}
					
				}
			}
		}

		protected void AddStream(PdkMetadata p)
		{
			// Adds a paddock directly, bypassing MergeMetadata, while keeping Streams and Paddocks
			// parallel.
			if (Streams == null) 
				Streams = new ArrayList();
			
			if (Paddocks == null) 
				Paddocks = new ArrayList();
			
			Streams.Add(p.Name);
			Paddocks.Add(p);
			Log.Msg("   " + Name + " have found data for paddok: " + p.Name);
		}

		protected void AddBlock(BlockMetadata b)
		{
			if (Blocks == null) 
				Blocks = new ArrayList();
			
			if (BlockNames == null) 
				BlockNames = new ArrayList();
			
			BlockNames.Add(b.Name);
			Blocks.Add(b);
		}

		protected void AddFile(string AFileName)
		{
			if (Files == null) Files = new ArrayList();
			Files.Add(AFileName);
		}

		protected int SearchForFiles(string AnExtension)
		{
			if (Files == null) Files = new ArrayList();
			// Appends the files in the card folder that match the pattern. The returned count
			// includes files added earlier.
			string[] fileList = Directory.GetFiles(CardPath, AnExtension);
			foreach (string name in fileList)
				Files.Add(name);
			return Files.Count;
		}

		protected FPHarvestData CreateHarvestData(PdkMetadata p)
		{
			FPHarvestData d = new FPHarvestData();
			// Client and farm are set only when their names exist, but a paddock is always
			// created.
			if (p.ClientName != null) 
				d.Client = new FPClient(p.ClientName);
			if (p.FarmName != null)
				d.Farm = new FPFarm(p.FarmName);
			d.Paddock = new FPPaddock(p.PdkId, p.PdkName);
			if (p.PdkStrId != null)
				d.Paddock.StrID = p.PdkStrId;
			d.Season = p.Season;
			d.Name = p.Name;
			return d;
		}

		static DlgImportProgress dlgProgress;
		protected bool UpdateProgress(PdkMetadata AMetadata)
		{
			// Sets the dialog labels and counts one more paddock toward the total set by
			// SetProgressTotal. It returns false once the user aborts.
			dlgProgress.Season = AMetadata.Season;
			dlgProgress.Client = AMetadata.ClientName;
			dlgProgress.Farm = AMetadata.FarmName;
			dlgProgress.Paddock = AMetadata.PdkName;
			dlgProgress.Update();
			dlgProgress.Current++;
			return !dlgProgress.Aborted;
		}

		protected bool UpdateProgress(FPHarvestRecord ARecord)
		{
			// The point carries wet yield as its third coordinate.
			Pt3 p = new Pt3(ARecord.Coords, ARecord.WetYield);
			dlgProgress.Time = ARecord.Time;
			dlgProgress.Update(p);
			return !dlgProgress.Aborted;
		}

		public void SetProgressTotal(int ATotal)
		{
			dlgProgress.Total = ATotal;
		}

		public void ShowProgress()
		{
			// Resets the count so each import run starts at zero.
			dlgProgress.Current = 0;
			dlgProgress.Show(); 
		}

		public void HideProgress()
		{
			// Hiding and clearing do nothing before the dialog exists.
			if (dlgProgress != null)
				dlgProgress.Hide();
		}

		public void ClearProgressMap()
		{
			if (dlgProgress != null)
				dlgProgress.ClearMap();
		}
	}
}

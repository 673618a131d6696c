/*
 * Builds harvest metadata from the streams an equipment interface engine reports, for readers that
 * supply their own file extension and stream-name parser. Connect works from the install folder,
 * sets the card path as a provider property, and turns each matching file stream into a block.
 * After that it restores the previous directory and merges the blocks into paddocks. TgStreamList
 * and the file list get one entry per reported stream, with "(NA)" for rejected streams, so an
 * index from GetStreamIdx follows the engine's stream order.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using Fenleza;
using Fenleza.Common;
using Fenleza.Map;
using MelviDex;
using JohnDeere.EquipmentInterface;
using JohnDeere.EquipmentInterface.Domain;
using JohnDeere.EquipmentInterface.Archive;
using JohnDeere.Exceptions;


namespace Fenleza.JohnDeere
{

	internal abstract class EICHarvestReader : FPHarvestReader
	{
		protected Engine eicEngine;

		protected NameValueCollection ProviderProps;

		protected TargetStreams TgStreams;
		protected ArrayList TgStreamList;
		protected EicDataModelRoot Root;

		protected abstract string StdExt { get; }

		protected abstract BlockMetadata ParseStreamName(string name);

		public override int Connect(string ACardPath)
		{
			base.Connect(ACardPath);
			SwitchToHomeDir();
			this.eicEngine = Engine.Instance;
			eicEngine.Initialize();
			this.ProviderProps = eicEngine.GetProviderProperties(Name);
			// Without provider properties no blocks are built, but the directory is still restored
			// before returning 1.
			if (ProviderProps == null) { SwitchDirBack(); return 1; }
			ProviderProps.Set("CardPath", ACardPath);
			eicEngine.SetProviderProperties(Name, ProviderProps);
			TgStreams = new TargetStreams();
			TgStreamList = new ArrayList();
			try 
			{
				// If listing fails, TgStreams keeps the instance created above.
				TgStreams = (TargetStreams) eicEngine.GetAvailableStreams(this.Name);
			} 
			catch (Exception exc) 
			{
				ExceptionManager.Show(exc);
			}

			try 
			{
				foreach (TargetStream tgs in TgStreams)
				{
					if (tgs.EntryType == EntryType.File) 
					{
						FileInfo fi = new FileInfo(tgs.Name);
						BlockMetadata b = null;
						// StdExt is given without the dot and compared case-insensitively, so with
						// StdExt "abc" a stream named "Load.ABC" matches.
						if (fi.Extension.ToLower() == "." + StdExt.ToLower())
						{
							// A null from ParseStreamName rejects the stream, and it falls through
							// to the "(NA)" entries.
							if ((b = ParseStreamName(tgs.DisplayName)) != null) 
							{
								AddFile(fi.FullName); 
								b.FileName = fi.FullName;
								b.StartTime = tgs.ContentDate;
								this.AddBlock(b);
								this.TgStreamList.Add(b.Name);
								continue;
							}
						}
						this.AddFile("(NA)");
						this.TgStreamList.Add("(NA)");
						continue;
					} else 
					{
						this.AddFile("(NA)");
						this.TgStreamList.Add("(NA)");
					}
				}
			}
			catch (Exception exc) 
			{
				ExceptionManager.Show(exc);
			}

			SwitchDirBack();
			// Runs after all blocks are added, so every accepted stream is grouped into a paddock.
			MergeMetadata();
			return 0;
		}

		protected int GetStreamIdx(string AStreamName)
		{
			return TgStreamList.IndexOf(AStreamName); 
		}

		/// <summary>
		/// Holds the directory saved by SwitchToHomeDir. Each switch should be paired with
		/// SwitchDirBack, because a second switch overwrites the saved path.
		/// </summary>
		string LastPath;
		protected void SwitchToHomeDir()
		{
			LastPath = Environment.CurrentDirectory;
			Environment.CurrentDirectory = RegMan.InstallFolder;
		}

		protected void SwitchDirBack()
		{
			Environment.CurrentDirectory = LastPath;
		}
	}
}

/*
 * Holds the static state of one card import. Setup must run first to create and connect the
 * harvest reader. GetStreams then lists the card's streams and saves a log for each. GetLogUID,
 * Load and Manage all work on that same reader and bookkeeping.
 */
using System;
using System.IO;
using System.Collections;
using Fenleza.Common;
using Fenleza.SmartMachines;
using MelviDex;

namespace Fenleza.SM2
{
	internal static class SMII
	{
		static private FPSetupWriter SetupDriver { get { return FPSetupWriter.Instance; } }

		static private FPGeneric FPM;
		static private FPHarvestReader HReader;
		static private string CardPath;
		static private string ProviderName;
		//Hashtable to keep track of newly created SMFarms, SMPaddocks and SMLogs
		static private Hashtable Signatures;
		static private string LogDescription;

		public static int Setup(string cardpath, string provider, string ALogDescription)
		{
			Log.Msg("Setup( " + cardpath + ", " + provider + " )");

			LogDescription = ALogDescription;

			FPM = new FPGeneric();
			CardPath = cardpath;
			ProviderName = provider;
			HReader = ObdaLin.GetHarvestReader(provider);
			if (HReader != null)
			{
				// The result of Connect is not checked, and Setup always returns 0.
				HReader.Connect(cardpath);
			}
			return 0;
		}

		public static GenericData GetStreams()
		{
			GenericData gData = new GenericData();
			if (HReader == null || HReader.StreamCount == 0) return gData;

			// After enumeration the first stream is already current, so it is added before the
			// loop; NextStream returns an empty string after the last stream.
			HReader.EnumerateStreams();

			// Rebuilt on each call. Farm and paddock signatures map to saved objects, so streams
			// sharing a farm or field reuse one. Stream names map to the UID of their log.
			Signatures = new Hashtable();

			// Every log is filed under the single client named Unknown Client.
			SMClient c = gData.Std("Unknown Client") as SMClient;
			AddLog(gData, c);

			while (HReader.NextStream().Length > 0)
			{
				AddLog(gData, c);
			}

			return gData;
		}

		private static void AddLog(GenericData fpg, SMClient client)
		{
			SMFarm farm = new SMFarm(fpg, client.UID) { Name = HReader.FarmName };
			if (Signatures.ContainsKey(farm.Signature))
			{
				farm = Signatures[farm.Signature] as SMFarm;
			}
			else
			{
				farm.Save();
				Signatures.Add(farm.Signature, farm);
			}

			SMPaddock p = new SMPaddock(farm) { Name = HReader.PaddockName };
			if (Signatures.ContainsKey(p.Signature))
			{
				p = Signatures[p.Signature] as SMPaddock;
			}
			else
			{
				p.Save();
				Signatures.Add(p.Signature, p);
			}

			SMLog rcd = new SMLog(p, StdOperType.Harvesting) { Name = HReader.Stream };
			rcd.Season = HReader.Season;
			rcd.Description = LogDescription;
			rcd.Save();

			// A stream name seen twice makes Hashtable.Add throw.
			Signatures.Add(rcd.Name, rcd.UID);
		}

		public static Guid GetLogUID(string AStreamName)
		{
			// An unknown name yields null, and the cast to Guid then throws.
			return (Guid)Signatures[AStreamName];
		}

		public static FPGeneric Load(string AStreamName)
		{
			FPGeneric fpg = new FPGeneric();
			try
			{
				// Any failure is logged and reported as null.
				HReader.Load(fpg, AStreamName);
			}
			catch
			{
				Log.Msg("SM2 failed to load " + AStreamName);
				return null;
			}

			return fpg;
		}

		public static void Manage(string AnAction, int AValue)
		{
			if (HReader == null) return;
			switch (AnAction)
			{
				case "ShowProgress":
					HReader.ShowProgress();
					break;
				case "ClearProgressMap":
					HReader.ClearProgressMap();
					break;
				case "Disconnect":
					HReader.ClearProgressMap();
					HReader.Disconnect();
					HReader.HideProgress();
					break;
				case "Total":
					HReader.SetProgressTotal(AValue);
					break;
			}
		}
	}
}

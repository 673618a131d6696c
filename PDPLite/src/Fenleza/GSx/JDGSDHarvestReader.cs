/*
 * Connects the base harvest reader to a card holding .gsd files, accepting two layouts. A card
 * already in the nested layout goes to the base reader unchanged. A card with loose .gsd files at
 * its top is first copied into a temporary folder with the nested layout, and the base reader
 * connects there instead.
 */
using System;
using System.IO;
using MelviDex;

namespace Fenleza.GSx
{
	class JDGSDHarvestReader : JDGSxHarvestReader
	{
		public override string Name
		{
			get { return "GreenStar FieldDoc"; }
		}
		public override string Description
		{
			get { return "John Deere Green Star Field Documentation (GSD)"; }
		}

		//--------------- begin: JD specific modification -------------------------
		protected override string StdExt { get { return "GSD"; } }
		//--------------- end: JD specific modification ---------------------------

		public override int Connect(string ACardPath)
		{
			// -1 means neither layout was found, 0 means the nested layout, and 1 means loose .gsd
			// files at the top.
			int bi = CheckGSDStructure(ACardPath);
			if (bi < 0)
			{
				return 1;
			}

			if (bi == 0) // Valid Existing GSX Folder
			{
				return base.Connect(ACardPath);
			}

			if (bi == 1) // Make a Temporary FealRecord Folder
			{
				string TmpDataDir = Path.GetTempPath() + "GSD_TMP_Dir";
				string TmpPFDataDir = TmpDataDir + "\\PFDATA";
				// Clearing the old temporary folder first keeps files from an earlier card out of
				// this import, and stops CopyTo, which does not overwrite, from throwing on a
				// repeated name.
				if (Directory.Exists(TmpDataDir))
				{
					Directory.Delete(TmpDataDir, true);
				}
				Directory.CreateDirectory(TmpDataDir);
				Directory.CreateDirectory(TmpPFDataDir);
				string[] files = Directory.GetFiles(ACardPath, "*.gsd");
				FileInfo fi;
				foreach (string file in files)
				{
					fi = new FileInfo(file);
					fi.CopyTo(TmpPFDataDir + "\\" + fi.Name);
				}

				return base.Connect(TmpDataDir);
			}
			
			return 1;
		}

		private int CheckGSDStructure(string ACardPath)
		{
			//If you find at least one GSD populated PFData folder -->Ok
			string[] files = Directory.GetFiles(ACardPath, "*.gsd", SearchOption.TopDirectoryOnly);
			if (files.Length > 0)
			{
				return 1; // GSD but not GSX structure
			}
			else
			{
				files = Directory.GetFiles(ACardPath, "*.gsd", SearchOption.AllDirectories);

				if (files.Length > 0)
				{
					// Nested .gsd files count only when .gsx and .rec files also sit at the top.
					files = Directory.GetFiles(ACardPath, "*.gsx", SearchOption.TopDirectoryOnly);
					if (files.Length == 0)
					{
						return -1; //Bad Folder
					}
					files = Directory.GetFiles(ACardPath, "*.rec", SearchOption.TopDirectoryOnly);
					if (files.Length == 0)
					{
						return -1; //Bad Folder
					}
					return 0; // Ok
				}

				return -1;
			}
		}
	}
}

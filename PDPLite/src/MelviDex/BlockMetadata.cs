using System;
using System.Collections;

namespace MelviDex
{
	/// <summary>
	/// What a card reader learns about one block of data (a file, group or stream) before loading it.
	/// Its Name, the same as StreamName, tells blocks apart in the reader's lists.
	/// </summary>
	internal class BlockMetadata
	{
		public string ClientName;
		public string FarmName;
		public string PdkName;
		public int PdkId;
		public string PdkStrId;
		public string CropName;
		public string OperatorName;
		public string MachineName;
		public string OperationName;
		public string FileName;
		public DateTime StartTime;

		public string StreamName
		{
			get { return ClientName + ", " + FarmName + ", " + PdkName + ", " + OperationName + ", " + StartTime.ToString("s") + ", " + FileName; }
		}

		public string Name { get { return StreamName; } }
	}

	/// <summary>
	/// The blocks of one paddock and season: one stream of a card reader.
	/// </summary>
	internal class PdkMetadata
	{
		public string ClientName;
		public string FarmName;
		public string PdkName;
		public int PdkId;
		public string PdkStrId;
		public int Season;
		public ArrayList Blocks = new ArrayList();

		public PdkMetadata(BlockMetadata b)
		{
			ClientName = b.ClientName;
			FarmName = b.FarmName;
			PdkName = b.PdkName;
			PdkId = b.PdkId;
			PdkStrId = b.PdkStrId;
			Season = b.StartTime.Year;
			Blocks.Add(b);
		}

		/// <summary>The stream name: client, farm and paddock, those the card names, and the season.</summary>
		public string Name
		{
			get
			{
				string name = "";
				foreach (string part in new string[] { ClientName, FarmName, PdkName })
					if (!string.IsNullOrEmpty(part))
						name += part + ", ";
				return name + Season;
			}
		}

		/// <summary>Takes the block when it is of this paddock and season.</summary>
		public bool AddBlock(BlockMetadata b)
		{
			if (b.ClientName != ClientName || b.FarmName != FarmName || b.PdkName != PdkName || b.PdkId != PdkId || b.StartTime.Year != Season)
				return false;
			Blocks.Add(b);
			return true;
		}
	}
}

using System;
using System.Data.OleDb;
using System.Windows.Forms;

using Fenleza.Common;
using Fenleza.GSx;
using Fenleza.Map;
using MelviDex;

namespace Fenleza.GSx
{
	/// <summary>
	/// Harvest reader for original GreenStar yield (GSY) data.
	/// </summary>
	internal class JDGSYHarvestReader : JDGSxHarvestReader
	{
		public override string Name
		{
			get { return "GreenStar Yield Provider"; }
		}

		public override string Description
		{
			get { return "John Deere Original Green Star (GSY)"; }
		}

		/// <summary>
		/// Intended to assist in file identification
		/// </summary>
		protected override string StdExt
		{
			get { return "GSY"; }
		}


		/// <summary>
		/// Figure out the farm, field, client & data card
		/// Parse folder/stream name
		/// normally: "clientName, farmName, fieldName"
		/// but can be Client: N Farm: N Field: N
		/// or coma delimmited
		/// </summary>
		/// <param name="name">folder/stream name</param>
		/// <returns>blockmeta data filled</returns>
		protected override BlockMetadata ParseStreamName(string name)
		{
			string testforfields = name.ToLower();
			if( testforfields.IndexOf("client")>=0 && testforfields.IndexOf("farm") >=0 && testforfields.IndexOf("field") >=0 )//fields
			{
				BlockMetadata bmda = new BlockMetadata();
				
				int coma = name.IndexOf(',');
				if(coma < 0) coma = testforfields.IndexOf("farm");
				int beginindex = name.IndexOf(' ');
				bmda.ClientName = name.Substring(beginindex+1,coma - (beginindex+1) ).Trim();
			
				beginindex = testforfields.IndexOf("farm",coma)+("Farm").Length;
				coma= name.IndexOf(',',beginindex);
				if(coma < 0) coma = testforfields.IndexOf("field",beginindex);
				bmda.FarmName = name.Substring(beginindex+1,coma - (beginindex+1)).Trim();

				beginindex = testforfields.IndexOf("field",coma)+("Field").Length;
				bmda.PdkName = name.Substring(beginindex+1).Trim();

				return bmda;							

			}	
			//no fields
			return ParseStreamNameStyle1(name);
		}//end method ParseStreamName

		protected BlockMetadata ParseStreamNameStyle1(String name)
		{
			CSVParser csv = new CSVParser(name, ",");
			BlockMetadata bmd = new BlockMetadata();

			if(csv.Count >= 3)
			{
				bmd.ClientName = csv[0].Trim();
				bmd.FarmName   = csv[1].Trim();
				bmd.PdkName    = csv[2].Trim();
			}
			else
			{
				bmd.ClientName = name;//don't understand but this mightn't be the right way
				bmd.FarmName = name;
				bmd.PdkName = name;
			}

			return bmd;
		}//end method parseStreamNameStyle1
		
	}//end JDGSYHarvestReader
}

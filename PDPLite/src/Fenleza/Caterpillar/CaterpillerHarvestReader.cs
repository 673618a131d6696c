/*
 * Reads Caterpillar / Claas yield monitor .aft text files into harvest data. Connect scans the
 * card path for .aft files and builds one metadata block per file from its header line and first
 * record. Load then re-reads each file of a stream, turning each comma-separated record line into
 * a harvest record, grouping each file's records into a block and all the blocks into one harvest
 * data set. The comma cursor (strCurrent, strIdx) and the version fields set by GetVersion are
 * shared state, so each line must be started with FirstTag and each file's header parsed before
 * its records.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;

using Fenleza.Common;
using Fenleza.Map;
using MelviDex;

namespace Fenleza.Caterpillar
{
	/// <summary>
	/// Archived Caterpillar Format (aft) Harvest Reader
	/// </summary>
	internal class CaterpillerHarvestReader : FPHarvestReader
	{

        public override string Name
		{
			get { return "Caterpillar / Claas Yield"; }
		}

		public override string Description
		{
			get { return "Caterpillar / Claas Yield Monitor"; }
		}
		/// <summary>
		/// Returns 0 whether or not any files are found; each .aft file becomes one block before
		/// MergeMetadata combines them.
		/// </summary>
		public override int Connect(string ACardPath)
		{
			int retVal = 0;
			base.Connect(ACardPath);

			this.SearchForFiles("*.aft");
			foreach (string file in this.Files)
			{
				BlockMetadata bmd = GetMetadata(file);
				AddBlock(bmd);
			}
			MergeMetadata();
			return retVal;
		}

        /// <summary>
        /// Returns 10 when progress reporting asks to stop; otherwise it returns 0, even after a
        /// parse error, because the catch below logs the error and falls through to
        /// post-processing.
        /// </summary>
        public override int Load(FPGeneric FPG, string AStreamName)
		{
            PdkMetadata pmd = GetPdk(AStreamName);

            if (!UpdateProgress( pmd ))
            {
                return 10;
            }

            FPHarvestData harData = CreateHarvestData(pmd);
			FPHarvestData block;
			string currentfilename = "";
			int currentlinenumber =0;
			StreamReader sr = null;


			// A parse error ends the loop. Blocks already added to harData are kept, the failing
			// file's partial block is dropped because it is added only after its last line, and
			// the remaining files are not read.
			try//nested try
			{

			
            foreach (object o in pmd.Blocks)
			{
				block = CreateHarvestData(pmd);

				FPHarvestData stream = new FPHarvestData();
                BlockMetadata currBlock = o as BlockMetadata;
                currentfilename = currBlock.FileName;
                currentlinenumber = 1;

				sr = new StreamReader(currBlock.FileName);
				string str = sr.ReadLine();
				FirstTag(str);
				GetVersion(NextTag());


                str = sr.ReadLine();
                currentlinenumber = 2;
		

				while (str != null)
				{
					FPHarvestRecord rec = new FPHarvestRecord();
                    rec.Coords = new Pt3();

                    // Latitude comes first and goes to y; longitude comes second and goes to x.
                    rec.Coords.y = ParseCoord(FirstTag(str));
					rec.Coords.x = ParseCoord(NextTag());

					rec.WetYield = Convert.ToDouble(NextTag(), CultureInfo.InvariantCulture);

					TimeSpan timeOfDay = ParseTime(NextTag());

					// The fifth to ninth fields are not used.
					NextTag();
					NextTag();
					NextTag();
					NextTag();
					NextTag();

					string recDate = NextTag();
					rec.Time = DateTime.Parse(recDate);
					rec.Time += timeOfDay;

                    // moisture scale depends on the format revision
                    rec.Moisture = Convert.ToDouble(NextTag(), CultureInfo.InvariantCulture);
                    // For example, a raw moisture of 145 becomes 1.45 from revision 2 on and 0.145
                    // before that.
                    if (FormatRevision > 1)
                    {
                        rec.Moisture /= 100;
                    }
                    else
                    {
                        rec.Moisture /= 1000;
                    }

					// The first record's time becomes the block's start time.
					if(block.IsEmpty)
						block.StartTime = rec.Time;

					block.Add(rec);

					
					//update the interface
					if (!UpdateProgress(rec))
					{
						sr.Close();
						return 10;
					}
					
                    str = sr.ReadLine();
					currentlinenumber++;
				}
				
				sr.Close();

				if(harData.IsEmpty)
					harData.StartTime = block.StartTime;

				harData.Add(block);
            }

			}//nested try
			catch(Exception E)
			{
				if (sr != null) sr.Close();
				Log.Warn("Caterpillar .AFT file reading error",
					"SmartMachines will try to continue downloading.\r\n\r\nFile: " + currentfilename + 
					", Line No: " + currentlinenumber  + "\r\n\r\nSystem Message: " + E.Message);

			}


            // Post-processing runs once over all blocks, after every file has been read.
            harData.Rectify();
		    harData.SortByTime();
		    harData.RecalculateValues();
			harData.CalcAvg();
            FPG.AddHarvestData(harData);

			return 0;

		}






        /// <summary>
        /// reads header of the .aft file, does not cover the whole file as stream name is created from just these 
        /// few fields
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        private BlockMetadata GetMetadata(string AFileName)
		{
			StreamReader sr = new StreamReader(AFileName);
			try
			{
			string str = sr.ReadLine();
			FirstTag(str);
			GetVersion(NextTag());
			// After the version come two skipped fields, then farm, field, crop, operator and
			// machine.
			NextTag();
			NextTag();

            BlockMetadata bmd = new BlockMetadata();
            bmd.FarmName = NextTag();
            bmd.PdkName = NextTag();
            bmd.FileName = AFileName;

            bmd.CropName = NextTag();
            bmd.OperatorName = NextTag();
            bmd.MachineName = NextTag();

            //concatenate fieldname if two exist
            string fieldName2 = "";
            
            //nylar only
            if(FormatRevision > 2)
            {
                // Only the fourth of these tags is kept. A field name of North with a second name
                // of East becomes North-East.
                for(int i=0;i<4;i++)
			    {
				    fieldName2 = NextTag();
			    }
                if(bmd.PdkName.Length==0)
                {
                    bmd.PdkName = fieldName2;
                }
                else
                {
                    bmd.PdkName = bmd.PdkName + "-" + fieldName2;
                }
            }
            if(bmd.PdkName.Length==0)
            {
                bmd.PdkName = "Unknown";
            }



			// The start time comes from the first record line, using the same field positions Load
			// uses: the time is the fourth field and the date is the tenth.
			str = sr.ReadLine();
			FirstTag(str);
			NextTag();
			NextTag();
			TimeSpan timeOfDay = ParseTime(NextTag());

			NextTag();
			NextTag();
			NextTag();
			NextTag();
			NextTag();

			bmd.StartTime = DateTime.Parse(NextTag());
			bmd.StartTime += timeOfDay;

			return bmd;
			}
			finally
			{
				sr.Close();
			}
		}

		/// <summary>
		/// Cursor shared by FirstTag and NextTag: the line being split and, as a decimal string,
		/// the index just past the last comma consumed.
		/// </summary>
		private string strIdx;
		private string strCurrent;

		/// <summary>
		/// Starts a new line and returns the text before its first comma. If the line starts with a
		/// comma or has none, it returns an empty string and leaves the cursor at 0, so the next
		/// NextTag returns the whole line.
		/// </summary>
		private string FirstTag(string str)
		{
			strIdx = "0";
			strCurrent = str;

			string strRet = "";

			int j = strCurrent.IndexOf(',');
			if (j > 0)
			{
				strRet = strCurrent.Substring(0, j);
                strIdx = (j + 1).ToString();
			}
			return strRet;
		}

		/// <summary>
		/// Returns the field from the cursor up to the next comma, or the rest of the line when no
		/// comma remains, and an empty string once the line is used up. For a,b,c after FirstTag
		/// gives a, the next calls give b, then c, then an empty string.
		/// </summary>
		private string NextTag()
		{
			string strRet = "";

            int j = strCurrent.IndexOf(',', Convert.ToInt32(strIdx));
			if (j > 0)
			{
                strRet = strCurrent.Substring(Convert.ToInt32(strIdx), (j - Convert.ToInt32(strIdx)));
                strIdx = (j + 1).ToString();
			}
            else if (Convert.ToInt32(strIdx) < strCurrent.Length)
			{
                strRet = strCurrent.Substring(Convert.ToInt32(strIdx));
                strIdx = strCurrent.Length.ToString();
			}
			return strRet;
		}


		/// <summary>
		/// The leading letter is the hemisphere and the rest is the number; S or W negates it, so
		/// S34.5 gives -34.5.
		/// </summary>
		private double ParseCoord(string str)
		{
			string s = str.ToLower();
			double dRet = Convert.ToDouble(str.Substring(1), CultureInfo.InvariantCulture);
			if (s[0] == 's' || s[0] == 'w')
				dRet = -dRet;
			return dRet;
		}

		/// <summary>
		/// Set from the header by GetVersion; FormatRevision then decides how ParseTime and the
		/// moisture scaling read each record.
		/// </summary>
		private int HeaderVersion;
        private int FormatRevision;

		/// <summary>
		/// Version 1.2 gives HeaderVersion 1 and FormatRevision 2; the tag must contain a dot.
		/// </summary>
		private void GetVersion(string tag)
		{
            string ver = tag.ToLower();
            ver=ver.Replace("version ", "");
            int i = ver.IndexOf('.');
            HeaderVersion = Convert.ToInt32(ver.Substring(0, i));
            FormatRevision = Convert.ToInt32(ver.Substring(i + 1));
		}

		/// <summary>
		/// From revision 2 on, the last six characters are read as HHMMSS, so 143005 is 14:30:05.
		/// Earlier revisions hold seconds since midnight, so 52205 is also 14:30:05.
		/// </summary>
		private TimeSpan ParseTime(string str)
		{
            TimeSpan t;
			if(FormatRevision > 1) 
			{
				//not tested on every file
				string seconds = str.Substring(str.Length - 2, 2);
				string minutes = str.Substring(str.Length - 4, 2);
				string hour = str.Substring(str.Length - 6, 2);
				t = new TimeSpan(Convert.ToInt32(hour),Convert.ToInt32(minutes),Convert.ToInt32(seconds));			
			}
			else 
			{
				t = new TimeSpan(0, 0, Convert.ToInt32(str));
			}
			return t;
		}




	}//end class
}

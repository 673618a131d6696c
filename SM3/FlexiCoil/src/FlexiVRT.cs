/*
 * Reads and writes Flexicoil variable-rate prescription files. Each file holds a 197-byte header,
 * then one 533-byte setup block per product, then byte-per-cell maps, with a 256-entry rate table
 * per product. Numbers are little-endian: rates are kept on disk as tenths, pixel sizes as
 * hundredths, and the south-west corner as degree-minute integers. The static helpers decode these
 * same encodings for the log parser. An editor class plugs the format into the shared VRT editing
 * framework.
 */
using System;
using System.IO;
using Fenleza.Common;
using Fenleza.SmartMachines;
using Fenleza.Map;

namespace SM3.FlexiCoil
{
  #region FlexiVRTFile Declaration
  
  /// <summary>
	/// Object that mimics the FlexiCoil VRT file format.
	/// </summary>
	internal class FlexiVRTFile
	{
		private const int FileHeaderSize = 197;
		/// <summary>
		/// 16 name bytes, three single bytes, a 2-byte default rate and 256 two-byte rates: 16 + 3
		/// + 2 + 512 = 533.
		/// </summary>
		private const int ProductHeaderSize = 533;

		// header	0-196 all ASCII except Lat and Long, which are LSB INT32s
		
		public int FormatVersion;
		public string Client;
		public string Farm;
		public string Paddock;
		public string Comment;
		public DateTime TimeStamp;
		public Pt PixelSize;
		public int Width, Height;
		public Pt SouthWestCorner;
		public int ProductCount;
		
		// product defn   16 chars, ASCII
		//                byte, map index
		//                byte, application method
		//                byte, OOF method
		//                int16, default rate
		//                512, 256 LSB int16s
		
		public ProductSetup[] Products;
		
		public CmdResult Save(string AFile)
		{
			BinaryWriter BW = new BinaryWriter(File.Open(AFile, FileMode.Create));
			
			byte[] Buf = new byte[FileHeaderSize];
			
			// Byte 0 stays zero; the format version goes in byte 1.
			Buf[1] = (byte)this.FormatVersion;
			
			this.UploadStr(Buf,   2, 40, Client);
			this.UploadStr(Buf,  42, 40, Farm);
			this.UploadStr(Buf,  82, 40, Paddock);
			this.UploadStr(Buf, 122, 40, Comment);
			
			// Date and time are written as yyyy/MM/dd and HH:mm:ss text, filling their 10 and 8
			// characters.
			string Date =
				TimeStamp.Year.ToString() + "/"
				+ TimeStamp.Month.ToString("d2") + "/"
				+ TimeStamp.Day.ToString("d2");
			this.UploadStr(Buf, 162, 10, Date);
			
			string Time =
				TimeStamp.Hour.ToString("D2") + ":"
				+ TimeStamp.Minute.ToString("D2") + ":"
				+ TimeStamp.Second.ToString("D2");
			this.UploadStr(Buf, 172,  8, Time);
			
			// Pixel size is stored in hundredths, so 2.5 is written as 250.
			Pt Size   = this.PixelSize * 100;
			int CellHeight = (int)Math.Round(Size.y);
			int CellWidth  = (int)Math.Round(Size.x);
			
			this.UploadInt16(Buf, 180, CellHeight);
			this.UploadInt16(Buf, 182, CellWidth);
			this.UploadInt16(Buf, 184, this.Height);
			this.UploadInt16(Buf, 186, this.Width);
			
			int Lat = this.Parse(SouthWestCorner.y);
			int Lon = this.Parse(SouthWestCorner.x);
			this.UploadInt32(Buf, 188, Lat);
			this.UploadInt32(Buf, 192, Lon);
			
			Buf[196] = (byte)this.ProductCount;
			
			BW.Write(Buf);
			
			Buf = new byte[ProductHeaderSize];
			for (int Idx = 0; Idx < ProductCount; Idx++)
			{
				ProductSetup S = Products[Idx];
				
				this.UploadStr(Buf,  0, 16, S.Name);
				Buf[16] = (byte)S.MapIdx;
				Buf[17] = (byte)S.MCMethod;
				Buf[18] = (byte)S.OOFMethod;
				
				// Rates are stored as rounded tenths, so 12.34 is written as 123.
				int DefRate = (int)Math.Round(S.DefaultRate * 10);
				UploadInt16(Buf, 19, DefRate);
				
				for (int RIdx = 0; RIdx < 256; RIdx++)
				{
					int Ofs = 21 + RIdx * 2;
					int R = (int)Math.Round(S.RateValues[RIdx] * 10);
					UploadInt16(Buf, Ofs, R);
				}
				
				BW.Write(Buf);
			}
			
			// Maps are written as one Width*Height block per product, in product order, row by row
			// at offset x + y*Width.
			Buf = new byte[Width * Height * ProductCount];
			for (int P = 0; P < ProductCount; P++)
			{
				int s = P * Width * Height;
				for (int x = 0; x < Width; x++)
					for (int y = 0; y < Height; y++)
					{
						int z = x + y * Width;
						Buf[s + z] = Products[P].Map[x, y];
					}
			}
			
			BW.Write(Buf);
			
			BW.Close();
			
			return CmdResult.OK;
		}
		
		private void UploadStr(byte[] Buf, int Offset, int ASize, string AString)
		{
			// Fields are fixed width: the text is trimmed, cut to ASize and padded with spaces,
			// and each character keeps only its low 8 bits.
			string S = AString.Trim();
			
			if (S.Length > ASize)
				S = S.Substring(0, ASize);
			
			for (int i = S.Length; i < ASize; i++)
				S += ' ';
				
			for (int i = Offset; i < Offset + ASize; i++)
			{
				byte c = (byte)S[i - Offset];
				Buf[i] = c;
			}
		}
		
		private void UploadInt16(byte[] Buf, int Offset, int Val)
		{
			// Writes the low two bytes little-endian: 1234 (0x04D2) becomes D2 04, and a negative
			// value writes the low bytes of its two's complement.
			byte Bit0 = (byte)((Val & 0x0000FF) >> 0);
			byte Bit1 = (byte)((Val & 0x00FF00) >> 8);
			
			Buf[Offset + 0] = Bit0;
			Buf[Offset + 1] = Bit1;
		}
		
		private void UploadInt32(byte[] Buf, int Offset, int Val)
		{
			byte Bit0 = (byte)((Val & 0x000000FF) >>  0);
			byte Bit1 = (byte)((Val & 0x0000FF00) >>  8);
			byte Bit2 = (byte)((Val & 0x00FF0000) >> 16);
			byte Bit3 = (byte)((Val & 0xFF000000) >> 24);

			Buf[Offset + 0] = Bit0;
			Buf[Offset + 1] = Bit1;
			Buf[Offset + 2] = Bit2;
			Buf[Offset + 3] = Bit3;
		}
		
		private int Parse(double AValue)
		{
			// Encodes decimal degrees as whole degrees times 1,000,000 plus minutes times 10,000.
			// Example: -122.25 gives 122 degrees and 15 minutes, so 122150000, negated to
			// -122150000.
			int sign = 1;
			double R = AValue;
			if (R < 0)
			{
				R = -AValue;
				sign = -1;
			}
			
			int A = (int)Math.Floor(R);
			double M = 60.0 * (R - A);
			int B = (int)Math.Round(M * 10000.0);
			
			int C = A * 1000000 + B;
			return C * sign;
		}
		
		public CmdResult Load(string AFile)
		{
			Log.Msg("Load Flexi File " + AFile);
			
			BinaryReader BR = new BinaryReader(File.Open(AFile, FileMode.Open));
			
			byte[] Buf = new byte[FileHeaderSize];
			BR.Read(Buf, 0, FileHeaderSize);
			
			FormatVersion = Buf[1];
			Log.Msg("Format Version: " + FormatVersion);
			
			Client   = LoadStr(Buf,   2, 40);
			Farm     = LoadStr(Buf,  42, 40);
			Paddock  = LoadStr(Buf,  82, 40);
			Comment  = LoadStr(Buf, 122, 40);
			Log.Msg(Client + "," + Farm + "," + Paddock + "," + Comment);
			
			string Date = LoadStr(Buf, 162, 10);
			string Time = LoadStr(Buf, 172,  8);
			
			Log.Msg("Date: " + Date + ", Time: " + Time);
			
			// kludge: create DT using DateTime.Parse(), using +os proper region settings
			TimeStamp = Convert.ToDateTime(Date + " " + Time);

			int cellheight = LoadInt16(Buf, 180);
			int cellwidth  = LoadInt16(Buf, 182);
			Log.Msg("Pixel Height: " + cellheight + ", Pixel Width: " + cellwidth);
			
			// Pixel size is read in hundredths and scaled back, with width as x.
			PixelSize = new Pt((double)cellwidth, (double)cellheight) / 100.0;
			
			Height = LoadInt16(Buf, 184);
			Width  = LoadInt16(Buf, 186);
			Log.Msg("Height: " + Height + ", Width: " + Width);

			int lat = LoadInt32(Buf, 188);
			int lon = LoadInt32(Buf, 192);
			Log.Msg("South West Corner (Lat,Lng): "+ lat + "," + lon);
			// Longitude goes to x and latitude to y.
			SouthWestCorner = Parse(lon, lat);
			
			ProductCount = (int)Buf[196];
			Products = new ProductSetup[ProductCount];
			
			int MapCount = 0;
			int Ofs = 0;
			
			Buf = new byte[ProductHeaderSize];
			for (int i = 0; i < ProductCount; i++)
			{
				ProductSetup S = new ProductSetup();
				
				BR.Read(Buf, 0, ProductHeaderSize);
				
				S.Name = LoadStr(Buf, 0, 16);
				Log.Msg("Product: " + S.Name);
				S.MapIdx = (byte)Buf[16];
				Log.Msg("Map Index: " + S.MapIdx);
				// MapCount ends as the highest map index, because maps are stored once per index
				// and products may share one.
				if (Buf[16] > MapCount) MapCount = Buf[16];
				S.MCMethod = (MultiCellMethodType)Buf[17];
				S.OOFMethod = (OutOfFieldMethodType)Buf[18];
				Log.Msg("Multi-Cell interpolation method: " + S.MCMethod.ToString());
				Log.Msg("Out of Field method: " + S.OOFMethod.ToString());
				int defrate = LoadInt16(Buf, 19);
				Log.Msg("Default Rate: " + defrate);
				S.DefaultRate = (double)defrate / 10.0;
				
				// 10x rates are stored on disk!
				S.RateValues = new double[256];
				for (int j = 0; j < 256; j++)
				{
					Ofs = 21 + j * 2;
					int R = LoadInt16(Buf, Ofs);
					S.RateValues[j] = (double)R / 10.0;
					Log.Msg("... Rate #" + j + " = " + R);
				}
				
				Products[i] = S;
			}
			
			// Rejects the file before allocating if the maps would run past the end of the stream;
			// the long product keeps the check itself from overflowing.
			long MapBytes = (long)Width * Height * MapCount;
			if (MapBytes > BR.BaseStream.Length - BR.BaseStream.Position)
			{
				BR.Close();
				return CmdResult.Error;
			}
			
			byte[] buf = new byte[Width * Height * MapCount];
			BR.Read(buf, 0, Width * Height * MapCount);
			
			for (int i = 0; i < ProductCount; i++)
			{
				// Map indices are 1-based; index 0 has no map block and fails the load.
				int idx = Products[i].MapIdx - 1;
				if (idx < 0)
				{
					BR.Close();
					return CmdResult.Error;
				}
				Ofs = idx * Width * Height;
				
				Products[i].Map = new byte[Width, Height];
				for (int y = 0; y < Height; y++)
					for (int x = 0; x < Width; x++)
					{
						int o = x + y * Width;
						byte b = buf[Ofs + o];
						Products[i].Map[x, y] = (byte)b;
					}
			}
			
			BR.Close();
			
			return CmdResult.OK;
		}
		
		public static string LoadStr(byte[] Buf, int Offset, int ASize)
		{
			// Zero bytes are skipped rather than ending the string, and the result is trimmed.
			string S = "";
			for (int c = Offset; c < Offset + ASize; c++)
				if (Buf[c] != 0)
				{
				  char cchar = (char) Buf[c];
					S += cchar;
				}
			return S.Trim();
		}

		public static byte[] LoadBin(byte[] Buf, int Offset, int ASize)
		{
			byte[] data = new byte[ASize];
			for (int c = Offset; c < Offset + ASize; c++)
				data[c - Offset] = Buf[c];
			return data;
		}
		
		public static int LoadInt16(byte[] Buf, int Offset)
		{
			byte[] tmp = LoadBin(Buf, Offset, 2);

			// Little-endian and unsigned: bytes D2 04 give 1234, and FF FF gives 65535.
			int I = ((int)tmp[1] << 8) | ((int)tmp[0]);
			
			return I;
		}
		
		public static int LoadInt32(byte[] Buf, int Offset)
		{
			byte[] tmp = LoadBin(Buf, Offset, 4);	
			// Little-endian; the shift of the top byte sets the sign, so FF FF FF FF gives -1.
			return ((int)tmp[3] << 24) | ((int)tmp[2] << 16) | ((int)tmp[1] << 8) | ((int)tmp[0]);
		}
		
		public static Pt Parse(int lng, int lat)
		{
			// Returns longitude as x and latitude as y, both in decimal degrees.
			double lngI = Parse(lng);
			double latI = Parse(lat);
			
			return new Pt(lngI, latI);
		}

		private static double Parse(int AValue)
		{
			double sign = 1.0;
			int R = AValue;
			if (R < 0)
			{
				sign = -1.0;
				R = -AValue;
			}
			// Reverses the degree-minute encoding. Example: 45301234 splits into 45 degrees and
			// 301234 ten-thousandths of a minute; dividing by 600000 gives 0.502057, so the result
			// is 45.502057.
			int D = (int)Math.Floor(R / 1000000.0);
			int M = R - D * 1000000;
			double D2 = D + (M / 600000.0);
			return D2 * sign;
		}

		// assumes 24hr clock
		public static DateTime LoadTime(byte[] buf, int Offset)
		{
			// Layout: the year as 2 bytes, then month, day, hour and minute bytes, then seconds in
			// tenths as 2 bytes.
			int year = LoadInt16(buf, Offset);
			int month = (int)buf[2 + Offset];
			int day = (int)buf[3 + Offset];
			int hour = (int)buf[4 + Offset];
			int minute = (int)buf[5 + Offset];

			double SS = (double)LoadInt16(buf, 6 + Offset) / 10.0;
			// Seconds in tenths split into whole seconds and milliseconds, so 325 becomes 32 s and
			// 500 ms. Out-of-range fields make the DateTime constructor throw.
			DateTime DT = new DateTime(year, month, day, hour, minute, (int)Math.Floor(SS), (int)(1000.0 * (SS - Math.Floor(SS))));
			
			return DT;
		}
	}
#endregion
	
#region FlexiVRTEditor Declaration
	/// <summary>
	/// Editor for Flexicoil prescriptions within the shared VRT editor; its constructor hooks the
	/// generic editor control and the given exporter into the base fields.
	/// </summary>
	internal class FlexiVRTEditor : GenericVRTEditor
	{
#region member declarations
		public override string DeviceCode { get { return "FLEXI"; } }
#endregion

#region constructors
		public FlexiVRTEditor(ISMExporter AnExporter)
		{
			_VRTEditor = new CtrlGenericVRTEditor(this);
			_Exporter = AnExporter;
		}
#endregion
	}
#endregion
}

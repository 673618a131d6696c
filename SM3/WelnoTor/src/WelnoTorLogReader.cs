/*
 * Decodes WelnoTor binary log records. LogRecord holds the common header fields along with
 * big-endian, sign-magnitude and fixed-width text readers, and each subclass reads its own payload
 * from the stream position where LogReader hands it over.
 */
using System;
using System.IO;
using Fenleza.Map;
using Fenleza.Common;

namespace SM3.WelnoTor
{
	// LogRecordType: the full list is in LogRecordType.cs.
	internal class VRCTotals
	{
		public string TripName;
		public string ProductName;
		public double TotalMass;	
		public double TotalArea;
	}

	internal class LogRecord
	{
		public LogRecordType RecordType;
		public int RecordSize;
		public Pt3 Pos;
		public DateTime Time;
		//-----------------------------
		public virtual void Create()
		{
		}

		protected  int ReadByte(FileStream fs)
		{
			return fs.ReadByte();
		}

		protected int GetInt16(byte[] data, int offs)
		{
			// Big-endian: bytes 0x01 0x2C give 300.
			return (data[offs] << 8) | data[offs+1];
		}

		protected int ReadInt16(FileStream fs)
		{
			byte[] buf = new byte[2];
			fs.Read(buf,0,2);
			return GetInt16(buf,0);
		}

		protected int ReadSignedByte(FileStream fs)
		{
			int val = fs.ReadByte();
			// Uses sign-magnitude rather than two's complement: the top bit is the sign, so 0x85
			// gives -5 and 0x05 gives 5.
			bool sign = ((val & 0x80) == 0);
			int mag = val & 0x7f;
			if (sign)
				return mag;
			else
				return -mag;
		}

		protected int ReadSignedInt16(FileStream fs)
		{
			byte[] buf = new byte[2];
			fs.Read(buf,0,2);
			bool sign = ((buf[0] & 0x80) == 0);
			int mag = ((buf[0] & 0x7f) << 8) | buf[1];
			if (sign)
				return mag;
			else
				return -mag;
		}

		protected int GetInt32(byte[] data, int offs)
		{
			return (data[offs] << 24) | (data[offs+1]<<16) | (data[offs+2] << 8) | data[offs+3];
		}

		protected int ReadInt32(FileStream fs)
		{
			byte[] buf = new byte[4];
			fs.Read(buf,0,4);
			return GetInt32(buf,0);
		}

		protected string ReadString(FileStream fs, int strLen)
		{
			// Copies each byte to one char and keeps the padding, so callers trim where needed.
			byte[] buf = new byte[strLen];
			fs.Read(buf,0,strLen);
			string res = "";
			for (int i = 0; i < strLen; i ++)
				res = res + (char)buf[i];
			return res;
		}

		protected bool ReadBool(FileStream fs)
		{
			int val = fs.ReadByte();
			// Any nonzero byte is true, and end of stream (-1) also reads as true.
			return !(val == 0x00);
		}
	}
	//---------------------------------------------
	internal class LRRecordsListVRC : LogRecord
	{
		public VRCTotals[] Totals;
		public LRRecordsListVRC(FileStream fs)	// constructor
		{
			RecordType = LogRecordType.RecordsListVRC;
			// The leading integer is read and discarded. Then come 24 totals of 20 bytes each
			// (6-byte trip, 6-byte product, two 4-byte integers) and a trailing flag byte, 485
			// bytes in all.
			int val = ReadInt32(fs);

			Totals = new VRCTotals[24];
			for (int i = 0; i < 24; i ++)
				Totals[i] = ReadTotals(fs);
			ReadBool(fs);
		}
		private VRCTotals ReadTotals(FileStream fs)
		{
			VRCTotals res = new VRCTotals();
			
			res.TripName = ReadString(fs,6);
			res.ProductName = ReadString(fs,6);
			res.TotalArea = ReadInt32(fs);
			res.TotalMass = ReadInt32(fs);
			
			return res;
		}
	}
	//---------------------------------------------
	internal class LRCalDataVRC : LogRecord
	{
		public double MachineWidth;
		
		public LRCalDataVRC(FileStream fs)
		{
			RecordType = LogRecordType.CalDataVRC;
			LogReader.ReadRecordHeader(fs,this);
			// Width is stored in hundredths, so 1530 becomes 15.3.
			MachineWidth = ReadInt16(fs)/100.0;
		}

	}
	//---------------------------------------------
	internal class LRVRCRate : LogRecord
	{
		public double[] BinRates;
		public LRVRCRate(FileStream fs)
		{
			Create(fs);
		}

		public void Create(FileStream fs)
		{
			RecordType = LogRecordType.VrcRate;
			LogReader.ReadRecordHeader(fs,this);
			byte[] buf = new byte[8];
			fs.Read(buf,0,8);
			BinRates = new double[4];
			// Four big-endian 16-bit rates in tenths, so bytes 0x01 0x2C give 30.0.
			for (int i = 0; i < 4; i ++)
				BinRates[i] = GetInt16(buf,2*i)/10.0;
		}
	}
	//---------------------------------------------
	internal class LRCalListVRC : LogRecord
	{
		public LRCalListVRC(FileStream fs)
		{
		}
	}
	//---------------------------------------------
	internal class LRTripVRC : LogRecord
	{
		public int TripNumber;
		public bool IsOn;
		public string TripName;
		public string[] Products;
		public LRTripVRC(FileStream fs)
		{
			RecordType = LogRecordType.TripVRC;
			LogReader.ReadRecordHeader(fs,this);
			TripNumber = ReadByte(fs);
			IsOn = ReadBool(fs);
			// The trip name is trimmed here but the product names are not, which is why the
			// importer trims them.
			TripName = ReadString(fs,6).Trim();
			Products = new string[4];
			for (int i = 0; i < 4; i++)
				Products[i] = ReadString(fs,6);
		}
	}

}

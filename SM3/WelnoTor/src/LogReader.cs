/*
 * Reads WelnoTor log records from a file stream. ReadRecord reads the type byte and looks up the
 * record's total length in SizeOf. It then either builds a typed record, whose constructor calls
 * ReadRecordHeader before reading its own fields, or skips the record. The small readers decode
 * big-endian integers, packed elevation, degree-minute coordinates and byte-per-field dates.
 */
using System;
using System.IO;
using Fenleza.Common;
using Fenleza.Map;

namespace SM3.WelnoTor
{
	internal static class LogReader
	{
		/// <summary>
		/// Fills the size, position and time shared by every record; it must run right after the
		/// type byte, before any type-specific fields.
		/// </summary>
		public static void ReadRecordHeader(FileStream fs, LogRecord lrh)
		{
			// The size field takes four bytes for map-like types and for any type code above 100,
			// and one byte for the rest.
			switch(lrh.RecordType)
			{
				case LogRecordType.Map:
				case LogRecordType.CL3000Soft:
				case LogRecordType.PodSoft:
				case LogRecordType.SoilWeigh:
					lrh.RecordSize = ReadInt(fs);
					break;
				default:
					if ((int)lrh.RecordType > 100)
						lrh.RecordSize = ReadInt(fs);
					else
						lrh.RecordSize = fs.ReadByte();
					break;
			}
			// Bits 0x20 and 0x40 of the flags carry the hemisphere signs that
			// VRCMapRecord.SetOrigin writes.
			byte flags = (byte)fs.ReadByte();
			lrh.Pos = new Pt3();
			// The order on disk is elevation, then y, then x.
			lrh.Pos.z = ReadElevation(fs);
			lrh.Pos.y = ReadCoord(fs);
			lrh.Pos.x = ReadCoord(fs);
			// A cleared bit negates the coordinate, so 0x20 unset turns x = 150.5 into -150.5.
			if ((flags & 0x20) == 0)
				lrh.Pos.x = -lrh.Pos.x;
			if ((flags & 0x40) == 0)
				lrh.Pos.y= -lrh.Pos.y;
			lrh.Time = ReadDate(fs);
			return;
		}

		/// <summary>
		/// Returns null for an unsupported type and for any variable-length type other than Map,
		/// CL3000Soft and PodSoft. A fixed-length type with no dedicated class is skipped and
		/// returned as a bare LogRecord that carries only its type.
		/// </summary>
		public static LogRecord ReadRecord(FileStream fs)
		{
			LogRecord result = null;
			LogRecordType lrt = (LogRecordType)fs.ReadByte();
			int lrs = SizeOf(lrt);
			if (lrs == -2)
			{
				Log.Err("Unsupported record type " +lrt.ToString()+ " found in WelnoTor LOG file " +fs.Name+". Please, contact Brightfield Software. We will be very grateful if you will kindly send us this file.");
				return null;
			}
			else if (lrs == -1)
			{
				switch(lrt)
				{
					case LogRecordType.Map:
					case LogRecordType.CL3000Soft:
					case LogRecordType.PodSoft:
						result = new LRVRCMap(fs);
						break;
				}
			}
			else
			{
				switch(lrt)
				{
					case LogRecordType.VrcRate:
						result = new LRVRCRate(fs);
						break;
					case LogRecordType.CalDataVRC:
						result = new LRCalDataVRC(fs);
						break;
					case LogRecordType.GrainWeight:
						result = new LRGrainWeight(fs);
						break;
					case LogRecordType.CalDataGrain:
						result = new LRCalDataGrain(fs);
						break;
					case LogRecordType.TripVRC:
						result = new LRTripVRC(fs);
						break;
					case LogRecordType.RecordsListVRC:
						result = new LRRecordsListVRC(fs);
						break;
					case LogRecordType.TripGrain:
						result = new LRTripGrain(fs);
						break;
					default:
						// Sizes count the type byte already read, hence lrs - 1; for GrainWeight,
						// 1 type byte + 19 header bytes + 18 body bytes = 38.
						fs.Seek(lrs - 1, SeekOrigin.Current);
						result = new LogRecord();
						result.RecordType = lrt;
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Big-endian: the bytes 00 00 01 02 give 258.
		/// </summary>
		public static int ReadInt(FileStream fs)
		{
			byte[] data = new byte[4];
			fs.Read(data, 0, 4);
			return ((int)data[0] << 24) | ((int)data[1] << 16) | ((int)data[2] << 8) | data[3];
		}

		private static double ReadElevation(FileStream fs)
		{
			byte[] data = new byte[3];
			fs.Read(data, 0, 3);
			// The elevation is a 24-bit big-endian value offset by 99999 and kept in tenths, so
			// 100099 reads as 10.0.
			int elev_int = ((int)data[2] | ((int)data[1]<<8) | ((int)data[0] << 16));
			return ((double)elev_int - (double)99999) / (double)10;
		}

		private static double ReadCoord(FileStream fs)
		{
			byte[] data = new byte[4];
			fs.Read(data, 0, 4);
			// Whole degrees, whole minutes and the minute fraction in ten-thousandths: 35, 20,
			// 5000 gives 35 + 20.5/60 ≈ 35.3417.
			double degree = data[0];
			double minutes = data[1];
			double minutes_ext = ((int)data[2] << 8) | data[3];
			minutes += minutes_ext / (double)10000;
			degree += minutes / (double)60;
			return degree;
		}

		private static DateTime ReadDate(FileStream fs) // day, month, year, hour, minute, second
		{
			byte[] data = new byte[6];
			fs.Read(data, 0, 6);
			// The year byte counts from 2000, and out-of-range fields make the DateTime
			// constructor throw.
			return new DateTime(data[2]+2000, data[1], data[0], data[3], data[4], data[5]);
		}

		/// <summary>
		/// Gives each record's total length including its type byte; -2 marks an unsupported type
		/// and -1 a variable-length or unlisted one.
		/// </summary>
		private static int SizeOf(LogRecordType lrt)
		{
			switch(lrt)
			{
				case LogRecordType.VrcRate: return 28;
				case LogRecordType.MassRate: return 23;
				case LogRecordType.GrainWeight: return 38;
				case LogRecordType.SprayRate: return 23;
				case LogRecordType.CalDataVRC:	return 22;
				case LogRecordType.CalDataSoil:	return -2;
				case LogRecordType.CalDataCot:	return 32;
				case LogRecordType.CalDataSpray:	return 31;
				case LogRecordType.CalDataMass:	return 28;
				case LogRecordType.CalDataGrain:	return 46;
				case LogRecordType.TagVRC:	return -2;
				case LogRecordType.TagCot:	return 27;
				case LogRecordType.TagGrain:	return 27;
				case LogRecordType.TagSoil:	return -2;
				case LogRecordType.TagSpray:	return -2;
				case LogRecordType.TagMass:	return -2;
				case LogRecordType.TripVRC:	return 52;
				case LogRecordType.TripCot:	return 28;
				case LogRecordType.TripSoil:	return 27;
				case LogRecordType.TripSpray:	return 28;
				case LogRecordType.TripMass:	return 28;
				case LogRecordType.TripGrain:	return 29;
				case LogRecordType.SoilSample:	return 30;
				case LogRecordType.SoilMap:	return 22;
				case LogRecordType.TagList:	return 93;
				case LogRecordType.TripList:	return 165;
				case LogRecordType.ProdList:	return 189;
				case LogRecordType.CalListCotton:	return 60;
				case LogRecordType.CalListSpray:	return 78;
				case LogRecordType.CalListIrig:	return 49;
				case LogRecordType.WeighRate:	return 25;
				case LogRecordType.CalListWeigh:	return 84;
				case LogRecordType.TagWeigh:	return 27;
				case LogRecordType.TripWeigh:	return 28;
				case LogRecordType.CalDataWeigh:	return 44;
				case LogRecordType.LoadDataCot:	return 25;
				case LogRecordType.EM38data:	return 90;
				case LogRecordType.GrapeWeigh:	return 29;
				case LogRecordType.EM31data:	return 90;
				case LogRecordType.SlurryRate:	return 25;
				case LogRecordType.SprayTwoRate:	return 29;
				case LogRecordType.CalDataSprayTwo:	return 35;
				case LogRecordType.TripSprayTwo:	return 28;
				case LogRecordType.CalListSprayTwo:	return 89;
				case LogRecordType.SprayRateExt:	return 32;
				case LogRecordType.CalDataSprayExt:	return 53;
				case LogRecordType.RecordsListVRC:	return 1494;
				case LogRecordType.RecordsListCotton:	return 356;
				case LogRecordType.RecordsListSpray:	return 356;
				case LogRecordType.RecordsListGrain: return 590;
				case LogRecordType.CalListGrain: return 314;
				case LogRecordType.RecordsListSoil:	return -2;
				case LogRecordType.RecordsListIrig:	return 294;
				case LogRecordType.RecordsListMass:	return -2;
				case LogRecordType.CalListSoil:	return -2;
				case LogRecordType.IrigMap:	return 10821;
				case LogRecordType.RecordsListWeigh:	return 356;
				case LogRecordType.CalListVRC:	return 628;
				case LogRecordType.CalListMass:	return -2;
				case LogRecordType.RecordsListSprayTwo:	return 556;
				
				case LogRecordType.Map:
				case LogRecordType.CL3000Soft:
				case LogRecordType.PodSoft:
					return -1;
				default :
					return -1;
			}
		}
	}
}

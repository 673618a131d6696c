/*
 * Parses a grain trip record: after the shared header it reads a trip number byte, an on flag, a
 * six-character name with surrounding blanks trimmed, and a product number byte.
 */
using System;
using System.IO;

namespace SM3.WelnoTor
{
	internal class LRTripGrain: LogRecord
	{
		public int TripNumber;
		public bool IsOn;
		public string TripName;
		public int ProductNumber;

		public LRTripGrain(FileStream fs)
		{
			RecordType = LogRecordType.TripGrain;
			LogReader.ReadRecordHeader(fs, this);
			TripNumber = ReadByte(fs);
			IsOn = ReadBool(fs);
			TripName = ReadString(fs, 6).Trim();
			ProductNumber = ReadByte(fs);
		}
	}
}

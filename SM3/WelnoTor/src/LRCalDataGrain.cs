/*
 * Parses a grain calibration log record: after the shared record header it reads the fields in a
 * fixed order, mostly 16-bit values stored as doubles, with five calibration points between Zero
 * and the roll compensations.
 */
using System.IO;

namespace SM3.WelnoTor
{
	internal class LRCalDataGrain : LogRecord
	{
		public double MachineWidth;
		public double ProductCal;
		public double Zero;
		public double[] CalPoints;
		public double MoistCorrection;
		public double RollCompLeft;
		public double RollCompRight;
		public double PadPeriod;
		public double PitchCompFor;
		public double PitchCompBack;

		public LRCalDataGrain(FileStream fs) {
			RecordType = LogRecordType.CalDataGrain;
			LogReader.ReadRecordHeader(fs, this);

			MachineWidth = ReadInt16(fs);
			ProductCal = ReadInt16(fs);
			Zero = ReadInt16(fs);
			CalPoints = new double[5];
			for (int i=0; i<5; i++) {
				CalPoints[i] = ReadInt16(fs);
			}
			MoistCorrection = ReadInt16(fs);
			RollCompLeft = ReadInt16(fs);
			RollCompRight = ReadInt16(fs);
			PadPeriod = ReadInt16(fs);
			// The two pitch compensation values are single bytes, unlike the 16-bit fields before
			// them, which brings the whole record to the 46 bytes LogReader.SizeOf expects.
			PitchCompFor = ReadByte(fs);
			PitchCompBack = ReadByte(fs);
		}
	}
}

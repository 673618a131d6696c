/*
 * Parses a grain weight log record and turns its raw counts into a wet mass. The constructor reads
 * the shared header and then 18 bytes of counts, which together with the header and type byte make
 * the 38 bytes LogReader.SizeOf expects. AppCalibrationData must be called afterwards with a
 * calibration record, because WetMass stays at its default until then.
 */
using System;
using System.IO;

namespace SM3.WelnoTor
{
	internal class LRGrainWeight : LogRecord
	{
		public double Temperature;
		public double Moisture;
		public double WetMass;
		double Roll;
		double Pitch;
		double PaddleCounts;
		double Hits;
		double Misses;
		int ElapsedTime;

		public LRGrainWeight(FileStream fs)
		{
			RecordType = LogRecordType.GrainWeight;
			LogReader.ReadRecordHeader(fs, this);
			// The first body field is a signed byte and is stored as Temperature.
			int iMass = ReadSignedByte(fs);
			Temperature = iMass;
			// Moisture is kept in tenths, so a stored 153 becomes 15.3.
			Moisture = ReadInt16(fs) / 10.0;
			Roll = ReadSignedByte(fs);
			Pitch = ReadSignedByte(fs);
			PaddleCounts = ReadByte(fs);
			Hits = ReadInt32(fs);
			Misses = ReadInt32(fs);
			ElapsedTime = ReadInt32(fs);
		}

	
		/// <summary>
		/// Computes WetMass from hits, misses, paddle counts, roll and elapsed time, passing the
		/// compensated miss ratio through a piecewise-linear curve defined by Zero and the five
		/// calibration points of CDG.
		/// </summary>
		public void AppCalibrationData(LRCalDataGrain CDG)
		{
			double nn = Hits + Misses;
			// The miss share is in hundredths of a percent, so 6000 hits and 4000 misses give
			// 4000. With no hits and no misses the result is NaN, every comparison below is false,
			// and WetMass ends at 0.
			double Misses1 = Math.Floor(Misses * 10000 / nn);
			double dNetWD;
			// With no paddle counts, or with 90% or more misses, the record yields zero mass.
			if (PaddleCounts > 0 && Misses1 < 9000) {
				if (nn > 0)
					dNetWD = Math.Floor(PaddleCounts * 25000000.0 / nn);
				else
					dNetWD = 0;
				double Comp = 0;
				// Roll is compensated only within ±25; a left roll of -10 with RollCompLeft 30
				// subtracts floor(30*10/10) = 30 from the miss share.
				if (Math.Abs(Roll) < 25) {
					if(Roll < 0)
						Comp = Math.Floor(CDG.RollCompLeft * (-Roll)/10);
					else
						Comp = Math.Floor(CDG.RollCompRight * Roll/10);
				}
				Misses1 = Misses1 - Comp;
				double Divider;
				// ProductCal 400 gives a divider of 400; a ProductCal of 0 makes it infinite.
				Divider = Math.Floor(160000/CDG.ProductCal);
			
				double Mass1;
				// Each band between consecutive calibration points adds a fixed step of mass. The
				// first band is scaled by 72 rather than 36, so it contributes half a step, and
				// the later bands start at 1, 2, 3 or 4 whole steps plus the interpolated share.
				// Miss shares above the last point continue with the slope of the final band.
				if (Misses1 < CDG.Zero)
					Mass1 = 0;
				else if (Misses1 < CDG.CalPoints[0])
					Mass1 = Math.Floor(Math.Floor((Misses1 - CDG.Zero)*(CDG.CalPoints[4] - CDG.Zero)*5/((CDG.CalPoints[0] - CDG.Zero)*72)) * dNetWD / Divider);
				else if (Misses1 < CDG.CalPoints[1])
					Mass1 = Math.Floor(Math.Floor(((CDG.CalPoints[4] - CDG.Zero)*dNetWD*5)/(Divider*72))) + 
						((dNetWD*Math.Floor((Misses1 - CDG.CalPoints[0])*(CDG.CalPoints[4] - CDG.Zero)*5/((CDG.CalPoints[1] - CDG.CalPoints[0])*Divider)))/72);
				else if (Misses1 < CDG.CalPoints[2])
					Mass1 = Math.Floor(Math.Floor(((CDG.CalPoints[4] - CDG.Zero)*dNetWD*5)/(Divider*36))) + 
						((dNetWD*Math.Floor((Misses1 - CDG.CalPoints[1])*(CDG.CalPoints[4] - CDG.Zero)*5/((CDG.CalPoints[2] - CDG.CalPoints[1])*Divider)))/36);
				else if (Misses1 < CDG.CalPoints[3])
					Mass1 = 2*Math.Floor(Math.Floor(((CDG.CalPoints[4] - CDG.Zero)*dNetWD*5)/(Divider*36))) + 
						((dNetWD*Math.Floor((Misses1 - CDG.CalPoints[2])*(CDG.CalPoints[4] - CDG.Zero)*5/((CDG.CalPoints[3] - CDG.CalPoints[2])*Divider)))/36);
				else if (Misses1 < CDG.CalPoints[4])
					Mass1 = 3*Math.Floor(Math.Floor(((CDG.CalPoints[4] - CDG.Zero)*dNetWD*5)/(Divider*36))) + 
						((dNetWD*Math.Floor((Misses1 - CDG.CalPoints[3])*(CDG.CalPoints[4] - CDG.Zero)*5/((CDG.CalPoints[4] - CDG.CalPoints[3])*Divider)))/36);
				else
					Mass1 = 4*Math.Floor(Math.Floor(((CDG.CalPoints[4] - CDG.Zero)*dNetWD*5)/(Divider*36))) + 
						((dNetWD*Math.Floor((Misses1 - CDG.CalPoints[4])*(CDG.CalPoints[4] - CDG.Zero)*5/((CDG.CalPoints[4] - CDG.CalPoints[3])*Divider)))/36);
				// The rate is scaled by the elapsed time over one million and floored.
				WetMass = Math.Floor(Mass1 * ElapsedTime / 1000000);
			}
			else
			{
				WetMass = 0;
			}
			// The final division by 1000 applies to both branches, so zero stays zero.
			WetMass /= 1000;
		}
	}
}

/*
 * Parses a Flexicoil binary processing log into an ordered list of position points and application
 * records, plus prescription metadata. Each record is a one-byte type tag followed by a payload.
 * The tag fixes the payload's length, except for two skipped types, where a count byte inside the
 * payload gives it. Application records carry no elevation or time of their own and borrow those
 * of the latest position record, so the order of records matters.
 */
using System;
using System.Collections;
using System.IO;
using Fenleza.Map;
using Fenleza.SmartMachines;

namespace SM3.FlexiCoil
{
    #region TimePt Declaration

    /// <summary>
    /// A position point with its timestamp; Coords sets only x and y, and z is set separately.
    /// </summary>
    internal class TimePt : Pt3
    {
        public DateTime Time;

        public Pt Coords
        {
            set
            {
                x = value.x;
                y = value.y;
            }
        }
    }
    #endregion
    #region AppRec Declaration
    internal class AppRec
    {
        public Pt3 UTMCoords;
        public bool IsAutoMode;
        public int ChannelID, ProductID;
        public double TargetRate, ActualRate;
        public int TargetStatus, ActualStatus;
        public DateTime Time;
    }
    #endregion
    #region FlexiLogFile Declaration
	internal class FlexiLogFile
	{
		private BinaryReader BR;
		private FlexiVRTFile VRT;

		public ArrayList LogData;
		public ArrayList Products;

		public DateTime StartTime;
		private bool StartTimeDefined;
		public int ProductCount;
		private bool ProductCountDefined;
		private double LastElevation;
		private DateTime LastTime;
		public string Farm, Paddock;

		public CmdResult Load(string AFileName)
		{
			BR = new BinaryReader(File.Open(AFileName, FileMode.Open));
			try
			{

			byte[] Buf = new byte[1000];
			bool Done = false;
			int bufsize = 0;

			LogData = new ArrayList();
			Products = new ArrayList();

			while (!Done)
			{
				bufsize = BR.Read(Buf, 0, 1);
				if (bufsize == 0)
				{
					Done = true;
					break;
				}
				var RecType = (LogRecordType) Buf[0];

				switch (RecType)
				{
					// position record
					case LogRecordType.AntennaPosition:
						// Payload: an 8-byte time, northing and easting as degree-minute integers
						// at 8 and 12, and elevation in tenths at 16.
						this.BR.Read(Buf, 0, 18);
						TimePt TP = new TimePt();
						TP.Time = FlexiVRTFile.LoadTime(Buf, 0);
						LastTime = TP.Time;

						if (!StartTimeDefined)
						{
							StartTimeDefined = true;
							StartTime = TP.Time;
						}

						int Northing = FlexiVRTFile.LoadInt32(Buf, 8);
						int Easting = FlexiVRTFile.LoadInt32(Buf, 12);
						// Parse takes longitude first, so x holds the easting degrees and y the
						// northing degrees.
						TP.Coords = FlexiVRTFile.Parse(Easting, Northing);
						TP.z = ((double) FlexiVRTFile.LoadInt16(Buf, 16)) / 10.0;
						LastElevation = TP.z;
						LogData.Add(TP);
						break;

					// recorded product application state (coord-based)
					case LogRecordType.AppData :
						this.BR.Read(Buf, 0, 17);
						AppRec R = new AppRec();
						R.ChannelID = (int)Buf[0];
						R.ProductID = (int)Buf[1];
						R.UTMCoords = new Pt3();
						// Coordinates are stored in hundredths, so 123456 becomes 1234.56.
						// Elevation and time come from the last position record, or stay at their
						// defaults if none has come yet.
						R.UTMCoords.y = ((double)FlexiVRTFile.LoadInt32(Buf, 2)) / 100.0;
						R.UTMCoords.x = ((double)FlexiVRTFile.LoadInt32(Buf, 6)) / 100.0;
						R.UTMCoords.z = LastElevation;
						// A zero mode byte means automatic mode.
						R.IsAutoMode = ((int)Buf[10] == 0);
						R.TargetRate = ((double)FlexiVRTFile.LoadInt16(Buf, 11)) / 10.0;
						R.ActualRate = ((double)FlexiVRTFile.LoadInt16(Buf, 13)) / 10.0;
						R.TargetStatus = (int)Buf[15];
						R.ActualStatus = (int)Buf[16];
						R.Time = LastTime;
						
						LogData.Add(R);
						break;

					// metadata about current prescription
					case LogRecordType.AssociatedPrescription :
						this.BR.Read(Buf, 0, 196);
						// Byte 195 holds the product count. Only the first prescription record is
						// checked against the limit of 9 and sets ProductCount; later ones still
						// append their names.
						int ProdCount = (int)Buf[195];
						if (!ProductCountDefined)
						{
							if (ProdCount > 9)
							{
								BR.Close();
								return CmdResult.Error;
							}

							ProductCountDefined = true;
							ProductCount = ProdCount;
						}
						// Offsets match the VRT header's, shifted down by the tag byte that has
						// already been read.
						this.Farm = FlexiVRTFile.LoadStr(Buf, 41, 40).Trim();
						this.Paddock = FlexiVRTFile.LoadStr(Buf, 81, 40).Trim();
						// Each product entry is 21 bytes, of which the first 16 are the name.
						byte[] ProdBuf = new byte[21 * ProdCount];
						this.BR.Read(ProdBuf, 0, ProdBuf.Length);
						for (int i = 0; i < ProdCount; i++)
						{
							string P = FlexiVRTFile.LoadStr(ProdBuf, i * 21, 16);
							Products.Add(P.Trim());
						}
						break;

					// unused record types
					case LogRecordType.GPSOffset : BR.Read(Buf, 0, 12); break;
					case LogRecordType.ChannelWidths :
						BR.Read(Buf, 0, 9);
						int RecordCount = BR.ReadByte();
						BR.ReadBytes(RecordCount * 2);
						break;
					case LogRecordType.EquipmentRecord :
						BR.Read(Buf, 0, 8);
						int RecordCount2 = BR.ReadByte();
						BR.ReadBytes(RecordCount2 * 6);
						break;
					case LogRecordType.ProductMap : BR.Read(Buf, 0, 16); break;
					case LogRecordType.SatelliteRecord : BR.Read(Buf, 0, 13); break;
					case LogRecordType.SignalQuality : BR.Read(Buf, 0, 9); break;

					// unknown
					default:
						BR.Close();
						return CmdResult.Error;
				}
			}

			BR.Close();
			return CmdResult.OK;
			}
			catch
			{
				BR.Close();
				throw;
			}
		}
	}
#endregion
}

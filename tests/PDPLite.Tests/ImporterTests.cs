/*
 * Checks each log importer end to end: a card folder is written in the exact byte or text layout
 * the importer reads, run through the shared host by Import (Connect, Load each log, Disconnect),
 * and the resulting SMLog rows are compared with values worked out from what was written. Most
 * positions are built around one reference point, E0/N0 in zone 55 or its longitude and latitude
 * Lon0/Lat0, so AtFlindersPeak can check the coordinate conversion of any format. Successive rows
 * step about 10 m apart, so distances and areas can be checked too. The host is built lazily,
 * once, under Lock, and shared by every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Fenleza.Common;
using Fenleza.Map;
using Fenleza.SmartMachines;
using MelviDex;
using Xunit;
using Nts = NetTopologySuite.Geometries;
using NtsShp = NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;

namespace PDPLite.Tests
{
    // Each plug-in's log importer run through the host: SM3.ReLoadMachines on the folder of PDPLite.exe and
    // the plug-ins, SM3.GetImporter, Connect to a card folder, Load each log. The cards are written here in
    // the layout each reader expects, into cards/<name> beside the tests, where examples/ImportLogs reads
    // them too. Loading the plug-ins makes forms, which Mono's Windows Forms can't do on two threads at once:
    // the other classes that load them belong in this collection too.
    [Collection("Smart machines")]
    public class ImporterTests
    {
        /// <summary>
        /// Guards the lazy creation of _Machines so two tests can't build the host at once.
        /// </summary>
        static readonly object Lock = new object();
        /// <summary>
        /// Null until Machines first runs, then the one host for every test in the class.
        /// </summary>
        static Fenleza.SmartMachines.SM3 _Machines;

        static string ProgramFolder
        {
            // As SmartMachinesTests: CodeBase, not Location (the runner may shadow-copy PDPLite.exe alone).
            get { return Path.GetDirectoryName(new Uri(typeof(Fenleza.SmartMachines.SM3).Assembly.CodeBase).LocalPath); }
        }

        /// <summary>
        /// The first call sets the error log mode, loads the coordinate systems if none are loaded
        /// yet, and loads every plug-in from the program folder; later calls return the same host.
        /// </summary>
        static Fenleza.SmartMachines.SM3 Machines
        {
            get
            {
                lock (Lock)
                {
                    if (_Machines == null)
                    {
                        Log.ErrMode = Log.Mode.Dump;
                        // The coordinate systems are loaded only if WGS84 is still unset, so a
                        // load made earlier elsewhere is kept.
                        if (CSMan.WGS84 == null) CSMan.Load(Path.Combine(ProgramFolder, "CoordSystems.xml"));
                        Fenleza.SmartMachines.SM3 sm = new Fenleza.SmartMachines.SM3();
                        sm.ReLoadMachines(ProgramFolder);
                        _Machines = sm;
                    }
                    return _Machines;
                }
            }
        }

        /// <summary>
        /// All cards live under one folder beside the program, one subfolder per card name.
        /// </summary>
        static readonly string Cards = Path.Combine(ProgramFolder, "cards");

        /// <summary>
        /// Deletes any folder left from an earlier run and creates it empty, so a card holds only
        /// the files written after this call; calling it again for the same name wipes those files.
        /// </summary>
        static string Card(string AName)
        {
            string dir = Path.Combine(Cards, AName);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Connect, then Load every log, as the host does; the logs by their file name.
        static Dictionary<string, SMLog> Import(string AnImporter, string ACard)
        {
            // The importer is looked up by its display name; the names below must match those the
            // plug-ins give.
            ISMImporter imp = Machines.GetImporter(AnImporter);
            GenericData gd = imp.Connect(ACard);
            // Connect only lists the logs; their rows are read by Load, which the test expects to
            // return 0 for every log.
            List<SMLog> logs = gd["Processing Log"].Cast<SMLog>().ToList();
            foreach (SMLog log in logs)
                Assert.Equal(0, imp.Load(gd, log.Name));
            imp.Disconnect();
            // Logs are keyed by the file name alone, so tests can look one up as "creek.src"; two
            // logs with the same file name would make ToDictionary throw.
            return logs.ToDictionary(l => Path.GetFileName(l.Name), l => l);
        }

        /// <summary>
        /// Reads a cell by column name; the cast throws if the cell is DBNull or not a double.
        /// </summary>
        static double D(SMLog ALog, int ARow, string AColumn) { return (double)ALog.Records.Rows[ARow][AColumn]; }
        /// <summary>
        /// Reads a cell by position; the importers put longitude in column 0 and latitude in column
        /// 1.
        /// </summary>
        static object V(SMLog ALog, int ARow, int AColumn) { return ALog.Records.Rows[ARow][AColumn]; }

        /// <summary>
        /// Inclusive range check, as Assert.InRange is.
        /// </summary>
        static void Near(double AExpected, double AnActual, double ATolerance) { Assert.InRange(AnActual, AExpected - ATolerance, AExpected + ATolerance); }

        // Flinders Peak, the worked example of the GDA technical manual: E 273741.297, N 5796489.777 in zone 55.
        const double E0 = 273741.297, N0 = 5796489.777;
        /// <summary>
        /// Degrees, minutes and seconds turned into decimal degrees, 144.424868 and -37.951033,
        /// negative for south.
        /// </summary>
        static readonly double Lon0 = 144 + 25 / 60.0 + 29.5244 / 3600, Lat0 = -(37 + 57 / 60.0 + 3.7203 / 3600);

        /// <summary>
        /// Checks only the longitude and latitude columns, to within 1e-6° (about 0.1 m).
        /// </summary>
        static void AtFlindersPeak(SMLog ALog, int ARow)
        {
            Near(Lon0, (double)V(ALog, ARow, 0), 1e-6);
            Near(Lat0, (double)V(ALog, ARow, 1), 1e-6);
        }

        #region Canlink 3000 (WelnoTor) binary logs

        // Big-endian, as LogReader reads them.
        class BE : MemoryStream
        {
            /// <summary>
            /// The cast keeps the low 8 bits, so I16 and I32 are built from it high byte first.
            /// </summary>
            public void I8(int v) { WriteByte((byte)v); }
            public void I16(int v) { I8(v >> 8); I8(v); }
            public void I32(int v) { I16(v >> 16); I16(v); }
            /// <summary>
            /// Pads or cuts the text to exactly n characters and writes one byte per character.
            /// </summary>
            public void Str(string s, int n) { foreach (char c in s.PadRight(n).Substring(0, n)) I8(c); }

            // A record's head: type, size, hemisphere flags (0x20 east, 0x40 north), elevation ((n - 99999) / 10
            // in 3 bytes), latitude and longitude (degrees, minutes, 1/10000 minutes), then d, m, yy, h, mi, s.
            public void Head(int AType, int ASize, double ALat, double ALon, double AElev, DateTime T)
            {
                // ASize counts the whole record, this 20-byte head included: 2 + 1 + 3 + 4 + 4 + 6
                // bytes.
                I8(AType); I8(ASize);
                // Here the longitude is east and the latitude south, so the flag byte is 0x20.
                I8((ALon > 0 ? 0x20 : 0) | (ALat > 0 ? 0x40 : 0));
                // 123.4 m gives 1234 + 99999 = 101233; the top byte (1) is written, then the low
                // 16 bits.
                int n = (int)Math.Round(AElev * 10 + 99999);
                I8(n >> 16); I16(n);
                foreach (double a in new[] { Math.Abs(ALat), Math.Abs(ALon) })
                {
                    // 35.51° is 21306000 ten-thousandths of a minute: 35 degrees, 2130 % 60 = 30
                    // minutes and 6000 ten-thousandths, that is 35° 30.6000'.
                    int tenThousandths = (int)Math.Round(a * 60 * 10000);
                    I8(tenThousandths / 600000); I8(tenThousandths / 10000 % 60); I16(tenThousandths % 10000);
                }
                // The year is written as an offset from 2000 in one byte.
                I8(T.Day); I8(T.Month); I8(T.Year - 2000); I8(T.Hour); I8(T.Minute); I8(T.Second);
            }

            // The file: revision, file size, the records.
            public void Save(string AFile)
            {
                BE f = new BE();
                // The size written counts the 8 header bytes of the two I32s as well as the
                // records.
                f.I32(1); f.I32((int)Length + 8);
                // Copies the records written so far into the new stream after its header.
                WriteTo(f);
                File.WriteAllBytes(AFile, f.ToArray());
            }
        }

        static readonly DateTime T0 = new DateTime(2009, 11, 20, 8, 0, 0);

        static void WriteVrcLog(string AFile)
        {
            BE b = new BE();
            // 20 head bytes + 1 + 1 + 6 + 4 × 6 = 52.
            b.Head(18, 52, -35.51, 149.252, 0, T0);                    // TripVRC: trip number, on, name, 4 products
            b.I8(3); b.I8(1); b.Str("TRIP01", 6);
            b.Str("UREA", 6); b.Str("MAP", 6); b.Str("", 6); b.Str("", 6);
            b.Head(6, 22, -35.51, 149.252, 0, T0);                     // CalDataVRC: width in cm
            // 1800 cm, read back as an 18.0 m header width.
            b.I16(1800);
            b.Head(13, 27, -35.51, 149.252, 0, T0);                    // TagCot, skipped by its size
            b.Str("skipped", 7);
            // The size 5 + 3 covers the type byte, the four size bytes and the three bytes of
            // "map"; this record has no standard head.
            b.I8(4); b.I32(5 + 3); b.Str("map", 3);                    // a Map record, skipped by the size it holds
            for (int i = 0; i < 3; i++)
            {
                // Each row is 0.0001° further south and one second later, so consecutive rows are
                // about 11.1 m apart.
                b.Head(1, 28, -35.51 - i * 0.0001, 149.252, 123.4, T0.AddSeconds(i)); // VrcRate: 4 bin rates in tenths
                // In tenths: row 1 has bin 1 at 856 = 85.6 and bin 2 at 1200 = 120.0; bins 3 and 4
                // have no product name.
                b.I16(855 + i); b.I16(1200); b.I16(0); b.I16(0);
            }
            b.Save(AFile);
        }

        static void WriteGrainLog(string AFile)
        {
            BE b = new BE();
            b.Head(23, 29, -35.51, 149.252, 0, T0);                    // TripGrain: trip number, on, name, product
            // The trip number 2 comes back as LoadNo.
            b.I8(2); b.I8(1); b.Str("HARV01", 6); b.I8(1);
            b.Head(11, 46, -35.51, 149.252, 0, T0);                    // CalDataGrain: width (cm), product cal, zero,
            // The first value is the width, 900 cm = 9.0 m; 20 + 12 × 2 + 2 = 46 bytes in all.
            foreach (int v in new[] { 900, 1600, 1000, 5000, 6000, 7000, 8000, 9640, 0, 0, 0, 0 }) b.I16(v); // 5 cal points, ...
            b.I8(0); b.I8(0);
            for (int i = 0; i < 2; i++)
            {
                // GrainWeight: temperature, moisture in tenths, roll, pitch, paddle counts, hits, misses, elapsed time.
                b.Head(5, 38, -35.51 - i * 0.0001, 149.252, 0, T0.AddSeconds(i));
                // Moisture 145 tenths = 14.5 %; 20 + 18 payload bytes = 38.
                b.I8(20); b.I16(145); b.I8(0); b.I8(0); b.I8(100); b.I32(7000); b.I32(3000); b.I32(2000);
            }
            b.Save(AFile);
        }

        // A spray map: the SPRAYMAP line (coordinate system and zone, farm, operator, comments, area, bin products,
        // paddock at 10, default rate and unit pairs from 15, operation type at 24, machine at 25), then SPRAYLINEs
        // (left and right wing easting/northing, d/m/y time, three rates, elevation).
        static void WriteSprayMap(string AFile)
        {
            using (StreamWriter w = new StreamWriter(AFile))
            {
                // The comma positions matter: the paddock is field 10, the default rate and unit
                // start at field 15, and the last two fields are the operation type and machine.
                w.WriteLine("SPRAYMAP,MGA55,Hillside,Bob,none,12.5,Roundup,,,,Creek,,,,,2.5,L/ha,,,,,,,,Spraying,Boomspray");
                // The wings are E0 ± 9 m apart, an 18 m width, and each line is 10 m north of the
                // last; the first rate is 2.5, 3.5, 4.5 and the elevation is always 98.5.
                for (int i = 0; i < 3; i++)
                    w.WriteLine("SPRAYLINE," + (E0 - 9) + "," + (N0 + 10 * i) + "," + (E0 + 9) + "," + (N0 + 10 * i)
                        + ",20/11/09 08:00:0" + i + "," + (2.5 + i) + ",0,0,98.5");
            }
        }

        /// <summary>
        /// One card with a text spray map and both binary logs, so one Connect must find all three
        /// files.
        /// </summary>
        public static string WelnoTorCard()
        {
            string card = Card("welnotor");
            WriteSprayMap(Path.Combine(card, "creek.src"));
            WriteVrcLog(Path.Combine(card, "vrc0001.log"));
            WriteGrainLog(Path.Combine(card, "grn0001.log"));
            return card;
        }

        [Fact]
        public void WelnoTor_ReadsTheSprayMapTheVrcLogAndTheGrainLogOfACard()
        {
            // The importer is matched by its display name, which must match the plug-in's.
            Dictionary<string, SMLog> logs = Import("Canlink 3000 (*.src,*.log)", WelnoTorCard());
            Assert.Equal(3, logs.Count);

            SMLog src = logs["creek.src"];
            Assert.Equal("Creek", src.Paddock.Name);
            Assert.Equal(3, src.Count);
            // The first spray line's wing midpoint is E0, N0, which must convert back to the
            // reference point.
            AtFlindersPeak(src, 0);
            Assert.Equal(new DateTime(2009, 11, 20, 8, 0, 2), new AppRecord(src.Records.Rows[2]).Time);
            // Column 2 is the elevation, the last field of each spray line.
            Assert.Equal(98.5, (double)V(src, 0, 2));
            Near(18, new AppRecord(src.Records.Rows[0]).HeaderWidth, 0.2); // the program's distances are on a sphere
            Near(10, new AppRecord(src.Records.Rows[1]).Distance, 0.1);
            Assert.Equal(3.5, D(src, 1, "BinRate1"));

            SMLog vrc = logs["vrc0001.log"];
            Assert.Equal("TRIP01", vrc.Paddock.Name);
            Assert.Equal(3, vrc.Count);
            AppRecord r = new AppRecord(vrc.Records.Rows[1]);
            Near(149.252, r.Longitude, 1e-9);
            Near(-35.5101, r.Latitude, 1e-9);
            Assert.Equal(123.4, r.Elevation, 6);
            Assert.Equal(T0.AddSeconds(1), r.Time);
            // 1800 cm in the trip's calibration record.
            Assert.Equal(18.0, r.HeaderWidth);
            // The load number is the trip number of the TripVRC record.
            Assert.Equal(3, r.LoadNo);
            // The row is 0.0001° of latitude from the one before, about 11.1 m.
            Near(11.1, r.Distance, 0.1);
            Assert.Equal(r.Distance * 18.0, r.Area, 9);
            // Bin columns are named after the products of the trip record; 856 tenths = 85.6.
            Assert.Equal(85.6, D(vrc, 1, "Bin 1 UREA"), 9);
            Assert.Equal(120.0, D(vrc, 1, "Bin 2 MAP"), 9);
            // A bin with a blank product name keeps a column with no product suffix.
            Assert.Equal(0.0, D(vrc, 1, "Bin 3"), 9);

            SMLog grn = logs["grn0001.log"];
            // A grain log is reported as harvesting.
            Assert.Equal("Harvesting", grn.OperationType.Name);
            Assert.Equal(2, grn.Count);
            HarvestRecord h = new HarvestRecord(grn.Records.Rows[1]);
            Near(-35.5101, h.Latitude, 1e-9);
            // 145 tenths gives 14.5 % moisture.
            Assert.Equal(14.5, h.Moisture, 9);
            Assert.Equal(9.0, h.HeaderWidth);
            Assert.Equal(2, h.LoadNo);
            // hits 7000, misses 3000: 3000/10000 of the way from zero 1000 to the first cal point 5000 ...
            Assert.Equal(1.5, h.WetMass, 9);
            // Dry mass is wet mass times (1 - 0.145) = 0.855.
            Assert.Equal(1.5 * 0.855, h.DryMass, 9);
            // Wet yield is compared with 0.1 × wet mass / area, tying it to the record's own area.
            Assert.Equal(0.1 * 1.5 / h.Area, h.WetYield, 9);
        }

        // A spray map in WGS 84: the wings in longitude and latitude; the digits of the designator are no zone.
        [Fact]
        public void WelnoTor_ReadsASprayMapInWGS84()
        {
            // A separate card name keeps this test's single file apart from the card built by
            // WelnoTorCard.
            string card = Card("welnotor-wgs84");
            File.WriteAllLines(Path.Combine(card, "creek.src"), new[] {
                "SPRAYMAP,WGS84,Hillside,Bob,none,12.5,Roundup,,,,Creek,,,,,2.5,L/ha,,,,,,,,Spraying,Boomspray",
                "SPRAYLINE,149.2519,-35.51,149.2521,-35.51,20/11/09 08:00:00,2.5,0,0,98.5" });

            // With WGS84 as the system, the easting and northing fields are read as longitude and
            // latitude.
            SMLog src = Import("Canlink 3000 (*.src,*.log)", card)["creek.src"];
            Assert.Equal("Creek", src.Paddock.Name);
            Assert.Equal(1, src.Count);
            // The midpoint of the two wings, 149.2519 and 149.2521, is 149.252.
            Near(149.252, (double)V(src, 0, 0), 1e-9);
            Near(-35.51, (double)V(src, 0, 1), 1e-9);
        }

        // A spray map whose SPRAYMAP line stops before the paddock is passed over; the other files are read.
        [Fact]
        public void WelnoTor_SkipsASprayMapWithAShortHeader_AndReadsTheOthers()
        {
            // The good spray map beside the short one shows that one bad file does not stop the
            // others.
            string card = Card("welnotor-short");
            WriteSprayMap(Path.Combine(card, "creek.src"));
            File.WriteAllLines(Path.Combine(card, "short.src"), new[] {
                "SPRAYMAP,MGA55,Hillside,Bob,none,12.5",
                "SPRAYLINE," + (E0 - 9) + "," + N0 + "," + (E0 + 9) + "," + N0 + ",20/11/09 08:00:00,2.5,0,0,98.5" });

            Dictionary<string, SMLog> logs = Import("Canlink 3000 (*.src,*.log)", card);
            // Only the good file is listed; the short one produces no log at all.
            Assert.Equal(new[] { "creek.src" }, logs.Keys);
            Assert.Equal(3, logs["creek.src"].Count);
        }

        // A spray map that another program holds open is passed over; the log beside it is read.
        [Fact]
        public void WelnoTor_PassesOverASprayMapItCannotOpen_AndReadsTheLog()
        {
            // The same spray map as the good case, but opened here with FileShare.None for the
            // whole import, so the importer cannot read it.
            string card = Card("welnotor-locked");
            WriteSprayMap(Path.Combine(card, "creek.src"));
            WriteGrainLog(Path.Combine(card, "grn0001.log"));
            // The lock is held only while Import runs and is released when the using block ends.
            using (new FileStream(Path.Combine(card, "creek.src"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                Assert.Equal(new[] { "grn0001.log" }, Import("Canlink 3000 (*.src,*.log)", card).Keys);
        }

        #endregion

        #region FlexiCoil binary logs

        // Little-endian, as FlexiVRTFile reads them.
        static void WriteFlexiLog(string AFile)
        {
            // BinaryWriter writes little-endian, matching the reader.
            using (BinaryWriter w = new BinaryWriter(File.Create(AFile)))
            {
                // AssociatedPrescription: 196 bytes (farm at 41, paddock at 81, product count at 195), then 21 per product.
                byte[] pre = new byte[196];
                // Unwritten bytes stay zero, so each name is zero-terminated inside its fixed-size
                // field.
                System.Text.Encoding.ASCII.GetBytes("Hillside").CopyTo(pre, 41);
                System.Text.Encoding.ASCII.GetBytes("Creek").CopyTo(pre, 81);
                // The product count, 2, tells the reader how many 21-byte product blocks follow.
                pre[195] = 2;
                // Each record starts with its type byte: 1 for the prescription, 4 for the offset,
                // 2 for a position and 3 for application data.
                w.Write((byte)1); w.Write(pre);
                foreach (string p in new[] { "Urea", "MAP" })
                {
                    byte[] prod = new byte[21];
                    System.Text.Encoding.ASCII.GetBytes(p).CopyTo(prod, 0);
                    w.Write(prod);
                }
                w.Write((byte)4); w.Write(new byte[12]);               // GPSOffset, not used
                for (int i = 0; i < 2; i++)
                {
                    // AntennaPosition: year, month, day, hour, minute, seconds in tenths; latitude and longitude as
                    // degrees * 10^6 + minutes * 10^4; elevation in tenths.
                    w.Write((byte)2);
                    // The year as a short, then month, day, hour and minute as bytes.
                    w.Write((short)2009); w.Write((byte)11); w.Write((byte)20); w.Write((byte)8); w.Write((byte)0);
                    // Tenths of a second: 5 and 15, that is 0.5 s and 1.5 s.
                    w.Write((short)(10 * i + 5));
                    // 37 * 10^6 + 570620 is 37° 57.0620', that is -37.951033; 144° 25.4921' is
                    // 144.424868, so the point matches Lon0 and Lat0.
                    w.Write(-(37 * 1000000 + 570620)); w.Write(144 * 1000000 + 254921);
                    w.Write((short)1234);
                    for (int ch = 0; ch < 2; ch++)
                    {
                        // AppData: channel, product, northing and easting in cm, auto flag, target and actual in tenths, statuses.
                        w.Write((byte)3); w.Write((byte)ch); w.Write((byte)ch);
                        // Centimetres; the second position is 1000 cm = 10 m further east, which
                        // gives the 10 m distance checked in the test.
                        w.Write((int)Math.Round(N0 * 100)); w.Write((int)Math.Round(E0 * 100) + 1000 * i);
                        // Target 800 and 900 tenths; the actual rate is 5 tenths lower at the
                        // first position and 4 lower at the second, so row 1 reads 79.6 and 89.6.
                        w.Write((byte)0); w.Write((short)(800 + 100 * ch)); w.Write((short)(795 + 100 * ch + i)); w.Write((byte)0); w.Write((byte)0);
                    }
                }
            }
        }

        public static string FlexiCoilCard()
        {
            string card = Card("flexicoil");
            WriteFlexiLog(Path.Combine(card, "creek.log"));
            return card;
        }

        [Fact]
        public void FlexiCoil_ReadsOneRowPerPositionWithTheTargetAndActualRateOfEachProduct()
        {
            // The importer is matched by its display name.
            SMLog log = Import("Flexicoil Processing Logs (*.log)", FlexiCoilCard())["creek.log"];

            Assert.Equal("Hillside", log.Paddock.Farm.Name);
            Assert.Equal("Creek", log.Paddock.Name);
            Assert.Equal(2, log.Count);
            // Positions come from the AntennaPosition record, whose latitude and longitude are the
            // reference point.
            AtFlindersPeak(log, 0);
            Assert.Equal(123.4, (double)V(log, 0, 2), 6);
            // seconds in tenths: 0.5 s and 1.5 s
            Assert.Equal(new DateTime(2009, 11, 20, 8, 0, 0, 500), new AppRecord(log.Records.Rows[0]).Time);
            Assert.Equal(new DateTime(2009, 11, 20, 8, 0, 1, 500), new AppRecord(log.Records.Rows[1]).Time);
            // The two positions are 10 m apart in easting.
            Near(10, new AppRecord(log.Records.Rows[1]).Distance, 0.1);
            // Rate columns are named by product name and channel number plus one, so channel 0 is
            // "Urea1" and channel 1 is "MAP2".
            Assert.Equal(80.0, D(log, 1, "Urea1 (target)"), 9);
            Assert.Equal(79.6, D(log, 1, "Urea1 (actual)"), 9);
            Assert.Equal(90.0, D(log, 1, "MAP2 (target)"), 9);
            Assert.Equal(89.6, D(log, 1, "MAP2 (actual)"), 9);
        }

        [Fact]
        public void FlexiCoil_GivenAFolderWithNoneOfItsFiles_FindsNoCardAndNoLogs()
        {
            // A card holding only a text file none of the importer's readers accepts.
            string card = Card("empty");
            File.WriteAllText(Path.Combine(card, "notes.txt"), "not a log");
            ISMImporter imp = Machines.GetImporter("Flexicoil Processing Logs (*.log)");

            // The card must be refused, and a Connect must still succeed with zero logs.
            Assert.False(imp.IsCardCompatible(card));
            Assert.Equal(0, imp.Connect(card).CountOf("Processing Log"));
        }

        #endregion

        #region Rinex text logs

        // A header of $key: value lines and + comments; harvesting data lines are comma separated
        // (lon, lat, mass, GPS seconds, -, moisture in tenths, ..., paddock at 11), treatment ones space
        // separated (GPS seconds, easting, northing, zone, -, rate).
        public static string RinexCard()
        {
            string card = Card("rinex");
            // Harvest data lines have 12 comma-separated fields; the paddock is the last.
            File.WriteAllLines(Path.Combine(card, "harvest.log"), new[] {
                "$company: Rinex", "$program: Saturn", "$version: 2.1", "$operation: Harvesting",
                "$createdate: 2009-11-20", "$swath: m 9", "$type: Wheat-Janz", "+ a comment",
                "149.252,-35.51,12.5,28800,0,145,0,0,0,0,0,Creek",
                "149.252,-35.5101,13.5,28801,0,150,0,0,0,0,0,Creek",
                "149.252,-35.5102,14.5,28802,0,155,0,0,0,0,0,Creek" });
            // Treatment lines give a position by easting and northing in zone 55; each line is 10
            // m further north.
            File.WriteAllLines(Path.Combine(card, "spray.rnx"), new[] {
                "$company: Rinex", "$program: Saturn", "$version: 2.1", "$operation: Treatment",
                "$createdate: 2009-11-21", "$swath: m 18", "$type: Urea",
                "28800 " + E0 + " " + N0 + " 55 0 85.5",
                "28801 " + E0 + " " + (N0 + 10) + " 55 0 86.5",
                "28802 " + E0 + " " + (N0 + 20) + " 55 0 87.5" });
            return card;
        }

        [Fact]
        public void Rinex_ReadsAHarvestLogAndATreatmentLog()
        {
            // The importer is matched by its display name.
            Dictionary<string, SMLog> logs = Import("Rinex Saturn (*.rnx,*.log,*.0xx)", RinexCard());

            SMLog h = logs["harvest.log"];
            Assert.Equal("Harvesting", h.OperationType.Name);
            Assert.Equal("Creek", h.Paddock.Name);
            // The type header "Wheat-Janz" is expected to yield only "Wheat" as the crop.
            Assert.Equal("Wheat", h.Crop.Name);
            Assert.Equal(3, h.Count);
            HarvestRecord r = new HarvestRecord(h.Records.Rows[1]);
            Near(149.252, r.Longitude, 1e-9);
            Near(-35.5101, r.Latitude, 1e-9);
            // GPS seconds 28801 is 8 × 3600 + 1, counted from midnight of the createdate, which
            // gives 08:00:01.
            Assert.Equal(new DateTime(2009, 11, 20, 8, 0, 1), r.Time);
            Assert.Equal(13.5, r.WetMass, 9);
            // 150 tenths, that is 15.0 % moisture.
            Assert.Equal(15.0, r.Moisture, 9);
            // Dry mass is 13.5 × (1 - 0.15).
            Assert.Equal(13.5 * 0.85, r.DryMass, 9);
            // From the "$swath: m 9" header.
            Assert.Equal(9.0, r.HeaderWidth);
            Near(11.1, r.Distance, 0.1);

            SMLog t = logs["spray.rnx"];
            Assert.Equal("Product Application", t.OperationType.Name);
            Assert.Equal(3, t.Count);
            AtFlindersPeak(t, 0);
            AppRecord a = new AppRecord(t.Records.Rows[2]);
            Assert.Equal(new DateTime(2009, 11, 21, 8, 0, 2), a.Time);
            // The sixth field of the third treatment line.
            Assert.Equal(87.5, D(t, 2, "Rate"));
            Near(10, a.Distance, 0.1);
            // the area a record covers: its distance times the swath
            Assert.Equal(a.Distance * 18, a.Area, 9);
        }

        // A blank line before the data and one among them are skipped; a GPS second logged twice keeps its time.
        [Fact]
        public void Rinex_SkipsBlankLines_AndKeepsTheTimeOfARepeatedGPSSecond()
        {
            // A blank line stands between the header and the data, and another between the second
            // and third data lines.
            string card = Card("rinex-blank");
            File.WriteAllLines(Path.Combine(card, "harvest.log"), new[] {
                "$company: Rinex", "$program: Saturn", "$version: 2.1", "$operation: Harvesting",
                "$createdate: 2009-11-20", "$swath: m 9", "$type: Wheat-Janz", "",
                "149.252,-35.51,12.5,28800,0,145,0,0,0,0,0,Creek",
                "149.252,-35.5101,13.5,28800,0,150,0,0,0,0,0,Creek", "",
                "149.252,-35.5102,14.5,28801,0,155,0,0,0,0,0,Creek" });
            SMLog h = Import("Rinex Saturn (*.rnx,*.log,*.0xx)", card)["harvest.log"];

            // Blank lines add no rows: three data lines give three rows.
            Assert.Equal(3, h.Count);
            // Rows 0 and 1 share GPS second 28800, and both keep 08:00:00 rather than one being
            // moved.
            Assert.Equal(new DateTime(2009, 11, 20, 8, 0, 0), new HarvestRecord(h.Records.Rows[1]).Time);
            Assert.Equal(new DateTime(2009, 11, 20, 8, 0, 1), new HarvestRecord(h.Records.Rows[2]).Time);
        }

        #endregion

        #region Topcon X20 and Zynx X15 text logs (.gdx)

        // A header of $key: value lines ($layerN joined), then space separated data lines: GPS seconds,
        // easting, northing, zone (MGA 94), tag, values.
        public static string X20Card()
        {
            string card = Card("x20");
            // The data lines hold the tag, then one value per layer (85.5, Urea rate) and the
            // elevation (120.5), in the order the columns are checked below.
            File.WriteAllLines(Path.Combine(card, "creek.gdx"), new[] {
                "$company: Topcon", "$program: X20", "$version: 1.0.0", "$operation: treatment",
                "$customername: Bob Smith", "$farmname: Hillside", "$fieldname: Creek", "$createdate: 2009 11 20 8 30",
                "$layer1: \"Urea\" \"1\" \"2\" \"Urea rate\" \"kg/ha\"", "$elevation: m",
                "28800 " + E0 + " " + N0 + " 55 1 85.5 120.5",
                "28801 " + E0 + " " + (N0 + 10) + " 55 1 86.5 121.5" });
            return card;
        }

        [Fact]
        public void TopconX20_ReadsATreatmentLogWithItsLayerColumns()
        {
            // Connect and Load are called directly here rather than through Import.
            ISMImporter imp = Machines.GetImporter("Topcon X20 (*.gdx)");
            GenericData gd = imp.Connect(X20Card());
            SMLog log = gd["Processing Log"].Cast<SMLog>().Single();
            Assert.Equal(0, imp.Load(gd, log.Name));
            imp.Disconnect();

            // The customer name header becomes the client of the farm the paddock belongs to.
            Assert.Equal("Bob Smith", log.Paddock.Farm.Client.Name);
            Assert.Equal("Creek", log.Paddock.Name);
            // "$createdate: 2009 11 20 8 30" is space-separated year, month, day, hour and minute.
            Assert.Equal(new DateTime(2009, 11, 20, 8, 30, 0), log.StartTime);
            Assert.Equal("Product Application", log.OperationType.Name);
            // The layer header's name and unit give "Urea rate (kg/ha)", and the elevation
            // header's unit gives "Elevation (m)".
            Assert.Equal(new[] { "Longitude", "Latitude", "Tag", "Urea rate (kg/ha)", "Elevation (m)" },
                log.Records.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, log.Count);
            AtFlindersPeak(log, 0);
            Assert.Equal(86.5, D(log, 1, "Urea rate (kg/ha)"));
            // The second value of row 1.
            Assert.Equal(121.5, D(log, 1, "Elevation (m)"));
        }

        // A card holding a file of an operation the importer doesn't know beside a good one: the message box
        // it shows is closed, and the good file is imported.
        [Fact]
        public void TopconX20_SkipsAFileOfAnUnknownOperation_AndImportsTheOthers()
        {
            // A separate card folder; the good file is copied from a freshly built card of its
            // own.
            string card = Card("x20-unknown");
            File.Copy(Path.Combine(X20Card(), "creek.gdx"), Path.Combine(card, "creek.gdx"));
            // "seeding" is the operation this importer doesn't know.
            File.WriteAllLines(Path.Combine(card, "other.gdx"), new[] {
                "$company: Topcon", "$program: X20", "$version: 1.0.0", "$operation: seeding",
                "28800 " + E0 + " " + N0 + " 55 1 85.5" });
            // A Windows Forms timer ticks on the thread that runs the message loop, which a modal
            // message box keeps running, so the box can be closed while Import waits on it.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            closer.Interval = 200;
            closer.Tick += delegate {
                // OpenForms is copied to an array first, since closing a form changes the
                // collection.
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                    if (f.GetType().Name.Contains("MessageBox")) f.Close();
            };
            closer.Start();
            SMLog log;
            // The timer is stopped and disposed even if Import throws, so it doesn't close forms
            // in later tests.
            try { log = Import("Topcon X20 (*.gdx)", card).Values.Single(); }
            finally { closer.Stop(); closer.Dispose(); }
            // Only the good file's log is returned, with both its rows.
            Assert.Equal("Creek", log.Paddock.Name);
            Assert.Equal(2, log.Count);
        }

        // Two files of one log with weather lines, merged with weather on (ticked for this case only, not saved):
        // the weather columns come once, and the rows of both files are read.
        [Fact]
        public void TopconX20_MergesTwoFilesWithWeatherLines()
        {
            // Two files with identical content; each has one weather line between its two data
            // lines.
            string card = Card("x20-weather");
            foreach (string name in new[] { "creek1.gdx", "creek2.gdx" })
                File.WriteAllLines(Path.Combine(card, name), new[] {
                    "$company: Topcon", "$program: X20", "$version: 1.0.0", "$operation: treatment",
                    "$farmname: Hillside", "$fieldname: Creek", "$createdate: 2009 11 20 8 30",
                    "$layer1: \"Urea\" \"1\" \"2\" \"Urea rate\" \"kg/ha\"",
                    "28800 " + E0 + " " + N0 + " 55 1 85.5",
                    "$WEATHER,0,0,0,5.5,180,22.5,60",
                    "28801 " + E0 + " " + (N0 + 10) + " 55 1 86.5" });
            // SetupExtra is the importer's options control; the host is shared, so any change to
            // it must be undone.
            System.Windows.Forms.Control extra = Machines.GetImporter("Topcon X20 (*.gdx)").SetupExtra;
            // bInit is private, so it is reached through reflection and set to true while the
            // checkboxes are changed.
            System.Reflection.FieldInfo init = extra.GetType().GetField("bInit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            System.Windows.Forms.CheckBox merge = (System.Windows.Forms.CheckBox)extra.Controls.Find("cbMerge", true)[0];
            System.Windows.Forms.CheckBox weather = (System.Windows.Forms.CheckBox)extra.Controls.Find("cbWeather", true)[0];
            bool wasMerge = merge.Checked, wasWeather = weather.Checked;
            init.SetValue(extra, true);
            // Ticks both the merge and weather options.
            merge.Checked = weather.Checked = true;
            SMLog log;
            try { log = Import("Topcon X20 (*.gdx)", card).Values.Single(); }
            finally { merge.Checked = wasMerge; weather.Checked = wasWeather; init.SetValue(extra, false); }
            // Two rows from each of the two files.
            Assert.Equal(4, log.Count);
            // 22.5 is the sixth field of the weather line.
            Assert.Equal(22.5, D(log, 2, "Temperature"));
        }

        /// <summary>
        /// A yield log with a dashed date and time in its createdate header, unlike the
        /// space-separated one above.
        /// </summary>
        public static string X15Card()
        {
            string card = Card("x15");
            File.WriteAllLines(Path.Combine(card, "creek.gdx"), new[] {
                "$company: Zynx", "$program: X15", "$version: 1.0.0", "$operation: yieldmap",
                "$farmname: Hillside", "$fieldname: Creek", "$createdate: 2009-11-20 08:30:00",
                "28800 " + E0 + " " + N0 + " 55 1 3.5 14.5",
                "28801 " + E0 + " " + (N0 + 10) + " 55 1 3.6 14.6" });
            return card;
        }

        [Fact]
        public void ZynxX15_ReadsAYieldLog()
        {
            // The importer is matched by its display name.
            SMLog log = Import("Zynx X15 (*.gdx)", X15Card()).Values.Single();

            Assert.Equal("Hillside", log.Paddock.Farm.Name);
            Assert.Equal("Harvesting", log.OperationType.Name);
            // The season is the year of the createdate header.
            Assert.Equal(2009, log.Season);
            Assert.Equal(2, log.Count);
            AtFlindersPeak(log, 0);
            // The Time column holds the raw GPS seconds, not a converted time.
            Assert.Equal(28801.0, D(log, 1, "Time"));
            // The two values after the tag are yield and moisture.
            Assert.Equal(3.6, D(log, 1, "Yield"));
            Assert.Equal(14.6, D(log, 1, "Moisture"));
        }

        [Fact]
        public void ZynxX15_ReadsALogWithABlankLineAfterItsHeader()
        {
            // A header with no farm, field or createdate, then a blank line before the data.
            string card = Card("x15-blank");
            File.WriteAllLines(Path.Combine(card, "creek.gdx"), new[] {
                "$company: Zynx", "$program: X15", "$version: 1.0.0", "$operation: yieldmap", "",
                "28800 " + E0 + " " + N0 + " 55 1 3.5 14.5",
                "28801 " + E0 + " " + (N0 + 10) + " 55 1 3.6 14.6" });

            // The blank line after the header must not end the reading: both data lines are read.
            Assert.Equal(2, Import("Zynx X15 (*.gdx)", card).Values.Single().Count);
        }

        #endregion

        #region Point shapefiles: Trimble Track3D and ESRI points

        /// <summary>
        /// Writes three points with a PointZM shape type: Z holds the elevation 210 + i and M is 0;
        /// each point is 0.0001° further south. AValues fills the attribute fields of point i
        /// before Write.
        /// </summary>
        static void WritePoints(string AFile, DbfField[] AFields, Action<ShapefileWriter, int> AValues)
        {
            ShapefileWriterOptions opt = new ShapefileWriterOptions(NtsShp.ShapeType.PointZM, AFields);
            using (ShapefileWriter w = NtsShp.Shapefile.OpenWrite(AFile, opt))
                for (int i = 0; i < 3; i++)
                {
                    // Z holds the elevation; consecutive points are about 11.1 m apart.
                    w.Geometry = new Nts.Point(new Nts.CoordinateZM(149.252, -35.51 - 0.0001 * i, 210 + i, 0));
                    AValues(w, i);
                    w.Write();
                }
        }

        // A Track3D file: Field_Name, Local_Time, UTC_Date and the logged values.
        public static string TrimbleCard()
        {
            string card = Card("trimble");
            // The attribute field names are the ones the reader looks for, so they must match
            // exactly.
            WritePoints(Path.Combine(card, "Track3D_0001.shp"), new DbfField[] {
                new DbfCharacterField("Field_Name", 20), new DbfCharacterField("Local_Time", 12),
                new DbfDateField("UTC_Date", 8), new DbfNumericDoubleField("Rate", 10, 2) },
                (w, i) => {
                    w.Fields[0].Value = "North Paddock";
                    // Clock times one second apart: 10:00:00, 10:00:01 and 10:00:02.
                    w.Fields[1].Value = "10:00:0" + i;
                    w.Fields[2].Value = new DateTime(2010, 5, 6);
                    w.Fields[3].Value = 12.5 + i;
                });
            return card;
        }

        [Fact]
        public void Trimble_ReadsATrack3DFileWithItsFieldsAsColumns()
        {
            // The importer is matched by its display name.
            SMLog log = Import("Trimble Application Logs (Track 3D files)", TrimbleCard()).Values.Single();

            Assert.Equal("North Paddock", log.Paddock.Name);
            Assert.Equal(2010, log.Season);
            Assert.Equal(3, log.Count);
            AppRecord r = new AppRecord(log.Records.Rows[1]);
            Near(149.252, r.Longitude, 1e-9);
            Near(-35.5101, r.Latitude, 1e-9);
            // The elevation is the Z of point 1, 210 + 1.
            Assert.Equal(211, r.Elevation, 9);
            // The time joins the date from UTC_Date with the clock from Local_Time.
            Assert.Equal(new DateTime(2010, 5, 6, 10, 0, 1), r.Time);
            Near(11.1, r.Distance, 0.1);
            Assert.Equal(13.5, D(log, 1, "Rate"));
        }

        // Any point shapefile; it has no time fields.
        public static string ESRIPointsCard()
        {
            // A single numeric field, with no time or field-name fields.
            string card = Card("esripoints");
            WritePoints(Path.Combine(card, "trees.shp"), new DbfField[] { new DbfNumericDoubleField("Height", 10, 2) },
                (w, i) => w.Fields[0].Value = 4.5 + i);
            return card;
        }

        [Fact]
        public void ESRIPoints_ReadsAPointShapefileWithoutTimeFields()
        {
            // The importer is matched by its display name.
            SMLog log = Import("ESRI Point Shapefiles (*.shp)", ESRIPointsCard()).Values.Single();

            Assert.Equal(3, log.Count);
            // Point 2 is 2 × 0.0001° south of -35.51, and its height is 4.5 + 2.
            Near(149.252, (double)V(log, 2, 0), 1e-9);
            Near(-35.5102, (double)V(log, 2, 1), 1e-9);
            Assert.Equal(6.5, D(log, 2, "Height"));
        }

        #endregion
    }
}

/*
 * Tests the readers that turn harvest cards, streams and prescription files into logs and records.
 * Each is driven the way the host drives it: connect to a folder or stream, pick a log by name,
 * Load it, then disconnect. The first class writes text cards into temporary folders and checks
 * names, coordinates, times and moisture, also under a culture that writes decimal commas. It also
 * covers delay finding, grids, unit names and prescriptions. The second class builds an in-memory
 * model of task regions, layers and meters and injects it into the reader's stream list by
 * reflection. Several tests also check that the thread culture and current directory are restored.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using JohnDeere.EquipmentInterface;
using JohnDeere.EquipmentInterface.RCD.ImportData;
using JohnDeere.GISGeneral.Interfaces;
using JohnDeere.RepresentationSystem;
using JohnDeere.UnitSystem;
using System.Linq;
using Fenleza.SM2;
using Fenleza.SmartMachines;
using Fenleza.Map;
using MelviDex;
using Xunit;

namespace PDPLite.Tests
{
    public class ReadersTests
    {
        // The bridge names its reader the way a plug-in does (016 names "GreenStar FieldDoc").
        class AftImporter : SM2Importer
        {
            public override string DeviceName { get { return "Caterpillar card"; } }
            public override string DeviceDescription { get { return "Caterpillar / Claas yield card"; } }
            public override string FileFilter { get { return "*.aft|*.aft"; } }
            /// <summary>
            /// Passes the source folder on with a format label and DeviceName; the first test shows
            /// the resulting log being named from the header's farm and field plus the year of the
            /// samples.
            /// </summary>
            public override GenericData Connect(string ASource) { return Connect(ASource, "Caterpillar / Claas Yield", DeviceName); }
        }

        static string NewCard()
        {
            // A new GUID per call gives each test its own card folder, so files from one test are
            // never seen by another; the folders are left in place afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "card_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // An .aft file of format revision 2: a header line, then one line per sample with latitude,
        // longitude, wet yield, time of day (HHMMSS), five other values, date and moisture in percent.
        static void WriteAft(string AFile, int ACount)
        {
            using (StreamWriter w = new StreamWriter(AFile))
            {
                // The fifth and sixth comma-separated fields (Hillside, Creek) are what the first
                // test finds again as the log's farm-and-field name.
                w.WriteLine("AFT,Version 1.2,1,1,Hillside,Creek,Wheat,Bob,Lexion");
                for (int i = 0; i < ACount; i++)
                {
                    // Latitude climbs 0.0001 per sample while longitude alternates between two
                    // values, so no two samples share a point; sample 0 is (35.5, 149.25) and
                    // sample 1 is (35.5001, 149.2501).
                    double lat = 35.5 + i * 0.0001, lon = 149.25 + (i % 2) * 0.0001;
                    // The "S" prefix is what makes the reader give a negative latitude (-35.5 is
                    // asserted), and the invariant culture keeps a decimal point in the file
                    // whatever the thread culture is; the time field is "0800" plus i mod 60, so
                    // sample 0 is 080000 and sample 19 is 080019.
                    w.WriteLine("S" + lat.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture)
                        + ",E" + lon.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture)
                        + ",4.5,0800" + (i % 60).ToString("00") + ",0,0,0,0,0,2009-11-20,14.5");
                }
            }
        }

        [Fact]
        public void AftCardIsReadThroughTheBridgeIntoALogWithItsRecordsAndMoisture()
        {
            string card = NewCard();
            WriteAft(Path.Combine(card, "creek.aft"), 20);
            AftImporter imp = new AftImporter();

            // Connect only scans the card; the records are not read until Load is called with the
            // log's name.
            GenericData gd = imp.Connect(card);
            // Single fails unless the card yields exactly one processing log, which also checks
            // that one .aft file makes one log.
            SMLog log = gd["Processing Log"].Single() as SMLog;
            Assert.Equal("Hillside, Creek, 2009", log.Name);
            Assert.Equal("Creek", log.Paddock.Name);

            // Load returns 0 here on success; Disconnect runs only after Load so that the log's
            // records are already filled in.
            Assert.Equal(0, imp.Load(gd, log.Name));
            imp.Disconnect();

            Assert.Equal(20, log.Count);
            HarvestRecord first = new HarvestRecord(log.Records.Rows[0]);
            // The 6-decimal comparison absorbs binary rounding of the text values.
            Assert.Equal(-35.5, first.Latitude, 6);
            Assert.Equal(149.25, first.Longitude, 6);
            // The date column and the time field of sample 0 (080000) combine into one timestamp
            // at 08:00:00.
            Assert.Equal(new DateTime(2009, 11, 20, 8, 0, 0), first.Time);
            // Checks every record rather than the first, so a moisture value lost on any later
            // line would also fail.
            for (int i = 0; i < log.Count; i++)
                Assert.Equal(14.5, new HarvestRecord(log.Records.Rows[i]).Moisture, 9);
        }

        [Fact]
        public void AftCardIsReadWithItsDecimalPointsWhereTheCultureWritesADecimalComma()
        {
            // The thread's culture is saved so that the finally block can restore it; without
            // that, later tests on the same thread would parse under a decimal-comma culture.
            System.Globalization.CultureInfo was = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                string card = NewCard();
                // WriteAft formats with the invariant culture, so the card still holds decimal
                // points even though the thread now expects commas.
                WriteAft(Path.Combine(card, "creek.aft"), 20);
                AftImporter imp = new AftImporter();
                GenericData gd = imp.Connect(card);
                SMLog log = gd["Processing Log"].Single() as SMLog;
                Assert.Equal(0, imp.Load(gd, log.Name));
                imp.Disconnect();

                HarvestRecord first = new HarvestRecord(log.Records.Rows[0]);
                // This passes only if the reader parses numbers with a fixed decimal point rather
                // than with the thread culture.
                Assert.Equal(-35.5, first.Latitude, 6);
                Assert.Equal(14.5, first.Moisture, 9);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = was;
            }
        }

        class GsyNames : Fenleza.GSx.JDGSYHarvestReader
        {
            /// <summary>
            /// Makes the protected ParseStreamName callable from the test without going through a
            /// card.
            /// </summary>
            public BlockMetadata Parse(string AName) { return ParseStreamName(AName); }
        }

        // The labelled form without commas; "field" inside the client's name is no label.
        [Fact]
        public void GreenStarYieldStreamNameWithLabelsAndNoCommasGivesClientFarmAndField()
        {
            BlockMetadata b = new GsyNames().Parse("Client: Springfield Farm: Hill Field: Creek");
            // Compares all three names in one array so that a failure shows the whole split at
            // once.
            Assert.Equal(new[] { "Springfield", "Hill", "Creek" }, new[] { b.ClientName, b.FarmName, b.PdkName });
        }

        // The GreenStar plug-in's importer as the host reaches it: SM3.ReLoadMachines on the program's
        // folder (found as SmartMachinesTests finds it), then GetImporter.
        [Fact]
        public void GreenStarPlugInReportsNoCardOnAnEmptyCard()
        {
            Fenleza.SmartMachines.SM3 sm = new Fenleza.SmartMachines.SM3();
            // Assembly.CodeBase is a URI, so it goes through Uri.LocalPath before
            // Path.GetDirectoryName gives the folder that ReLoadMachines scans for plug-ins.
            sm.ReLoadMachines(Path.GetDirectoryName(new Uri(typeof(Fenleza.SmartMachines.SM3).Assembly.CodeBase).LocalPath));
            // The working directory is taken before Connect so the last assert can prove the
            // plug-in put it back.
            string dir = Environment.CurrentDirectory;

            // The importer is looked up by its display filter string and pointed at a fresh, empty
            // folder.
            GenericData gd = sm.GetImporter("GreenStar Field Documentation (*.gsd)").Connect(NewCard());

            // An empty card yields a count of zero rather than a log or a thrown exception.
            Assert.Equal(0, gd.CountOf("Processing Log"));
            Assert.Equal(dir, Environment.CurrentDirectory);
        }

        [Fact]
        public void CalcDelayFindsTheDelayBuiltIntoALog()
        {
            GenericData gd = new GenericData();
            SMPaddock pdk = new SMPaddock(new SMFarm(gd, Guid.NewGuid()) { Name = "North" }) { Name = "Creek" };
            SMLog log = new SMLog(pdk, StdOperType.Harvesting);
            // A fixed seed makes the random distances, each between 2 and 10, the same on every
            // run.
            Random rnd = new Random(7);
            const int delay = 3, n = 150;
            double[] dist = new double[n];
            for (int i = 0; i < n; i++) dist[i] = 2 + 8 * rnd.NextDouble();
            // The mass a sample logs was cut three samples before: mass[i + 3] = 1.5 kg per metre of dist[i].
            for (int i = 0; i < n; i++)
            {
                HarvestRecord h = log.NewHarvestRecord();
                h.Coords = new Pt3(149.25, -35.5, 0);
                h.Time = new DateTime(2009, 11, 20).AddSeconds(i);
                // The first three samples have nothing three samples earlier to take from, so they
                // get a filler mass of 1.
                h.WetMass = i < delay ? 1 : 1.5 * dist[i - delay];
                h.DryMass = h.WetMass;
                h.Moisture = 0; h.Area = 0; h.WetYield = 0; h.DryYield = 0; h.HarvestRate = 0;
                h.Distance = dist[i];
                h.HeaderWidth = 9; h.LoadNo = 1;
                h.Save();
            }

            // CalcDelay returns the shift it finds and, as the next two asserts show, also moves
            // the masses in the log back by that shift.
            Assert.Equal(delay, YieldMan.CalcDelay(log));
            // Each sample now holds the mass of its own distance.
            Assert.Equal(1.5 * dist[10], new HarvestRecord(log.Records.Rows[10]).WetMass, 9);
            // The last record has no sample three places after it to take a mass from, so it ends
            // with 0.
            Assert.Equal(0, new HarvestRecord(log.Records.Rows[n - 1]).WetMass);
        }

        [Fact]
        public void GridRejectsAPointOutsideItsCells()
        {
            // The grid covers the square from (0,0) to (10,10).
            Grid g = new Grid(new MBR(new Pt(0, 0), new Pt(10, 10)), 1);
            Assert.True(g.Add(new Pt3(5.5, 5.5, 1)));
            // (50,50) lies outside the grid's bounds, so Add reports false instead of placing it.
            Assert.False(g.Add(new Pt3(50, 50, 1)));
        }

        [Fact]
        public void PlainLitresAreALiquidRateUnitAsLitresPerHectareAre()
        {
            // Plain "l" counts as liquid as well as the per-hectare form "l1ha-1", while the mass
            // rate "kg1ha-1" does not.
            Assert.True(NamedValue.IsLiquid("l"));
            Assert.True(NamedValue.IsLiquid("l1ha-1"));
            Assert.False(NamedValue.IsLiquid("kg1ha-1"));
        }

        [Fact]
        public void ConsumableTypeFromAKnownGuidKeepsIt()
        {
            Guid fert = new Guid("FD2BFE9D-51C6-46F4-98EF-D2A02D7859EA");
            FPConType t = new FPConType(fert);
            Assert.Equal("Fertilizer", t.Name);
            // The GUID passed in comes back unchanged as Erid, along with the name that belongs to
            // it.
            Assert.Equal(fert, t.Erid);
        }

        [Fact]
        public void HarvestDataWithoutFarmOrPaddockIsRectified()
        {
            FPHarvestData d = new FPHarvestData();
            for (int i = 0; i < 3; i++)
                d.Records.Add(new FPHarvestRecord { Coords = new Pt3(149.25, -35.5 + i * 0.0001, 0), WetMass = 1 });
            // The records have coordinates and mass but no farm or paddock; Rectify must keep all
            // three rather than drop them.
            d.Rectify();
            Assert.Equal(3, d.Records.Count);
        }

        // A prescription in the FP generic file reads alike whatever the culture's decimal separator.
        [Fact]
        public void PrescriptionNumbersReadTheSameInACommaCulture()
        {
            string file = Path.Combine(NewCard(), "rx.kml");
            // The file is written before the culture switch, so its numbers keep decimal points.
            File.WriteAllText(file, "<kml xmlns=\"http://earth.google.com/kml/2.1\"><Document><Folder><name>Rx</name>"
                + "<description>Prescription</description><Prescription><NumberOfLayers>1</NumberOfLayers>"
                + "<Client>Bob</Client><Farm>Hillside</Farm><Paddock>Creek</Paddock><ArableArea>12.5</ArableArea>"
                + "<East>149.25</East></Prescription><Folder><name>Urea</name><PrescriptionLayer><Consumable>Urea</Consumable>"
                + "<RateValueCount>1</RateValueCount><RateValue id=\"0\">50.5</RateValue></PrescriptionLayer></Folder></Folder></Document></kml>");
            System.Globalization.CultureInfo was = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                FPGeneric fpg = new FPGeneric();
                fpg.Load(file);
                FPVRTProject rx = fpg.Prescriptions[Guid.Empty];
                Assert.Equal(12.5, rx.ArableArea);
                Assert.Equal(149.25, rx.East);
                // Layer 0's single rate value (id 0) is read as 50.5, not as 505 or a parse
                // failure.
                Assert.Equal(50.5, rx.Layers[0].RateValues[0]);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = was; }
        }
    }

    // The John Deere stand-in has no card provider, so a card's stream is handed to the reader
    // directly, holding task regions built here.
    public class JDRCDHarvestReaderTests
    {
        /// <summary>
        /// Wraps a plain double in the number types that the equipment interfaces hand out.
        /// </summary>
        static VariableNumber N(double v) { return new VariableNumber("x", new BaseNumber(v, null)); }

        class Val : ISpatialValueRepresentationNumber { public INumber Value { get; set; } }
        class Pt : IPointShape { public INumber X { get; set; } public INumber Y { get; set; } }

        class Layer : JohnDeere.EquipmentInterface.SpatialLibrary.LogSpatialLayer
        {
            public int I = -1, Count = 5, NoFixAt = -1;
            public void ResetShapeCursor() { I = -1; }
            public bool MoveToNextShape() { return ++I < Count; }
            public object CurrentShape { get { return I == NoFixAt ? new Pt { X = N(0), Y = N(0) } : new Pt { X = N(149.25 + I * 0.0001), Y = N(-35.5 + (I % 2) * 0.0001) }; } }
            public object Elevation { get { return null; } }
            public DateTime StartTime { get { return new DateTime(2009, 11, 20); } }
            public ISpatialValueRepresentationNumber SpatialValueElevation { get { return null; } }
            public ISpatialValueRepresentationNumber SpatialValueDistance { get { return new Val { Value = N(10) }; } }
            public ISpatialValueRepresentationNumber SpatialValueTime { get { return new Val { Value = N(1000 * I) }; } }
        }

        /// <summary>
        /// A meter that is also its own measured element and column; its domain ID marks it as the
        /// wet-mass yield meter, and every shape reads 20 from it.
        /// </summary>
        class WetMeter : Meter, MeasuredElement, VRColumn
        {
            public int Id { get { return 1; } }
            public bool HasRates() { return true; }
            public MeasuredElement MeasuredElement { get { return this; } }
            public Representation Representation { get { return new Representation { DomainID = "vrYieldWetMass" }; } }
            public VRColumn VRColumn { get { return this; } }
            public object SpatialValue { get { return new Val { Value = N(20) }; } }
        }

        /// <summary>
        /// A harvest operation whose meter list M the tests fill or leave empty.
        /// </summary>
        class Op : LogOperation
        {
            public ArrayList M = new ArrayList();
            public int Id { get { return 1; } }
            public DefinedTypeValue OperationClass { get { return new DefinedTypeValue(null) { EnumerationMember = new EnumerationMember { DomainID = "dtiHarvest" } }; } }
            public IEnumerable Meters { get { return M; } }
            public Crop Crop { get { return null; } }
            public string LoadNumber { get { return "1"; } }
            public CropInput Product { get { return null; } }
        }

        /// <summary>
        /// One object serves as task region, log block and config block. GetWidth gives 9, which is
        /// the width used when the region has no machine.
        /// </summary>
        class Region : LogTaskRegion, RCDLogBlock, ConfigBlock
        {
            public Machine M; public ArrayList Ops = new ArrayList();
            /// <summary>
            /// Each region gets a new id, so two regions in one root never share one.
            /// </summary>
            public Guid TaskRegionId { get; } = Guid.NewGuid();
            public Machine Machine { get { return M; } }
            public Crop Crop { get { return null; } }
            public Operator Operator { get { return null; } }
            public DateTime TimeStamp { get { return new DateTime(2009, 11, 20); } }
            public IEnumerable LogOperations { get { return Ops; } }
            public INumber LogInterval { get { return null; } }
            public JohnDeere.EquipmentInterface.SpatialLibrary.LogSpatialLayer SpatialLayer { get; } = new Layer();
            public ConfigBlock ConfigBlock { get { return this; } }
            public LogTaskRegion LogTaskRegion { get { return this; } }
            public ConfigSetup Setup { get { return null; } }
            public VariableNumber GetWidth() { return N(9); }
        }

        class Blocks : ArrayList, JohnDeere.Collections.RCDLogBlockCollection
        {
            /// <summary>
            /// The collection's typed indexer casts the stored object back to RCDLogBlock.
            /// </summary>
            RCDLogBlock JohnDeere.Collections.RCDLogBlockCollection.this[int i] { get { return (RCDLogBlock)base[i]; } }
        }

        /// <summary>
        /// The model root returns itself as the log file, so a test's regions only need adding to
        /// B.
        /// </summary>
        class Root : EicDataModelRoot, RcdImportModelRoot, RCDLogFile
        {
            public Blocks B = new Blocks();
            public RCDLogFile RCDLogFile { get { return this; } }
            public SetupFile SetupFile { get { return null; } }
            public JohnDeere.Collections.RCDLogBlockCollection LogBlocks { get { return B; } }
            public void ProcessTotals() { }
            public LogHeader LogHeader { get { return null; } }
        }

        class Stream : TargetStream
        {
            public Root R;
            public override JohnDeere.EquipmentInterface.Archive.EntryType EntryType { get { return 0; } }
            public override string Name { get { return "a.fdl"; } }
            public override string DisplayName { get { return "Bob, Hill, Creek, Harvest"; } }
            public override string EntryName { get { return DisplayName; } }
            public override DateTime ContentDate { get { return new DateTime(2009, 11, 20); } }
            /// <summary>
            /// Import ignores its parameters and always hands back the root that a test built.
            /// </summary>
            public override EicDataModelRoot Import(NameValueCollection p) { return R; }
        }

        class Rcd : Fenleza.RCD.JDRCDHarvestReader
        {
            public Rcd(Root ARoot)
            {
                // Connect runs first, so the field assignments after it replace anything it set up
                // for TgStreams and ProviderProps.
                Connect(Path.GetTempPath());
                TgStreams = new TargetStreams();
                ((ArrayList)typeof(TargetStreams).GetField("_Streams", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(TgStreams)).Add(new Stream { R = ARoot });
                ProviderProps = new NameValueCollection();
                // Block metadata matching the stream's display name; the block is added and its
                // Name listed in TgStreamList before MergeMetadata and ShowProgress run.
                BlockMetadata b = new BlockMetadata { ClientName = "Bob", FarmName = "Hill", PdkName = "Creek", OperationName = "Harvest", StartTime = new DateTime(2009, 11, 20) };
                AddBlock(b);
                TgStreamList = new ArrayList { b.Name };
                MergeMetadata();
                ShowProgress();
            }
            /// <summary>
            /// The name of the first paddock entry, which each test passes to Load to select the
            /// stream.
            /// </summary>
            public string Stream0 { get { return (Paddocks[0] as PdkMetadata).Name; } }
        }

        /// <summary>
        /// Builds a region holding one harvest operation, with or without the wet-mass meter.
        /// </summary>
        static Region Harvest(Machine AMachine, bool AWetMeter)
        {
            Region r = new Region { M = AMachine };
            Op o = new Op();
            if (AWetMeter) o.M.Add(new WetMeter());
            r.Ops.Add(o);
            return r;
        }

        /// <summary>
        /// Totals the records across every harvest data set that a Load produced.
        /// </summary>
        static int Records(FPGeneric g)
        {
            int n = 0;
            foreach (FPHarvestData d in g.HarvestRecords.Values) n += d.Records.Count;
            return n;
        }

        [Fact]
        public void RegionWithoutWetMeterIsSkipped_AndTheNextIsRead()
        {
            Root root = new Root();
            root.B.Add(Harvest(new Machine { MachineType = new MachineType() }, false));
            root.B.Add(Harvest(new Machine { MachineType = new MachineType() }, true));
            Rcd r = new Rcd(root);
            string dir = Environment.CurrentDirectory;
            FPGeneric g = new FPGeneric();
            Assert.Equal(0, r.Load(g, r.Stream0));
            Assert.Equal(dir, Environment.CurrentDirectory);
            // Five records means only the region with the wet meter was read: one layer of Count
            // 5.
            Assert.Equal(5, Records(g));
        }

        [Fact]
        public void RegionWithoutMachineIsRead_WithTheBlockWidth()
        {
            Root root = new Root();
            root.B.Add(Harvest(null, true));
            Rcd r = new Rcd(root);
            FPGeneric g = new FPGeneric();
            Assert.Equal(0, r.Load(g, r.Stream0));
            // The region with no machine is still read, and each record takes its width of 9 from
            // the region's GetWidth.
            Assert.Equal(5, Records(g));
            foreach (FPHarvestData d in g.HarvestRecords.Values)
                foreach (FPHarvestRecord h in d.Records)
                    Assert.Equal(9, h.HWWidth);
        }

        [Fact]
        public void RecordsAfterOneWithoutAFixKeepTheirHarvestRate()
        {
            Root root = new Root();
            Region reg = Harvest(new Machine { MachineType = new MachineType() }, true);
            (reg.SpatialLayer as Layer).NoFixAt = 1;
            root.B.Add(reg);
            Rcd r = new Rcd(root);
            FPGeneric g = new FPGeneric();
            Assert.Equal(0, r.Load(g, r.Stream0));
            Assert.Equal(4, Records(g));
            foreach (FPHarvestData d in g.HarvestRecords.Values)
                for (int i = 1; i < d.Records.Count; i++)
                    Assert.True((d.Records[i] as FPHarvestRecord).HarvestRate > 0);
        }

        [Fact]
        public void CancelledLoadSwitchesTheDirectoryBack()
        {
            string was = Environment.CurrentDirectory;
            try
            {
                Root root = new Root();
                root.B.Add(Harvest(new Machine { MachineType = new MachineType() }, true));
                Rcd r = new Rcd(root);
                // Reads the static progress dialog held by the reader and sets its _Aborted flag,
                // so Load sees the job as cancelled.
                object dlg = typeof(FPHarvestReader).GetField("dlgProgress", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                dlg.GetType().GetField("_Aborted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, true);
                // The trailing '/' is trimmed so the string matches what
                // Environment.CurrentDirectory reports back after the assignment.
                string tmp = Path.GetTempPath().TrimEnd('/');
                Environment.CurrentDirectory = tmp;
                // A cancelled Load returns 10 here instead of 0.
                Assert.Equal(10, r.Load(new FPGeneric(), r.Stream0));
                // Even when cancelled, Load leaves the working directory where it was before the
                // call.
                Assert.Equal(tmp, Environment.CurrentDirectory);
            }
            finally { Environment.CurrentDirectory = was; }
        }
    }
}

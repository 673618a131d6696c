using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using Fenleza.Common;
using Fenleza.Map;
using Fenleza.SmartMachines;
using Fmt.ESRI;
using MelviDex;
using Xunit;

namespace PDPLite.Tests
{
    // Each controller's upload (FrmUpload: Connect on the card folder, Upload of a data set holding
    // the project, Disconnect) through the exporter the host loaded from the plug-ins, on a project of
    // two bins over two zones, west and east; the files written are read back.
    public class ExporterTests : IDisposable
    {
        readonly string Dir = Path.Combine(Path.GetTempPath(), "pdp_exp_" + Guid.NewGuid().ToString("N"));
        readonly string Card;

        public ExporterTests()
        {
            Card = Path.Combine(Dir, "card");
            Directory.CreateDirectory(Card);
        }

        public void Dispose() { Directory.Delete(Dir, true); }

        static readonly Color West = Color.FromArgb(255, 200, 40, 40), East = Color.FromArgb(255, 40, 40, 200);
        // Rates of bin 1 (Urea) and bin 2 (Potash) in the west and east zone, kg/ha.
        static readonly double[] Urea = { 50, 120 }, Potash = { 30, 80 };

        static ISMExporter Exporter(string ADeviceName)
        {
            // The program's folder as SmartMachinesTests finds it (CodeBase, not the shadow copy's Location).
            string dir = Path.GetDirectoryName(new Uri(typeof(Fenleza.SmartMachines.SM3).Assembly.CodeBase).LocalPath);
            lock (typeof(ExporterTests))
            {
                if (!UnitMan.IsLoaded) UnitMan.Load(Path.Combine(dir, "UnitSystem.xml"));
                if (CSMan.WGS84 == null) CSMan.Load(Path.Combine(dir, "CoordSystems.xml"));
            }
            Fenleza.SmartMachines.SM3 sm = new Fenleza.SmartMachines.SM3();
            sm.ReLoadMachines(dir);
            return sm.GetExporter(ADeviceName);
        }

        // Clockwise, as shapefiles keep outer rings
        static SpatialObject Zone(double x0, double y0, double x1, double y1, Color AColor)
        {
            Ring r = new Ring();
            r.Add(new Pt(x0, y0)); r.Add(new Pt(x0, y1)); r.Add(new Pt(x1, y1)); r.Add(new Pt(x1, y0));
            SpatialObject so = new SpatialObject(r);
            so.Style.FillColor = AColor;
            so.Style.UseFill = true;
            return so;
        }

        static IMapLayer Polygons()
        {
            PolygonLayer l = new PolygonLayer();
            l.Name = "Zones";
            l.Add(Zone(147.500, -36.005, 147.505, -36.000, West));
            l.Add(Zone(147.505, -36.005, 147.510, -36.000, East));
            return l;
        }

        // An 8-bit zone image with its bounds, as DBImageLayer loads one: left half West, right half East.
        IMapLayer Image()
        {
            Bitmap bm = new Bitmap(40, 20, PixelFormat.Format8bppIndexed);
            ColorPalette p = bm.Palette;
            p.Entries[0] = West;
            p.Entries[1] = East;
            bm.Palette = p;
            BitmapData data = bm.LockBits(new Rectangle(0, 0, 40, 20), ImageLockMode.WriteOnly, bm.PixelFormat);
            byte[] row = Enumerable.Range(0, data.Stride).Select(x => (byte)(x < 20 ? 0 : 1)).ToArray();
            for (int y = 0; y < 20; y++)
                System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
            bm.UnlockBits(data);
            string file = Path.Combine(Dir, "zones.png");
            bm.Save(file, ImageFormat.Png);
            MBR mbr = new MBR();
            mbr.xmin = 147.500; mbr.xmax = 147.510; mbr.ymin = -36.005; mbr.ymax = -36.000;
            MapImage im = new MapImage(file, mbr);
            im.Name = "Zone image";
            return im;
        }

        // The project as FrmNewVRTProject and the VRT editor build it: bin 1 on the zone layer with a
        // rate per zone colour (RateListMaster), bin 2 forked from bin 1 ("Add..." tab), then each bin's
        // consumable, unit and rates as the rate editor sets them.
        static VRTProject Project(ISMExporter AnExporter, IMapLayer AZones)
        {
            GenericData gd = new GenericData();
            SMClient client = new SMClient(gd, "Smith"); client.Save();
            SMFarm farm = new SMFarm(gd, client.UID); farm.Name = "Hillside"; farm.Save();
            SMPaddock pdk = new SMPaddock(farm); pdk.Name = "Creek"; pdk.Save();

            VRTProject vrt = new VRTProject(gd, Guid.NewGuid());
            vrt.DeviceCode = AnExporter.VRTEditor.DeviceCode;
            vrt.Name = "Spring";
            vrt.PdkRef = pdk.UID;
            vrt.Season = 2026;
            vrt.TimeStamp = new DateTime(2026, 5, 6, 7, 8, 9);
            SMVRTPrescription bin1 = new SMVRTPrescription(gd, Guid.NewGuid());
            vrt.Add(bin1);
            bin1.Zones = AZones;
            bin1.Save();
            Fenleza.VRT.RateListMaster.CreateRateList(bin1);
            SMVRTPrescription bin2 = new SMVRTPrescription(bin1);
            bin2.Save();
            vrt.Add(bin2);
            SetBin(bin1, "Urea", Urea);
            SetBin(bin2, "Potash", Potash);
            vrt.Save();
            return vrt;
        }

        static void SetBin(SMVRTPrescription ABin, string AProduct, double[] ARates)
        {
            SMConsumable con = new SMConsumable(ABin.Master, StdConType.Fertilizer, Guid.NewGuid());
            con.Name = AProduct;
            con.DefAppRate = new SMValue(10, "kg1ha-1"); // as Configuration > Consumables keeps it
            con.Save();
            ABin.ConRef = con.UID;
            ABin.UOM = "kg1ha-1";
            ABin.DefaultRate = 10;
            ABin.SetRate(ABin.IndexOf(West), ARates[0]);
            ABin.SetRate(ABin.IndexOf(East), ARates[1]);
        }

        // FrmUpload's sequence on the card folder; the result of Upload.
        static CmdResult Upload(ISMExporter AnExporter, string ACard, VRTProject AProject)
        {
            GenericData data = new GenericData();
            AProject.Save(data);
            AnExporter.Connect(ACard);
            CmdResult r = AnExporter.Upload(data);
            Assert.Equal(CmdResult.OK, AnExporter.Disconnect());
            return r;
        }

        // Runs AnAction and answers each FrmOverWriteAllQry it shows with the button named; the count of questions.
        static int Answering(string AButton, Action AnAction)
        {
            int asked = 0;
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
            answer.Interval = 200;
            answer.Tick += delegate {
                foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                    if (f is FrmOverWriteAllQry) { asked++; (f.Controls.Find(AButton, true)[0] as System.Windows.Forms.Button).PerformClick(); }
            };
            answer.Start();
            try { AnAction(); } finally { answer.Stop(); answer.Dispose(); }
            return asked;
        }

        // The file the code names <card>\<rel>: in the card folder where '\' separates folders
        // (Windows, or Mono with MONO_IOMAP=all), else beside it under that very name.
        string OnCard(string ARel)
        {
            string literal = Card + "\\" + ARel;
            return File.Exists(literal) || Directory.Exists(literal) ? literal : Path.Combine(Card, ARel.Replace('\\', Path.DirectorySeparatorChar));
        }

        static string Text(byte[] b, int AOffset, int ALength)
        {
            return new string(b.Skip(AOffset).Take(ALength).Select(c => (char)c).ToArray()).TrimEnd(' ', '\0');
        }

        static int BigEndian(byte[] b, int AOffset, int ASize)
        {
            int v = 0;
            for (int i = 0; i < ASize; i++) v = (v << 8) | b[AOffset + i];
            return ASize == 2 ? (short)v : v;
        }

        // .vrc: an 8-byte header, the 82-byte map record (width at 22, rate table of 16 shorts·10 at
        // 26, four 6-char product names at 58), then 2 bytes per cell: bin 1 in the low nibble of
        // the second byte, bin 2 in its high nibble, each an index into the rate table (0 = none).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WelnoTor_WritesTheRatesOfEachBinPerCell_AndTheProductNames(bool AnImage)
        {
            ISMExporter exp = Exporter("Canlink 3000 (VRC)");
            Assert.Equal(CmdResult.OK, Upload(exp, Card, Project(exp, AnImage ? Image() : Polygons())));

            byte[] f = File.ReadAllBytes(OnCard("Spring.vrc"));
            byte[] hdr = f.Skip(8).Take(82).ToArray();
            Assert.Equal(4, hdr[0]);
            int w = BigEndian(hdr, 22, 4);
            int h = (BigEndian(hdr, 1, 4) - 82) / (w * 2);
            Assert.Equal(f.Length, 8 + 82 + w * h * 2);
            Assert.Equal(new[] { "UREA", "POTASH", "NONE", "NONE" }, Enumerable.Range(0, 4).Select(i => Text(hdr, 58 + i * 6, 6)));
            Func<int, double> rate = idx => idx == 0 ? 0 : BigEndian(hdr, 26 + (idx - 1) * 2, 2) / 10.0;
            int y = h / 2;
            foreach (int x in new[] { w / 4, 3 * w / 4 })
            {
                byte cell = f[8 + 82 + (y * w + x) * 2 + 1];
                int zone = x < w / 2 ? 0 : 1;
                Assert.Equal(Urea[zone], rate(cell & 0xF));
                Assert.Equal(Potash[zone], rate(cell >> 4));
            }
        }

        // .pre, little-endian: a 197-byte header (rows at 184, columns at 186, product count at 196),
        // 533 bytes per product (name[16], default rate and 256 rates ·10 in lb/ac from 19), then one
        // byte map per product of colour indices into its rates.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FlexiCoil_WritesTheRatesOfEachProductPerCell_AndTheProductNames(bool AnImage)
        {
            ISMExporter exp = Exporter("Flexicoil Compatible Controller");
            Assert.Equal(CmdResult.OK, Upload(exp, Card, Project(exp, AnImage ? Image() : Polygons())));

            byte[] f = File.ReadAllBytes(OnCard("Spring.pre"));
            Assert.Equal("Smith", Text(f, 2, 40));
            Assert.Equal("Creek", Text(f, 82, 40));
            int rows = BitConverter.ToInt16(f, 184), cols = BitConverter.ToInt16(f, 186);
            Assert.Equal(2, f[196]);
            Assert.Equal(f.Length, 197 + 2 * 533 + 2 * rows * cols);
            double[][] rates = { Urea, Potash };
            for (int p = 0; p < 2; p++)
            {
                int ph = 197 + p * 533;
                Assert.Equal(p == 0 ? "Urea" : "Potash", Text(f, ph, 16));
                int map = 197 + 2 * 533 + p * rows * cols;
                foreach (int x in new[] { cols / 4, 3 * cols / 4 })
                {
                    int idx = f[map + rows / 2 * cols + x];
                    double lbac = BitConverter.ToInt16(f, ph + 21 + idx * 2) / 10.0;
                    Assert.Equal(UnitMan.Translate(rates[p][x < cols / 2 ? 0 : 1], "kg1ha-1", "lb1ac-1"), lbac, 1);
                }
            }
        }

        // One shapefile set per bin under <card>\Rx, named <paddock>-<product><bin>, a Rate per zone.
        [Fact]
        public void GS2ESRI_WritesAShapefilePerBin_WithTheRatePerZone()
        {
            ISMExporter exp = Exporter("VRT Prescriptions as ESRI Shape files for Green Star II");
            Assert.Equal(CmdResult.OK, Upload(exp, Card, Project(exp, Polygons())));

            string[] names = { "Creek-Urea1", "Creek-Potash2" };
            double[][] rates = { Urea, Potash };
            for (int i = 0; i < 2; i++)
            {
                MapGroup back = new MapGroup();
                Assert.Equal(FormatResult.OK, new FmtESRI().Import(back, OnCard(@"Rx\" + names[i] + ".shp")));
                DataTable t = (back[0] as PolygonLayer).Tag as DataTable;
                Assert.Equal(rates[i], t.Rows.Cast<DataRow>().Select(r => (r["Rate"] as Numeric).Val));
            }
        }

        [Fact]
        public void GS2ESRI_RefusesACardWithoutRCD()
        {
            ISMExporter exp = Exporter("VRT Prescriptions as ESRI Shape files for Green Star II");
            Assert.False(exp.IsCardCompatible(Card));
            Directory.CreateDirectory(Card + @"\RCD");
            Assert.True(exp.IsCardCompatible(Card));
        }

        // <card>\<project>.xml: the bins with their products, then per bin a grid of 2-digit indices
        // into its rates (the default rate first).
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void X20_WritesTheRateIndexPerCell_AndTheProducts(bool AnImage)
        {
            ISMExporter exp = Exporter("Topcon X-20 Control Console");
            VRTProject prj = Project(exp, AnImage ? Image() : Polygons());
            // Bin 2 a liquid, in L/ha.
            (prj[1].Consumable as SMConsumable).DefAppRate = new SMValue(10, "l1ha-1");
            prj[1].UOM = "l1ha-1";
            Assert.Equal(CmdResult.OK, Upload(exp, Card, prj));

            XmlDocument xd = new XmlDocument();
            using (Stream s = File.OpenRead(OnCard("Spring.xml"))) xd.Load(s);
            Assert.Equal(new[] { "SeedRate 1 Urea Weight Kg", "SprayRate 2 Potash Volume L" },
                xd.SelectNodes("/Vrt/General/Layers/Layer").Cast<XmlNode>().Select(n => string.Join(" ",
                    new[] { "Controller", "Resource", "Applicant", "Target", "TargetUnit" }.Select(c => n[c]?.InnerText))));
            double[][] rates = { Urea, Potash };
            XmlNodeList layers = xd.SelectNodes("/Vrt/Layers/Layer");
            Assert.Equal(2, layers.Count);
            for (int i = 0; i < 2; i++)
            {
                double[] table = layers[i].SelectNodes("Rates/Rate").Cast<XmlNode>().Select(n => double.Parse(n.InnerText)).ToArray();
                XmlNodeList rows = layers[i].SelectNodes("Rows/Row");
                int cols = int.Parse(layers[i].SelectSingleNode("CellsX").InnerText);
                Assert.Equal(int.Parse(layers[i].SelectSingleNode("CellsY").InnerText), rows.Count);
                string row = rows[rows.Count / 2].InnerText;
                Assert.Equal(cols * 2, row.Length);
                foreach (int x in new[] { cols / 4, 3 * cols / 4 })
                    Assert.Equal(rates[i][x < cols / 2 ? 0 : 1], table[int.Parse(row.Substring(x * 2, 2))]);
            }
        }

        // A file already on the card stays when the user answers Skip, and is replaced on Overwrite.
        [Fact]
        public void X20_AsksBeforeOverwritingTheProjectsFile()
        {
            ISMExporter exp = Exporter("Topcon X-20 Control Console");
            VRTProject prj = Project(exp, Polygons());
            File.WriteAllText(Card + "\\Spring.xml", "old");
            CmdResult r = CmdResult.OK;

            Assert.Equal(1, Answering("btSkip", () => r = Upload(exp, Card, prj)));
            Assert.Equal(CmdResult.NothingToDo, r);
            Assert.Equal("old", File.ReadAllText(OnCard("Spring.xml")));
            Assert.Equal(1, Answering("btOwerWrite", () => r = Upload(exp, Card, prj)));
            Assert.Equal(CmdResult.OK, r);
            Assert.StartsWith("<?xml", File.ReadAllText(OnCard("Spring.xml")));
        }

        // The Trimble exporter of a fresh host, with the setup panel's box unticked by the user, so that no work order dialog opens.
        static ISMExporter Trimble()
        {
            ISMExporter exp = Exporter("Trimble AgGPS");
            ((System.Windows.Forms.CheckBox)exp.SetupExtra.Controls["cbEditOrders"]).Checked = false;
            return exp;
        }

        // The work orders in Work Orders\Orders MM-DD<suffix>.dbf.
        DataTable Orders(DateTime ADay, string ASuffix)
        {
            MapGroup orders = new MapGroup();
            Assert.Equal(FormatResult.OK, new FmtESRI().Import(orders, OnCard(@"Work Orders\Orders " + ADay.ToString("MM-dd") + ASuffix + ".dbf")));
            return (orders[0] as MapDataTable).Data;
        }

        // Prescriptions\<product><bin> shapefiles with the rate in the column the work order names;
        // the work orders, one per bin, in Work Orders\Orders MM-DD.dbf, written on Disconnect.
        [Fact]
        public void Trimble_WritesAShapefilePerBin_AndTheWorkOrdersOnDisconnect()
        {
            ISMExporter exp = Trimble();
            DateTime now = DateTime.Now;
            Assert.Equal(CmdResult.OK, Upload(exp, Card, Project(exp, Polygons())));

            DataTable o = Orders(now, "");
            Assert.Equal(new[] { "Urea", "Potash" }, o.Rows.Cast<DataRow>().Select(r => r["MATERIAL"].ToString().Trim()));
            Assert.All(o.Rows.Cast<DataRow>(), r => Assert.Equal("Creek", r["FIELD"].ToString().Trim()));
            string[] names = { "Urea1", "Potash2" };
            double[][] rates = { Urea, Potash };
            for (int i = 0; i < 2; i++)
            {
                // the shapefile's name, as Path takes it from <card>\Prescriptions\<name> (the whole path where '\' is no separator)
                Assert.EndsWith(names[i], o.Rows[i]["PRESCRIPT."].ToString().Trim());
                MapGroup back = new MapGroup();
                Assert.Equal(FormatResult.OK, new FmtESRI().Import(back, OnCard(@"Prescriptions\" + names[i] + ".shp")));
                DataTable t = (back[0] as PolygonLayer).Tag as DataTable;
                string column = o.Rows[i]["COLUMN"].ToString().Trim();
                Assert.Equal(rates[i], t.Rows.Cast<DataRow>().Select(r => (r[column] as Numeric).Val));
            }
        }

        // A second upload of the project keeps the first's prescriptions and writes its own under new names, which its orders name.
        [Fact]
        public void Trimble_UploadingAgain_KeepsThePrescriptionsOnTheCard()
        {
            ISMExporter exp = Trimble();
            DateTime now = DateTime.Now;
            VRTProject prj = Project(exp, Polygons());
            Assert.Equal(CmdResult.OK, Upload(exp, Card, prj));
            File.WriteAllText(OnCard(@"Prescriptions\Urea1.shp"), "first");
            Assert.Equal(CmdResult.OK, Upload(exp, Card, prj));

            Assert.Equal("first", File.ReadAllText(OnCard(@"Prescriptions\Urea1.shp")));
            Assert.EndsWith("Urea1_1", Orders(now, "_1").Rows[0]["PRESCRIPT."].ToString().Trim());
            Assert.True(File.Exists(OnCard(@"Prescriptions\Urea1_1.shp")));
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.Data;
using Fenleza.Map;
using Fenleza.MapJet;
using Fenleza.PDP;
using Fenleza.SmartMachines;
using Fenleza.VRT;
using Fmt.ESRI;
using MelviDex;
using PDPLite.VRTImport;
using Xunit;
using NtsShp = NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using Nts = NetTopologySuite.Geometries;

namespace PDPLite.Tests
{
    /// <summary>
    /// The VRT project jobs of the main window, each through the code its menu or button runs, on a
    /// database holding a farm with two paddocks, two consumables and a polygon map layer. The bodies
    /// run in pdplite.exe (PdpLiteProcess); they print what the test compares.
    /// </summary>
    public class VrtProjectTests
    {
        static Ring Square(double x0, double y0, double x1, double y1)
        {
            Ring r = new Ring();
            r.Add(new Pt(x0, y0)); r.Add(new Pt(x0, y1)); r.Add(new Pt(x1, y1)); r.Add(new Pt(x1, y0));
            return r;
        }

        static PolygonLayer Zones(string AName, int ACount)
        {
            PolygonLayer l = new PolygonLayer();
            l.Name = AName;
            for (int i = 0; i < ACount; i++)
            {
                SpatialObject so = new SpatialObject(Square(147.3 + i * 0.004, -35.1, 147.304 + i * 0.004, -35.096));
                so.Style.FillColor = Color.FromArgb(40 * i, 200, 80);
                so.Style.UseFill = true;
                l.Add(so);
            }
            return l;
        }

        static int Insert(string ATable, params object[] AColumnsValues)
        {
            InsertQuery q = new InsertQuery(ATable);
            for (int i = 0; i < AColumnsValues.Length; i += 2)
            {
                string col = (string)AColumnsValues[i];
                object v = AColumnsValues[i + 1];
                if (v is int) q.Add(col, (int)v); else if (v is double) q.Add(col, (double)v); else if (v is Guid) q.Add(col, (Guid)v); else q.Add(col, (string)v);
            }
            return DBMan.Exec(q);
        }

        /// <summary>
        /// Farm "Riverside" with "Home Paddock" and "Creek Paddock", consumables Urea and Glyphosate,
        /// the map layers "Soil zones" (3 zones) and "Boundary" in group "Soil maps"; the data model
        /// and an open filter as the main window has them after the start.
        /// </summary>
        static void Seed()
        {
            Assert.True(global::PDPLite.Data.DBStartCheck.Check());
            Insert("DataGroups", "GroupID", 1, "Group", "Riverside", "ClientID", DBMan.ClientID, "GUID", Guid.NewGuid());
            Insert("DataAreas", "AreaID", 1, "GroupID", 1, "Group", "Riverside", "Area", "Home Paddock", "ClientID", DBMan.ClientID, "GUID", Guid.NewGuid());
            Insert("DataAreas", "AreaID", 2, "GroupID", 1, "Group", "Riverside", "Area", "Creek Paddock", "ClientID", DBMan.ClientID, "GUID", Guid.NewGuid());
            Insert("Consumables", "ConID", 1, "ClientID", DBMan.ClientID, "ConsumableName", "Urea", "ConType", 0, "DefAppRate", 100.0, "AppUOM", "kg", "GUID", Guid.NewGuid());
            Insert("Consumables", "ConID", 2, "ClientID", DBMan.ClientID, "ConsumableName", "Glyphosate", "ConType", 1, "DefAppRate", 2.0, "AppUOM", "l", "GUID", Guid.NewGuid());
            Assert.Equal(0, DBLayer.Save(Zones("Soil zones", 3), "Soil maps"));
            Assert.Equal(0, DBLayer.Save(Zones("Boundary", 1), "Soil maps"));
            PDPGlobals.DF = new DataFilter();
            PDPGlobals.DropFilter();
            PDPGlobals.DataModel = DBGeneric.Load();
            string bin = Path.GetDirectoryName(typeof(VrtProjectTests).Assembly.Location);
            CSMan.Load(Path.Combine(bin, "CoordSystems.xml"));
            if (!UnitMan.IsLoaded) UnitMan.Load(Path.Combine(bin, "UnitSystem.xml"));
            // The start's Init loads the plug-ins of the exe's folder; here the two the jobs use.
            string machines = Path.GetDirectoryName(Application.ExecutablePath);
            foreach (string dll in new[] { "SM3-GS2ESRI.DLL", "SM3-Trimble.DLL" }) File.Copy(Path.Combine(bin, dll), Path.Combine(machines, dll));
            PDPGlobals.SmartMachines = new Fenleza.SmartMachines.SM3();
            PDPGlobals.SmartMachines.ReLoadMachines(machines);
        }

        /// <summary>The exporter of the VRT editor for a device code, as the window looks it up.</summary>
        static ISMExporter Plugin(string ADeviceCode) { return PDPGlobals.SmartMachines.GetVRTEditor(ADeviceCode).Exporter; }

        static SMPaddock Paddock(string AName)
        {
            return PDPGlobals.DataModel["Paddock"].Cast<SMPaddock>().First(p => p.Name == AName);
        }

        static SMConsumable Consumable(string AName)
        {
            GenericData all = new GenericData();
            DBConsumable.LoadAllVRTConsumables(all);
            return all["Consumable"].Cast<SMConsumable>().First(c => c.Name == AName);
        }

        /// <summary>Presses AButton of the first open form of type T once it shows (modal dialogs).</summary>
        static void PressWhenShown<T>(string AButton, Action<T> ABefore = null) where T : Form
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (f == null || !f.Visible) return;
                t.Stop();
                if (ABefore != null) ABefore(f);
                ((Button)f.Controls.Find(AButton, true)[0]).PerformClick();
            };
            t.Start();
        }

        /// <summary>A project on "Soil zones" in Home Paddock, made as the new-project wizard makes it.</summary>
        static VRTProject NewProject(string AName, ISMExporter AnExporter)
        {
            FrmNewVRTProject wiz = new FrmNewVRTProject(new MapEditor(), null);
            IMapVisibleLayer zones = DBLayer.Load((int)new DBInt(DBMan.SelectFirst("Layers", "WHERE [Description]='Soil zones'")["LayerID"]));
            // What its Select buttons leave behind: the controller and the prescription layer on the preview map.
            typeof(FrmNewVRTProject).GetField("Exporter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wiz, AnExporter);
            typeof(FrmNewVRTProject).GetField("PrescriptionLayer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wiz, zones);
            ((MapEditor)wiz.Controls.Find("mvPrescription", true)[0]).Map.Add(zones);
            wiz.Controls.Find("tbxDescription", true)[0].Text = AName;
            typeof(FrmNewVRTProject).GetMethod("btOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wiz, new object[] { null, EventArgs.Empty });
            Assert.Equal(DialogResult.OK, wiz.DialogResult);
            return wiz.VRTL.VRT;
        }

        /// <summary>The editor's part before Save: a consumable and a rate per zone colour.</summary>
        static void PickConsumable(VRTProject AVRT, SMConsumable ACon)
        {
            SMVRTPrescription psc = AVRT[0];
            ACon.ConType.Save(psc.Master);
            ACon.Save(psc.Master);
            psc.ConRef = ACon.UID;
            psc.UOM = ACon.DefAppRate.UOM;
            psc.DefaultRate = ACon.DefAppRate.Val;
        }

        /// <summary>After Seed, a project on "Soil zones" for the ESRI controller, applying Urea, saved.</summary>
        static void SavedProject(string AName)
        {
            Seed();
            VRTProject vrt = NewProject(AName, Plugin("ESRI"));
            PickConsumable(vrt, Consumable("Urea"));
            DBVRT.Save(vrt);
        }

        // ---- Import from an ESRI shapefile (VRT Projects > Import) ----

        public static void ImportBody()
        {
            Seed();
            string dir = Path.Combine(Path.GetTempPath(), "vrtimp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            PolygonLayer rx = Zones("Rx", 3);
            DataTable dt = new DataTable();
            dt.Columns.Add("ZONE", typeof(Numeric));
            dt.Columns.Add("RATE", typeof(Numeric));
            double[] rates = { 80, 120, 80 };
            for (int i = 0; i < 3; i++) dt.Rows.Add(new Numeric(i + 1), (Numeric)rates[i]);
            rx.Tag = dt;
            MapGroup map = new MapGroup();
            map.Add(rx);
            using (FmtESRI f = new FmtESRI()) Assert.Equal(FormatResult.OK, f.Export(map, Path.Combine(dir, "Riverside-Rx")));

            ESRIVRTImporter esi = null;
            string[] offered = null;
            Func<VRTProject> import = () =>
            {
                esi = new ESRIVRTImporter();
                Assert.Equal(VRTImportResult.OK, esi.Connect(Path.Combine(dir, "Riverside-Rx.shp")));
                PressWhenShown<FrmDBFValMapper>("btOK", f =>
                {
                    ComboBox cb = (ComboBox)f.Controls.Find("cbZVal", true)[0];
                    offered = cb.Items.Cast<string>().ToArray();
                    cb.SelectedItem = "RATE";
                });
                return esi.Import(new GenericData());
            };
            VRTProject vrt = import();
            Assert.NotNull(vrt);
            SMVRTPrescription psc = vrt[0];
            PolygonLayer z = (PolygonLayer)psc.Zones;
            Console.WriteLine(string.Join(",", offered) + " " + esi.ImportResult + " " + vrt.DeviceCode + " " + vrt.Count + " " + psc.RateCount
                + " " + psc.RateOf(z[0].Style.FillColor) + " " + psc.RateOf(z[1].Style.FillColor) + " " + psc.RateOf(z[2].Style.FillColor));

            // FrmESRIImporter's OK: paddock, season and consumable, then the project is saved and listed.
            Assert.True(FrmESRIImporter.Save(vrt, "Imported", Paddock("Home Paddock"), 2026, Consumable("Urea"), false));
            DataRow row = DBMan.SelectFirst("VRTProjects", "WHERE [ProjectName]='Imported'");
            Console.WriteLine((int)new DBInt(row["FieldID"]) + " " + DBMan.Count("VRTApplicant", "") + " " + DBMan.Count("VRTColorRates", "")
                + " " + (DBMan.SelectFirst("Layers", "WHERE [Description]='Riverside-Rx'") != null));

            // The same file again, for another season: each project keeps its zones and rates, as stored.
            VRTProject again = import();
            Assert.True(FrmESRIImporter.Save(again, "Imported 2027", Paddock("Home Paddock"), 2027, Consumable("Urea"), false));
            GenericData gd = DBGeneric.Load();
            foreach (VRTProject p in new[] { vrt, again })
            {
                DBVRT.Load(gd, DBMan.IDOf("VRTProjects", "ProjectID", p.UID));
                SMVRTPrescription b = ((VRTProject)gd[p.UID])[0];
                PolygonLayer l = (PolygonLayer)b.Zones;
                Console.Write(l.Name + ":" + string.Join("/", Enumerable.Range(0, l.Count).Select(i => b.RateOf(l[i].Style.FillColor))) + " ");
            }
            Console.WriteLine();

            // A shapefile of points is refused with the importer's message.
            string pts = Path.Combine(dir, "Points.shp");
            using (var w = NtsShp.Shapefile.OpenWrite(pts, new ShapefileWriterOptions(NtsShp.ShapeType.Point, new DbfField[] { new DbfNumericDoubleField("RATE", 10, 1) })))
            {
                w.Geometry = new Nts.Point(147.3, -35.1);
                w.Fields[0].Value = 80.0;
                w.Write();
            }
            ESRIVRTImporter pi = new ESRIVRTImporter();
            pi.Connect(pts);
            Console.WriteLine((pi.Import(new GenericData()) == null) + " " + pi.ImportResult + " " + (pi.ErrorMessage.Length > 0));
        }

        [Fact]
        public void ImportFromShapefilePicksTheRateColumnAndSavesTheProject()
        {
            string[] lines = PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(VrtProjectTests), nameof(ImportBody)).Split('\n');
            Assert.Equal("ZONE,RATE OK ESRI 1 2 80 120 80", lines[0].Trim());
            Assert.Equal("1 1 2 True", lines[1].Trim());
            Assert.Equal("Riverside-Rx:80/120/80 Riverside-Rx (1):80/120/80", lines[2].Trim());
            Assert.Equal("True", lines[3].Trim().Split(' ')[0]);
            Assert.NotEqual("OK", lines[3].Trim().Split(' ')[1]);
        }

        // ---- New VRT project (VRT Projects > New), then Save, Save As and load ----

        public static void NewSaveLoadBody()
        {
            Seed();
            ISMExporter exp = Plugin("ESRI");
            VRTProject vrt = NewProject("Spring urea", exp);
            Console.WriteLine(vrt.Paddock.Name + " " + vrt.Season + " " + vrt.DeviceCode + " " + vrt.Count + " " + vrt[0].RateCount + " " + vrt[0].Zones.Name);

            // Save (CtrlVRTProject's Save): a consumable and a rate for one zone colour.
            PickConsumable(vrt, Consumable("Urea"));
            SMVRTPrescription psc = vrt[0];
            Color c1 = ((PolygonLayer)psc.Zones)[1].Style.FillColor;
            psc.SetRate(psc.IndexOf(c1), 140);
            vrt.TimeStamp = DateTime.Now;
            DBVRT.Save(vrt);
            Console.WriteLine(DBVRT.Exists(vrt) + " " + DBMan.Count("VRTProjects", "") + " " + DBMan.Count("Layers", ""));

            // Open it again from the database, as the tree does.
            GenericData gd = DBGeneric.Load();
            int id = (int)new DBInt(DBMan.SelectFirst("VRTProjects", "WHERE [ProjectName]='Spring urea'")["ProjectID"]);
            DBVRT.Load(gd, id);
            VRTProject back = (VRTProject)gd[vrt.UID];
            Console.WriteLine(back.Name + " " + back.Paddock.Name + " " + back[0].Consumable.Name + " " + back[0].RateOf(c1) + " " + back[0].RateCount);

            // Save As: another paddock, season and name.
            FrmVRTSaveAs saveAs = new FrmVRTSaveAs(back);
            Console.Write(saveAs.PdkRef.Name + " " + saveAs.Season + " " + saveAs.Description);
            ComboBox pdks = (ComboBox)saveAs.Controls.OfType<ComboBox>().First(cb => cb.Items.Cast<object>().Any(o => o.ToString() == "Creek Paddock"));
            pdks.SelectedItem = pdks.Items.Cast<StrRef>().First(r => r.Name == "Creek Paddock");
            saveAs.Controls.OfType<TextBox>().First().Text = "Autumn urea";
            back.PdkRef = saveAs.PdkRef.UID;
            back.Season = saveAs.Season;
            back.Name = saveAs.Description;
            DBVRT.Save(back);
            DataRow row = DBMan.SelectFirst("VRTProjects", "WHERE [ProjectName]='Autumn urea'");
            Console.WriteLine(" " + (int)new DBInt(row["FieldID"]) + " " + DBMan.Count("VRTProjects", ""));

            // A project stored with a boundary layer keeps it when it is loaded and saved again.
            int bnd = (int)new DBInt(DBMan.SelectFirst("Layers", "WHERE [Description]='Boundary'")["LayerID"]);
            UpdateQuery uq = new UpdateQuery("VRTProjects", "WHERE [ProjectName]='Autumn urea'");
            uq.Add("BoundaryLayerID", bnd);
            DBMan.Exec(uq);
            gd = DBGeneric.Load();
            DBVRT.Load(gd, (int)new DBInt(DBMan.SelectFirst("VRTProjects", "WHERE [ProjectName]='Autumn urea'")["ProjectID"]));
            DBVRT.Save((VRTProject)gd[vrt.UID]);
            Console.WriteLine(bnd == (int)new DBInt(DBMan.SelectFirst("VRTProjects", "WHERE [ProjectName]='Autumn urea'")["BoundaryLayerID"]));
        }

        [Fact]
        public void NewProjectSavesLoadsAndSavesAs()
        {
            string[] lines = PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(VrtProjectTests), nameof(NewSaveLoadBody)).Split('\n');
            Assert.Equal("Home Paddock " + DateTime.Now.Year + " ESRI 1 3 Soil zones", lines[0].Trim());
            // The project reuses the map layer it was made on: no layer is added.
            Assert.Equal("True 1 2", lines[1].Trim());
            Assert.Equal("Spring urea Home Paddock Urea 140 3", lines[2].Trim());
            // Save As keeps the project's identity: it is stored once, on the other paddock.
            Assert.Equal("Home Paddock " + DateTime.Now.Year + " Spring urea 2 1", lines[3].Trim());
            Assert.Equal("True", lines[4].Trim());
        }

        // ---- Open from the tree: one left click opens the project once ----

        public static void OpenBody()
        {
            SavedProject("Spring urea");
            LayerManager lm = new LayerManager();
            int opened = 0;
            lm.VRTProjectDoubleClicked += r => opened++;
            PDPGlobals.DropFilter();
            lm.RefreshTree();
            Xceed.SmartUI.Controls.TreeView.SmartTreeView tv = (Xceed.SmartUI.Controls.TreeView.SmartTreeView)lm.Controls.Find("svTreeView", true)[0];
            Xceed.SmartUI.Controls.TreeView.Node project = tv.Items[0].Items[0].Items[0].Items[0].Items[0];
            // A left click as the tree raises it: the node's MouseDown, then the tree's MouseClick.
            project.Select();
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            typeof(LayerManager).GetMethod("LayerNode_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lm, new object[] { project, left });
            typeof(LayerManager).GetMethod("svTreeView_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lm, new object[] { tv, left });
            int afterLeft = opened;
            // A right click (for the project's menu) opens nothing.
            MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
            typeof(LayerManager).GetMethod("LayerNode_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lm, new object[] { project, right });
            Console.WriteLine(project.Text + " " + afterLeft + " " + opened);
        }

        [Fact]
        public void OneClickOnAProjectOpensItOnce()
        {
            Assert.Equal("Spring urea 1 1", PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(VrtProjectTests), nameof(OpenBody)));
        }

        // ---- Open projects of two controllers in turn (main window, double click in the tree), then Save ----

        public static void OpenInTurnBody()
        {
            Seed();
            foreach (string[] p in new[] { new[] { "East", "Trimble" }, new[] { "Home", "ESRI" } })
            {
                VRTProject vrt = NewProject(p[0], Plugin(p[1]));
                PickConsumable(vrt, Consumable("Urea"));
                DBVRT.Save(vrt);
            }
            // The main window as the start makes it; Init loads the plug-ins Seed put beside the program.
            global::PDPLite.PDPLite main = new global::PDPLite.PDPLite();
            main.Init();
            CtrlVRTProject ctl = (CtrlVRTProject)typeof(global::PDPLite.PDPLite).GetField("ctlVRT", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            MethodInfo open = typeof(global::PDPLite.PDPLite).GetMethod("layerMan_VRTProjectDoubleClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (string name in new[] { "East", "Home", "East" })
            {
                DataRow row = DBMan.SelectFirst("VRTProjects", "WHERE [ProjectName]='" + name + "'");
                open.Invoke(main, new object[] { new VRTRef { ID = (int)new DBInt(row["ProjectID"]), UID = new Guid((string)row["GUID"]), Name = name } });
                Console.Write(ctl.Exporter.VRTEditor.DeviceCode + " ");
            }
            // Save with nothing changed: Yes to the overwrite prompt, then OK.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name.Contains("MessageBox") && o.Visible);
                Button b = f == null ? null : f.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "Yes" || x.Text == "OK");
                if (b != null) b.PerformClick();
            };
            t.Start();
            typeof(CtrlVRTProject).GetMethod("btSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { null, EventArgs.Empty });
            t.Stop();
            Console.WriteLine(string.Join(" ", DBMan.Select("VRTProjects", "ORDER BY [ProjectName]").Rows.Cast<DataRow>().Select(r => r["ProjectName"] + ":" + r["VRTType"])));
        }

        [Fact]
        public void ProjectsOpenedInTurnKeepTheirControllers()
        {
            Assert.Equal("Trimble ESRI Trimble East:Trimble Home:ESRI",
                PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(VrtProjectTests), nameof(OpenInTurnBody)));
        }

        // ---- Validate ----

        public static void ValidateBody()
        {
            Seed();
            ISMExporter exp = Plugin("ESRI");
            VRTProject vrt = NewProject("Spring urea", exp);
            VRTValidationResult noProduct = exp.Validate(vrt);
            PickConsumable(vrt, Consumable("Urea"));
            VRTValidationResult ok = exp.Validate(vrt);
            FrmVRTValidationReport report = new FrmVRTValidationReport();
            report.Report = new VRTValidationResult[] { noProduct, ok };
            report.Populate();
            TreeView tv = report.Controls.OfType<TreeView>().First();
            Console.WriteLine(noProduct.IsValid + " " + ok.IsValid + " " + tv.Nodes.Count + " " + tv.Nodes[0].Nodes.Count + " " + tv.Nodes[1].Nodes.Count);
        }

        [Fact]
        public void ValidateReportsWhatTheControllerCannotTake()
        {
            Assert.Equal("False True 2 1 0",
                PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(VrtProjectTests), nameof(ValidateBody)));
        }

        // ---- Upload: the exporter behind the trial's block writes into the folder given ----

        public static void UploadBody()
        {
            Seed();
            ISMExporter exp = Plugin("Trimble");
            VRTProject vrt = NewProject("Spring urea", exp);
            PickConsumable(vrt, Consumable("Urea"));
            exp.VRTEditor.Connect(new VRTProjectLayer(vrt));
            string parent = Path.Combine(Path.GetTempPath(), "vrtcard-" + Guid.NewGuid().ToString("N"));
            string card = Path.Combine(parent, "card");
            Directory.CreateDirectory(card);
            // Trimble's Disconnect opens its work-order list (FrmOrders) after writing it; it is closed.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate { Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "FrmOrders" && o.Visible); if (f != null) { t.Stop(); f.Close(); } };
            t.Start();
            bool done = FrmUpload.Upload(exp, card);
            // The exporters join their paths with '\': without MONO_IOMAP the files land beside the card.
            string[] files = Directory.GetFiles(parent, "*", SearchOption.AllDirectories);
            Console.WriteLine(done + " " + files.Any(f => f.EndsWith(".shp")) + " " + files.Any(f => f.Contains("Orders") && f.EndsWith(".dbf")));
        }

        [Fact]
        public void UploadWritesTheProjectAndTheWorkOrdersToTheCard()
        {
            Assert.Equal("True True True", PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(VrtProjectTests), nameof(UploadBody)));
        }

        // ---- Delete (tree menu): the project's rows and the layers no other project uses go, other layers stay ----

        public static void DeleteBody()
        {
            SavedProject("Keep");
            // A project on a layer of its own (as an import leaves one).
            VRTProject gone = new VRTProject(new GenericData(), Guid.NewGuid());
            SMVRTPrescription psc = new SMVRTPrescription(gone.Master);
            psc.Zones = Zones("Own zones", 2);
            psc.Save();
            gone.Add(psc);
            gone.DeviceCode = "ESRI";
            Assert.True(FrmESRIImporter.Save(gone, "Gone", Paddock("Home Paddock"), 2026, Consumable("Glyphosate"), false));
            Console.Write(DBMan.Count("Layers", "") + " ");

            // What miDeleteVRTProject_Click calls: the project's own layers are read, then the project goes.
            DBVRT.DeleteOrphanPrescriptionLayers(gone.UID);
            Func<string> layers = () => string.Join(",", DBMan.Select("Layers", "ORDER BY [Description]").Rows.Cast<DataRow>().Select(r => (string)r["Description"]));
            Console.Write(DBMan.Count("VRTProjects", "") + " " + DBMan.Count("VRTApplicant", "") + " " + layers());
            // The last project on the first layer stored: that layer and its objects go too.
            DBVRT.DeleteOrphanPrescriptionLayers(new Guid((string)DBMan.SelectFirst("VRTProjects", "WHERE [ProjectName]='Keep'")["GUID"]));
            Console.WriteLine(" " + layers() + " " + DBMan.Count("Objects", ""));
        }

        [Fact]
        public void DeleteRemovesTheProjectAndOnlyItsOwnLayer()
        {
            Assert.Equal("3 1 1 Boundary,Soil zones Boundary 1", PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(VrtProjectTests), nameof(DeleteBody)));
        }

        // ---- Filter (FrmFilter): farms and paddocks of the database ----

        public static void FilterBody()
        {
            Seed();
            FrmFilter ff = new FrmFilter(PDPGlobals.DF);
            ff.Init();
            Console.WriteLine(string.Join(",", ff.Controls.Find("cbFarm", true).Concat(ff.Controls.Find("cbPaddock", true))
                .Cast<ComboBox>().SelectMany(cb => cb.Items.Cast<object>().Select(o => o.ToString()))));
        }

        [Fact]
        public void FilterListsFarmsAndPaddocks()
        {
            string listed = PdpLiteProcess.Run(PdpLiteProcess.NewFolder(), typeof(VrtProjectTests), nameof(FilterBody));
            Assert.Contains("Riverside", listed);
            // With every farm, the paddocks are listed as farm/paddock (the DataGroups.[Group] query).
            Assert.Contains("Riverside/Creek Paddock", listed);
        }
    }
}

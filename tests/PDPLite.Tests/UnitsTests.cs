/*
 * Checks the unit and coordinate systems the program loads from UnitSystem.xml and
 * CoordSystems.xml. It covers an MGA zone 55 projection and its inverse, finding the zone from
 * longitude, the datum shift between AMG 84 and MGA 94, rate and area conversions, unit domains,
 * and the parsing of unit strings and labels. It also covers unique file names and the
 * coordinate-system picker. Most tests first call LoadSystems, which loads each file once per
 * process under a lock.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.Map;
using Xunit;

namespace PDPLite.Tests
{
    // UnitSystem.xml and CoordSystems.xml land next to PDPLite.exe, as the program loads them.
    public class UnitsTests
    {
        /// <summary>
        /// Guards LoadSystems, because both managers are static and tests may run in parallel.
        /// </summary>
        static readonly object Lock = new object();

        static void LoadSystems()
        {
            lock (Lock)
            {
                Log.ErrMode = Log.Mode.Dump;
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Each load is skipped once done: UnitMan reports it through IsLoaded, CSMan by a
                // non-null WGS84 system.
                if (!UnitMan.IsLoaded) UnitMan.Load(Path.Combine(dir, "UnitSystem.xml"));
                if (CSMan.WGS84 == null) CSMan.Load(Path.Combine(dir, "CoordSystems.xml"));
            }
        }

        [Fact]
        public void PointInZone55GoesToMga94AndBack()
        {
            LoadSystems();
            // Flinders Peak, the worked example of the GDA technical manual:
            // 37°57'03.7203" S, 144°25'29.5244" E is E 273741.297, N 5796489.777 in MGA zone 55.
            Pt3 wgs = new Pt3(144 + 25 / 60.0 + 29.5244 / 3600, -(37 + 57 / 60.0 + 3.7203 / 3600), 0);
            // A system with its zone in the name, unlike the plain MGA 94 whose zone the next test
            // finds from longitude.
            CoordSystem mga = CSMan.GetCS("MGA 94-55");

            Pt3 grid = mga.FromWGS84(wgs);
            // A precision of 2 rounds both values to two decimals before comparing, so the grid
            // must agree to about a centimetre.
            Assert.Equal(273741.297, grid.x, 2);
            Assert.Equal(5796489.777, grid.y, 2);

            Pt3 back = mga.ToWGS84(grid);
            // The inverse must land within 1 cm of the starting point, as measured by Metres.
            Assert.InRange(Metres(wgs, back), 0, 0.01);
        }

        // Distance of two nearby WGS 84 points in metres.
        static double Metres(Pt a, Pt b)
        {
            // The longitude difference in radians times the WGS 84 equatorial radius of 6378137 m,
            // shrunk by the cosine of a's latitude. For example, 0.00001° at 37.95° S gives about
            // 1.113 m × 0.789 ≈ 0.88 m.
            double dx = (b.x - a.x) * Math.PI / 180 * 6378137 * Math.Cos(a.y * Math.PI / 180);
            double dy = (b.y - a.y) * Math.PI / 180 * 6378137;
            // Treats the patch as flat, so it holds only for points close together, as in these
            // round trips.
            return Math.Sqrt(dx * dx + dy * dy);
        }

        [Fact]
        public void ZoneIsFoundFromLongitudeWhenNoneIsGiven()
        {
            LoadSystems();
            ProjectedSystem mga = (ProjectedSystem)CSMan.GetCS("MGA 94");
            // The expected zones follow the 6° bands: 147.5° E lies in 144–150° E (zone 55), and
            // 150.5° E lies in 150–156° E (zone 56).
            Assert.Equal(55, mga.ZoneOf(new Pt(147.5, -36)));
            Assert.Equal(56, mga.ZoneOf(new Pt(150.5, -33)));
        }

        [Fact]
        public void Amg84DiffersFromMga94ByTheDatumShift()
        {
            LoadSystems();
            Pt3 wgs = new Pt3(147.3, -42.9, 0);
            Pt3 mga = CSMan.GetCS("MGA 94-55").FromWGS84(wgs);
            Pt3 amg = CSMan.GetCS("AMG 84-55").FromWGS84(wgs);
            // AGD84 coordinates of a place lie about 200 m south-west of its GDA94 ones.
            double shift = Math.Sqrt((mga.x - amg.x) * (mga.x - amg.x) + (mga.y - amg.y) * (mga.y - amg.y));
            Assert.InRange(shift, 150, 250);
            // Both the AMG easting and northing must be smaller than the MGA ones.
            Assert.True(amg.x < mga.x && amg.y < mga.y);
            // The AMG inverse must also return the start within 1 cm.
            Assert.InRange(Metres(wgs, CSMan.GetCS("AMG 84-55").ToWGS84(amg)), 0, 0.01);
            // The way back divides by the datum's scale, so the height comes back too.
            CoordSystem agd = CSMan.GetCS("AGD84");
            Assert.InRange(agd.ToWGS84(agd.FromWGS84(wgs)).z, -0.01, 0.01);
        }

        [Fact]
        public void KilogramsPerHectareToPoundsPerAcreAndBack()
        {
            LoadSystems();
            SMValue rate = new SMValue(100, "kg1ha-1");
            double lbac = rate.GetValueIn("lb1ac-1");
            // 100 kg/ha × 2.20462 lb/kg ÷ 2.47105 ac/ha ≈ 89.22 lb/ac, which rounds to 89.2 at one
            // decimal.
            Assert.Equal(89.2, lbac, 1);
            // The way back must give 100 to nine decimals, checking that the two conversions
            // invert each other.
            Assert.Equal(100, new SMValue(lbac, "lb1ac-1").GetValueIn("kg1ha-1"), 9);
        }

        [Fact]
        public void SquareMetresToHectares()
        {
            LoadSystems();
            // 25000 m² is 2.5 ha, so the standard unit for paddock area is expected to be
            // hectares.
            Assert.Equal(2.5, UnitMan.Translate(25000, "m2", UnitMan.GetStdUOM(StdVar.PaddockArea)), 9);
        }

        [Fact]
        public void ARateIsOfTheDomainOfItsAmount()
        {
            LoadSystems();
            Assert.Equal("Mass", new SMValue(1, "kg1ha-1").Domain);
            Assert.Equal("Volume", new SMValue(1, "l1ha-1").Domain);
            Assert.Equal("Count", UnitMan.DomainOf("kSeed1ac-1"));
            Assert.Equal("Area", UnitMan.DomainOf("ha"));
            Assert.Equal("Density", UnitMan.DomainOf("kg1l-1"));
            // Litres per hectare and kilograms per hectare belong to different domains, so
            // translating one into the other throws.
            Assert.Throws<ArgumentException>(() => UnitMan.Translate(1, "l1ha-1", "kg1ha-1"));
        }

        [Fact]
        public void AUnitWithoutDigitAfterAPoweredOneHasPowerOne()
        {
            // Needs no loaded system: each unit name takes the digit after it as its power, and
            // 'ha', with no digit, gets 1.
            SMUOM uom = new SMUOM("kg2ha");
            Assert.Equal(new[] { "kg", "ha" }, uom.Units);
            Assert.Equal(new[] { 2, 1 }, uom.Powers);
        }

        [Fact]
        public void LabelParsesBackToTheUnit()
        {
            // DBVRT stores LabelOf(UOM) and reads it back through UnitParser.Parse.
            LoadSystems();
            // Every unit in both rate lists must come back unchanged from its own label.
            foreach (string uom in UnitMan.GetList("AppVolRate"))
                Assert.Equal(uom, UnitParser.Parse(UnitMan.LabelOf(uom)));
            foreach (string uom in UnitMan.GetList("AppMassRate"))
                Assert.Equal(uom, UnitParser.Parse(UnitMan.LabelOf(uom)));
        }

        [Fact]
        public void UniqFileNameIsNewWhenTheFileExists()
        {
            string dir = Path.Combine(Path.GetTempPath(), "units_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string file = Path.Combine(dir, "Rx.vrt");
                // With no file there yet, the name is returned unchanged.
                Assert.Equal(file, NameChecker.GetUniqFileName(file));
                File.WriteAllText(file, "");
                // Once the file exists, a different name is returned that is not on disk and keeps
                // the .vrt extension.
                string other = NameChecker.GetUniqFileName(file);
                Assert.NotEqual(file, other);
                Assert.False(File.Exists(other));
                Assert.EndsWith(".vrt", other);
            }
            finally
            {
                // The recursive delete removes the folder together with the file written in it.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PickCSDialogListsTheLoadedSystems()
        {
            LoadSystems();
            using (FrmPickCS dlg = new FrmPickCS())
            {
                ComboBox cb = null;
                // Only the dialog's direct controls are searched, and the last combo box found is
                // kept.
                foreach (Control c in dlg.Controls)
                    if (c is ComboBox) cb = (ComboBox)c;
                Assert.NotNull(cb);
                Assert.NotNull(dlg.CS);
                Assert.True(cb.Items.Contains("WGS 84"));
                // The selected entry must be the dialog's current system, found by its name in the
                // list.
                Assert.Equal(cb.Items.IndexOf(dlg.CS.Name), cb.SelectedIndex);
            }
        }
    }
}

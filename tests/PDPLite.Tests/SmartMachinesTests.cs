/*
 * Loads the smart-machine plug-ins through SM3.ReLoadMachines and checks what they register: the
 * ten signatures, VRT editors by device code, importer and exporter lookups by device name, and
 * export capabilities. One test also checks that an unloadable DLL in a folder is reported once
 * while the rest still load. Each test goes through Load, which runs the loading with a WinForms
 * timer that closes and counts any message box, so a failing plug-in cannot block the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenleza.SmartMachines;
using Xunit;

namespace PDPLite.Tests
{
    // The start's loading of the smart machines (SM3.ReLoadMachines). The test project references the
    // plug-ins, so the build copies their SM3-*.DLL beside PDPLite.exe in the tests' folder.
    public class SmartMachinesTests
    {
        /// <summary>
        /// Uri.LocalPath turns the file URI that CodeBase gives into a plain folder path, which the
        /// tests pass to ReLoadMachines.
        /// </summary>
        static string ProgramFolder
        {
            // CodeBase, not Location: the test runner may run a shadow copy of PDPLite.exe alone.
            get { return Path.GetDirectoryName(new Uri(typeof(Fenleza.SmartMachines.SM3).Assembly.CodeBase).LocalPath); }
        }

        // Loads the folder's plug-ins and closes every message box the loading shows, counting them.
        static Fenleza.SmartMachines.SM3 Load(string AFolder, out int AShown)
        {
            int shown = 0;
            // The timer fires on this thread, so its Tick runs only while a message loop pumps, in
            // practice inside a modal box raised during ReLoadMachines.
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += delegate {
                // ToArray takes a copy first, since closing a form removes it from
                // Application.OpenForms while the loop walks it.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) {
                    if (f.GetType().Name.Contains("MessageBox")) { shown++; f.Close(); }
                }
            };
            closer.Start();
            try {
                Fenleza.SmartMachines.SM3 sm = new Fenleza.SmartMachines.SM3();
                sm.ReLoadMachines(AFolder);
                // Read once loading returns; the finally then stops and disposes the timer, so
                // boxes from later code are never counted here.
                AShown = shown;
                return sm;
            } finally {
                closer.Stop();
                closer.Dispose();
            }
        }

        /// <summary>
        /// Compared as sorted sequences, so the order in which the DLLs load does not matter; there
        /// are ten entries.
        /// </summary>
        static readonly string[] Signatures = { "ESRIPoints", "WelnoTor", "FlexiCoil", "Original GreenStar Field Documentation",
            "GS2ESRI", "ISO-11783 Compatible XML", "Rinex", "TopconX20", "Trimble", "ZynxX15" };

        [Fact]
        public void ReLoadMachines_RegistersTheTenPlugIns_WithTheirImportersExportersAndEditors()
        {
            int shown;
            Fenleza.SmartMachines.SM3 sm = Load(ProgramFolder, out shown);

            Assert.Equal(0, shown);
            Assert.Equal(Signatures.OrderBy(s => s), sm.Cast<SmartMachine>().Select(m => m.Signature).OrderBy(s => s));
            foreach (string code in new[] { "VRTVRC", "FLEXI", "ESRI", "KEE", "Trimble" })
                Assert.NotNull(sm.GetVRTEditor(code));
            // Two device codes must resolve to the very same editor instance.
            Assert.Same(sm.GetVRTEditor("KEE"), sm.GetVRTEditor("XMLBM"));
            foreach (SmartMachine m in sm) {
                // A lookup by the device name of a plug-in's own importer or exporter must return
                // that same instance.
                if (m.CanImport) Assert.Same(m.Importer, sm.GetImporter(m.Importer.DeviceName));
                if (m.CanExport) Assert.Same(m.Exporter, sm.GetExporter(m.Exporter.DeviceName));
            }
            Assert.Equal(9, sm.Cast<SmartMachine>().Count(m => m.CanImport));
            Assert.Equal(5, sm.Cast<SmartMachine>().Count(m => m.CanEditVRT));
        }

        // Every exporter writes polygon zones; those that render zones to a raster also take images.
        [Fact]
        public void Exporters_AcceptTheZonesTheyCanWrite()
        {
            int shown;
            Fenleza.SmartMachines.SM3 sm = Load(ProgramFolder, out shown);
            // The sorted signatures of exporting plug-ins that also take raster images, checked
            // against three names below.
            string[] images = sm.Cast<SmartMachine>().Where(m => m.CanExport)
                .Where(m => m.Exporter.IsAble(ExportCaps.UseImageForVRT)).Select(m => m.Signature).OrderBy(s => s).ToArray();

            Assert.All(sm.Cast<SmartMachine>().Where(m => m.CanExport), m => Assert.True(m.Exporter.IsAble(ExportCaps.UsePolygonsForVRT)));
            Assert.Equal(new[] { "FlexiCoil", "TopconX20", "WelnoTor" }, images);
        }

        [Fact]
        public void ABrokenPlugIn_IsReported_AndTheOthersStillLoad()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sm3_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try {
                foreach (string f in Directory.GetFiles(ProgramFolder, "SM3-*.DLL"))
                    File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
                // A five-byte file named to the same pattern as the copied plug-ins, which cannot
                // load as one; it must raise exactly one message.
                File.WriteAllBytes(Path.Combine(dir, "SM3-Broken.DLL"), new byte[] { 0x4D, 0x5A, 1, 2, 3 });

                int shown;
                Fenleza.SmartMachines.SM3 sm = Load(dir, out shown);

                Assert.Equal(1, shown);
                // The ten good plug-ins still register after the failed one.
                Assert.Equal(10, sm.Cast<SmartMachine>().Count());
            } finally {
                // The recursive delete in finally removes the copies even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }
    }
}

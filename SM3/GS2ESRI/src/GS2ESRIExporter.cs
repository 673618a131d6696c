/*
 * Exports variable-rate prescriptions from a project to a memory card as shape files. Connect
 * records the card path, makes its Rx folder and creates the format writer. Upload then walks each
 * project in the data model, and UploadProject writes one shape file set per prescription into
 * that folder, so Connect must run before Upload. Each file pairs the prescription's zone polygons
 * with a table of rates taken from the zones' fill colours. IsAble and IsCardCompatible tell the
 * host which features this exporter offers and which cards it accepts.
 */
using System;
using System.IO;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.SmartMachines;
using System.Windows.Forms;
using System.Data;
using Fmt.ESRI;
using SM3.GS2ESRI.Properties;


namespace SM3.GS2ESRI
{
    class GS2ESRIExporter : SMExporter
    {
        /// <summary>
        /// Root folder of the card, set by Connect; prescriptions are written under its Rx
        /// subfolder.
        /// </summary>
        public string CardPath;
        /// <summary>
        /// Shape-file writer, created on the first Connect and reused for every later export.
        /// </summary>
        private FmtESRI Fmt;

        public GS2ESRIExporter()
        {
            try
            {
                _Progress = new GeneralProcessor();
                _Progress.Title = "ESRI Shape VRT for Green Star II Export";
                _DevName = "VRT Prescriptions as ESRI Shape files for Green Star II";
                _DevDescription = "GS II as ESRI Shape";

                _VRTEditor = new GS2ESRIVRTEditor(this);
            }
            catch (Exception e)
            {
                Log.Err("Smart Machines failed to create GS2ESRIExporter", e);
            }
        }

        /// <summary>
        /// A card is accepted when an RCD folder sits directly under the given path; nothing else
        /// on the card is checked.
        /// </summary>
        public override bool IsCardCompatible(string ACardPath)
        {
            return Directory.Exists(ACardPath + @"\RCD");
        }

        public override bool IsAble(ExportCaps AFeature)
        {
            switch (AFeature)
            {
                case ExportCaps.DriverName:
                case ExportCaps.SetupReport:
                case ExportCaps.InferCulture:
                case ExportCaps.SetupMessages:
                case ExportCaps.ExportVrtPrescriptions:
                case ExportCaps.UsePolygonsForVRT:
                    return true;
                default:
                    return false;
            }
        }
        
        public override GenericData Connect(string ASource)
        {
            CardPath = ASource; // app sets data path and exporter sets the card path
            // If the folder cannot be made, the user is told, but Connect goes on and still
            // creates the writer.
            try
            {   // Attempt to create the prescription folder.
                // It may already exist and this should be benign.
                string path = CardPath + @"\Rx";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.MSG_GARD_WRITE_FAILED, Resources.STR_DEVICE_CARD_ERROR,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (Fmt == null)
                Fmt = new FmtESRI();

            return null;
        }

        public override CmdResult Upload(GenericData ADataModel) // which must be a project
        {
            // The "VRT Project" entry may hold several projects; each one is written in turn.
            foreach (VRTProject prj in ADataModel["VRT Project"])
                UploadProject(prj);
            return CmdResult.OK;
        }
        
        public override CmdResult Disconnect()
        {
            return CmdResult.OK;
        }

        private CmdResult UploadProject(VRTProject prj)
        {
            for (int i = 0; i < prj.Count; i++)
            {
                SMVRTPrescription rx = prj[i];

                MapGroup map = new MapGroup();
                // One row per zone: Ref is the zone's index in the layer, and Rate is the rate
                // mapped to that zone's fill colour, so zones of the same colour get the same
                // rate.
                DataTable dt = new DataTable();
                dt.Columns.Add("Ref", typeof(Numeric));
                dt.Columns.Add("Rate", typeof(Numeric));
                for (int j = 0; j < (rx.Zones as PolygonLayer).Count; j++)
                {
                    SpatialObject so = (((rx.Zones as PolygonLayer)[j]) as SpatialObject);
                    Numeric rate = rx.RateOf(so.Style.FillColor);
                    DataRow dr = dt.NewRow();
                    dr[0] = new Numeric(j);
                    dr[1] = rate;
                    dt.Rows.Add(dr);
                }
                // The table is attached to the zone layer through its Tag before the layer goes
                // into the map group passed to Export.
                rx.Zones.Tag = dt;
                map.Add(rx.Zones);
                string name = NameChecker.FixFile(prj.Paddock.Name + "-" + rx.Consumable.Name);
                // The base name is cut to 17 characters before the 1-based prescription number is
                // added. For example, a 20-character name for the third prescription becomes its
                // first 17 characters plus "3".
                if (name.Length > 17)
                    name = name.Substring(0, 17);
                string path = CardPath + @"\Rx\" + name + (i + 1).ToString();
                Fmt.Export(map, path);
            }
            return CmdResult.OK;
        }
    }
}

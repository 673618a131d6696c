/*
 * Shows and sets the coordinate system held on the shared importer. Init fills it once from stored
 * settings while it is still null, and the button replaces it with the dialog's choice; both paths
 * give a projected system its stored zone.
 */
using System;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.Map;

namespace SM3.ESRIPoints
{
    internal partial class CtrlPicCS : UserControl
    {
        public ESRIPointsImporter Importer;

        public CtrlPicCS(ESRIPointsImporter AnImporter)
        {
            InitializeComponent();
            Importer = AnImporter;
        }
        public void Init()
        {
            // Runs only while no system is set, so an earlier choice is kept.
            if(Importer.CS == null)
            {
                // Stored name under "PickCS", or "WGS 84" when none is stored.
                RegStr Reg = new RegStr("PickCS", "WGS 84");
                Importer.CS = CSMan.GetCS((string)Reg);
                if (Importer.CS is ProjectedSystem)
                {
                    // Zone comes from "PickZone", or the system's first zone number when none is
                    // stored.
                    RegInt RegZone = new RegInt("PickZone", (Importer.CS as ProjectedSystem).FirstZoneNumber);
                    (Importer.CS as ProjectedSystem).Zone = (int)RegZone;
                }
                lbCS.Text = Importer.CS.ToString();
            }
        }

        private void btCS_Click(object sender, EventArgs e)
        {
            FrmPickCS Dlg = new FrmPickCS();
            // On cancel the importer and label stay unchanged.
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                Importer.CS = Dlg.CS;
                lbCS.Text = Dlg.CS.ToString();
                if (Importer.CS is ProjectedSystem)
                {
                    RegInt RegZone = new RegInt("PickZone", (Importer.CS as ProjectedSystem).FirstZoneNumber);
                    (Importer.CS as ProjectedSystem).Zone = (int)RegZone;
                }
            }
            Dlg.Dispose();
        }
    }
}

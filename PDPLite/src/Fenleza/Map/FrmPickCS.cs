/*
 * Shows a dialog where the user picks a coordinate system, then returns it in CS and stores the
 * choice through RegStr and RegInt values. Choosing a radio button rebuilds the name list from
 * CSMan and shows or hides the zone controls, resizing the form to match. On OK the selected name
 * is resolved to a system; projected systems also get the zone and hemisphere before the dialog
 * closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Fenleza.Common;

namespace Fenleza.Map
{
    public partial class FrmPickCS : Form
    {
        public FrmPickCS()
        {
            InitializeComponent();

            // The form is measured with the zone controls showing; the hidden height removes the
            // hemisphere box, the zone box and a 20-pixel gap, so a 300-high form with a 60 box
            // and 20 box shrinks to 200.
            hZoneVisible = this.Size.Height;
            hZoneInvisible = this.hZoneVisible - gbxHemi.Height - tbZone.Height - 20;

            DefCS = new RegStr("PickCS", "WGS 84");
            DefGeoCS = new RegStr("PickGeoCS", "WGS 84");
            DefPrjCS = new RegStr("PickPrjCS", "UTM");
            DefHemi = new RegStr("PickCSHemi", "Southern");

            CS = CSMan.GetCS(DefCS);
            if (CS is ProjectedSystem)
            {
                // Zone must exist before the next line, because unchecking rbGeographic fires
                // rbGeographic_CheckedChanged, which reads Zone.Val.
                Zone = new RegInt("PickZone", (CS as ProjectedSystem).FirstZoneNumber);

                rbGeographic.Checked = false;
                rbProjective.Checked = true;

                if (DefHemi == "Southern")
                {
                    rbNorth.Checked = false;
                    rbSouth.Checked = true;
                }
                else
                {
                    rbNorth.Checked = true;
                    rbSouth.Checked = false;
                }
            }
            else
            {
                rbGeographic.Checked = true;
                rbProjective.Checked = false;
                SetZoneVisible(false);
            }
            UpdateCSList();
            // IndexOf returns -1 when the name is missing, which leaves the list with no
            // selection.
            cbCS.SelectedIndex = cbCS.Items.IndexOf(CS.Name);

            RegMan.ApplayColorScheme(this);

            // Specialized BackColors
            gbxCSType.BackColor = this.BackColor;
            gbxHemi.BackColor = this.BackColor;
        }

        private RegStr DefCS;
        private RegStr DefGeoCS;
        private RegStr DefPrjCS;
        private RegStr DefHemi;

        private RegInt Zone;

        private int hZoneVisible;
        private int hZoneInvisible;

        /// <summary>
        /// Public so the caller can read the chosen system after an OK result.
        /// </summary>
        public CoordSystem CS;

        private void rbGeographic_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCSList();
            CS = CSMan.GetCS(cbCS.SelectedItem as string);
            if (CS is ProjectedSystem)
            {
                // Zone is created lazily the first time a projected system is shown, so btOK_Click
                // always finds it set on its projected path.
                if (this.Zone == null)
                    Zone = new RegInt("PickZone", (CS as ProjectedSystem).FirstZoneNumber);
                this.tbZone.Text = Zone.Val.ToString();
                SetZoneVisible(true);
            }
            else
            {
                SetZoneVisible(false);
            }
        }

        void UpdateCSList()
        {
            ArrayList Systems = null;
            if (rbGeographic.Checked)
            {
                Systems = CSMan.GetGeoSystems();
                tbZone.Visible = false;
                lbZone.Visible = false;
            }
            else
            {
                Systems = CSMan.GetProjectedSystems();
                tbZone.Visible = true;
                lbZone.Visible = true;
            }
            cbCS.Items.Clear();
            foreach (CoordSystem cs in Systems)
            {
                cbCS.Items.Add(cs.Name);
            }
            // Preselects the last geographic or projected name saved by btOK_Click.
            if (rbGeographic.Checked)
            {
                cbCS.SelectedIndex = cbCS.Items.IndexOf((string)DefGeoCS);
            }
            else
            {
                cbCS.SelectedIndex = cbCS.Items.IndexOf((string)DefPrjCS);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            CS = CSMan.GetCS(cbCS.SelectedItem as string);
            int zone = 0;
            if (CS is ProjectedSystem && !int.TryParse(tbZone.Text, out zone))
                return;
            // DefCS is saved after the zone is parsed.
            DefCS.Val = CS.Name;
            if (CS is ProjectedSystem)
            {
                // Empty or non-numeric zone text returns early above, so the dialog stays open.
                Zone.Val = zone;
                (CS as ProjectedSystem).Zone = Zone;
                if (rbNorth.Checked)
                {
                    (CS as ProjectedSystem).Hemi = Hemisphere.North;
                    DefHemi.Val = "Northern";
                }
                else
                {
                    (CS as ProjectedSystem).Hemi = Hemisphere.South;
                    DefHemi.Val = "Southern";
                }
                DefPrjCS.Val = CS.Name;
            }
            else
            {
                DefGeoCS.Val = CS.Name;
            }
            // The caller sees OK only on this path; btCancel returns Cancel.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Toggles all zone controls together and swaps between the two heights measured in the
        /// constructor.
        /// </summary>
        void SetZoneVisible(bool visible)
        {
            lbZone.Visible = visible;
            tbZone.Visible = visible;
            gbxHemi.Visible = visible;
            if (visible)
                Height = hZoneVisible;
            else
                Height = hZoneInvisible;
        }
    }
}

/*
 * Completes a VRT project imported from an ESRI shapefile and saves it: the project's description,
 * farm, paddock and season, and the consumable its prescriptions apply (its default rate and unit
 * become the prescriptions' defaults). The zones are shown with their colours and the rate of
 * each colour is listed. OK saves the project to the database, after the overwrite prompt when a
 * project of that name exists on the paddock.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenleza.Data;
using Fenleza.Map;
using Fenleza.MapJet;
using Fenleza.PDP;
using Fenleza.SmartMachines;
using MelviDex;
using PDPLite.Properties;

namespace PDPLite
{
    /// <summary>
    /// The dialog is built entirely in code. The layer passed in is kept, and on OK its own project
    /// object is changed and saved through Save.
    /// </summary>
    public class FrmESRIImporter : Form
    {
        /// <summary>
        /// The imported layer. btOK_Click renames and reassigns this layer's VRT in place, so the
        /// caller's project object is the one that changes.
        /// </summary>
        private VRTProjectLayer VRTL;
        /// <summary>
        /// Holds the VRT consumables loaded in the constructor. The consumable combo box lists the
        /// objects filed under the "Consumable" key.
        /// </summary>
        private GenericData Consumables;
        private TextBox tbxDescription;
        private ComboBox cbxFarm;
        private ComboBox cbxPaddock;
        private ComboBox cbxSeason;
        private ComboBox cbxConsumable;
        private ListView lvRates;
        private MapEditor mvZones;
        private Button btOK;
        private Button btCancel;

        public FrmESRIImporter(VRTProjectLayer AVRTLayer)
        {
            VRTL = AVRTLayer;
            VRTProject vrt = AVRTLayer.VRT;
            Text = Resources.STR_IMPORTED_ESRI_SHAPE_VRT;
            ClientSize = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false; ShowInTaskbar = false;
            tbxDescription = new TextBox();
            cbxFarm = new ComboBox(); cbxFarm.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxPaddock = new ComboBox(); cbxPaddock.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxSeason = new ComboBox(); cbxSeason.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxConsumable = new ComboBox(); cbxConsumable.DropDownStyle = ComboBoxStyle.DropDownList; cbxConsumable.Sorted = true;
            // Captions and fields pair by index, one row every 30 pixels. For example, Consumable
            // (i = 4) sits at y = 128 and its label at y = 132.
            string[] captions = { "Description", "Farm", "Paddock", "Season", "Consumable" };
            Control[] fields = { tbxDescription, cbxFarm, cbxPaddock, cbxSeason, cbxConsumable };
            for (int i = 0; i < fields.Length; i++)
            {
                Label l = new Label(); l.Text = captions[i]; l.Location = new Point(8, 12 + i * 30); l.AutoSize = true;
                fields[i].Location = new Point(96, 8 + i * 30); fields[i].Size = new Size(200, 22);
                Controls.Add(l); Controls.Add(fields[i]);
            }
            lvRates = new ListView();
            lvRates.View = View.Details; lvRates.FullRowSelect = true; lvRates.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvRates.Columns.Add("Zone colour", 90); lvRates.Columns.Add("Rate", 100);
            // Starts at y = 160, just below the fifth field row, which ends at 150.
            lvRates.Location = new Point(8, 160); lvRates.Size = new Size(288, 218);
            lvRates.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            mvZones = new MapEditor();
            mvZones.BackColor = Color.White; mvZones.BorderStyle = BorderStyle.FixedSingle;
            mvZones.Location = new Point(304, 8); mvZones.Size = new Size(408, 370);
            mvZones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btOK = new Button(); btOK.Text = "OK"; btOK.Location = new Point(546, 386); btOK.Size = new Size(80, 26);
            btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; btOK.Click += btOK_Click;
            btCancel = new Button(); btCancel.Text = "Cancel"; btCancel.Location = new Point(632, 386); btCancel.Size = new Size(80, 26);
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right; btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lvRates, mvZones, btOK, btCancel });
            AcceptButton = btOK; CancelButton = btCancel;

            tbxDescription.Text = vrt.Name;
            // Subscribed before the farms are added, so selecting the first farm below already
            // fills its paddocks. Each farm change rebuilds the paddock list.
            cbxFarm.SelectedIndexChanged += delegate
            {
                cbxPaddock.Items.Clear();
                foreach (SMPaddock p in PDPGlobals.PaddocksFiltered((cbxFarm.SelectedItem as StrRef).UID))
                    cbxPaddock.Items.Add(p);
                // With no paddocks the combo box stays unselected, and OK then returns without
                // doing anything.
                if (cbxPaddock.Items.Count > 0) cbxPaddock.SelectedIndex = 0;
            };
            foreach (SMFarm farm in PDPGlobals.FarmsFiltered)
                cbxFarm.Items.Add(new StrRef(farm.Name, farm.UID));
            if (cbxFarm.Items.Count > 0) cbxFarm.SelectedIndex = 0;
            foreach (int s in PDPGlobals.SeasonsFiltered) cbxSeason.Items.Add(s);
            // If the filtered list lacks the project's own season, that season is appended so it
            // can still be selected.
            if (!cbxSeason.Items.Contains(vrt.Season)) cbxSeason.Items.Add(vrt.Season);
            cbxSeason.SelectedItem = vrt.Season;

            Consumables = new GenericData();
            DBConsumable.LoadAllVRTConsumables(Consumables);
            // A missing "Consumable" entry leaves the combo box empty, and OK then shows the
            // no-consumables warning.
            if (Consumables["Consumable"] != null)
                foreach (SMConsumable con in Consumables["Consumable"]) cbxConsumable.Items.Add(con);
            if (cbxConsumable.Items.Count > 0) cbxConsumable.SelectedIndex = 0;

            // Only the first prescription is shown: one list row per rate, with the rate's colour
            // as the row background.
            if (vrt.Count > 0)
            {
                SMVRTPrescription psc = vrt[0];
                for (int i = 0; i < psc.RateCount; i++)
                {
                    ListViewItem it = lvRates.Items.Add("");
                    // Lets the Rate cell keep its own default style, so the BackColor below fills
                    // only the colour column.
                    it.UseItemStyleForSubItems = false;
                    it.BackColor = psc.GetColor(i);
                    it.SubItems.Add(psc.GetRate(i).ToString());
                }
                if (psc.Zones != null)
                {
                    mvZones.Map.Add(psc.Zones);
                    // Zooms the map to the zones' WGS bounding rectangle.
                    mvZones.ZoomTo((psc.Zones as ISpatial).MbrWGS);
                }
            }
        }

        /// <summary>
        /// An empty description, paddock or season returns silently and leaves the dialog open,
        /// while a missing consumable shows a warning. If the user declines the overwrite prompt,
        /// Save returns false and the dialog stays open.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            SMPaddock pdk = cbxPaddock.SelectedItem as SMPaddock;
            SMConsumable con = cbxConsumable.SelectedItem as SMConsumable;
            if (tbxDescription.Text.Trim().Length == 0 || pdk == null || cbxSeason.SelectedItem == null)
                return;
            if (con == null)
            {
                MessageBox.Show(Resources.MSG_NO_CONSUMABLES_FOUND, Resources.STR_CONSUMABLE_NOT_FOUND, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Save(VRTL.VRT, tbxDescription.Text.Trim(), pdk, (int)cbxSeason.SelectedItem, con, true))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Gives the project its name, paddock, season and consumable, filing the paddock and the
        /// consumable in the project's own data set, and saves it; false when the user declines to
        /// overwrite a project of the same name on the paddock.
        /// </summary>
        internal static bool Save(VRTProject AVRT, string AName, SMPaddock APaddock, int ASeason, SMConsumable AConsumable, bool AskOverwrite)
        {
            // The paddock, then the consumable type, then the consumable are saved into the
            // project's Master data set before the project itself is written.
            GenericData gd = AVRT.Master;
            APaddock.Save(gd);
            AVRT.PdkRef = APaddock.UID;
            AVRT.Name = AName;
            AVRT.Season = ASeason;
            AConsumable.ConType.Save(gd);
            AConsumable.Save(gd);
            // Every prescription takes the consumable's reference, unit and default rate. For
            // example, a default application rate of 80 gives each prescription DefaultRate 80 in
            // that rate's unit.
            for (int i = 0; i < AVRT.Count; i++)
            {
                AVRT[i].ConRef = AConsumable.UID;
                AVRT[i].UOM = AConsumable.DefAppRate.UOM;
                AVRT[i].DefaultRate = AConsumable.DefAppRate.Val;
            }
            // Exists is checked after the project has been renamed and reassigned, so it looks up
            // the new name. Declining returns false, but those changes stay on the object in
            // memory.
            if (AskOverwrite && DBVRT.Exists(AVRT))
            {
                if (MessageBox.Show(Resources.STR_VRT_PROJECT + " " + AVRT.Name + " " + Resources.STR_ALREADY_EXISTS_QUERY, Resources.STR_OVERWRITE_PROMPT, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }
            // The timestamp is set only when the project is actually saved.
            AVRT.TimeStamp = DateTime.Now;
            DBVRT.Save(AVRT);
            return true;
        }
    }
}

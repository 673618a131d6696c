/*
 * Save As of a VRT project: another description, paddock or season. Farms, paddocks and seasons
 * come from the filtered lists, as in the new-project wizard; the project's own values are
 * preselected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MelviDex;
using PDPLite.Properties;

namespace Fenleza.PDP
{
    public class FrmVRTSaveAs : Form
    {
        private TextBox tbxDescription;
        private ComboBox cbxFarm;
        private ComboBox cbxPaddock;
        private ComboBox cbxSeason;
        private Button btOK;
        private Button btCancel;
        /// <summary>
        /// UID of the project's current paddock, or Guid.Empty when it has none; FillPdk preselects
        /// it each time the paddock list is refilled for a farm.
        /// </summary>
        private Guid SelectPdk;

        public FrmVRTSaveAs(VRTProject AProject)
        {
            Text = "Save As";
            ClientSize = new Size(360, 168);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false; MaximizeBox = false; ShowInTaskbar = false;
            tbxDescription = new TextBox();
            cbxFarm = new ComboBox(); cbxFarm.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxPaddock = new ComboBox(); cbxPaddock.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxSeason = new ComboBox(); cbxSeason.DropDownStyle = ComboBoxStyle.DropDownList;
            string[] captions = { "Description", "Farm", "Paddock", "Season" };
            Control[] fields = { tbxDescription, cbxFarm, cbxPaddock, cbxSeason };
            for (int i = 0; i < fields.Length; i++)
            {
                Label l = new Label(); l.Text = captions[i]; l.Location = new Point(8, 12 + i * 30); l.AutoSize = true;
                fields[i].Location = new Point(100, 8 + i * 30); fields[i].Size = new Size(252, 22);
                Controls.Add(l); Controls.Add(fields[i]);
            }
            btOK = new Button(); btOK.Text = "OK"; btOK.Location = new Point(186, 134); btOK.Size = new Size(80, 26);
            btOK.Click += btOK_Click;
            btCancel = new Button(); btCancel.Text = "Cancel"; btCancel.Location = new Point(272, 134); btCancel.Size = new Size(80, 26);
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btOK); Controls.Add(btCancel);
            AcceptButton = btOK; CancelButton = btCancel;

            tbxDescription.Text = AProject.Name;
            SMPaddock pdk = AProject.Paddock;
            SelectPdk = pdk == null ? Guid.Empty : pdk.UID;
            // Attached before the farms are added, so selecting the project's farm in the loop
            // below already fills the paddock list.
            cbxFarm.SelectedIndexChanged += delegate { FillPdk((cbxFarm.SelectedItem as StrRef).UID); };
            foreach (SMFarm farm in PDPGlobals.FarmsFiltered)
            {
                int i = cbxFarm.Items.Add(new StrRef(farm.Name, farm.UID));
                // Preselects the farm that owns the project's paddock.
                if (pdk != null && pdk.FarmRef == farm.UID) cbxFarm.SelectedIndex = i;
            }
            // Falls back to the first farm; with no farms at all the paddock list stays empty,
            // PdkRef is null and OK refuses to close.
            if (cbxFarm.SelectedIndex < 0 && cbxFarm.Items.Count > 0) cbxFarm.SelectedIndex = 0;
            foreach (int s in PDPGlobals.SeasonsFiltered) cbxSeason.Items.Add(s);
            // A season outside the filtered list is added so it can still be preselected: a
            // project from a year older than the twelve offered keeps its season.
            if (AProject.Season > 0 && !cbxSeason.Items.Contains(AProject.Season)) cbxSeason.Items.Add(AProject.Season);
            // The boxed int matches an item by value. If DF.Season is set to a year other than the
            // current one and the project has no season, nothing is selected, Season reads 0 and
            // OK refuses.
            cbxSeason.SelectedItem = AProject.Season > 0 ? AProject.Season : DateTime.Now.Year;
        }

        private void FillPdk(Guid AFarmUID)
        {
            // Clearing resets SelectedIndex to -1, so the fallback below applies whenever
            // SelectPdk is not among this farm's paddocks.
            cbxPaddock.Items.Clear();
            foreach (SMPaddock p in PDPGlobals.PaddocksFiltered(AFarmUID))
            {
                int i = cbxPaddock.Items.Add(new StrRef(p.Name, p.UID));
                if (p.UID == SelectPdk) cbxPaddock.SelectedIndex = i;
            }
            // Falls back to the first paddock of the farm.
            if (cbxPaddock.SelectedIndex < 0 && cbxPaddock.Items.Count > 0) cbxPaddock.SelectedIndex = 0;
        }

        /// <summary>The paddock picked (its UID is the project's new PdkRef).</summary>
        public StrRef PdkRef { get { return cbxPaddock.SelectedItem as StrRef; } }

        /// <summary>
        /// Items are boxed ints, so the cast is direct; 0 means no season is picked.
        /// </summary>
        public int Season { get { return cbxSeason.SelectedItem == null ? 0 : (int)cbxSeason.SelectedItem; } }

        public string Description { get { return tbxDescription.Text.Trim(); } }

        private void btOK_Click(object sender, EventArgs e)
        {
            // A missing description, paddock or season keeps the dialog open without a message.
            if (Description.Length == 0 || PdkRef == null || Season <= 0)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

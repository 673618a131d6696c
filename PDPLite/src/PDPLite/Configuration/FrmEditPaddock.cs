/*
 * Names a new paddock or renames one (FrmEditName), under a farm picked from the data model the farm
 * list shows; OK hands the paddock back through Paddock. A new paddock may be put under another farm
 * of the data model; an edited one keeps its farm, since only its name is written back. A name
 * another paddock of the same farm already has is refused.
 */
using System.Drawing;
using System.Windows.Forms;

using MelviDex;
using PDPLite.Properties;

namespace PDPLite.Configuration
{
    public class FrmEditPaddock : FrmEditName
    {
        private Label lbFarm;
        private ComboBox cbxFarm;

        public SMPaddock Paddock { get { return Edited as SMPaddock; } }

        private SMFarm Farm { get { return cbxFarm.SelectedItem as SMFarm; } }

        public FrmEditPaddock(GenericData AGD, SMPaddock APaddock, SMFarm AFarm, bool AnIsEditing)
            : base(AGD, APaddock, "Paddock", AnIsEditing ? Resources.STR_EDIT_PADDOCK : Resources.STR_NEW_PADDOCK,
                   Resources.MSG_PADDOCK_ALREADY_EXISTS, Resources.STR_PADDOCK_ALREADY_EXISTS)
        {
            InitializeComponent();
            SMFarm farm = APaddock != null ? APaddock.Farm : AFarm;
            if (GD["Farm"] != null)
                foreach (SMFarm f in GD["Farm"])
                {
                    cbxFarm.Items.Add(f);
                    if (farm != null && f.UID == farm.UID)
                        cbxFarm.SelectedItem = f;
                }
            if (cbxFarm.SelectedIndex < 0 && cbxFarm.Items.Count > 0)
                cbxFarm.SelectedIndex = 0;
            cbxFarm.Enabled = APaddock == null;
        }

        protected override bool CanSave()
        {
            return Farm != null;
        }

        protected override bool Competes(ISetupObject AnOther)
        {
            return (AnOther as SMPaddock).FarmRef == Farm.UID;
        }

        protected override GenericObject Create()
        {
            return new SMPaddock(GD, Farm.UID);
        }

        private void InitializeComponent()
        {
            this.lbFarm = new Label();
            this.cbxFarm = new ComboBox();
            this.SuspendLayout();
            this.lbFarm.AutoSize = true;
            this.lbFarm.Location = new Point(12, 15);
            this.lbFarm.Name = "lbFarm";
            this.lbFarm.Text = "Farm:";
            this.cbxFarm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxFarm.Location = new Point(70, 12);
            this.cbxFarm.Name = "cbxFarm";
            this.cbxFarm.Size = new Size(242, 21);
            // The name row and the buttons move down under the farm's row.
            foreach (Control c in new Control[] { this.lbName, this.tbxName, this.btOK, this.btCancel })
                c.Top += 27;
            this.ClientSize = new Size(324, 108);
            this.Controls.Add(this.cbxFarm);
            this.Controls.Add(this.lbFarm);
            this.Name = "FrmEditPaddock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

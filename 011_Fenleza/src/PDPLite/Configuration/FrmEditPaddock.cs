/*
 * Names a new paddock or renames one. The dialog is built with the data model the farm list
 * shows, the paddock (null for a new one), the farm it goes under and the editing flag; OK hands
 * the paddock back through Paddock and the caller writes it to the database. A new paddock may be
 * put under another farm of the data model; an edited one keeps its farm, since only its name is
 * written back. OK stays disabled while the name is empty, and a name another paddock of the same
 * farm already has is refused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MelviDex;
using PDPLite.Properties;

namespace PDPLite.Configuration
{
    public class FrmEditPaddock : Form
    {
        private GenericData GD;
        private SMPaddock _Paddock;

        private IContainer components = null;
        private Label lbFarm;
        private ComboBox cbxFarm;
        private Label lbName;
        private TextBox tbxName;
        private Button btOK;
        private Button btCancel;

        public SMPaddock Paddock { get { return _Paddock; } }

        public FrmEditPaddock(GenericData AGD, SMPaddock APaddock, SMFarm AFarm, bool AnIsEditing)
        {
            InitializeComponent();
            ActiveControl = tbxName;
            GD = AGD;
            _Paddock = APaddock;
            Text = AnIsEditing ? Resources.STR_EDIT_PADDOCK : Resources.STR_NEW_PADDOCK;
            SMFarm farm = _Paddock != null ? _Paddock.Farm : AFarm;
            if (GD["Farm"] != null)
                foreach (SMFarm f in GD["Farm"])
                {
                    cbxFarm.Items.Add(f);
                    if (farm != null && f.UID == farm.UID)
                        cbxFarm.SelectedItem = f;
                }
            if (cbxFarm.SelectedIndex < 0 && cbxFarm.Items.Count > 0)
                cbxFarm.SelectedIndex = 0;
            cbxFarm.Enabled = _Paddock == null;
            if (_Paddock != null)
                tbxName.Text = _Paddock.Name;
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void tbxName_TextChanged(object sender, EventArgs e)
        {
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string name = tbxName.Text.Trim();
            SMFarm farm = cbxFarm.SelectedItem as SMFarm;
            if (farm == null)
                return;
            if (GD["Paddock"] != null && GD["Paddock"].Any(p => p != _Paddock && (p as SMPaddock).FarmRef == farm.UID && String.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(String.Format(Resources.MSG_PADDOCK_ALREADY_EXISTS, name), Resources.STR_PADDOCK_ALREADY_EXISTS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_Paddock == null)
                _Paddock = new SMPaddock(GD, farm.UID);
            _Paddock.Name = name;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbFarm = new Label();
            this.cbxFarm = new ComboBox();
            this.lbName = new Label();
            this.tbxName = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.lbFarm.AutoSize = true;
            this.lbFarm.Location = new Point(12, 15);
            this.lbFarm.Name = "lbFarm";
            this.lbFarm.Text = "Farm:";
            this.cbxFarm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxFarm.Location = new Point(70, 12);
            this.cbxFarm.Name = "cbxFarm";
            this.cbxFarm.Size = new Size(242, 21);
            this.lbName.AutoSize = true;
            this.lbName.Location = new Point(12, 42);
            this.lbName.Name = "lbName";
            this.lbName.Text = "Name:";
            this.tbxName.Location = new Point(70, 39);
            this.tbxName.MaxLength = 60;
            this.tbxName.Name = "tbxName";
            this.tbxName.Size = new Size(242, 20);
            this.tbxName.TextChanged += new EventHandler(this.tbxName_TextChanged);
            this.btOK.Location = new Point(156, 73);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(237, 73);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(324, 108);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxName);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.cbxFarm);
            this.Controls.Add(this.lbFarm);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditPaddock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

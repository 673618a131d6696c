/*
 * Names a new farm of the current client or renames one. The dialog is built with the data model
 * the farm list shows, the farm (null for a new one) and the editing flag; OK hands the farm back
 * through Farm and the caller writes it to the database. OK stays disabled while the name is
 * empty, and a name another farm of the data model already has is refused.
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
    public class FrmEditFarm : Form
    {
        private GenericData GD;
        private SMFarm _Farm;

        private IContainer components = null;
        private Label lbName;
        private TextBox tbxName;
        private Button btOK;
        private Button btCancel;

        public SMFarm Farm { get { return _Farm; } }

        public FrmEditFarm(GenericData AGD, SMFarm AFarm, bool AnIsEditing)
        {
            InitializeComponent();
            ActiveControl = tbxName;
            GD = AGD;
            _Farm = AFarm;
            Text = AnIsEditing ? Resources.STR_EDIT_FARM : Resources.STR_NEW_FARM;
            if (_Farm != null)
                tbxName.Text = _Farm.Name;
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void tbxName_TextChanged(object sender, EventArgs e)
        {
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string name = tbxName.Text.Trim();
            if (GD["Farm"] != null && GD["Farm"].Any(f => f != _Farm && String.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(String.Format(Resources.MSG_FARM_ALREADY_EXISTS, name), Resources.STR_FARM_ALREADY_EXISTS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_Farm == null)
                _Farm = new SMFarm(GD, Fenleza.Data.DBMan.ClientGUID);
            _Farm.Name = name;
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
            this.lbName = new Label();
            this.tbxName = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.lbName.AutoSize = true;
            this.lbName.Location = new Point(12, 15);
            this.lbName.Name = "lbName";
            this.lbName.Text = "Name:";
            this.tbxName.Location = new Point(70, 12);
            this.tbxName.MaxLength = 60;
            this.tbxName.Name = "tbxName";
            this.tbxName.Size = new Size(242, 20);
            this.tbxName.TextChanged += new EventHandler(this.tbxName_TextChanged);
            this.btOK.Location = new Point(156, 46);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(237, 46);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(324, 81);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxName);
            this.Controls.Add(this.lbName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditFarm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

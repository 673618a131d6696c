/*
 * Names a new crop or renames one. The dialog is built with the data model the crop list shows,
 * the crop (null for a new one) and the editing flag; OK hands the crop back through Crop and the
 * caller writes it to the database. OK stays disabled while the name is empty, and a name another
 * crop of the data model already has is refused.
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
    public class FrmEditCrop : Form
    {
        private GenericData GD;
        private SMCrop _Crop;

        private IContainer components = null;
        private Label lbName;
        private TextBox tbxName;
        private Button btOK;
        private Button btCancel;

        public SMCrop Crop { get { return _Crop; } }

        public FrmEditCrop(GenericData AGD, SMCrop ACrop, bool AnIsEditing)
        {
            InitializeComponent();
            ActiveControl = tbxName;
            GD = AGD;
            _Crop = ACrop;
            Text = AnIsEditing ? Resources.STR_EDIT_CROP : Resources.STR_NEW_CROP;
            if (_Crop != null)
                tbxName.Text = _Crop.Name;
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void tbxName_TextChanged(object sender, EventArgs e)
        {
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string name = tbxName.Text.Trim();
            if (GD["Crop"] != null && GD["Crop"].Any(c => c != _Crop && String.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(String.Format(Resources.MSG_CROP_ALREADY_EXISTS, name), Resources.STR_CROP_ALREADY_EXISTS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_Crop == null)
                _Crop = new SMCrop(GD);
            _Crop.Name = name;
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
            this.Name = "FrmEditCrop";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

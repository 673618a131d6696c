/*
 * Names a new variety of a crop or renames one. The dialog is built with the crop, the variety
 * (null for a new one) and the editing flag; OK hands the variety back through Variety and the
 * caller writes it to the database. OK stays disabled while the name is empty, and a name another
 * variety of the same crop already has is refused.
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
    public class FrmEditVariety : Form
    {
        private IContainer components;
        private SMCrop Crop;
        private SMVariety _Variety;

        private Label lbCropCaption;
        private Label lbCrop;
        private Label lbName;
        private TextBox tbxName;
        private Button btOK;
        private Button btCancel;

        public SMVariety Variety { get { return _Variety; } }

        public FrmEditVariety(SMCrop ACrop, SMVariety AVariety, bool AnIsEditing)
        {
            InitializeComponent();
            ActiveControl = tbxName;
            Crop = ACrop;
            _Variety = AVariety;
            Text = AnIsEditing ? Resources.STR_EDIT_VARIETY : Resources.STR_NEW_VARIETY;
            lbCrop.Text = Crop.Name;
            if (_Variety != null)
                tbxName.Text = _Variety.Name;
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void tbxName_TextChanged(object sender, EventArgs e)
        {
            btOK.Enabled = tbxName.Text.Trim().Length > 0;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string name = tbxName.Text.Trim();
            ISetupTable varieties = Crop.Master["Variety"];
            if (varieties != null && varieties.Any(v => v != _Variety && (v as SMVariety).CropRef == Crop.UID && String.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show(String.Format(Resources.MSG_VARIETY_ALREADY_EXISTS, name), Resources.STR_VARIETY_ALREADY_EXISTS, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_Variety == null)
                _Variety = new SMVariety(Crop);
            _Variety.Name = name;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbCropCaption = new Label();
            this.lbCrop = new Label();
            this.lbName = new Label();
            this.tbxName = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.lbCropCaption.AutoSize = true;
            this.lbCropCaption.Location = new Point(12, 12);
            this.lbCropCaption.Name = "lbCropCaption";
            this.lbCropCaption.Text = "Crop:";
            this.lbCrop.AutoSize = true;
            this.lbCrop.Location = new Point(70, 12);
            this.lbCrop.Name = "lbCrop";
            this.lbName.AutoSize = true;
            this.lbName.Location = new Point(12, 39);
            this.lbName.Name = "lbName";
            this.lbName.Text = "Name:";
            this.tbxName.Location = new Point(70, 36);
            this.tbxName.MaxLength = 60;
            this.tbxName.Name = "tbxName";
            this.tbxName.Size = new Size(242, 20);
            this.tbxName.TextChanged += new EventHandler(this.tbxName_TextChanged);
            this.btOK.Location = new Point(156, 70);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(237, 70);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(324, 105);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxName);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbCrop);
            this.Controls.Add(this.lbCropCaption);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditVariety";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmEditVariety";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

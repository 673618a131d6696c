/*
 * Names a new variety of a crop or renames one (FrmEditName), under a line naming the crop; OK hands
 * the variety back through Variety. A name another variety of the same crop already has is refused.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MelviDex;
using PDPLite.Properties;

namespace PDPLite.Configuration
{
    public class FrmEditVariety : FrmEditName
    {
        private IContainer components;
        private SMCrop Crop;

        private Label lbCropCaption;
        private Label lbCrop;

        public SMVariety Variety { get { return Edited as SMVariety; } }

        public FrmEditVariety(SMCrop ACrop, SMVariety AVariety, bool AnIsEditing)
            : base(ACrop.Master, AVariety, "Variety", AnIsEditing ? Resources.STR_EDIT_VARIETY : Resources.STR_NEW_VARIETY,
                   Resources.MSG_VARIETY_ALREADY_EXISTS, Resources.STR_VARIETY_ALREADY_EXISTS)
        {
            InitializeComponent();
            Crop = ACrop;
            lbCrop.Text = Crop.Name;
        }

        protected override bool Competes(ISetupObject AnOther)
        {
            return (AnOther as SMVariety).CropRef == Crop.UID;
        }

        protected override GenericObject Create()
        {
            return new SMVariety(Crop);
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
            this.SuspendLayout();
            this.lbCropCaption.AutoSize = true;
            this.lbCropCaption.Location = new Point(12, 12);
            this.lbCropCaption.Name = "lbCropCaption";
            this.lbCropCaption.Text = "Crop:";
            this.lbCrop.AutoSize = true;
            this.lbCrop.Location = new Point(70, 12);
            this.lbCrop.Name = "lbCrop";
            // The name row and the buttons move down under the crop's row.
            foreach (Control c in new Control[] { this.lbName, this.tbxName, this.btOK, this.btCancel })
                c.Top += 24;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 105);
            this.Controls.Add(this.lbCrop);
            this.Controls.Add(this.lbCropCaption);
            this.Name = "FrmEditVariety";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

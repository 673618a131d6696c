namespace Fenleza.PDP
{
    partial class FrmFilter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFilter));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbCrop = new System.Windows.Forms.ComboBox();
            this.lbCrop = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSeason = new System.Windows.Forms.ComboBox();
            this.lbPdk = new System.Windows.Forms.Label();
            this.cbPaddock = new System.Windows.Forms.ComboBox();
            this.cbFarm = new System.Windows.Forms.ComboBox();
            this.lbFarm = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btReset = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbCrop);
            this.panel1.Controls.Add(this.lbCrop);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbSeason);
            this.panel1.Controls.Add(this.lbPdk);
            this.panel1.Controls.Add(this.cbPaddock);
            this.panel1.Controls.Add(this.cbFarm);
            this.panel1.Controls.Add(this.lbFarm);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cbCrop
            // 
            this.cbCrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCrop.FormattingEnabled = true;
            resources.ApplyResources(this.cbCrop, "cbCrop");
            this.cbCrop.Name = "cbCrop";
            // 
            // lbCrop
            // 
            resources.ApplyResources(this.lbCrop, "lbCrop");
            this.lbCrop.Name = "lbCrop";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbSeason
            // 
            this.cbSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeason.FormattingEnabled = true;
            resources.ApplyResources(this.cbSeason, "cbSeason");
            this.cbSeason.Name = "cbSeason";
            // 
            // lbPdk
            // 
            resources.ApplyResources(this.lbPdk, "lbPdk");
            this.lbPdk.Name = "lbPdk";
            // 
            // cbPaddock
            // 
            this.cbPaddock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaddock.FormattingEnabled = true;
            resources.ApplyResources(this.cbPaddock, "cbPaddock");
            this.cbPaddock.Name = "cbPaddock";
            // 
            // cbFarm
            // 
            this.cbFarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFarm.FormattingEnabled = true;
            resources.ApplyResources(this.cbFarm, "cbFarm");
            this.cbFarm.Name = "cbFarm";
            this.cbFarm.SelectedIndexChanged += new System.EventHandler(this.cbFarm_SelectedIndexChanged);
            // 
            // lbFarm
            // 
            resources.ApplyResources(this.lbFarm, "lbFarm");
            this.lbFarm.Name = "lbFarm";
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btReset
            // 
            resources.ApplyResources(this.btReset, "btReset");
            this.btReset.Name = "btReset";
            this.btReset.UseVisualStyleBackColor = true;
            this.btReset.Click += new System.EventHandler(this.btReset_Click);
            // 
            // FrmFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFilter";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btReset;
        private System.Windows.Forms.ComboBox cbSeason;
        private System.Windows.Forms.Label lbPdk;
        private System.Windows.Forms.ComboBox cbPaddock;
        private System.Windows.Forms.ComboBox cbFarm;
        private System.Windows.Forms.Label lbFarm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCrop;
        private System.Windows.Forms.Label lbCrop;
    }
}

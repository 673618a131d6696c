namespace PDPLite
{
    partial class FrmFarmPaddocks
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFarmPaddocks));
            this.tvFarmsPaddocks = new System.Windows.Forms.TreeView();
            this.ilistIcons = new System.Windows.Forms.ImageList(this.components);
            this.btAddFarm = new System.Windows.Forms.Button();
            this.btAddPaddock = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvFarmsPaddocks
            // 
            resources.ApplyResources(this.tvFarmsPaddocks, "tvFarmsPaddocks");
            this.tvFarmsPaddocks.ImageList = this.ilistIcons;
            this.tvFarmsPaddocks.Name = "tvFarmsPaddocks";
            this.tvFarmsPaddocks.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFarmsPaddocks_NodeMouseClick);
            // 
            // ilistIcons
            // 
            this.ilistIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilistIcons.ImageStream")));
            this.ilistIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ilistIcons.Images.SetKeyName(0, "Farm.bmp");
            this.ilistIcons.Images.SetKeyName(1, "BrownDot.bmp");
            // 
            // btAddFarm
            // 
            resources.ApplyResources(this.btAddFarm, "btAddFarm");
            this.btAddFarm.Name = "btAddFarm";
            this.btAddFarm.UseVisualStyleBackColor = true;
            this.btAddFarm.Click += new System.EventHandler(this.btAddFarm_Click);
            // 
            // btAddPaddock
            // 
            resources.ApplyResources(this.btAddPaddock, "btAddPaddock");
            this.btAddPaddock.Name = "btAddPaddock";
            this.btAddPaddock.UseVisualStyleBackColor = true;
            this.btAddPaddock.Click += new System.EventHandler(this.btAddPaddock_Click);
            // 
            // btEdit
            // 
            resources.ApplyResources(this.btEdit, "btEdit");
            this.btEdit.Name = "btEdit";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Name = "btDelete";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // FrmFarmPaddocks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btAddPaddock);
            this.Controls.Add(this.btAddFarm);
            this.Controls.Add(this.tvFarmsPaddocks);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFarmPaddocks";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TreeView tvFarmsPaddocks;
        private System.Windows.Forms.Button btAddFarm;
        private System.Windows.Forms.Button btAddPaddock;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.ImageList ilistIcons;
    }
}

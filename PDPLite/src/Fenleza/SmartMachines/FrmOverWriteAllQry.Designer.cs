namespace Fenleza.SmartMachines
{
    partial class FrmOverWriteAllQry
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOverWriteAllQry));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbMessage = new System.Windows.Forms.Label();
            this.btOverWriteAll = new System.Windows.Forms.Button();
            this.btOwerWrite = new System.Windows.Forms.Button();
            this.btSkip = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbMessage);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbMessage
            // 
            resources.ApplyResources(this.lbMessage, "lbMessage");
            this.lbMessage.Name = "lbMessage";
            // 
            // btOverWriteAll
            // 
            resources.ApplyResources(this.btOverWriteAll, "btOverWriteAll");
            this.btOverWriteAll.Name = "btOverWriteAll";
            this.btOverWriteAll.UseVisualStyleBackColor = true;
            this.btOverWriteAll.Click += new System.EventHandler(this.btOverWriteAll_Click);
            // 
            // btOwerWrite
            // 
            resources.ApplyResources(this.btOwerWrite, "btOwerWrite");
            this.btOwerWrite.Name = "btOwerWrite";
            this.btOwerWrite.UseVisualStyleBackColor = true;
            this.btOwerWrite.Click += new System.EventHandler(this.btOwerWrite_Click);
            // 
            // btSkip
            // 
            resources.ApplyResources(this.btSkip, "btSkip");
            this.btSkip.Name = "btSkip";
            this.btSkip.UseVisualStyleBackColor = true;
            this.btSkip.Click += new System.EventHandler(this.btSkip_Click);
            // 
            // FrmOverWriteAllQry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btSkip);
            this.Controls.Add(this.btOwerWrite);
            this.Controls.Add(this.btOverWriteAll);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmOverWriteAllQry";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btOverWriteAll;
        private System.Windows.Forms.Button btOwerWrite;
        private System.Windows.Forms.Button btSkip;
    }
}

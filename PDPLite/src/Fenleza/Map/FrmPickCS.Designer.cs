namespace Fenleza.Map
{
    partial class FrmPickCS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPickCS));
            this.gbxCSType = new System.Windows.Forms.GroupBox();
            this.rbProjective = new System.Windows.Forms.RadioButton();
            this.rbGeographic = new System.Windows.Forms.RadioButton();
            this.cbCS = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbZone = new System.Windows.Forms.Label();
            this.tbZone = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbxHemi = new System.Windows.Forms.GroupBox();
            this.rbSouth = new System.Windows.Forms.RadioButton();
            this.rbNorth = new System.Windows.Forms.RadioButton();
            this.gbxCSType.SuspendLayout();
            this.gbxHemi.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxCSType
            // 
            this.gbxCSType.Controls.Add(this.rbProjective);
            this.gbxCSType.Controls.Add(this.rbGeographic);
            resources.ApplyResources(this.gbxCSType, "gbxCSType");
            this.gbxCSType.Name = "gbxCSType";
            this.gbxCSType.TabStop = false;
            // 
            // rbProjective
            // 
            resources.ApplyResources(this.rbProjective, "rbProjective");
            this.rbProjective.Name = "rbProjective";
            this.rbProjective.UseVisualStyleBackColor = true;
            // 
            // rbGeographic
            // 
            resources.ApplyResources(this.rbGeographic, "rbGeographic");
            this.rbGeographic.Checked = true;
            this.rbGeographic.Name = "rbGeographic";
            this.rbGeographic.TabStop = true;
            this.rbGeographic.UseVisualStyleBackColor = true;
            this.rbGeographic.CheckedChanged += new System.EventHandler(this.rbGeographic_CheckedChanged);
            // 
            // cbCS
            // 
            this.cbCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCS.FormattingEnabled = true;
            resources.ApplyResources(this.cbCS, "cbCS");
            this.cbCS.Name = "cbCS";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbZone
            // 
            resources.ApplyResources(this.lbZone, "lbZone");
            this.lbZone.Name = "lbZone";
            // 
            // tbZone
            // 
            resources.ApplyResources(this.tbZone, "tbZone");
            this.tbZone.Name = "tbZone";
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
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // gbxHemi
            // 
            this.gbxHemi.Controls.Add(this.rbSouth);
            this.gbxHemi.Controls.Add(this.rbNorth);
            resources.ApplyResources(this.gbxHemi, "gbxHemi");
            this.gbxHemi.Name = "gbxHemi";
            this.gbxHemi.TabStop = false;
            // 
            // rbSouth
            // 
            resources.ApplyResources(this.rbSouth, "rbSouth");
            this.rbSouth.Name = "rbSouth";
            this.rbSouth.TabStop = true;
            this.rbSouth.UseVisualStyleBackColor = true;
            // 
            // rbNorth
            // 
            resources.ApplyResources(this.rbNorth, "rbNorth");
            this.rbNorth.Name = "rbNorth";
            this.rbNorth.TabStop = true;
            this.rbNorth.UseVisualStyleBackColor = true;
            // 
            // FrmPickCS
            // 
            this.AcceptButton = this.btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.gbxHemi);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbZone);
            this.Controls.Add(this.lbZone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbCS);
            this.Controls.Add(this.gbxCSType);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPickCS";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.gbxCSType.ResumeLayout(false);
            this.gbxCSType.PerformLayout();
            this.gbxHemi.ResumeLayout(false);
            this.gbxHemi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxCSType;
        private System.Windows.Forms.RadioButton rbProjective;
        private System.Windows.Forms.RadioButton rbGeographic;
        private System.Windows.Forms.ComboBox cbCS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbZone;
        private System.Windows.Forms.TextBox tbZone;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.GroupBox gbxHemi;
        private System.Windows.Forms.RadioButton rbSouth;
        private System.Windows.Forms.RadioButton rbNorth;


    }
}

namespace SM3.ESRIPoints
{
    partial class CtrlPicCS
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPicCS));
            this.label1 = new System.Windows.Forms.Label();
            this.lbCS = new System.Windows.Forms.Label();
            this.btCS = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbCS
            // 
            resources.ApplyResources(this.lbCS, "lbCS");
            this.lbCS.Name = "lbCS";
            // 
            // btCS
            // 
            resources.ApplyResources(this.btCS, "btCS");
            this.btCS.Name = "btCS";
            this.btCS.UseVisualStyleBackColor = true;
            this.btCS.Click += new System.EventHandler(this.btCS_Click);
            // 
            // CtrlPicCS
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btCS);
            this.Controls.Add(this.lbCS);
            this.Controls.Add(this.label1);
            this.Name = "CtrlPicCS";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbCS;
        private System.Windows.Forms.Button btCS;
    }
}

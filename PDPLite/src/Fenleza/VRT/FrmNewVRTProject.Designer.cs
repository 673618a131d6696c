namespace Fenleza.VRT
{
	partial class FrmNewVRTProject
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewVRTProject));
			this.panel1 = new System.Windows.Forms.Panel();
			this.mvPrescription = new Fenleza.MapJet.MapEditor();
			this.tbxDescription = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btSelectPrescription = new System.Windows.Forms.Button();
			this.tbxPrescription = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btSelectController = new System.Windows.Forms.Button();
			this.tbxController = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbxSeason = new System.Windows.Forms.ComboBox();
			this.cbxPaddock = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbxFarm = new System.Windows.Forms.ComboBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.mvPrescription);
			this.panel1.Controls.Add(this.tbxDescription);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.btSelectPrescription);
			this.panel1.Controls.Add(this.tbxPrescription);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.btSelectController);
			this.panel1.Controls.Add(this.tbxController);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.cbxSeason);
			this.panel1.Controls.Add(this.cbxPaddock);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cbxFarm);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// mvPrescription
			// 
			resources.ApplyResources(this.mvPrescription, "mvPrescription");
			this.mvPrescription.BackColor = System.Drawing.Color.White;
			this.mvPrescription.Name = "mvPrescription";
			// 
			// tbxDescription
			// 
			resources.ApplyResources(this.tbxDescription, "tbxDescription");
			this.tbxDescription.Name = "tbxDescription";
			this.tbxDescription.TextChanged += new System.EventHandler(this.tbxDescription_TextChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// btSelectPrescription
			// 
			resources.ApplyResources(this.btSelectPrescription, "btSelectPrescription");
			this.btSelectPrescription.Name = "btSelectPrescription";
			this.btSelectPrescription.UseVisualStyleBackColor = true;
			this.btSelectPrescription.Click += new System.EventHandler(this.btSelectPrescription_Click);
			// 
			// tbxPrescription
			// 
			resources.ApplyResources(this.tbxPrescription, "tbxPrescription");
			this.tbxPrescription.Name = "tbxPrescription";
			this.tbxPrescription.ReadOnly = true;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// btSelectController
			// 
			resources.ApplyResources(this.btSelectController, "btSelectController");
			this.btSelectController.Name = "btSelectController";
			this.btSelectController.UseVisualStyleBackColor = true;
			this.btSelectController.Click += new System.EventHandler(this.btSelectController_Click);
			// 
			// tbxController
			// 
			resources.ApplyResources(this.tbxController, "tbxController");
			this.tbxController.Name = "tbxController";
			this.tbxController.ReadOnly = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// cbxSeason
			// 
			this.cbxSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSeason.FormattingEnabled = true;
			resources.ApplyResources(this.cbxSeason, "cbxSeason");
			this.cbxSeason.Name = "cbxSeason";
			// 
			// cbxPaddock
			// 
			this.cbxPaddock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPaddock.FormattingEnabled = true;
			resources.ApplyResources(this.cbxPaddock, "cbxPaddock");
			this.cbxPaddock.Name = "cbxPaddock";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cbxFarm
			// 
			this.cbxFarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFarm.FormattingEnabled = true;
			resources.ApplyResources(this.cbxFarm, "cbxFarm");
			this.cbxFarm.Name = "cbxFarm";
			this.cbxFarm.SelectedIndexChanged += new System.EventHandler(this.cbxFarm_SelectedIndexChanged);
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
			// FrmNewVRTProject
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmNewVRTProject";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbxSeason;
		private System.Windows.Forms.ComboBox cbxPaddock;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxFarm;
		private System.Windows.Forms.Button btSelectController;
		private System.Windows.Forms.TextBox tbxController;
		private System.Windows.Forms.Button btSelectPrescription;
		private System.Windows.Forms.TextBox tbxPrescription;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbxDescription;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private Fenleza.MapJet.MapEditor mvPrescription;
	}
}

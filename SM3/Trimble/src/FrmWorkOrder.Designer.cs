using System.Windows.Forms;



namespace SM3.Trimble
{
	partial class FrmWorkOrder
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWorkOrder));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label15 = new System.Windows.Forms.Label();
			this.cbOperator = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cbOperation = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cbLastDef = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.nudLeadTime = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.tbxActiveC = new System.Windows.Forms.TextBox();
			this.nudInterval = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.tbxDefRate = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.cbController = new System.Windows.Forms.ComboBox();
			this.cbRateColumn = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btPrescription = new System.Windows.Forms.Button();
			this.tbxPrescription = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btBoundary = new System.Windows.Forms.Button();
			this.tbxBoundary = new System.Windows.Forms.TextBox();
			this.lbBnd = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbxInstruct = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cbConsumable = new System.Windows.Forms.ComboBox();
			this.cbCrop = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbClient = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbPaddock = new System.Windows.Forms.ComboBox();
			this.cbFarm = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btSave = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLeadTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.cbOperator);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.cbOperation);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.cbLastDef);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.nudLeadTime);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.tbxActiveC);
			this.panel1.Controls.Add(this.nudInterval);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.tbxDefRate);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.cbController);
			this.panel1.Controls.Add(this.cbRateColumn);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.btPrescription);
			this.panel1.Controls.Add(this.tbxPrescription);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.btBoundary);
			this.panel1.Controls.Add(this.tbxBoundary);
			this.panel1.Controls.Add(this.lbBnd);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.cbConsumable);
			this.panel1.Controls.Add(this.cbCrop);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.cbClient);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbPaddock);
			this.panel1.Controls.Add(this.cbFarm);
			this.panel1.Controls.Add(this.label1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// cbOperator
			// 
			this.cbOperator.FormattingEnabled = true;
			resources.ApplyResources(this.cbOperator, "cbOperator");
			this.cbOperator.Name = "cbOperator";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// cbOperation
			// 
			this.cbOperation.FormattingEnabled = true;
			resources.ApplyResources(this.cbOperation, "cbOperation");
			this.cbOperation.Name = "cbOperation";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// cbLastDef
			// 
			this.cbLastDef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLastDef.FormattingEnabled = true;
			resources.ApplyResources(this.cbLastDef, "cbLastDef");
			this.cbLastDef.Name = "cbLastDef";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// nudLeadTime
			// 
			resources.ApplyResources(this.nudLeadTime, "nudLeadTime");
			this.nudLeadTime.Name = "nudLeadTime";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// tbxActiveC
			// 
			resources.ApplyResources(this.tbxActiveC, "tbxActiveC");
			this.tbxActiveC.Name = "tbxActiveC";
			// 
			// nudInterval
			// 
			resources.ApplyResources(this.nudInterval, "nudInterval");
			this.nudInterval.Name = "nudInterval";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// tbxDefRate
			// 
			resources.ApplyResources(this.tbxDefRate, "tbxDefRate");
			this.tbxDefRate.Name = "tbxDefRate";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// cbController
			// 
			this.cbController.FormattingEnabled = true;
			resources.ApplyResources(this.cbController, "cbController");
			this.cbController.Name = "cbController";
			// 
			// cbRateColumn
			// 
			this.cbRateColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRateColumn.FormattingEnabled = true;
			resources.ApplyResources(this.cbRateColumn, "cbRateColumn");
			this.cbRateColumn.Name = "cbRateColumn";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// btPrescription
			// 
			resources.ApplyResources(this.btPrescription, "btPrescription");
			this.btPrescription.Name = "btPrescription";
			this.btPrescription.UseVisualStyleBackColor = true;
			this.btPrescription.Click += new System.EventHandler(this.btPrescription_Click);
			// 
			// tbxPrescription
			// 
			resources.ApplyResources(this.tbxPrescription, "tbxPrescription");
			this.tbxPrescription.Name = "tbxPrescription";
			this.tbxPrescription.ReadOnly = true;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// btBoundary
			// 
			resources.ApplyResources(this.btBoundary, "btBoundary");
			this.btBoundary.Name = "btBoundary";
			this.btBoundary.UseVisualStyleBackColor = true;
			this.btBoundary.Click += new System.EventHandler(this.btBoundary_Click);
			// 
			// tbxBoundary
			// 
			resources.ApplyResources(this.tbxBoundary, "tbxBoundary");
			this.tbxBoundary.Name = "tbxBoundary";
			this.tbxBoundary.ReadOnly = true;
			// 
			// lbBnd
			// 
			resources.ApplyResources(this.lbBnd, "lbBnd");
			this.lbBnd.Name = "lbBnd";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tbxInstruct);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// tbxInstruct
			// 
			resources.ApplyResources(this.tbxInstruct, "tbxInstruct");
			this.tbxInstruct.Name = "tbxInstruct";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// cbConsumable
			// 
			this.cbConsumable.FormattingEnabled = true;
			resources.ApplyResources(this.cbConsumable, "cbConsumable");
			this.cbConsumable.Name = "cbConsumable";
			// 
			// cbCrop
			// 
			this.cbCrop.FormattingEnabled = true;
			resources.ApplyResources(this.cbCrop, "cbCrop");
			this.cbCrop.Name = "cbCrop";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// cbClient
			// 
			this.cbClient.FormattingEnabled = true;
			resources.ApplyResources(this.cbClient, "cbClient");
			this.cbClient.Name = "cbClient";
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
			// cbPaddock
			// 
			this.cbPaddock.FormattingEnabled = true;
			resources.ApplyResources(this.cbPaddock, "cbPaddock");
			this.cbPaddock.Name = "cbPaddock";
			// 
			// cbFarm
			// 
			this.cbFarm.FormattingEnabled = true;
			resources.ApplyResources(this.cbFarm, "cbFarm");
			this.cbFarm.Name = "cbFarm";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btSave
			// 
			resources.ApplyResources(this.btSave, "btSave");
			this.btSave.Name = "btSave";
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// btCancel
			// 
			resources.ApplyResources(this.btCancel, "btCancel");
			this.btCancel.Name = "btCancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// FrmWorkOrder
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btSave);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmWorkOrder";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLeadTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btSave;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.ComboBox cbFarm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbClient;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbPaddock;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbConsumable;
		private System.Windows.Forms.ComboBox cbCrop;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tbxInstruct;
		private System.Windows.Forms.Button btBoundary;
		private System.Windows.Forms.TextBox tbxBoundary;
		private System.Windows.Forms.Label lbBnd;
		private System.Windows.Forms.Button btPrescription;
		private System.Windows.Forms.TextBox tbxPrescription;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tbxDefRate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cbController;
		private System.Windows.Forms.ComboBox cbRateColumn;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown nudInterval;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox tbxActiveC;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cbLastDef;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown nudLeadTime;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cbOperation;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox cbOperator;
	}
}

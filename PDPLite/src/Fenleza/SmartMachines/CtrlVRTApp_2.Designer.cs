namespace Fenleza.SmartMachines
{
    partial class CtrlVRTApp_2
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlVRTApp_2));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbxDefRate = new System.Windows.Forms.TextBox();
            this.cbxUnits = new System.Windows.Forms.ComboBox();
            this.grdRates = new System.Windows.Forms.DataGridView();
            this.lbGrandTotal = new System.Windows.Forms.Label();
            this.lbTotalArea = new System.Windows.Forms.Label();
            this.lbOperation = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxConsumable = new System.Windows.Forms.TextBox();
            this.btSelectConsumable = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.clColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAppRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdRates)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxDefRate
            // 
            resources.ApplyResources(this.tbxDefRate, "tbxDefRate");
            this.tbxDefRate.Name = "tbxDefRate";
            this.tbxDefRate.TextChanged += new System.EventHandler(this.tbxDefRate_TextChanged);
            this.tbxDefRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxDefRate_KeyDown);
            this.tbxDefRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxDefRate_KeyPress);
            // 
            // cbxUnits
            // 
            this.cbxUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUnits.FormattingEnabled = true;
            resources.ApplyResources(this.cbxUnits, "cbxUnits");
            this.cbxUnits.Name = "cbxUnits";
            // 
            // grdRates
            // 
            this.grdRates.AllowUserToAddRows = false;
            this.grdRates.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdRates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdRates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdRates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clColor,
            this.clAppRate,
            this.clArea,
            this.clTotal});
            resources.ApplyResources(this.grdRates, "grdRates");
            this.grdRates.Name = "grdRates";
            this.grdRates.RowHeadersVisible = false;
            this.grdRates.RowTemplate.Height = 18;
            this.grdRates.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdRates_CellBeginEdit);
            this.grdRates.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRates_CellEndEdit);
            // 
            // lbGrandTotal
            // 
            resources.ApplyResources(this.lbGrandTotal, "lbGrandTotal");
            this.lbGrandTotal.Name = "lbGrandTotal";
            // 
            // lbTotalArea
            // 
            resources.ApplyResources(this.lbTotalArea, "lbTotalArea");
            this.lbTotalArea.Name = "lbTotalArea";
            // 
            // lbOperation
            // 
            resources.ApplyResources(this.lbOperation, "lbOperation");
            this.lbOperation.Name = "lbOperation";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbxConsumable
            // 
            resources.ApplyResources(this.tbxConsumable, "tbxConsumable");
            this.tbxConsumable.Name = "tbxConsumable";
            this.tbxConsumable.ReadOnly = true;
            // 
            // btSelectConsumable
            // 
            resources.ApplyResources(this.btSelectConsumable, "btSelectConsumable");
            this.btSelectConsumable.Name = "btSelectConsumable";
            this.btSelectConsumable.UseVisualStyleBackColor = true;
            this.btSelectConsumable.Click += new System.EventHandler(this.btSelectConsumable_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // clColor
            // 
            resources.ApplyResources(this.clColor, "clColor");
            this.clColor.Name = "clColor";
            this.clColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clAppRate
            // 
            resources.ApplyResources(this.clAppRate, "clAppRate");
            this.clAppRate.Name = "clAppRate";
            this.clAppRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clArea
            // 
            resources.ApplyResources(this.clArea, "clArea");
            this.clArea.Name = "clArea";
            this.clArea.ReadOnly = true;
            this.clArea.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clTotal
            // 
            resources.ApplyResources(this.clTotal, "clTotal");
            this.clTotal.Name = "clTotal";
            this.clTotal.ReadOnly = true;
            this.clTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CtrlVRTApp_2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btSelectConsumable);
            this.Controls.Add(this.tbxConsumable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbOperation);
            this.Controls.Add(this.cbxUnits);
            this.Controls.Add(this.tbxDefRate);
            this.Controls.Add(this.lbTotalArea);
            this.Controls.Add(this.lbGrandTotal);
            this.Controls.Add(this.grdRates);
            this.Name = "CtrlVRTApp_2";
            ((System.ComponentModel.ISupportInitialize)(this.grdRates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbxUnits;
        private System.Windows.Forms.DataGridView grdRates;
        private System.Windows.Forms.Label lbGrandTotal;
        private System.Windows.Forms.Label lbTotalArea;
        private System.Windows.Forms.TextBox tbxDefRate;
        private System.Windows.Forms.Label lbOperation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxConsumable;
        private System.Windows.Forms.Button btSelectConsumable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAppRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn clArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTotal;
    }
}

/*
 * Sets up a variable-rate prescription (SMVRTPrescription): the product type, the product, the
 * rate unit, the default rate and the rate for each zone. The radio buttons call FillAppList,
 * which loads the matching products and selects one. That selection fires
 * cbxApplicant_SelectedIndexChanged, which rebuilds the unit list, shows the product's default
 * rate and writes the product and unit to the prescription. FillAreaTable builds one grid row per
 * rate zone, and the cell edit handlers keep the totals current while writing each new rate back.
 * The host calls UpdatePrescription to commit the default rate and unit, and checks its return
 * code.
 */
using System ;
using System.Windows.Forms ;
using System.Drawing ;
using System.Data ;

using Fenleza ;
using Fenleza.Common ;
using MelviDex ;
using Fenleza.Data ;


namespace Fenleza.SmartMachines
{
	public class CtrlGenericVRTApp : UserControl
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components ;

        private GroupBox groupBox1 ;
        private RadioButton rbFertilizer ;
        private RadioButton rbChemical ;
        private GroupBox groupBox2 ;
        private ComboBox cbxUnits ;
        private Label lbApplicant ;
        private ComboBox cbxApplicant ;
        private DataGridView grdRates ;
        private DataGridViewButtonColumn clColor ;
        private DataGridViewTextBoxColumn clAppRate ;
        private DataGridViewTextBoxColumn clArea ;
        private DataGridViewTextBoxColumn clTotal ;
        private Label label1 ;
        private Label lbTotalArea ;
        private Label label2 ;
        private Label lbTotalUnits ;
        private TextBox tbxDefRate ;

        /// <summary>
        /// One product row from the fertilizer or chemical table. AppUOM decides between volume and
        /// mass rate units, and DefRate stays 0 when the row's DefaultRate is null. ToString
        /// returns Name, so the combo box lists product names.
        /// </summary>
        class AppRef
        {
            public int ConID ;
            public string Name ;
            public string AppUOM ;
            public double DefRate ;
            public Guid UID ;

            public AppRef( int AConID, Guid AnUID, string AName, string AnAppUOM )
            {
                ConID = AConID ;
                UID = AnUID ;
                Name = AName ;
                AppUOM = AnAppUOM ;
            }

            public override string ToString()
            {
                return Name ;
            }
        }

        /// <summary>
        /// A rate unit for cbxUnits: strUOM is the string written to the prescription, and Label,
        /// from UnitMan.LabelOf, is what the list shows.
        /// </summary>
        class UOMRef
        {
            public string strUOM ;
            public string Label ;

            public UOMRef( string AnUOM )
            {
                strUOM = AnUOM ;
                Label = UnitMan.LabelOf( strUOM ) ;
            }

            public override string ToString()
            {
                return Label ;
            }

        }


        /// <summary>
        /// Remembered choices, read only when the prescription has no product yet: the last type
        /// label and the last product name.
        /// </summary>
        RegStr LastVRTApplicant ;
        RegStr LastVRTConsumable ;

        SMVRTPrescription PSC ;
        /// <summary>
        /// CellText keeps a rate cell's text from before an edit so an unparsable entry can be put
        /// back; nonNumberEntered carries the KeyDown verdict to the KeyPress that follows.
        /// </summary>
        string CellText = "" ;
        bool nonNumberEntered ;

		public CtrlGenericVRTApp( SMVRTPrescription APrescription )
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent() ;
            // While the initial type is set, the radio handlers are muted, so they neither reload
            // the list nor force the first product before the prescription's own product is
            // matched.
            bSuspend = true ;

            LastVRTApplicant = new RegStr( "LastVRTApplicant", Properties.Resources.STR_FERTILIZER ) ;
            LastVRTConsumable = new RegStr( "LastVRTConsumable", "" ) ;

            PSC = APrescription ;

            if ( APrescription.Consumable == null )
            {
                if ( LastVRTApplicant.Val == Properties.Resources.STR_FERTILIZER )
                    rbFertilizer.Checked = true ;
                else
                    rbChemical.Checked = true ;
            }
            else
            {
                bSuspend = true ;
                SMConsumable con = APrescription.Consumable as SMConsumable ;
                if ( con.ConType.ConType == StdConType.Fertilizer )
                    rbFertilizer.Checked = true ;
                else
                    rbChemical.Checked = true ;
            }

            bSuspend = false ;
            // FillAppList's selection fires cbxApplicant_SelectedIndexChanged, which puts the
            // product's default rate in tbxDefRate; the next line then replaces it with the
            // prescription's stored default, so this order matters.
            FillAppList() ;

            tbxDefRate.Text = PSC.DefaultRate.ToString() ;

            if ( APrescription != null )
            {
                PSC = APrescription ;
                FillAreaTable() ;
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGenericVRTApp));
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.rbFertilizer = new RadioButton();
            this.rbChemical = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.tbxDefRate = new TextBox();
            this.cbxUnits = new ComboBox();
            this.lbApplicant = new Label();
            this.cbxApplicant = new ComboBox();
            this.grdRates = new DataGridView();
            this.clColor = new DataGridViewButtonColumn();
            this.clAppRate = new DataGridViewTextBoxColumn();
            this.clArea = new DataGridViewTextBoxColumn();
            this.clTotal = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.lbTotalArea = new Label();
            this.label2 = new Label();
            this.lbTotalUnits = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRates)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbFertilizer);
            this.groupBox1.Controls.Add(this.rbChemical);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbFertilizer
            // 
            resources.ApplyResources(this.rbFertilizer, "rbFertilizer");
            this.rbFertilizer.Name = "rbFertilizer";
            this.rbFertilizer.TabStop = true;
            this.rbFertilizer.Text = global::Fenleza.SmartMachines.Properties.Resources.STR_FERTILIZER;
            this.rbFertilizer.UseVisualStyleBackColor = true;
            this.rbFertilizer.CheckedChanged += new System.EventHandler(this.rbFertilizer_CheckedChanged);
            // 
            // rbChemical
            // 
            resources.ApplyResources(this.rbChemical, "rbChemical");
            this.rbChemical.Name = "rbChemical";
            this.rbChemical.TabStop = true;
            this.rbChemical.Text = global::Fenleza.SmartMachines.Properties.Resources.STR_CHEMICAL;
            this.rbChemical.UseVisualStyleBackColor = true;
            this.rbChemical.CheckedChanged += new System.EventHandler(this.rbChemical_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbxDefRate);
            this.groupBox2.Controls.Add(this.cbxUnits);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tbxDefRate
            // 
            resources.ApplyResources(this.tbxDefRate, "tbxDefRate");
            this.tbxDefRate.Name = "tbxDefRate";
            this.tbxDefRate.TextChanged += new System.EventHandler(this.tbxDefRate_TextChanged);
            this.tbxDefRate.KeyDown += new KeyEventHandler(this.tbxDefRate_KeyDown);
            this.tbxDefRate.KeyPress += new KeyPressEventHandler(this.tbxDefRate_KeyPress);
            // 
            // cbxUnits
            // 
            this.cbxUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxUnits.FormattingEnabled = true;
            resources.ApplyResources(this.cbxUnits, "cbxUnits");
            this.cbxUnits.Name = "cbxUnits";
            // 
            // lbApplicant
            // 
            resources.ApplyResources(this.lbApplicant, "lbApplicant");
            this.lbApplicant.Name = "lbApplicant";
            // 
            // cbxApplicant
            // 
            this.cbxApplicant.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxApplicant.FormattingEnabled = true;
            resources.ApplyResources(this.cbxApplicant, "cbxApplicant");
            this.cbxApplicant.Name = "cbxApplicant";
            this.cbxApplicant.SelectedIndexChanged += new System.EventHandler(this.cbxApplicant_SelectedIndexChanged);
            // 
            // grdRates
            // 
            this.grdRates.AllowUserToAddRows = false;
            this.grdRates.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.grdRates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdRates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdRates.Columns.AddRange(new DataGridViewColumn[] {
            this.clColor,
            this.clAppRate,
            this.clArea,
            this.clTotal});
            resources.ApplyResources(this.grdRates, "grdRates");
            this.grdRates.Name = "grdRates";
            this.grdRates.RowHeadersVisible = false;
            this.grdRates.RowTemplate.Height = 18;
            this.grdRates.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdRates_CellBeginEdit);
            this.grdRates.CellEndEdit += new DataGridViewCellEventHandler(this.grdRates_CellEndEdit);
            // 
            // clColor
            // 
            resources.ApplyResources(this.clColor, "clColor");
            this.clColor.Name = "clColor";
            // 
            // clAppRate
            // 
            resources.ApplyResources(this.clAppRate, "clAppRate");
            this.clAppRate.Name = "clAppRate";
            this.clAppRate.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // clArea
            // 
            resources.ApplyResources(this.clArea, "clArea");
            this.clArea.Name = "clArea";
            this.clArea.ReadOnly = true;
            this.clArea.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // clTotal
            // 
            resources.ApplyResources(this.clTotal, "clTotal");
            this.clTotal.Name = "clTotal";
            this.clTotal.ReadOnly = true;
            this.clTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbTotalArea
            // 
            resources.ApplyResources(this.lbTotalArea, "lbTotalArea");
            this.lbTotalArea.Name = "lbTotalArea";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lbTotalUnits
            // 
            resources.ApplyResources(this.lbTotalUnits, "lbTotalUnits");
            this.lbTotalUnits.Name = "lbTotalUnits";
            // 
            // CtrlGenericVRTApp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbTotalUnits);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbTotalArea);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdRates);
            this.Controls.Add(this.cbxApplicant);
            this.Controls.Add(this.lbApplicant);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "CtrlGenericVRTApp";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// CheckedChanged fires for the button being cleared and for the one being set, so the
		/// Checked test reloads the list once per switch. The type is remembered for later
		/// prescriptions that have no product.
		/// </summary>
		private void rbChemical_CheckedChanged(object sender, EventArgs e)
		{
            if ( bSuspend )
                return ;
            
            if ( rbChemical.Checked )
			{
				FillAppList() ;
                if ( cbxApplicant.Items.Count > 0 )
                    cbxApplicant.SelectedIndex = 0 ;
                lbApplicant.Text = Properties.Resources.STR_CHEMICAL ;
                LastVRTApplicant.Val = Properties.Resources.STR_CHEMICAL ;
			}
		}

		/// <summary>
		/// Same as rbChemical_CheckedChanged, for fertilizer.
		/// </summary>
		private void rbFertilizer_CheckedChanged(object sender, EventArgs e)
		{
            if ( bSuspend )
                return ;

            if ( rbFertilizer.Checked )
			{
				FillAppList() ;
                if ( cbxApplicant.Items.Count > 0 )
                    cbxApplicant.SelectedIndex = 0 ;
                lbApplicant.Text = Properties.Resources.STR_FERTILIZER ;
                LastVRTApplicant.Val = Properties.Resources.STR_FERTILIZER ;
			}
        }

		/// <summary>
		/// The item to select is matched by name, against the prescription's product or else the
		/// remembered last product. If several rows share that name, the last one wins; with no
		/// match, the first item is chosen.
		/// </summary>
		private void FillAppList()
		{
			DataTable dt ;

			if ( rbChemical.Checked )
				dt = DBConsumable.LoadChemicals() ;
			else
				dt = DBConsumable.LoadFertilizers() ;

			cbxApplicant.Items.Clear() ;
            
            AppRef FirstTime = null ;
            string SelName ;
            if ( PSC.Consumable != null )
                SelName = PSC.Consumable.Name ;
            else
                SelName = LastVRTConsumable.Val ;

			foreach ( DataRow row in dt.Rows )
			{
				int ai = (int)new DBInt( row["ApplUnits"] ) ;
				AppRef r = new AppRef( (int)new DBInt( row["ConID"] ), 
					new Guid( (string)row["GUID"] ),
					(string)row["Consumable"],
					DBUnits.GetUOM((DBUOMType)ai) ) ;

				if ( row["DefaultRate"] != DBNull.Value )
					r.DefRate = (Double)row["DefaultRate"] ;

				cbxApplicant.Items.Add( r ) ;

                if ( r.Name == SelName )
                    FirstTime = r ;

			}

            if ( FirstTime != null )
                cbxApplicant.SelectedItem = FirstTime ;
            else if ( cbxApplicant.Items.Count > 0 )
                cbxApplicant.SelectedIndex = 0 ;
        }

        private void cbxApplicant_SelectedIndexChanged( object sender, EventArgs e )
        {
            AppRef r = cbxApplicant.SelectedItem as AppRef ;

            string[] UOMList ;
            if ( UnitMan.DomainOf( r.AppUOM ) == "Volume" )
                UOMList = UnitMan.GetList( "AppVolRate" ) ;
            else
                UOMList = UnitMan.GetList( "AppMassRate" ) ;

            string basisuom = UnitMan.GetStdUOM( StdVar.PaddockArea ) ;

            // A stored prescription unit wins. Otherwise the unit is built by joining strings:
            // product unit "kg" with area unit "ha" gives "kg1ha-1". If the string is not in the
            // list, index 0 stays selected. PSC.UOM is set below, so later product changes reuse
            // it rather than rebuild it.
            string DefUOM ;

            // PSC.UOM is not null if we are loading an existing Rx
            if ( String.IsNullOrEmpty( PSC.UOM ) == false )
                DefUOM = PSC.UOM ;
            else
                DefUOM = r.AppUOM + "1" + basisuom + "-1";

            // Default May be Volunit/m2  or massunit/m2
            int SelectedIndex = 0 ;

            cbxUnits.Items.Clear();
            for ( int i = 0 ; i < UOMList.Length ; i++ )
            {
                cbxUnits.Items.Add( new UOMRef( UOMList[ i ] ) );

                if ( UOMList[ i ] == DefUOM )
                    SelectedIndex = i ;

            }
            cbxUnits.SelectedIndex = SelectedIndex ;

            tbxDefRate.Text = r.DefRate.ToString();

            // Save the change of chemical to the prescription
            PSC.ConRef = r.UID ;
            SMConsumable c = DBConsumable.Load( PSC.Master, r.ConID ) ;
            PSC.UOM = DefUOM ;
            c.Save() ;

            // FillAppList reselects this name the next time a prescription has no product.
            LastVRTConsumable.Val = r.Name ;
        }

		/// <summary>
		/// Rebuilds the grid so that grid row i always holds prescription rate i. Each area is
		/// converted from m2 to the standard area unit and rounded to two places before the total
		/// is taken. For example, 12345 m2 at rate 150, with hectares as the standard unit, gives
		/// 1.23 and a total of 184.5.
		/// </summary>
		private void FillAreaTable()
		{
			grdRates.Rows.Clear() ;
			Double TotVol = 0 ;
			Double TotArea = 0 ;
			for ( int i = 0 ; i < PSC.RateCount ; i++ )
			{
				Color c = PSC.GetColor( i ) ;
				Double r = PSC.GetRate( i ) ;
				string[] celldata = new string[ 4 ] ;
                celldata[ 0 ] = "" ;
				celldata[ 1 ] = r.ToString() ;

				Double a = PSC.GetTotalArea( i ) ;
				Double hectares = UnitMan.Translate( a, "m2", UnitMan.GetStdUOM( StdVar.PaddockArea ) ) ;
				hectares = FineVal.Round( hectares, 2 ) ;

                celldata[ 2 ] = hectares.ToString() ;
                // The total area sums the rounded row areas, so it matches the rows, and it is
                // rounded again for display.
                TotArea += hectares ;

                celldata[ 3 ] = ( hectares * r ).ToString() ;
                TotVol += ( hectares * r ) ;

				grdRates.Rows.Add( celldata ) ;

                // Cell 0 is the color
				DataGridViewRow addedRow = grdRates.Rows[ grdRates.RowCount - 1 ] ;
                // Giving the colour cell the same selection colour keeps the zone colour visible
                // when a row is selected.
                addedRow.Selected = false ;

                DataGridViewCell cell = addedRow.Cells[ 0 ] ;
                cell.Style.BackColor = c ;
                cell.Style.SelectionBackColor = c ;
            }

            lbTotalArea.Text = FineVal.Round( TotArea, 2 ).ToString() ;
            lbTotalUnits.Text = TotVol.ToString() ;
        }

        /// <summary>
        /// Only the rate column is editable, because area and total are read-only, so the saved
        /// text is always a rate.
        /// </summary>
        private void grdRates_CellBeginEdit( object sender, DataGridViewCellCancelEventArgs e )
        {
            CellText = ( grdRates.Rows[ e.RowIndex ].Cells[ e.ColumnIndex ] as DataGridViewTextBoxCell ).Value.ToString() ;
        }

        /// <summary>
        /// Relies on the column order colour, rate, area, total: area is one column right of the
        /// rate and total is two. An unparsable entry restores the old text and leaves the
        /// prescription unchanged. Otherwise the row total becomes area times rate, for example
        /// 1.23 × 200 = 246, and the grand total is summed again over every row.
        /// </summary>
        private void grdRates_CellEndEdit( object sender, DataGridViewCellEventArgs e )
        {
	    	int RowIndex = e.RowIndex;

			DataGridViewCell cell = grdRates.Rows[ RowIndex ].Cells[ e.ColumnIndex ] as DataGridViewCell ;
            DataGridViewTextBoxCell dgExp = cell as DataGridViewTextBoxCell ;
            string s = dgExp.Value.ToString() ;
            Double d ;
            
			if ( Double.TryParse( s, out d ) == false )
			{
                MessageBox.Show( Properties.Resources.STR_PLEASE_ENTER_VALID_VALUE, Properties.Resources.STR_INVALID_VALUE, MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
                ( grdRates.Rows[ e.RowIndex ].Cells[ e.ColumnIndex ] as DataGridViewTextBoxCell ).Value = s ;

                dgExp.Value = CellText ;
                return ;
            }

            double rate = Convert.ToDouble( dgExp.Value.ToString() ) ;


			double acreage  = Convert.ToDouble((grdRates.Rows[RowIndex].Cells[e.ColumnIndex+1]as DataGridViewTextBoxCell).Value);


            double newTotal = acreage * rate ;
            ( grdRates.Rows[ RowIndex ].Cells[ e.ColumnIndex + 2 ] as DataGridViewTextBoxCell ).Value = newTotal.ToString() ;

            double totalvol = 0 ;
            for ( int i = 0 ; i < grdRates.RowCount ; i++ )
            {
                totalvol += Convert.ToDouble( ( grdRates.Rows[ i ].Cells[ e.ColumnIndex + 2 ] as DataGridViewTextBoxCell ).Value.ToString() ) ;
            }

            lbTotalUnits.Text = totalvol.ToString() ;

			// Rows can't be sorted, added or deleted, so RowIndex is still the prescription's rate
			// index.
			PSC.SetRate( RowIndex, d ) ;
        }


        private void tbxDefRate_TextChanged( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Top-row digits, keypad digits, Backspace and the period key pass; any other key
        /// suppresses the next KeyPress. Delete and the arrow keys raise no KeyPress, so they still
        /// work.
        /// </summary>
        private void tbxDefRate_KeyDown( object sender, KeyEventArgs e )
        {
            nonNumberEntered = false ;
            if ( e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9 )
            {
                if ( e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9 )
                {
                    if ( e.KeyCode != Keys.Back && e.KeyCode != Keys.OemPeriod )
                    {
                        nonNumberEntered = true ;
                    }
                }
            }
        }

        private void tbxDefRate_KeyPress( object sender, KeyPressEventArgs e )
        {
            if ( nonNumberEntered == true )
            {
                // Stop the character from being entered into the control since it is non-numerical.
                e.Handled = true ;
            }
        }

		/// <summary>
		/// Returns 0 on success, or 1 after a message when the default rate can't be parsed; empty
		/// text stores 0. The product reference is written before that check, so it is stored even
		/// when 1 is returned.
		/// </summary>
		public int UpdatePrescription()
		{
			AppRef ar = cbxApplicant.SelectedItem as AppRef ;

            PSC.ConRef = ar.UID ;

            if ( tbxDefRate.Text.Length == 0 )
            {
                PSC.DefaultRate = 0 ;
            }
            else
            {
                double result = 0 ;

                if ( double.TryParse( tbxDefRate.Text, out result ) )
                    PSC.DefaultRate = result ;
                else
                {
                    MessageBox.Show( Properties.Resources.MSG_FIX_DEF_RATE, Properties.Resources.MSG_INV_DEF_RATE, MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
                    return 1 ; // exit with error Code
                }
            }

            UOMRef ur = cbxUnits.SelectedItem as UOMRef ;
            PSC.UOM = ur.strUOM ;

            PSC.Description = PSC.Consumable.Name ;

            return 0 ;
        }

		public string ErrorMessage
		{
			get { return _ErrorMessage ; }
		}
		
		string _ErrorMessage ;
        /// <summary>
        /// True only while the constructor sets the initial type; the radio handlers return early
        /// while it is true.
        /// </summary>
        bool bSuspend ;

    }
}

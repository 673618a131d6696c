/*
 * Shows a preview of the reader's first rows and lets the user assign columns to X, Y and a value,
 * guessing the picks by fuzzy name matching. On OK in import mode, it averages up to 100 sampled
 * positions and refuses a coordinate system whose range does not fit them. The order of calls
 * matters: construct, set Mode, then call Setup, because Mode switches the X/Y pickers on or off
 * and Setup guesses columns only for enabled pickers. Setup must also run before OK, since it
 * stores Reader and creates LastZColName.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Fenleza.Common;

namespace Fenleza.Map {
	public class FrmValMapper : System.Windows.Forms.Form {
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;
		private Xceed.Grid.GridControl grdData;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.VisualGridElementStyle dataRowStyle1;
		private Xceed.Grid.VisualGridElementStyle dataRowStyle2;
		private Xceed.Grid.DetailGrid detailGridTemplate1;
		private System.Windows.Forms.ComboBox cbXVal;
		private System.Windows.Forms.Label lbX;
		private System.Windows.Forms.Label lbY;
		private System.Windows.Forms.ComboBox cbYVal;
		private System.Windows.Forms.Label lbZVal;
		private System.Windows.Forms.ComboBox cbZVal;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Label lbCS;
		private System.Windows.Forms.Button btCS;
		private System.Windows.Forms.Label lbCSCap;
		/// <summary>
		/// vmmImport shows the coordinate-system picker, hides the value column and unlocks X/Y;
		/// vmmLoad shows the value picker and locks X/Y.
		/// </summary>
		public enum ValMapperMode {vmmLoad, vmmImport};
		private ValMapperMode _Mode;
		private string _YColName;
		private string _XColName;
		private string _ZColName;
		/// <summary>
		/// Persisted last value-column name; created in Setup and written back only after OK passes
		/// validation.
		/// </summary>
		private RegStr LastZColName;
		/// <summary>
		/// Kept from Setup so that OK can rewind it and sample positions again.
		/// </summary>
		private ISimpleDataReader Reader;
		public CoordSystem CS;

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmValMapper));
			this.label1 = new System.Windows.Forms.Label();
			this.grdData = new Xceed.Grid.GridControl();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.dataRowStyle1 = new Xceed.Grid.VisualGridElementStyle();
			this.dataRowStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.detailGridTemplate1 = new Xceed.Grid.DetailGrid();
			this.cbXVal = new System.Windows.Forms.ComboBox();
			this.lbX = new System.Windows.Forms.Label();
			this.lbY = new System.Windows.Forms.Label();
			this.cbYVal = new System.Windows.Forms.ComboBox();
			this.lbZVal = new System.Windows.Forms.Label();
			this.cbZVal = new System.Windows.Forms.ComboBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.lbCS = new System.Windows.Forms.Label();
			this.lbCSCap = new System.Windows.Forms.Label();
			this.btCS = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// grdData
			// 
			resources.ApplyResources(this.grdData, "grdData");
			this.grdData.DataRowTemplate = this.dataRowTemplate1;
			this.grdData.DataRowTemplateStyles.Add(this.dataRowStyle1);
			this.grdData.DataRowTemplateStyles.Add(this.dataRowStyle2);
			this.grdData.FixedHeaderRows.Add(this.groupByRow1);
			this.grdData.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grdData.Name = "grdData";
			this.groupByRow1.Visible = false;
			// 
			// cbXVal
			// 
			resources.ApplyResources(this.cbXVal, "cbXVal");
			this.cbXVal.FormattingEnabled = true;
			this.cbXVal.Name = "cbXVal";
			// 
			// lbX
			// 
			resources.ApplyResources(this.lbX, "lbX");
			this.lbX.Name = "lbX";
			// 
			// lbY
			// 
			resources.ApplyResources(this.lbY, "lbY");
			this.lbY.Name = "lbY";
			// 
			// cbYVal
			// 
			resources.ApplyResources(this.cbYVal, "cbYVal");
			this.cbYVal.FormattingEnabled = true;
			this.cbYVal.Name = "cbYVal";
			// 
			// lbZVal
			// 
			resources.ApplyResources(this.lbZVal, "lbZVal");
			this.lbZVal.Name = "lbZVal";
			// 
			// cbZVal
			// 
			resources.ApplyResources(this.cbZVal, "cbZVal");
			this.cbZVal.FormattingEnabled = true;
			this.cbZVal.Name = "cbZVal";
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
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// lbCS
			// 
			resources.ApplyResources(this.lbCS, "lbCS");
			this.lbCS.Name = "lbCS";
			// 
			// lbCSCap
			// 
			resources.ApplyResources(this.lbCSCap, "lbCSCap");
			this.lbCSCap.Name = "lbCSCap";
			// 
			// btCS
			// 
			this.btCS.Image = global::AlreZa.Properties.Resources.DownArrow10x16;
			resources.ApplyResources(this.btCS, "btCS");
			this.btCS.Name = "btCS";
			this.btCS.UseVisualStyleBackColor = true;
			this.btCS.Click += new System.EventHandler(this.btCS_Click);
			// 
			// FrmValMapper
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbCSCap);
			this.Controls.Add(this.btCS);
			this.Controls.Add(this.lbCS);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.cbZVal);
			this.Controls.Add(this.lbZVal);
			this.Controls.Add(this.cbYVal);
			this.Controls.Add(this.lbY);
			this.Controls.Add(this.lbX);
			this.Controls.Add(this.cbXVal);
			this.Controls.Add(this.grdData);
			this.Controls.Add(this.label1);
			this.Name = "FrmValMapper";
			((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailGridTemplate1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The setter also reconfigures the controls through SetMode, so it should run after a
		/// constructor has set CS.
		/// </summary>
		public ValMapperMode Mode {
			get { return _Mode; }
			set { SetMode(value); }
		}

		/// <summary>
		/// Restores the last picked system by name (default "WGS 84") and, for projected systems,
		/// the last zone, defaulting to the system's first zone.
		/// </summary>
		public FrmValMapper() {
			InitializeComponent();
			RegMan.ApplayColorScheme(this);

			RegStr pick_str = new RegStr("PickCS", "WGS 84");
			
			CS = CSMan.GetCS(pick_str);
			if (CS is ProjectedSystem)
				(CS as ProjectedSystem).Zone=(int)(new RegInt("PickZone", (CS as ProjectedSystem).FirstZoneNumber));

			lbCS.Text = CS.ToString();
		}

		/// <summary>
		/// Fixes the system and the X/Y columns and disables their pickers, so Setup selects the
		/// given names instead of guessing.
		/// </summary>
		public FrmValMapper(CoordSystem ACS, string XColumn, string YColumn) {
			InitializeComponent();
			RegMan.ApplayColorScheme(this);

			CS = ACS;
			lbCS.Text = CS.ToString();
			btCS.Visible = false;

			_XColName = XColumn;
			_YColName = YColumn;
			cbXVal.Enabled = false;
			cbYVal.Enabled = false;
 
			if (ACS is ProjectedSystem) {
				lbX.Text = "Easting in";
				lbY.Text = "Northing in";
			}
		}

		public string YColName {
			get { return _YColName; }
		}
	
		public string XColName {
			get { return _XColName; }
		}

		public string ZColName {
			get { return _ZColName; }
		}

		/// <summary>
		/// Adds one grid column and one entry in each picker per reader column, previews rows, then
		/// preselects columns; always returns 0.
		/// </summary>
		public int Setup(ISimpleDataReader AReader) {

			Reader = AReader;

			ArrayList columns = new ArrayList();
			grdData.BeginInit();

			for (int i = 0; i < Reader.ColumnCount; i ++) {
				SDRColumn col = Reader.Columns[i];
				Xceed.Grid.Column column  = new Xceed.Grid.Column(col.Name);
				grdData.Columns.Add(column);
				cbXVal.Items.Add(col.Name);
				cbYVal.Items.Add(col.Name);
				cbZVal.Items.Add(col.Name);
				columns.Add(col.Name);
			}

			// Loads at most 200 rows; once MoveNext fails, the remaining passes do nothing. Null
			// cells stay empty, and all others are shown as text.
			for (int i = 0; i < 200; i ++) {
				if (Reader.MoveNext()) {
					Xceed.Grid.DataRow dataRow  = grdData.DataRows.AddNew();
					int col = 0;
					foreach(object o in (object[])Reader.CurrentRow) {
						if (o != null)
							dataRow.Cells[col].Value = o.ToString();
						col++;
					}
				}
			}

			grdData.DataRows.AddNew();

			double rate;
			string match;

			// Tries "Longitude", then "Easting"; a match counts only with a score above 0.8,
			// otherwise the first column is picked. Y does the same with "Latitude"/"Northing" and
			// falls back to the second column.
			if (cbXVal.Enabled) {
				match = StringMaster.Match("Longitude", columns,  out rate);
				if (rate > 0.8)
					cbXVal.SelectedItem = match;
				else {
					match = StringMaster.Match("Easting", columns,  out rate);
					if (rate > 0.8)
						cbXVal.SelectedItem = match;
					else
						cbXVal.SelectedIndex = 0;
				}
			}
			else
				cbXVal.SelectedItem = _XColName;


			if (cbYVal.Enabled) {
				match = StringMaster.Match("Latitude", columns,  out rate);
				if (rate > 0.8)
					cbYVal.SelectedItem = match;
				else {
					match = StringMaster.Match("Northing", columns,  out rate);
					if (rate > 0.8)
						cbYVal.SelectedItem = match;
					else
						cbYVal.SelectedIndex = 1;
				}
			}
			else
				cbYVal.SelectedItem = _YColName;
		
			// The value column is preselected from the best match to the last saved name, whatever
			// its score.
			LastZColName = new RegStr("LastDataColumn", "Dry Yield (t/Ha)");
			match = StringMaster.Match(LastZColName.Val, columns,  out rate);
			cbZVal.SelectedItem = match;

			grdData.EndInit();

			return 0;
		}

		protected virtual void btOK_Click(object sender, System.EventArgs e) {
			_XColName = cbXVal.SelectedItem as string;		
			_YColName = cbYVal.SelectedItem as string;		
			_ZColName = cbZVal.SelectedItem as string;		

			if (Mode == ValMapperMode.vmmImport) {
				Reader.Reset();
				Pt pt = new Pt(0, 0);
				int n;
				try {
					// Each cell must already hold a boxed double; any other content makes the cast
					// throw, and the catch shows an error and keeps the dialog open.
					for (n = 0; n < 100 && Reader.MoveNext(); n ++)
						pt += new Pt((double)(((object[])Reader.CurrentRow)[Reader.IndexOf(_XColName)]), (double)(((object[])Reader.CurrentRow)[Reader.IndexOf(_YColName)]));
				}
				catch {
					System.Windows.Forms.MessageBox.Show(AlreZa.Properties.Resources.MSG_INVALID_COORDS, AlreZa.Properties.Resources.MSG_INV_COORD_VALUES, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				if (n == 0) {
					System.Windows.Forms.MessageBox.Show(AlreZa.Properties.Resources.MSG_INVALID_COORDS, AlreZa.Properties.Resources.MSG_INV_COORD_VALUES, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				pt /= n;

				// Averages inside ±90 latitude and ±180 longitude are read as degrees. For
				// example, (12.5, 48.1) is rejected for a projected system, and (512000, 5400000)
				// is rejected for a geographic one.
				if ((pt.y >= -90 && pt.y <= 90 && pt.x >= -180 && pt.x <= 180 && CS is ProjectedSystem) || 
					(!(pt.y >= -90 && pt.y <= 90 && pt.x >= -180 && pt.x <= 180) && CS is GeoSystem))  {
						System.Windows.Forms.MessageBox.Show(AlreZa.Properties.Resources.MSG_INV_CS, AlreZa.Properties.Resources.STR_WRONG_COORD_SYSTEM, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}			
			}

			// Saved even in import mode, where cbZVal is hidden.
			LastZColName.Val = cbZVal.SelectedItem as string;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btCS_Click(object sender, System.EventArgs e) {
			FrmPickCS frmPickCS = new FrmPickCS();
			if (frmPickCS.ShowDialog(this) == DialogResult.OK) {
				CS = frmPickCS.CS;
				lbCS.Text = CS.ToString();
				btCS.Text = CS.Name;
			}
			frmPickCS.Dispose();

			// Labels are refreshed from the current CS even when the picker was cancelled.
			if (CS is GeoSystem) {
				lbX.Text = AlreZa.Properties.Resources.TAG_LNG + " " + AlreZa.Properties.Resources.STR_IN;
				lbY.Text = AlreZa.Properties.Resources.TAG_LAT + " " + AlreZa.Properties.Resources.STR_IN;
			}
			else {
				lbX.Text = AlreZa.Properties.Resources.TAG_EAST + " " + AlreZa.Properties.Resources.STR_IN;
				lbY.Text = AlreZa.Properties.Resources.TAG_NORTH + " " + AlreZa.Properties.Resources.STR_IN;
			}

			
		}


		private void SetMode(ValMapperMode vmm) {
		
			switch (vmm) {
				case ValMapperMode.vmmImport:
					btCS.Visible = true; 
					lbCS.Visible = false; 
					lbCSCap.Visible = true; 

					lbZVal.Visible = false; 
					cbZVal.Visible = false;
					cbXVal.Enabled = true;
					cbYVal.Enabled = true;
					// Puts the caption 20 px right of the Y picker at the X label's height, and
					// the button 10 px right of the caption in line with OK, anchored bottom-left.
					lbCSCap.Location = new System.Drawing.Point(this.cbYVal.Location.X + this.cbYVal.Width + 20, lbX.Location.Y);
					btCS.Location = new System.Drawing.Point(lbCSCap.Location.X + lbCSCap.Width + 10, btOK.Location.Y);
					btCS.Text = CS.Name;

					btCS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
					lbCSCap.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

					break;
				case ValMapperMode.vmmLoad:
					btCS.Visible = false; 
					lbCS.Visible = false; 
					lbCSCap.Visible = false; 

					lbZVal.Visible = true; 
					cbZVal.Visible = true;

					cbXVal.Enabled = false;
					cbYVal.Enabled = false;
					break;
			}
			this._Mode = vmm;
		}

		private void btCancel_Click(object sender, System.EventArgs e) {

		}
	}
}

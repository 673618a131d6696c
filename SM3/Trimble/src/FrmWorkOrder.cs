/*
 * Edits one work order and saves it together with the other orders. The constructor loads each
 * combo box with the order's current value, fills the fixed controller and last-default lists, and
 * shows the boundary and prescription paths under the card's folders. The browse buttons swap
 * those paths, and a new prescription reloads the rate-column list from its attribute file. On
 * save, the control values are copied back into Order, and the row at SelectedRowIdx is replaced
 * by this order, placed first. The rebuilt table is then exported. The caller must set Data and
 * SelectedRowIdx before Save is clicked.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.Map;



namespace SM3.Trimble
{
	internal partial class FrmWorkOrder : Form
	{
		public WorkOrder Order;
		public string CardPath;
		/// <summary>
		/// Table of all work orders; a successful save replaces it with the rebuilt table.
		/// </summary>
		public DataTable Data;
		public int SelectedRowIdx;
		public string LastFile;
		/// <summary>
		/// Matched by exact text against Order.Controller.Val; an unmatched name falls back to the
		/// first entry.
		/// </summary>
		private string[] Controllers = new string[] { "Autocal Dry", "Rawson2", "Rawson4", "Rawson6", "Raven", "Teejet 844 SI", "Midtech", "Dummy", "DICKEY-john Liquid", "DICKEY-john Anhydrous", "DICKEY-john Granular" };
		private string[] LDValues = new string[] { "Def", "Last", "Zero" };

		public FrmWorkOrder(WorkOrder AnOrder, string ACardPath)
		{
			InitializeComponent();

			RegMan.ApplayColorScheme(this);

			Order = AnOrder;
			CardPath = ACardPath;

			// Each combo starts with only the order's own value, so index 0 shows it; Save reads
			// Text, so typed values are kept too.
			cbConsumable.Items.Add(Order.Consumable.Val);
			cbConsumable.SelectedIndex = 0;
			cbCrop.Items.Add(Order.Crop.Val);
			cbCrop.SelectedIndex = 0;
			cbClient.Items.Add(Order.Client.Val);
			cbClient.SelectedIndex = 0;
			cbFarm.Items.Add(Order.Farm.Val);
			cbFarm.SelectedIndex = 0;
			cbPaddock.Items.Add(Order.Paddock.Val);
			cbPaddock.SelectedIndex = 0;
			cbOperation.Items.Add(Order.Operation.Val);
			cbOperation.SelectedIndex = 0;
			cbOperator.Items.Add(Order.Operator.Val);
			cbOperator.SelectedIndex = 0;
			// Seeded first so UpdateRateColumns can find the saved column by name and select it
			// again after the reload.
			cbRateColumn.Items.Add(Order.ValueColumn.Val);
			cbRateColumn.SelectedIndex = 0;
			UpdateRateColumns();

			int idx = 0;
			for (int i = 0; i < Controllers.Length; i++)
			{
				string name = Controllers[i];
				cbController.Items.Add(name);
				// For example, a stored "Raven" gives idx 4; an unknown name leaves idx at 0.
				if (name == Order.Controller.Val) idx = i;
			}

			cbController.SelectedIndex = idx;

			idx = 0;
			for (int i = 0; i < LDValues.Length; i++)
			{
				string name = LDValues[i];
				cbLastDef.Items.Add(name);
				if (name == (string)Order.LastDef) idx = i;
			}

			cbLastDef.SelectedIndex = idx;

			// Only the file name is stored in the order; Save strips the folder and the extension
			// again.
			tbxBoundary.Text = CardPath + @"\GIS Fields\" + Order.Boundary.Val + ".shp";
			tbxDefRate.Text = Order.DefRate.ToString();
			tbxInstruct.Text = Order.Instruct.Val;
			tbxPrescription.Text = CardPath + @"\Prescriptions\" + Order.Prescription.Val + ".shp";
			tbxActiveC.Text = Order.ActiveC.Val;
			nudInterval.Value = Order.LogInterval;
			nudLeadTime.Value = (decimal)(double)Order.LeadTime.Val;
		}

		private void btSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog sd = new SaveFileDialog();
			sd.Title = "Save Trimble Work Orders";
			sd.Filter = "Trimble Work Orders (*.dbf)|*.dbf";
			sd.InitialDirectory = CardPath + @"\Work Orders";
			sd.DefaultExt = ".dbf";
			sd.OverwritePrompt = true;

			if (sd.ShowDialog() == DialogResult.OK)
			{
				Order.Consumable.Val = cbConsumable.Text;
				Order.Crop.Val = cbCrop.Text;
				Order.Client.Val = cbClient.Text;
				Order.Farm.Val = cbFarm.Text;
				Order.Paddock.Val = cbPaddock.Text;
				Order.ValueColumn.Val = cbRateColumn.Text;
				Order.Controller.Val = cbController.Text;
				Order.LastDef.Val = (string)cbLastDef.SelectedItem;
				Order.Operation.Val = cbOperation.Text;
				Order.Operator.Val = cbOperator.Text;
				Order.Boundary.Val = Path.GetFileNameWithoutExtension(tbxBoundary.Text);
				// Non-numeric text throws FormatException here, after the earlier fields are set
				// but before Data is changed.
				Order.DefRate = double.Parse(tbxDefRate.Text);
				Order.Instruct.Val = tbxInstruct.Text;
				Order.Prescription.Val = Path.GetFileNameWithoutExtension(tbxPrescription.Text);
				Order.ActiveC.Val = tbxActiveC.Text;
				Order.LogInterval = (int)nudInterval.Value;
				Order.LeadTime = (double)nudLeadTime.Value;

				// Drops the edited row so it is not written twice. For example, with rows A,B,C
				// and index 1, the output is B',A,C.
				Data.Rows.RemoveAt(SelectedRowIdx);
				DataTable rez = WorkOrder.CreateTable();

				Order.AddTo(rez);

				foreach (DataRow row in Data.Rows)
				{
					WorkOrder wo = new WorkOrder(row);
					wo.AddTo(rez);
				}

				Data = rez;

				using (Fmt.ESRI.FmtESRI fmt = new Fmt.ESRI.FmtESRI())
				using (MapGroup map = new MapGroup())
				using (MapDataTable mdt = new MapDataTable())
				{
					mdt.Data = Data;

					map.Add(mdt);

					// The overwrite was already confirmed by the dialog, so the old file is
					// removed before export.
					if (File.Exists(sd.FileName))
						File.Delete(sd.FileName);
					fmt.Export(map, sd.FileName);
					// LastFile and the OK result tell the caller where the orders were written.
					LastFile = sd.FileName;

					DialogResult = DialogResult.OK;
					Close();
				}
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btBoundary_Click(object sender, EventArgs e)
		{
			OpenFileDialog op = new OpenFileDialog();
			op.Filter = "ESRI Shape Filess (*.shp)|*.shp";
			op.InitialDirectory = CardPath + @"\GIS Fields";
			op.Multiselect = false;
			op.Title = "Select Paddock Boundary";

			if (op.ShowDialog() == DialogResult.OK)
			{
				tbxBoundary.Text = op.FileName;
			}
		}

		private void btPrescription_Click(object sender, EventArgs e)
		{
			OpenFileDialog op = new OpenFileDialog();
			op.Filter = "ESRI Shape Filess (*.shp)|*.shp";
			op.InitialDirectory = CardPath + @"\Prescriptions";
			op.Multiselect = false;
			op.Title = "Select Prescription Map";

			if (op.ShowDialog() == DialogResult.OK)
			{
				tbxPrescription.Text = op.FileName;
				// Set at once because UpdateRateColumns builds its .dbf path from
				// Order.Prescription, always inside the Prescriptions folder, not from the text
				// box.
				Order.Prescription.Val = Path.GetFileNameWithoutExtension(op.FileName);
				UpdateRateColumns();
			}
		}

		/// <summary>
		/// Returns false and leaves the list unchanged when the prescription's .dbf is missing from
		/// the Prescriptions folder.
		/// </summary>
		private bool UpdateRateColumns()
		{
			string path = CardPath + @"\Prescriptions\" + (string)Order.Prescription + ".dbf";

			if (File.Exists(path) == false)
			{
				Log.Warn("Wrong Prescription File", "The Prescription File must be placed into \"Prescriptions\" Folder first.\r\nPlease, select existing shape file from this folder.");
				return false;
			}

			using (Fmt.ESRI.FmtESRI fmt = new Fmt.ESRI.FmtESRI())
			using (MapGroup map = new MapGroup())
			{
				fmt.Import(map, path);

				// Reads the columns of the first imported layer, taken as a MapDataTable.
				DataTable dt = (map[0] as MapDataTable).Data;

				int idx = 0;
				// Keeps the current column selected if the new file has it; otherwise selects the
				// first column.
				string selColumnName = (string)cbRateColumn.SelectedItem;
				cbRateColumn.Items.Clear();
				for (int i = 0; i < dt.Columns.Count; i++)
				{
					string columnName = dt.Columns[i].ColumnName;
					cbRateColumn.Items.Add(columnName);

					if (columnName == selColumnName) idx = i;
				}

				cbRateColumn.SelectedIndex = idx;
			}

			return true;
		}
	}
}

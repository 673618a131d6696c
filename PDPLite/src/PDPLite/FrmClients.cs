/*
 * Lists the client businesses from DBClients and lets the user add, edit, delete or choose the
 * active client. After each change it pumps messages until the ClientBudget table shows that
 * change, then rebuilds the list. Deleting a client first removes each of its farms in DataGroups,
 * and while no clients remain the add dialog reopens. Choosing a different client reconnects
 * DBMan.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PDPLite.Data;

namespace PDPLite
{
	public class FrmClients : Form
	{
		private bool _IsClientChanged = false;
		private bool _IsClientsListChanged = false;
		private int _ClientID = 0;
		private Cursor OldCursor = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox lbxClients;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btSelect;

		public FrmClients()
		{
			InitializeComponent();
			RefreshList();
		}

		/// <summary>
		/// Selects the client whose ID matches DBMan's current client, or row 0 when none matches;
		/// an empty table leaves the list cleared and the stored ClientID unchanged.
		/// </summary>
		private void RefreshList()
		{
			int i = lbxClients.SelectedIndex;
			if (lbxClients.Items.Count > 0)
				lbxClients.Items.Clear();
			DataTable Clients = global::PDPLite.Data.DBClients.Load();
			if (Clients.Rows.Count == 0)
				return;
			_ClientID = Fenleza.Data.DBMan.ClientID;
			int CurrIndex = 0;
			for (int n = 0; n < Clients.Rows.Count; n++)
			{
				ClientRef CClientRef = new ClientRef(Clients.Rows[n]);
				if (CClientRef.ClientID == ClientID)
					CurrIndex = n;
				lbxClients.Items.Add(CClientRef);
			}
			lbxClients.SelectedIndex = CurrIndex;
			lbxClients.Refresh();
		}

		private void btAdd_Click(object sender, EventArgs e)
		{
			// Baseline for the wait loop below.
			int ClientsCount = Fenleza.Data.DBMan.Count("ClientBudget", "");
			FrmNewClient f = new FrmNewClient(global::PDPLite.Data.DBClients.GetConnection(), -1);
			if (f.ShowDialog() == DialogResult.OK)
			{
				_IsClientsListChanged = true;
				SetWait();
				// Waits, keeping the UI responsive, until the new row moves the count off the
				// baseline, e.g. from 3 to 4.
				while (Fenleza.Data.DBMan.Count("ClientBudget", "") == ClientsCount)
					Application.DoEvents();
				RefreshList();
				ResetWait();
			}
			f.Dispose();
		}

		private void btEdit_Click(object sender, EventArgs e)
		{
			// Assumes an item is selected.
			int ClientID = ((ClientRef)lbxClients.SelectedItem).ClientID;
			String OldTradingName = ((ClientRef)lbxClients.SelectedItem).TradingName.Trim();
			FrmNewClient f = new FrmNewClient(global::PDPLite.Data.DBClients.GetConnection(), ClientID);
			if (f.ShowDialog() == DialogResult.OK)
			{
				_IsClientsListChanged = true;
				SetWait();
				// Only a rename is waited on, until no row keeps the old name; quotes are doubled
				// for the SQL literal, so Bob's becomes Bob''s. A change of letter case alone is
				// not waited on: the stored name is title-cased and may keep the old spelling.
				if (!String.Equals(f.OldTradingName, f.NewTradingName, StringComparison.OrdinalIgnoreCase))
					while (Fenleza.Data.DBMan.Count("ClientBudget", "WHERE TradingName='" + OldTradingName.Replace("'", "''") + "'") > 0)
						Application.DoEvents();
				RefreshList();
				ResetWait();
			}
			f.Dispose();
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			ClientRef CRef = (ClientRef)lbxClients.SelectedItem;
			if (MessageBox.Show(String.Format(global::PDPLite.Properties.Resources.MSG_DELETE_CLIENT, CRef.TradingName), global::PDPLite.Properties.Resources.STR_CLIENTS_DELETE_CLIENT, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
			{
				// Farms are removed one at a time by their GUID column so the progress dialog can
				// show i+1 of the total.
				DataTable TableFarms = Fenleza.Data.DBMan.Select("DataGroups", "WHERE ClientID=" + CRef.ClientID.ToString());
				if (TableFarms.Rows.Count > 0)
				{
					Fenleza.Common.DlgSimpleProgress D = new Fenleza.Common.DlgSimpleProgress();
					D.Text = "Deleting Client " + CRef.TradingName;
					D.AbortButtonVisible = false;
					for (int i = 0; i < TableFarms.Rows.Count; i++)
					{
						DataRow RowFarm = TableFarms.Rows[i];
						D.Update(i + 1, TableFarms.Rows.Count, "Delete Farm " + RowFarm["Group"].ToString());
						Fenleza.Data.DBGeneric.DeleteFarm(new Guid(RowFarm["GUID"].ToString()));
					}
					D.Close();
				}
				SetWait();
				int ClientsCount = Fenleza.Data.DBMan.Count("ClientBudget", "");
				Fenleza.Data.DBMan.Delete("ClientBudget", "WHERE ClientID=" + CRef.ClientID.ToString());
				while (Fenleza.Data.DBMan.Count("ClientBudget", "") == ClientsCount)
					Application.DoEvents();
				RefreshList();
				ResetWait();
				_IsClientsListChanged = true;
				// Repeats while the table stays empty, so cancelling the add dialog only brings
				// the warning back.
				while (Fenleza.Data.DBMan.Count("ClientBudget", "") == 0)
				{
					MessageBox.Show(global::PDPLite.Properties.Resources.STR_CLIENTS_LAST_CLIENT_DELETED, global::PDPLite.Properties.Resources.STR_CLIENTS_NO_CLIENTS_FOUND, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					btAdd_Click(null, null);
				}
			}
		}

		private void btSelect_Click(object sender, EventArgs e)
		{
			ClientRef CRef = (ClientRef)lbxClients.SelectedItem;
			// Reconnects only when the choice differs from the client active at the last refresh.
			if (CRef.ClientID != _ClientID)
			{
				Fenleza.Data.DBMan.Connect(CRef.ClientID);
				_ClientID = CRef.ClientID;
				_IsClientChanged = true;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Keeps the old cursor for ResetWait and pumps messages so the wait cursor shows before
		/// the loops run.
		/// </summary>
		private void SetWait()
		{
			OldCursor = Cursor;
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();
		}

		private void ResetWait()
		{
			if (OldCursor != null)
				Cursor = OldCursor;
		}

		public bool IsClientChanged { get { return _IsClientChanged; } }
		public bool IsClientsListChanged { get { return _IsClientsListChanged; } }
		public int ClientID { get { return _ClientID; } }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClients));
			this.lbxClients = new System.Windows.Forms.ListBox();
			this.btAdd = new System.Windows.Forms.Button();
			this.btEdit = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.btSelect = new System.Windows.Forms.Button();
			this.SuspendLayout();
			resources.ApplyResources(this.lbxClients, "lbxClients");
			this.lbxClients.FormattingEnabled = true;
			this.lbxClients.Name = "lbxClients";
			resources.ApplyResources(this.btAdd, "btAdd");
			this.btAdd.Name = "btAdd";
			this.btAdd.UseVisualStyleBackColor = true;
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			resources.ApplyResources(this.btEdit, "btEdit");
			this.btEdit.Name = "btEdit";
			this.btEdit.UseVisualStyleBackColor = true;
			this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
			resources.ApplyResources(this.btDelete, "btDelete");
			this.btDelete.Name = "btDelete";
			this.btDelete.UseVisualStyleBackColor = true;
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Name = "btClose";
			this.btClose.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.btSelect, "btSelect");
			this.btSelect.Name = "btSelect";
			this.btSelect.UseVisualStyleBackColor = true;
			this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btSelect);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btEdit);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.lbxClients);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmClients";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.ResumeLayout(false);
		}
	}
}

/*
 * Lists the chemical consumables loaded by DBConsumables and lets the user add, edit or delete
 * them through FrmEditConsumable, saving each change and reloading the list. An edit also goes to
 * the active VRT editor when one was given. A consumable still referenced by VRTApplicant rows
 * cannot be deleted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MelviDex;
using Fenleza.SmartMachines;
using Fenleza.Data;
using PDPLite.Data;
using PDPLite.Configuration;

namespace PDPLite
{
	public class FrmConsumables : Form
	{
		/// <summary>
		/// Handed to the edit dialog: the consumables RefreshList loaded last.
		/// </summary>
		private GenericData GD;
		private IVRTEditor ActiveVRTEditor;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.TabControl tabCons;
		private System.Windows.Forms.TabPage tabPageChem;
		private System.Windows.Forms.ListBox lbxChem;

		private class ConRef
		{
			public SMConsumable Consumable;

			public ConRef(SMConsumable AConsumable)
			{
				Consumable = AConsumable;
			}

			public override string ToString()
			{
				return Consumable.Name;
			}
		}

		public FrmConsumables(IVRTEditor AnActiveEditor)
		{
			InitializeComponent();
			ActiveVRTEditor = AnActiveEditor;
			GD = new GenericData();
			RefreshList();
		}

		private void btAdd_Click(object sender, EventArgs e)
		{
			FrmEditConsumable f = new FrmEditConsumable(GD,null,GetActiveConType(),false);
			if (f.ShowDialog() == DialogResult.OK)
			{
				DBConsumables.Register(f.Consumable);
				RefreshList();
			}
			f.Dispose();
		}

		private void btEdit_Click(object sender, EventArgs e)
		{
			ListBox lbxActiveCon = GetActiveListBox();
			if (lbxActiveCon.SelectedItem == null)
				return;
			int RowNo = lbxActiveCon.SelectedIndex;
			FrmEditConsumable f = new FrmEditConsumable(GD,(lbxActiveCon.SelectedItem as ConRef).Consumable,GetActiveConType(),true);
			if (f.ShowDialog() == DialogResult.OK)
			{
				DBConsumables.Update(f.Consumable);
				RefreshList();
				// Restores the row by its index from before the edit, since RefreshList moved the
				// selection to row 0.
				lbxActiveCon.SelectedIndex = RowNo;
				if (ActiveVRTEditor != null)
					ActiveVRTEditor.UpdateConsumable(f.Consumable);
			}
			f.Dispose();
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			if (GetActiveListBox().SelectedItem == null)
				return;
			SMConsumable Consumable = (GetActiveListBox().SelectedItem as ConRef).Consumable;
			// Counts VRTApplicant rows with this ConID; any use, e.g. 2 rows, blocks deletion, and
			// the count is shown in the message.
			int ConsumableActiveCount = Fenleza.Data.DBMan.Count("VRTApplicant","WHERE ConID=" + Consumable.ID);
			if (ConsumableActiveCount > 0)
			{
				MessageBox.Show(String.Format(global::PDPLite.Properties.Resources.MSG_CONSUMABLE_USED_NODELETE, Consumable.Name, ConsumableActiveCount), global::PDPLite.Properties.Resources.STR_CONSUMABLE_USED, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			DBConsumables.Delete(Consumable);
			RefreshList();
		}

		private void RefreshList()
		{
			GD = DBConsumables.Load();
			ISetupTable ConList = GD["Consumable"];
			// Holds only when a tab named tabPageFert is selected, which then lists only fertilizer
			// consumables; with just tabPageChem every consumable is listed.
			bool IsFertTable = tabCons.SelectedTab.Name == "tabPageFert";
			ListBox lbxActiveCon = GetActiveListBox();
			lbxActiveCon.Items.Clear();
			if (ConList != null)
			{
				for (int i = 0; i < ConList.Count; i++)
				{
					SMConsumable Con = ConList[i] as SMConsumable;
					if (IsFertTable)
					{
						if (Con.ConType.ConType == StdConType.Fertilizer)
							lbxActiveCon.Items.Add(new ConRef(Con));
					}
					else
						lbxActiveCon.Items.Add(new ConRef(Con));
				}
				// Selecting the first row gives edit and delete an item to read.
				if (lbxActiveCon.Items.Count > 0)
					lbxActiveCon.SelectedIndex = 0;
			}
			Refresh();
		}

		/// <summary>
		/// With a single tab, both helpers give fixed answers: the chemical list box and the
		/// Chemical type that new consumables get.
		/// </summary>
		private ListBox GetActiveListBox()
		{
			return lbxChem;
		}

		private StdConType GetActiveConType()
		{
			return StdConType.Chemical;
		}

		private void tabCons_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshList();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsumables));
			this.btClose = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btEdit = new System.Windows.Forms.Button();
			this.btAdd = new System.Windows.Forms.Button();
			this.tabCons = new System.Windows.Forms.TabControl();
			this.tabPageChem = new System.Windows.Forms.TabPage();
			this.lbxChem = new System.Windows.Forms.ListBox();
			this.tabCons.SuspendLayout();
			this.tabPageChem.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Name = "btClose";
			this.btClose.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.btDelete, "btDelete");
			this.btDelete.Name = "btDelete";
			this.btDelete.UseVisualStyleBackColor = true;
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			resources.ApplyResources(this.btEdit, "btEdit");
			this.btEdit.Name = "btEdit";
			this.btEdit.UseVisualStyleBackColor = true;
			this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
			resources.ApplyResources(this.btAdd, "btAdd");
			this.btAdd.Name = "btAdd";
			this.btAdd.UseVisualStyleBackColor = true;
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			resources.ApplyResources(this.tabCons, "tabCons");
			this.tabCons.Controls.Add(this.tabPageChem);
			this.tabCons.Name = "tabCons";
			this.tabCons.SelectedIndex = 0;
			this.tabCons.SelectedIndexChanged += new System.EventHandler(this.tabCons_SelectedIndexChanged);
			this.tabPageChem.Controls.Add(this.lbxChem);
			resources.ApplyResources(this.tabPageChem, "tabPageChem");
			this.tabPageChem.Name = "tabPageChem";
			this.tabPageChem.UseVisualStyleBackColor = true;
			this.lbxChem.FormattingEnabled = true;
			resources.ApplyResources(this.lbxChem, "lbxChem");
			this.lbxChem.Name = "lbxChem";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btClose;
			this.Controls.Add(this.tabCons);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btEdit);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.btClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmConsumables";
			this.ShowIcon = false;
			this.tabCons.ResumeLayout(false);
			this.tabPageChem.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

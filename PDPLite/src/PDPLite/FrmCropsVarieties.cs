/*
 * Shows crops as top-level tree nodes with their varieties as children, and reloads everything
 * from DBCrops after each add, edit or delete. SelectedCrop and SelectedVariety carry the choice
 * across reloads. HighLightNode matches them by UID to the new nodes, takes the reloaded crop,
 * selects one and shades the crop. The variety, edit and delete buttons are disabled when no crops exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MelviDex;
using PDPLite.Data;
using PDPLite.Configuration;

namespace PDPLite
{
	public class FrmCropsVarieties : Form
	{
		private GenericData GD;
		private SMCrop SelectedCrop;
		private SMVariety SelectedVariety;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TreeView tvCrops;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btAddVariety;
		private System.Windows.Forms.Button btAddCrop;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.ImageList ilCrops;

		public FrmCropsVarieties()
		{
			InitializeComponent();
			RefreshTree();
			// Picks the same first crop that HighLightNode already chose during RefreshTree.
			if ((GD["Crop"] != null) && (GD["Crop"].Count > 0))
				SelectedCrop = GD["Crop"][0] as SMCrop;
		}

		private void btAddCrop_Click(object sender, EventArgs e)
		{
			FrmEditCrop f = new FrmEditCrop(GD, null, false);
			if (f.ShowDialog() == DialogResult.OK)
			{
				DBCrops.Register(f.Crop);
				SelectedCrop = f.Crop;
				SelectedVariety = null;
				RefreshTree();
			}
			f.Dispose();
		}

		private void btAddVariety_Click(object sender, EventArgs e)
		{
			// The new variety belongs to SelectedCrop, the crop last clicked or highlighted.
			FrmEditVariety f = new FrmEditVariety(SelectedCrop, null, false);
			if (f.ShowDialog() == DialogResult.OK)
			{
				DBCrops.Register(f.Variety);
				RefreshTree();
			}
			f.Dispose();
		}

		private void tvCrops_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			TreeNode N = e.Node;
			// Clicking a variety also selects its parent crop, so a variety added next goes to
			// that crop.
			SelectedCrop = null;
			SelectedVariety = null;
			if (N.Tag is SMCrop)
			{
				SelectedCrop = N.Tag as SMCrop;
				SelectedVariety = null;
			}
			else if (N.Tag is SMVariety)
			{
				SelectedVariety = N.Tag as SMVariety;
				SelectedCrop = SelectedVariety.Crop;
			}
			else
				return;
			btAddVariety.Enabled = SelectedCrop != null;
			btEdit.Enabled = SelectedCrop != null;
			HighLightNode();
			tvCrops.Refresh();
		}

		private void btEdit_Click(object sender, EventArgs e)
		{
			// Works from the tree's selected node: a crop tag opens the crop editor, anything else
			// is treated as a variety, and the same test routes the result to the matching
			// DBCrops.Update.
			Object SelectedTag = tvCrops.SelectedNode.Tag;
			Form F = null;
			if (SelectedTag is SMCrop)
				F = new FrmEditCrop(GD, SelectedTag as SMCrop, true);
			else
				F = new FrmEditVariety(SelectedCrop, SelectedTag as SMVariety, true);
			if (F.ShowDialog() == DialogResult.OK)
			{
				if (SelectedTag is SMCrop)
					DBCrops.Update((F as FrmEditCrop).Crop);
				else
					DBCrops.Update((F as FrmEditVariety).Variety);
				RefreshTree();
			}
			F.Dispose();
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			GenericObject N = tvCrops.SelectedNode.Tag as GenericObject;
			// Only crops ask for confirmation; a variety is deleted at once.
			if (N is SMCrop)
			{
				if (MessageBox.Show(String.Format(global::PDPLite.Properties.Resources.MSG_DELETE_CROP, N.Name), global::PDPLite.Properties.Resources.STR_DELETE_CROP, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
				{
					DBCrops.DeleteCrop(N.UID);
					SelectedCrop = null;
					SelectedVariety = null;
					RefreshTree();
				}
			}
			else
			{
				DBCrops.DeleteVariety(N.UID);
				RefreshTree();
			}
		}

		private void RefreshTree()
		{
			tvCrops.Nodes.Clear();
			// Each reload creates new objects, so selections are matched to nodes by UID rather
			// than by reference.
			GD = DBCrops.Load();
			if ((GD["Crop"] == null) || (GD["Crop"].Count == 0))
			{
				btDelete.Enabled = false;
				btEdit.Enabled = false;
				btAddVariety.Enabled = false;
			}
			else
			{
				btDelete.Enabled = true;
				btEdit.Enabled = true;
				btAddVariety.Enabled = true;
				for (int i = 0; i < GD["Crop"].Count; i++)
				{
					SMCrop Crop = GD["Crop"][i] as SMCrop;
					TreeNode CropTreeNode = new TreeNode();
					CropTreeNode.Tag = Crop;
					CropTreeNode.Text = Crop.Name;
					// Image 0 of ilCrops marks crops and image 1 marks varieties.
					CropTreeNode.ImageIndex = 0;
					CropTreeNode.StateImageIndex = 0;
					CropTreeNode.SelectedImageIndex = 0;					
					tvCrops.Nodes.Add(CropTreeNode);
					ISetupTable VarietyList = GD["Variety"];
					if (VarietyList != null)
					{
						// Scans the whole variety table for each crop and keeps those whose
						// CropRef equals the crop's UID.
						foreach (SMVariety V in from ISetupObject p in VarietyList as System.Collections.IEnumerable where (p as SMVariety).CropRef == Crop.UID select p)
						{
							TreeNode VarietyTreeNode = new TreeNode();
							VarietyTreeNode.Tag = V;
							VarietyTreeNode.Text = V.Name;
							VarietyTreeNode.ImageIndex = 1;
							VarietyTreeNode.StateImageIndex = 1;
							VarietyTreeNode.SelectedImageIndex = 1;					
							CropTreeNode.Nodes.Add(VarietyTreeNode);
						}
					}
				}
				HighLightNode();
				tvCrops.Refresh();
			}
		}

		/// <summary>
		/// With no crop chosen, it takes the first node and stops. Otherwise it selects the crop
		/// node with the same UID, then any child matching SelectedVariety, expanding its parent. A
		/// second pass shades only the chosen crop. Example: crops A and B with B2 chosen end with
		/// B2 selected, B expanded and B gray.
		/// </summary>
		private void HighLightNode()
		{
			foreach (TreeNode Node in tvCrops.Nodes)
			{
				SMCrop C = Node.Tag as SMCrop;
				if (SelectedCrop == null)
				{
					SelectedCrop = C;
					SelectedVariety = null;
					tvCrops.SelectedNode = Node;
					break;
				}
				else if (C.UID == SelectedCrop.UID)
				{
					SelectedCrop = C;
					tvCrops.SelectedNode = Node;
				}
				foreach (TreeNode CNode in Node.Nodes)
				{
					SMVariety V = CNode.Tag as SMVariety;
					if ((SelectedVariety != null) && (SelectedVariety.UID == V.UID))
					{
						SelectedCrop = V.Crop;
						CNode.Parent.Expand();
						tvCrops.SelectedNode = CNode;
						break;
					}
				}
				
			}
			foreach(TreeNode Node in tvCrops.Nodes)
			{
				SMCrop C = Node.Tag as SMCrop;
				if (C.UID == SelectedCrop.UID)
				  Node.BackColor = Color.LightGray;
				else
				  Node.BackColor = System.Drawing.SystemColors.Window;
			}
			// Focus keeps the selection visibly highlighted, since a TreeView hides its selection
			// by default when unfocused.
			tvCrops.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCropsVarieties));
			this.tvCrops = new System.Windows.Forms.TreeView();
			this.ilCrops = new System.Windows.Forms.ImageList(this.components);
			this.btDelete = new System.Windows.Forms.Button();
			this.btEdit = new System.Windows.Forms.Button();
			this.btAddVariety = new System.Windows.Forms.Button();
			this.btAddCrop = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			resources.ApplyResources(this.tvCrops, "tvCrops");
			this.tvCrops.ImageList = this.ilCrops;
			this.tvCrops.Name = "tvCrops";
			this.tvCrops.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvCrops_NodeMouseClick);
			this.ilCrops.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCrops.ImageStream")));
			this.ilCrops.TransparentColor = System.Drawing.Color.Transparent;
			this.ilCrops.Images.SetKeyName(0, "Vitirecs.bmp");
			this.ilCrops.Images.SetKeyName(1, "GreenDot.bmp");
			resources.ApplyResources(this.btDelete, "btDelete");
			this.btDelete.Name = "btDelete";
			this.btDelete.UseVisualStyleBackColor = true;
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			resources.ApplyResources(this.btEdit, "btEdit");
			this.btEdit.Name = "btEdit";
			this.btEdit.UseVisualStyleBackColor = true;
			this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
			resources.ApplyResources(this.btAddVariety, "btAddVariety");
			this.btAddVariety.Name = "btAddVariety";
			this.btAddVariety.UseVisualStyleBackColor = true;
			this.btAddVariety.Click += new System.EventHandler(this.btAddVariety_Click);
			resources.ApplyResources(this.btAddCrop, "btAddCrop");
			this.btAddCrop.Name = "btAddCrop";
			this.btAddCrop.UseVisualStyleBackColor = true;
			this.btAddCrop.Click += new System.EventHandler(this.btAddCrop_Click);
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Name = "btClose";
			this.btClose.UseVisualStyleBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btClose;
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btEdit);
			this.Controls.Add(this.btAddVariety);
			this.Controls.Add(this.btAddCrop);
			this.Controls.Add(this.tvCrops);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCropsVarieties";
			this.ShowIcon = false;
			this.ResumeLayout(false);
		}
	}
}

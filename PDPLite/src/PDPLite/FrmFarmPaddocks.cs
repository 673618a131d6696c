/*
 * Shows the selected client's farms as top-level tree nodes with their paddocks as children, and
 * lets the user add, edit or delete them through edit dialogs. Every change is written through
 * DBGeneric first, and then RefreshTree reloads the whole data set into _GD and rebuilds the tree.
 * SelectedFarm and SelectedPaddock carry the selection across these rebuilds. Handlers set them
 * before calling RefreshTree, and HighLightNode uses them to re-select, expand and shade the
 * matching nodes. The constructor builds the tree at once, so _GD is loaded before any button can
 * be pressed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Fenleza;
using MelviDex;

using Fenleza.PDP;
using Fenleza.Data;
using PDPLite.Configuration;


namespace PDPLite
{
    public partial class FrmFarmPaddocks : Form
    {
        /// <summary>
        /// Data set from the latest RefreshTree; it is replaced on every refresh, which is why
        /// HighLightNode matches the kept selection by UID rather than by reference.
        /// </summary>
        GenericData _GD;
        /// <summary>
        /// Farm to select after the next rebuild; null makes HighLightNode fall back to the first
        /// farm node.
        /// </summary>
        SMFarm SelectedFarm;
        /// <summary>
        /// Null whenever a farm node, not a paddock, is the selection.
        /// </summary>
        SMPaddock SelectedPaddock;



        /// <summary>
        /// Exposes the last-loaded data to whoever opened this form.
        /// </summary>
        public GenericData GD {get{ return _GD; }}

        #region Form
        public FrmFarmPaddocks()
        {
            InitializeComponent();
            RefreshTree();
        }
        #endregion

        #region Farms and Paddocks
        private void btAddFarm_Click(object sender, EventArgs e)
        {
            // A new farm gets a null object and false here, where btEdit_Click passes the existing
            // object and true.
            FrmEditFarm fef = new FrmEditFarm(_GD, null, false);

            if( fef.ShowDialog() == DialogResult.OK ) {
                // Registering must come before RefreshTree, because the tree is rebuilt from a
                // fresh DBGeneric.Load and would not show an unregistered farm.
                DBGeneric.Register(fef.Farm);
                SelectedFarm = fef.Farm;
                SelectedPaddock = null;
                RefreshTree();
            }
            fef.Dispose();
        }

        private void btAddPaddock_Click(object sender, EventArgs e)
        {
            // The owning farm is the current SelectedFarm; RefreshTree disables this button when
            // no farms exist.
            TreeNode sel = tvFarmsPaddocks.SelectedNode;
            if( sel != null )
                SelectedFarm = sel.Tag is SMPaddock ? (sel.Tag as SMPaddock).Farm : sel.Tag as SMFarm;
            FrmEditPaddock fep = new FrmEditPaddock(_GD, null, SelectedFarm,  false);

            if( fep.ShowDialog() == DialogResult.OK ) {
                DBGeneric.Register(fep.Paddock);
                SelectedPaddock = fep.Paddock;
                // The farm is taken from the paddock itself, so the highlight follows whichever
                // farm the dialog left the paddock under.
                SelectedFarm = fep.Paddock.Farm;
                RefreshTree();
            }
            fep.Dispose();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            // Tags hold the SMFarm or SMPaddock set in RefreshTree; anything that is not an SMFarm
            // is handled as a paddock.
            object ob = tvFarmsPaddocks.SelectedNode.Tag;
            Form frm = null;

            if( ob is SMFarm ) 
                frm = new FrmEditFarm(_GD, ob as SMFarm, true);
            else 
                frm = new FrmEditPaddock(_GD, ob as SMPaddock, (ob as SMPaddock).Farm, true);

            if( frm.ShowDialog() == DialogResult.OK ) {
                // Edits go through Update, while the add buttons use Register.
                if( ob is SMFarm )
                    DBGeneric.Update((frm as FrmEditFarm).Farm);
                else
                    DBGeneric.Update((frm as FrmEditPaddock).Paddock);
                RefreshTree();
            }
            frm.Dispose();
            // Returns focus to the tree so the selection stays visible after the dialog closes.
            tvFarmsPaddocks.Focus();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            GenericObject ob = tvFarmsPaddocks.SelectedNode.Tag as GenericObject;

            if( ob is SMFarm ) {
                if( MessageBox.Show(String.Format(Properties.Resources.MSG_DELETE_FARM, ob.Name),
                                    Properties.Resources.STR_DELETE_FARM,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Warning) == DialogResult.OK ) {
                    DBGeneric.DeleteFarm(ob.UID);
                    // After a farm is deleted, the selection moves to the farm node above it; if
                    // it was the first farm, SelectedFarm becomes null and HighLightNode picks the
                    // first remaining farm.
                    if( tvFarmsPaddocks.SelectedNode.PrevNode != null ) {
                        SelectedFarm = tvFarmsPaddocks.SelectedNode.PrevNode.Tag as SMFarm;
                        SelectedPaddock = null;
                    }
                    else {
                        SelectedFarm = null;
                        SelectedPaddock = null;
                    }
                    RefreshTree();
                }
            }
            else {
                if( MessageBox.Show(String.Format(Properties.Resources.MSG_DELETE_PADDOCK, ob.Name),
                                    Properties.Resources.STR_DELETE_PADDOCK,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Warning) == DialogResult.OK ) {
                    DBGeneric.DeletePaddock(ob.UID);
                    // SelectedFarm is kept, so the deleted paddock's farm stays selected and
                    // shaded after the rebuild.
                    SelectedPaddock = null;
                    RefreshTree();
                }
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region Tree
        void RefreshTree()
        {
            tvFarmsPaddocks.Nodes.Clear();
            
            // Load in the Farms and Paddocks
            _GD = DBGeneric.Load();

            // With no farms the tree stays empty, the edit, delete and add-paddock buttons are
            // disabled, and HighLightNode is not called.
            if( _GD["Farm"] == null || _GD["Farm"].Count == 0 ) {
                btDelete.Enabled = false;
                btEdit.Enabled = false;
                btAddPaddock.Enabled = false;
            }
            else {
                btDelete.Enabled = true;
                btEdit.Enabled = true;
                btAddPaddock.Enabled = true;

                for (int i = 0; i < _GD["Farm"].Count; i++) {
                    SMFarm farm = _GD["Farm"][i] as SMFarm;
                    // Only farms whose client ID equals PDPGlobals.SelectedClientID, compared as
                    // strings, get a node.
                    if( farm.Client.ID == PDPGlobals.SelectedClientID.ToString() ) {
                        TreeNode tnFarm = new TreeNode();
                        tnFarm.Tag = farm;
                        tnFarm.Name = farm.Name;
                        tnFarm.Text = farm.Name;

                        // Use the same images for all "farm" nodes and "paddock" nodes
                        tnFarm.ImageIndex = 0;
                        // Giving all three image properties the same index keeps the icon
                        // unchanged when a node is selected.
                        tnFarm.StateImageIndex = 0;
                        tnFarm.SelectedImageIndex = 0;

                        tvFarmsPaddocks.Nodes.Add(tnFarm);
                        // Each farm scans the whole paddock table for FarmRef equal to its UID, so
                        // 3 farms and 40 paddocks make 120 checks.
                        ISetupTable ISPaddocks = _GD["Paddock"];
                        if( ISPaddocks != null ) {
                            IEnumerable<ISetupObject> eis = from p in ISPaddocks.Cast<ISetupObject>()
                                                            where (p as SMPaddock).FarmRef == farm.UID
                                                            select p;
                            foreach (SMPaddock paddock in eis) {
                                TreeNode TNPaddock = new TreeNode();
                                TNPaddock.Tag = paddock;
                                TNPaddock.Text = paddock.Name;

                                TNPaddock.ImageIndex = 1;
                                TNPaddock.StateImageIndex = 1;
                                TNPaddock.SelectedImageIndex = 1;
                                tnFarm.Nodes.Add(TNPaddock);
                            } //for p
                        } // Paddock
                    } // Client
                } // for All Farms

                btDelete.Enabled = btEdit.Enabled = btAddPaddock.Enabled = tvFarmsPaddocks.Nodes.Count > 0;

                // Runs only after every node exists, so the selection kept from before the rebuild
                // can be found again.
                HighLightNode();
                tvFarmsPaddocks.Refresh();
            }
        }

        private void tvFarmsPaddocks_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode node = e.Node;
            SelectedFarm = null;
            SelectedPaddock = null;

            if( node.Tag is SMFarm ) {
                SelectedFarm = node.Tag as SMFarm;
                SelectedPaddock = null;
            }
            else if( node.Tag is SMPaddock ) {
                SelectedPaddock = node.Tag as SMPaddock;
                SelectedFarm = SelectedPaddock.Farm;
            }
            else {
                // Nodes with any other tag leave both selections null and skip the button and
                // highlight updates.
                return;
            }

            // A paddock click also sets SelectedFarm from the paddock's Farm, so both buttons stay
            // enabled for paddocks too.
            btAddPaddock.Enabled = SelectedFarm != null;
            btEdit.Enabled = SelectedFarm != null;
            HighLightNode();
            tvFarmsPaddocks.Refresh();
        }

        /// <summary>
        /// Selects the tree node for SelectedPaddock or SelectedFarm, then shades the selected
        /// farm's node.
        /// </summary>
        void HighLightNode()
        {
            foreach (TreeNode node in tvFarmsPaddocks.Nodes) {
                SMFarm farm = node.Tag as SMFarm;

                // With no farm chosen, the first farm node becomes the selection and the search
                // stops there.
                if( SelectedFarm == null ) {
                    SelectedFarm = farm;
                    SelectedPaddock = null;
                    tvFarmsPaddocks.SelectedNode = node;
                    break;
                }

                // Objects are reloaded on each refresh, so nodes are matched by UID.
                if( farm.UID == SelectedFarm.UID ) {
                    tvFarmsPaddocks.SelectedNode = node;
                }

                foreach (TreeNode pad in node.Nodes) {
                    SMPaddock paddock = pad.Tag as SMPaddock;

                    // A matching paddock overrides the farm node chosen above, expands its parent,
                    // and resets SelectedFarm to that paddock's farm for the shading pass below.
                    if( SelectedPaddock != null && SelectedPaddock.UID == paddock.UID ) {
                        SelectedFarm = paddock.Farm;
                        pad.Parent.Expand();
                        tvFarmsPaddocks.SelectedNode = pad;
                        break;
                    }
                }
            }


            // Second pass shades only the selected farm light gray and resets every other farm to
            // the window colour, so an earlier highlight does not linger.
            foreach (TreeNode node in tvFarmsPaddocks.Nodes) {
                SMFarm farm = node.Tag as SMFarm;
                if( farm.UID == SelectedFarm.UID ) {
                    node.BackColor = Color.LightGray;
                }
                else {
                    node.BackColor = SystemColors.Window;
                }
            }
            tvFarmsPaddocks.Focus();
        }

        #endregion
    }
}

/*
 * Lists the database's polygon layers (by layer group, leaving out the System and Layout groups)
 * and its images, as far as SelectMode allows, and loads the picked one on OK into SelectedLayer.
 * The caller sets Text to say what the layer is for.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Fenleza.Data;
using Fenleza.Map;
using PDPLite.Properties;

namespace Fenleza.PDP
{
    /// <summary>Kinds of layer FrmLayerSelector offers.</summary>
    public enum LayerSelectMode { Polygon, Image, PolygonAndImage }

    public class FrmLayerSelector : Form
    {
        private TreeView tvLayers;
        private Button btOK;
        private Button btCancel;
        /// <summary>
        /// Read by OnLoad, so it must be set before the form is shown; it defaults to polygon
        /// layers only.
        /// </summary>
        private LayerSelectMode _SelectMode = LayerSelectMode.Polygon;
        /// <summary>
        /// Assigned only in btOK_Click, and left null if the load there returns null.
        /// </summary>
        private IMapVisibleLayer _SelectedLayer;

        /// <summary>Tags of the leaves: a layer id or an image id.</summary>
        private class LayerKey { public bool IsImage; public int ID; }

        public FrmLayerSelector()
        {
            Text = Resources.MSG_SELECT_VRT_LAYER;
            ClientSize = new Size(380, 400);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false; MaximizeBox = false; ShowInTaskbar = false;
            tvLayers = new TreeView();
            tvLayers.Location = new Point(8, 8);
            tvLayers.Size = new Size(364, 348);
            tvLayers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Keeps the picked node highlighted while focus moves to the OK button.
            tvLayers.HideSelection = false;
            // Only leaf nodes carry a LayerKey tag, so double-clicking a root or group node is
            // ignored while a leaf runs the same path as OK.
            tvLayers.NodeMouseDoubleClick += delegate(object s, TreeNodeMouseClickEventArgs e) { if (e.Node.Tag != null) btOK_Click(s, e); };
            btOK = new Button(); btOK.Text = "OK"; btOK.Size = new Size(80, 26); btOK.Location = new Point(206, 366);
            btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // OK has no DialogResult of its own, so the form stays open until btOK_Click has
            // loaded the layer.
            btOK.Click += btOK_Click;
            btCancel = new Button(); btCancel.Text = "Cancel"; btCancel.Size = new Size(80, 26); btCancel.Location = new Point(292, 366);
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { tvLayers, btOK, btCancel });
            AcceptButton = btOK; CancelButton = btCancel;
        }

        public LayerSelectMode SelectMode
        {
            get { return _SelectMode; }
            set { _SelectMode = value; }
        }

        /// <summary>The loaded layer, null until OK is pressed on a layer.</summary>
        public IMapVisibleLayer SelectedLayer
        {
            get { return _SelectedLayer; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The tree is rebuilt on every load so it matches the current SelectMode; clearing
            // first avoids duplicate branches.
            tvLayers.Nodes.Clear();
            if (_SelectMode != LayerSelectMode.Image)
            {
                TreeNode root = tvLayers.Nodes.Add(Resources.STR_POLYGON_LAYERS);
                // The inner join with Objects and DISTINCT list a layer once, and only when it
                // holds at least one polygon object; rows come sorted by group, then layer
                // description.
                DataTable t = DBMan.MapSelect("SELECT DISTINCT Layers.LayerID AS [LayerID], Layers.Description AS [Layer], LayerGroups.Description AS [Group]" +
                    " FROM (Layers LEFT JOIN LayerGroups ON Layers.LayerGroupID=LayerGroups.LayerGroupID)" +
                    " INNER JOIN Objects ON Objects.LayerID=Layers.LayerID" +
                    " WHERE LayerGroups.Description<>'System' AND LayerGroups.Description<>'Layout' AND Objects.ObjectType=" + (int)DBMapObjectType.otPolygon +
                    " ORDER BY LayerGroups.Description, Layers.Description");
                foreach (DataRow r in t.Rows)
                {
                    string group = r["Group"] as string ?? "";
                    // Group nodes are added with the group text as their key, so this lookup finds
                    // the node created for an earlier row of the same group; a null group falls
                    // under an empty-named node.
                    TreeNode gn = root.Nodes[group];
                    if (gn == null) { gn = root.Nodes.Add(group, group); }
                    TreeNode n = gn.Nodes.Add(r["Layer"] as string ?? "");
                    // IsImage stays false here, which marks a polygon layer for btOK_Click.
                    n.Tag = new LayerKey { ID = (int)new DBInt(r["LayerID"]) };
                }
                // ExpandAll opens both the group level and the layer level; the image branch below
                // has one level, so Expand is enough there.
                root.ExpandAll();
            }
            if (_SelectMode != LayerSelectMode.Polygon)
            {
                TreeNode root = tvLayers.Nodes.Add(Resources.STR_IMAGE_LAYERS);
                DataTable t = DBMan.MapSelect("SELECT ImageID, Description FROM Images ORDER BY Description");
                foreach (DataRow r in t.Rows)
                {
                    TreeNode n = root.Nodes.Add(r["Description"] as string ?? "");
                    n.Tag = new LayerKey { IsImage = true, ID = (int)new DBInt(r["ImageID"]) };
                }
                root.Expand();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Root and group nodes have no LayerKey tag, so they yield null just like having no
            // selection.
            LayerKey k = tvLayers.SelectedNode == null ? null : tvLayers.SelectedNode.Tag as LayerKey;
            if (k == null)
            {
                // The form's Text, which the caller sets to say what the layer is for, doubles as
                // the warning text.
                MessageBox.Show(Text, Resources.STR_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (k.IsImage)
                _SelectedLayer = DBImageLayer.Load(k.ID);
            else
                _SelectedLayer = DBLayer.Load(k.ID);
            // A failed load keeps the dialog open with no message and SelectedLayer null.
            if (_SelectedLayer == null)
                return;
            // The loaded layer is made visible before the dialog closes with OK.
            _SelectedLayer.Visible = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

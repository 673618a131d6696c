/*
 * Lets the user pick one item from a GenericData store. FillTree reads the Consumable and Variety
 * tables and builds a tree with one root node and up to three group nodes: chemicals, fertilizers
 * and seeds, with seeds split into crop subnodes. Every pickable node carries an FPRef that wraps
 * its data object. Set the Show flags before calling FillTree, and call FillTree before OK can be
 * clicked, because it creates the root node and the RegStr settings that btOK_Click reads and
 * writes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MelviDex;
using Fenleza.Common;
using Xceed.SmartUI.Controls.TreeView;

namespace Fenleza.SmartMachines
{
    public class FrmVRTConsumable : Form
    {
        GenericData GD;
        /// <summary>
        /// Stored Yes/No collapse flags for the three groups; they are created in FillTree and
        /// written in btOK_Click.
        /// </summary>
        RegStr ChemsCollapsed;
        RegStr FertsCollapsed;
        RegStr SeedsCollapsed;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button btOK;
        private Button btCancel;
        private ToolTip ttConsumable;
        private SmartTreeView tvCons;

        /// <summary>
        /// Wraps a data object for a node's Tag; btOK_Click uses its presence to tell a pickable
        /// node from a group header.
        /// </summary>
        private class FPRef
        {
            GenericObject _Tag;
            public GenericObject Tag
            {
                get { return _Tag; }
            }
            public FPRef(GenericObject obj)
            {
                _Tag = obj;
            }
            public override string ToString()
            {
                return _Tag.Name;
            }
        }

        private class RefComparer : IComparer
        {
            public int Compare(object x1, object x2)
            {
                string s1 = (x1 as FPRef).ToString();
                string s2 = (x2 as FPRef).ToString();
                return s1.CompareTo(s2);
            }
        }

        /// <summary>
        /// Stays null until OK succeeds, so it is still null after Cancel or a failed OK.
        /// </summary>
        GenericObject _SelectedObject;
        bool _ShowChems;
        bool _ShowFerts;
        bool _ShowSeeds;

        public GenericObject SelectedObject
        {
            get { return _SelectedObject; }
        }

        /// <summary>
        /// Only FillTree reads these flags, so they must be set before it runs to have any effect.
        /// </summary>
        public bool ShowChems
        {
            set { _ShowChems = value; UpdateContent(); }
        }

        public bool ShowFerts
        {
            set { _ShowFerts = value; UpdateContent(); }
        }

        public bool ShowSeeds
        {
            set { _ShowSeeds = value; UpdateContent(); }
        }

        public FrmVRTConsumable(GenericData AData)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so all controls already exist when the form is
            // passed in.
            RegMan.ApplayColorScheme(this);
            GD = AData;
            // By default all three groups are shown.
            _ShowChems = true;
            _ShowFerts = true;
            _ShowSeeds = true;
        }

        public void FillTree()
        {
            // Создаем корневые ноды
            Node root_node = new Node(Properties.Resources.STR_VRT_APPLICANTS);
            Node chem_node = new Node(Properties.Resources.STR_CHEMICALS);
            Node fert_node = new Node(Properties.Resources.STR_FERTILIZERS);
            Node seed_node = new Node(Properties.Resources.STR_SEED);

            // A consumable goes under fertilizers only when its type UID equals the standard
            // fertilizer type's UID; every other type goes under chemicals.
            if (GD.CountOf("Consumable") > 0)
            {
                ISetupTable v_table = GD["Consumable"];
                for (int i = 0; i < v_table.Count; i++)
                {

                    SMConsumable v = v_table[i] as SMConsumable;
                    // Создаем FP-Обертку для элементов
                    FPRef fp_ref = new FPRef(v);
                    Node node = new Node(v.Name);
                    node.Tag = fp_ref;
                    if (v.ConTypeRef == GD.Std(StdConType.Fertilizer).UID)
                    {
                        fert_node.Items.Add(node);
                    }
                    else
                    {
                        chem_node.Items.Add(node);
                    }
                }
            }

            if (GD.CountOf("Variety") > 0)
            {
                ISetupTable v_table = GD["Variety"];
                // The first variety starts the first crop node. The loop then opens a new crop
                // node only when CropRef differs from the current crop's UID, so grouping follows
                // runs in table order: crops ordered A, A, B, A give nodes A(2), B(1), A(1).
                SMVariety v = v_table[0] as SMVariety;
                SMCrop crop = v.Crop;
                // Создаем FP-Обертку для элементов
                FPRef fp_crop = new FPRef(crop);
                Node crop_node = new Node(crop.Name);
                crop_node.Tag = fp_crop;
                // Создаем FP-Обертку для элементов
                FPRef fp_v = new FPRef(v);
                Node node = new Node(v.Name);
                node.Tag = fp_v;
                crop_node.Items.Add(node);
                seed_node.Items.Add(crop_node);

                // Перебираем элементы
                for (int i = 1; i < v_table.Count; i++)
                {
                    v = v_table[i] as SMVariety;
                    // Создаем FP-Обертку для элементов
                    fp_v = new FPRef(v);
                    node = new Node(v.Name);
                    node.Tag = fp_v;
                    // Добавляем ноду
                    if (v.CropRef != crop.UID)
                    {
                        crop = v.Crop;
                        // Создаем FP-Обертку для элементов
                        fp_crop = new FPRef(crop);
                        crop_node = new Node(crop.Name);
                        crop_node.Tag = fp_crop;
                        seed_node.Items.Add(crop_node);
                    }
                    crop_node.Items.Add(node);
                }
            }

            // When no value is stored, the default is No, which opens the group expanded.
            FertsCollapsed = new RegStr("FertCollapsed", "No");
            fert_node.Expanded = ((string)FertsCollapsed == "No");
            ChemsCollapsed = new RegStr("ChemsCollapsed", "No");
            chem_node.Expanded = ((string)ChemsCollapsed == "No");
            SeedsCollapsed = new RegStr("SeedCollapsed", "No");
            seed_node.Expanded = ((string)SeedsCollapsed == "No");

            // Empty groups and groups turned off by the Show flags are built but not attached.
            // Their saved state is left unchanged on OK, because btOK_Click only visits the root's
            // children.
            if (chem_node.Items.Count > 0 && _ShowChems) root_node.Items.Add(chem_node);
            if (fert_node.Items.Count > 0 && _ShowFerts) root_node.Items.Add(fert_node);
            if (seed_node.Items.Count > 0 && _ShowSeeds) root_node.Items.Add(seed_node);

            // The root is the tree's first item, which btOK_Click reads as Items[0].
            tvCons.Items.Add(root_node);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Groups are identified by their display text, so the three resource strings must
            // differ. These states are written even when the selection check below fails.
            foreach (Node node in ((Node)tvCons.Items[0]).Items)
            {
                if (node.Text == Properties.Resources.STR_CHEMICALS)
                {
                    if (node.Expanded) ChemsCollapsed.Val = "No";
                    else ChemsCollapsed.Val = "Yes";
                }
                else
                {
                    if (node.Text == Properties.Resources.STR_FERTILIZERS)
                    {
                        if (node.Expanded) FertsCollapsed.Val = "No";
                        else FertsCollapsed.Val = "Yes";
                    }
                    else
                    {
                        if (node.Text == Properties.Resources.STR_SEED)
                        {
                            if (node.Expanded) SeedsCollapsed.Val = "No";
                            else SeedsCollapsed.Val = "Yes";
                        }
                    }
                }
            }

            Node selNode = tvCons.SelectedItem as Node;
            // The root and group headers have no FPRef, so they trigger the warning. A crop node
            // does carry one, so picking it returns the SMCrop.
            if (selNode != null && ((selNode.Tag is FPRef)))
            {
                FPRef fpref = selNode.Tag as FPRef;
                _SelectedObject = fpref.Tag;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The dialog stays open after the warning, so the user can choose again.
                MessageBox.Show(Properties.Resources.MSG_NOTHING_SELECTED, Properties.Resources.STR_NOTHING_SELECTED,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Cancel leaves SelectedObject unchanged and saves no group states.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void UpdateContent()
        {
        }

        /// <summary>
        /// The components container owns the tree view and the tooltip, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, sizes and positions come from the form's resource file through ApplyResources. The
        /// tree sits inside panel1, and only the two buttons get click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVRTConsumable));
            this.panel1 = new Panel();
            this.tvCons = new SmartTreeView(this.components);
            this.btOK = new Button();
            this.btCancel = new Button();
            this.ttConsumable = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvCons)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tvCons);
            this.panel1.Name = "panel1";
            // 
            // tvCons
            // 
            resources.ApplyResources(this.tvCons, "tvCons");
            this.tvCons.Name = "tvCons";
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // FrmVRTConsumable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.panel1);
            this.Name = "FrmVRTConsumable";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvCons)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Edits the prescriptions of a variable-rate layer, with one tab per bin plus a trailing "Add..."
 * tab that creates a new bin when it is selected. Connect rebuilds the tab control from the
 * layer's prescription list. Three sequences are kept parallel by index: the layer's
 * prescriptions, AppControls and TabPages. Adding, removing or re-zoning a bin must update all of
 * them together. Layer picking and map redraws go through the IVRTEditor passed to the
 * constructor, and SuspendUpdate mutes the operation combo handler while code is changing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenleza.Map;
using MelviDex;
using Fenleza.Common;
using Fenleza.SmartMachines.Properties;

namespace Fenleza.SmartMachines
{
    public class CtrlGenericVRTEditor: UserControl
    {
        /// <summary>
        /// Cached resource strings that cbOperation_SelectedIndexChanged compares against; the cast
        /// to String there makes == compare text rather than references.
        /// </summary>
        readonly string str_product_application = Resources.STR_PRODUCT_APPLICATION;
        readonly string str_seeding = Resources.STR_SEEDING;
        readonly string str_tillage = Resources.STR_TILLAGE;

        /// <summary>
        /// Builds the designer layout and fills the operation list, then selects the value held by
        /// OprDef. The editor cannot show bins until Connect is called with a layer.
        /// </summary>
        public CtrlGenericVRTEditor(IVRTEditor AnEditor)
        {
            this.InitializeComponent();
            // Setting cbOperation.SelectedItem below raises SelectedIndexChanged, and this flag
            // makes that handler do nothing during construction.
            SuspendUpdate = true;

            RegStr OprDef = new RegStr("DefVRTOperation", Resources.STR_PRODUCT_APPLICATION);
            cbOperation.Items.Add(Resources.STR_PRODUCT_APPLICATION);
            cbOperation.Items.Add(Resources.STR_SEEDING);
            cbOperation.Items.Add(Resources.STR_TILLAGE);
            cbOperation.SelectedItem = OprDef.Val;

            RegMan.ApplayColorScheme(this);
            MasterEditor = AnEditor;
            AppControls = new ArrayList();
            TabPages = new ArrayList();

            // setting up the initial mode of the VRT consumable applicator control.
            AppControlMode = AppControlType.FertChem;

            SuspendUpdate = false;
        }

       


        #region public enum

        /// <summary>
        /// Kind of applicator control. Only FertChem is assigned in this class.
        /// </summary>
        public enum AppControlType
        {
            FertChem = 0,
            FertChemSeed = 1,
            actMultiBin = 2,
        }


        #endregion

        #region Public properties
        public AppControlType AppControlMode;

        public VRTProjectLayer VRTLayer;

        /// <summary>
        /// Asks each bin's control to write its edited values back to its prescription; the result
        /// is always 0.
        /// </summary>
        public int UpdateProject()
        {
            foreach (CtrlVRTApp_2 CtrlApp in AppControls)
                CtrlApp.UpdatePrescription();
            return 0;
        }

        /// <summary>
        /// Must run before any tab or button handler, since they all read VRTLayer.
        /// </summary>
        public void Connect(VRTProjectLayer AVRTLayer)
        {
            this.VRTLayer = AVRTLayer;
            if (AVRTLayer == null) return; // no project yet: the editor keeps its tabs
            SuspendUpdate = true;

            VRTProject VRT = VRTLayer.VRT;
            // The replacement tab control takes the old one's location and size, because the
            // control that Clear removes came from the designer.
            Point NeedTC1Location = tcPrescriptions.Location;
            Size NeedTC1Size = tcPrescriptions.Size;

            // Clear removes the designer tab control, so the tp1 page holding cbOperation leaves
            // the form here.
            Clear();
            tcPrescriptions = new TabControl();
            tcPrescriptions.Location = NeedTC1Location;
            tcPrescriptions.Size = NeedTC1Size;
            tcPrescriptions.SelectedIndexChanged +=
                new EventHandler(tcPrescriptions_SelectedIndexChanged);
            Controls.Add(tcPrescriptions);


            for (int i = 0; i < VRT.Count; i++)
            {
                SMVRTPrescription Psc = VRT[i];

                AppendTab(Psc);
            }
            
            // The blank tab always stays last, so its index equals the bin count once every
            // prescription has a tab.
            AppendBlankTab();
            // update the layer
            if (VRTLayer.VRT.Count > 0)
                lbLayer.Text = VRTLayer.VRT[0].Zones.Name;
            else
                lbLayer.Text = "Undefined";

            // At least one bin must remain, so removal is offered only when there are two or more.
            btRemoveBin.Enabled = VRT.Count > 1;
            SuspendUpdate = false;
        }

        /// <summary>
        /// Only prescriptions with no consumable, or one typed "Consumable" or "Variety", get a
        /// tab; any other prescription is skipped without a tab or list entry.
        /// </summary>
        protected virtual void AppendTab(SMVRTPrescription psc)
        {
            // Adding tabs for prescriptions of consumables and varieties.
            if (psc.Consumable == null ||
                psc.Consumable.Type == "Consumable" ||
                psc.Consumable.Type == "Variety")
            {
                TabPage Tab = new TabPage();
                tcPrescriptions.Controls.Add(Tab);
                UserControl Ctrl = PopulateTab(Tab, psc);
                AppControls.Add(Ctrl);
                TabPages.Add(Tab);
            }
        }

        /// <summary>
        /// Titles the page from the prescription's position in the layer, so for index 0 the page
        /// reads "Bin 1". It also adds a fresh rate control. There is a single btRemoveBin
        /// instance, so each call moves it onto the page being populated.
        /// </summary>
        protected virtual UserControl PopulateTab(TabPage APage, SMVRTPrescription APrescription)
        {
            int Idx = VRTLayer.VRT.IndexOf(APrescription);
            APage.Text = "Bin " + (Idx + 1).ToString();
            UserControl Ctrl = CreateAppControl(APrescription);
            APage.Controls.Add(Ctrl);
            Ctrl.Height = tcPrescriptions.Height - 80;

            // move btRemoveButton to selected page
            Controls.Remove(btRemoveBin);
            APage.Controls.Add(btRemoveBin);
            btRemoveBin.Location = new Point(5,tcPrescriptions.Height-53);

            return Ctrl;
        }
        
        /// <summary>
        /// Reconnects the first CtrlVRTApp_2 found on the page to the given prescription and
        /// reloads its consumable; a page without one is left unchanged.
        /// </summary>
        protected virtual void RefreshTab(TabPage APage, SMVRTPrescription APrescription)
        {
            // remove app controls from page
            CtrlVRTApp_2 Ctrl = null;

            foreach (Control CT in APage.Controls)
            {
                if (CT is CtrlVRTApp_2)
                {
                    Ctrl = CT as CtrlVRTApp_2;
                    break;
                }
            }

            if (Ctrl != null)
            {
                Ctrl.Connect(APrescription);
                Ctrl.UpdateConsumable(APrescription.Consumable);
            }
        }

        /// <summary>
        /// The tag and title only mark the page for the user; tcPrescriptions_SelectedIndexChanged
        /// detects it by its index being at or past the bin count.
        /// </summary>
        protected virtual void AppendBlankTab()
        {
            TabPage ExtraTab = new TabPage();
            ExtraTab.Tag = "New Page";
            ExtraTab.Text = "Add...";
            tcPrescriptions.Controls.Add(ExtraTab);
        }


        #endregion Public properties Ends


        #region Utiliteis

        #region Form Events

        /// <summary>
        /// Remove the bin that is being displayed.
        /// </summary>
        private void btRemoveBin_Click(object sender, EventArgs e)
        {
            // The selected tab index doubles as the index into the prescriptions, AppControls and
            // TabPages, so all three are trimmed at the same position.
            int Idx = tcPrescriptions.SelectedIndex;
            VRTLayer.VRT.RemoveAt(Idx);
            AppControls.RemoveAt(Idx);
            TabPage Tab = TabPages[Idx] as TabPage;
            tcPrescriptions.Controls.Remove(Tab);
            TabPages.RemoveAt(Idx);

            btRemoveBin.Enabled = VRTLayer.VRT.Count > 1;
            // The map draws the active bin, which may have been the one removed.
            if (VRTLayer.ActivePrescriptionIdx >= VRTLayer.VRT.Count) VRTLayer.ActivePrescriptionIdx = VRTLayer.VRT.Count - 1;

            // adjust bin names
            for (int i = 0; i < TabPages.Count; i++)
            {
                TabPage TP = TabPages[i] as TabPage;
                TP.Text = "Bin " + (i + 1).ToString();
            }

        }

        /// <summary>
        /// Choice of operation user made.
        /// </summary>
        protected virtual void cbOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For product application, any user controls on the selected tab are replaced by an
            // unconnected rate control placed just below the combo box. Tillage and seeding only
            // retitle the tab.
            if (!SuspendUpdate)
            {
                ClearSelectedTab();

                if ((String) cbOperation.SelectedItem == str_product_application)
                {
                    tcPrescriptions.SelectedTab.Text = str_product_application;
                    UserControl Ctrl = CreateAppControl(null);
                    Ctrl.Location = new Point(0, cbOperation.Location.Y + cbOperation.Height + 3);
                    tcPrescriptions.SelectedTab.Controls.Add(Ctrl);
                }
                else if ((String) cbOperation.SelectedItem == str_tillage)
                {
                    tcPrescriptions.SelectedTab.Text = str_tillage;
                }
                else if ((String) cbOperation.SelectedItem == str_seeding)
                {
                    tcPrescriptions.SelectedTab.Text = str_seeding;
                }
            }
        }

        /// <summary>
        /// Clear all the form controls for a new project being defined.
        /// </summary>
        protected virtual void Clear()
        {
            // Stops at the first child that is a UserControl or TabControl, so at most one child
            // is removed per call.
            Control CtrlToRemove = null;
            foreach (Control Ctrl in Controls)
            {
                if (Ctrl is UserControl ||
                    Ctrl is TabControl)
                {
                    CtrlToRemove = Ctrl;
                    break;
                }
            }
            Controls.Remove(CtrlToRemove);
            if (CtrlToRemove != null)
            {
                // The shared remove button may sit on one of the old pages, so it is kept on the form.
                if (btRemoveBin.Parent != this)
                    Controls.Add(btRemoveBin);
                CtrlToRemove.Dispose();
            }
            AppControls.Clear();
            TabPages.Clear();
        }

        /// <summary>
        /// Clear all the custom usercontrols on selected tab in order to add a new one.
        /// </summary>
        protected virtual void ClearSelectedTab()
        {
            foreach (Control CtrlToRemove in tcPrescriptions.SelectedTab.Controls)
            {
                if (CtrlToRemove is UserControl)
                {
                    tcPrescriptions.SelectedTab.Controls.Remove(CtrlToRemove);
                    CtrlToRemove.Dispose();
                }
            }
        }

        /// <summary>
        /// When user press the select layer button. This method (1) Ask user to select a visual map layer
        /// supported by VRT then change the zone defination for the current prescription collection (VRT) object.
        /// </summary>
        private void btSelectLayer_Click(object sender, EventArgs e)
        {
            // A null layer from the master editor leaves the bin untouched.
            IMapVisibleLayer Layer = MasterEditor.fnLoadPrescription();
            if (Layer != null)
            {
                int PrescriptionIdx = tcPrescriptions.SelectedIndex;
                ClearSelectedTab();
                SMVRTPrescription Psc = VRTLayer.VRT[PrescriptionIdx];
                // The old rates are dropped before the new zones are read, so every colour of the
                // new layer starts fresh.
                Psc.ClearRateList();
                Psc.Zones = Layer;

                // Insert in the VRT Collection
                if (Psc.Zones is PolygonLayer)
                {
                    PolygonLayer Pl = Psc.Zones as PolygonLayer;
                    // Adds one rate per distinct fill colour at the prescription's default rate.
                    // Polygons coloured red, green, red give two rates.
                    foreach (SpatialObject Po in Pl)
                    {
                        Color C = Po.Style.FillColor;
                        if (Psc.IndexOf(C) < 0)
                        {
                            Psc.AddRate(C, Psc.DefaultRate);
                        }
                    }
                }
                else if (Psc.Zones is MapImage)
                {
                    MapImage MI = Psc.Zones as MapImage;
                    // Image zones get one rate per solid colour, starting at 0 rather than the
                    // default rate.
                    foreach (Color C in MI.GetSolidColors())
                    {
                        if (Psc.IndexOf(C) < 0)
                        {
                            Psc.AddRate(C, 0);
                        }
                    }
                }

                // A new rate control is built for the re-zoned bin and stored in AppControls at
                // the same index, keeping the lists aligned.
                UserControl T = PopulateTab(tcPrescriptions.SelectedTab, VRTLayer.VRT[PrescriptionIdx]);
                AppControls[PrescriptionIdx] = T;
                lbLayer.Text = Layer.Name;
                MasterEditor.fnUpdateView(Layer);
            }
        }
        #endregion Form Events

        #region VRTEditor Events
        /// <summary>
        /// Selecting the trailing "Add..." tab turns it into a new bin. With two bins, tabs 0 and 1
        /// hold bins and tab 2 is "Add...". Choosing it gives index 2, which is at least the count
        /// of 2. A copy of bin 2 is added, bringing the count to 3. The page becomes "Bin 3", and a
        /// new "Add..." tab appears at index 3.
        /// </summary>
        private void tcPrescriptions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int Idx = tcPrescriptions.SelectedIndex;
            // This is a new tab so we have to LOAD a new prescription.
            if (Idx >= VRTLayer.VRT.Count)
            {
                // this happened because the last page of the contral is "new"
                SMVRTPrescription Psc = null;
                SMVRTPrescription SrcPsc;

                if (VRTLayer.VRT.Count > 0)
                {
                    SrcPsc = VRTLayer.VRT[VRTLayer.VRT.Count - 1];
                    // a fork new one is created.
                    Psc = new SMVRTPrescription(SrcPsc);
                }
                else
                {
                    // With no bins yet, the new prescription is built from the collection's Master
                    // instead of copying a previous bin.
                    Psc = new SMVRTPrescription(VRTLayer.VRT.Master);
                }

                // save in the new VRT tab
                
                Psc.Save();

                VRTLayer.VRT.Add(Psc);


                btRemoveBin.Enabled = VRTLayer.VRT.Count > 1;
                
                // current tab = tcPrescription.SelectedTab
                UserControl Ctrl = PopulateTab(tcPrescriptions.SelectedTab, Psc);
                
                AppControls.Add(Ctrl);
                TabPages.Add(tcPrescriptions.SelectedTab);

                AppendBlankTab();
            }

            // Runs for every tab change; on the "Add..." path the new bin was already appended, so
            // Idx is a valid index here.
            VRTLayer.ActivePrescriptionIdx = Idx;
            // A new bin copied from no bin has no zones yet.
            lbLayer.Text = VRTLayer.VRT[Idx].Zones == null ? "Undefined" : VRTLayer.VRT[Idx].Zones.Name;
            if (VRTLayer.VRT[Idx].Zones != null) MasterEditor.fnUpdateView((VRTLayer.VRT[Idx].Zones as IMapVisibleLayer));
            
        }

        #endregion VRTEditor Events

        /// <summary>
        /// Redraw the VRTRate grid on the editor for refreshing purpose.
        /// </summary>
        /// <param name="APrescription">Prescription map data is deemed with</param>
        public void RefreshPrescriptionUI(SMVRTPrescription APrescription)
        {
            // Always refreshes the selected tab, whichever prescription is passed.
            RefreshTab(tcPrescriptions.SelectedTab, APrescription);
        }

        /// <summary>
        /// Create a VRT Application machine controller.
        /// </summary>
        private UserControl CreateAppControl(SMVRTPrescription APrescription)
        {
            // Connect is also called with null when the operation combo asks for an empty
            // applicator control.
            CtrlVRTApp_2 Ctrl = new CtrlVRTApp_2();
            Ctrl.Connect(APrescription);
            return Ctrl;
        }

        /// <summary>
        /// Create a default VRT prescription.
        /// </summary>
        private void CreateDefaultPrescription(VRTProject prj)
        {

        }
        
        #endregion Utilities

        #region Private Variables -- Do NOT move

        /// <summary>
        /// Suppresses reactions to control events while the editor is being set up.
        /// </summary>
        protected bool SuspendUpdate;

        /// <summary>
        /// Container for designer components, disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tcPrescriptions;
        private System.Windows.Forms.TabPage tp1;
        private System.Windows.Forms.TabPage tp2;
        private System.Windows.Forms.ComboBox cbOperation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbLayer;
        private System.Windows.Forms.Button btSelectLayer;
        private System.Windows.Forms.Button btRemoveBin;

        /// <summary>
        /// Gets a list of controller user control views for VRT bins.
        /// </summary>
        private ArrayList AppControls;
        
        /// <summary>
        /// Pages holding bins, in bin order; the trailing "Add..." page is never in this list.
        /// </summary>
        private ArrayList TabPages;

        /// <summary>
        /// The editor that coordinates this control
        /// </summary>
        private IVRTEditor MasterEditor;
        
        #endregion Private Variables -- Do NOT move


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Layout, text and positions come from the resource file through ApplyResources, while the
        /// event handlers are wired in code. Connect wires the tab selection handler again on the
        /// tab control that replaces this one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGenericVRTEditor));
            this.tcPrescriptions = new System.Windows.Forms.TabControl();
            this.tp1 = new System.Windows.Forms.TabPage();
            this.cbOperation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tp2 = new System.Windows.Forms.TabPage();
            this.btRemoveBin = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbLayer = new System.Windows.Forms.Label();
            this.btSelectLayer = new System.Windows.Forms.Button();
            this.tcPrescriptions.SuspendLayout();
            this.tp1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcPrescriptions
            // 
            resources.ApplyResources(this.tcPrescriptions, "tcPrescriptions");
            this.tcPrescriptions.Controls.Add(this.tp1);
            this.tcPrescriptions.Controls.Add(this.tp2);
            this.tcPrescriptions.Name = "tcPrescriptions";
            this.tcPrescriptions.SelectedIndex = 0;
            this.tcPrescriptions.SelectedIndexChanged += new System.EventHandler(this.tcPrescriptions_SelectedIndexChanged);
            // 
            // tp1
            // 
            this.tp1.Controls.Add(this.cbOperation);
            this.tp1.Controls.Add(this.label1);
            resources.ApplyResources(this.tp1, "tp1");
            this.tp1.Name = "tp1";
            this.tp1.UseVisualStyleBackColor = true;
            // 
            // cbOperation
            // 
            resources.ApplyResources(this.cbOperation, "cbOperation");
            this.cbOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperation.FormattingEnabled = true;
            this.cbOperation.Name = "cbOperation";
            this.cbOperation.SelectedIndexChanged += new System.EventHandler(this.cbOperation_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tp2
            // 
            resources.ApplyResources(this.tp2, "tp2");
            this.tp2.Name = "tp2";
            this.tp2.UseVisualStyleBackColor = true;
            // 
            // btRemoveBin
            // 
            resources.ApplyResources(this.btRemoveBin, "btRemoveBin");
            this.btRemoveBin.Name = "btRemoveBin";
            this.btRemoveBin.UseVisualStyleBackColor = true;
            this.btRemoveBin.Click += new System.EventHandler(this.btRemoveBin_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lbLayer
            // 
            resources.ApplyResources(this.lbLayer, "lbLayer");
            this.lbLayer.Name = "lbLayer";
            // 
            // btSelectLayer
            // 
            resources.ApplyResources(this.btSelectLayer, "btSelectLayer");
            this.btSelectLayer.Name = "btSelectLayer";
            this.btSelectLayer.UseVisualStyleBackColor = true;
            this.btSelectLayer.Click += new System.EventHandler(this.btSelectLayer_Click);
            // 
            // CtrlGenericVRTEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btRemoveBin);
            this.Controls.Add(this.btSelectLayer);
            this.Controls.Add(this.lbLayer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tcPrescriptions);
            this.Name = "CtrlGenericVRTEditor";
            this.tcPrescriptions.ResumeLayout(false);
            this.tp1.ResumeLayout(false);
            this.tp1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Design generated code
    }
}

/*
 * User control that lets the user pick a machine controller, hosts that controller's VRT editor
 * below the target group box, and acts on the project the editor holds. Choosing a device connects
 * its editor to the current project and passes it to SelectExporter. SelectExporter swaps the
 * hosted editor, wires its callbacks and lays out the action buttons under it. Save, Save As,
 * Upload and Validate all read the project through _Exporter, so a controller must be selected
 * before they are used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Fenleza;
using Fenleza.Data;
using Fenleza.Map;
using MelviDex;
using Fenleza.SmartMachines;
using Fenleza.VRT;

using PDPLite.Properties;

namespace Fenleza.PDP
{
    public class CtrlVRTProject : UserControl
    {
        /// <summary>
        /// Raised with a chosen prescription layer and whenever the hosted editor asks for a view
        /// update.
        /// </summary>
        public event UpdateViewFunc ZoomAndRefresh;
        /// <summary>
        /// Raised with the editor's layer after each save that was not cancelled.
        /// </summary>
        public event UpdateViewFunc SaveVRTPRoject;
        private ISMExporter _Exporter;
        public ISMExporter Exporter { get { return _Exporter; } }

        private IContainer components;
        private GroupBox gbTarget;
        private Button btSelectController;
        private TextBox tbxController;
        private Button btValidate;
        private Button btSave;
        private Button btSaveAs;
        private Button btUpload;

        public CtrlVRTProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removes the first hosted UserControl, which is the previous exporter's editor, since
        /// SelectExporter adds one each time.
        /// </summary>
        protected virtual void Clear()
        {
            Control item = null;
            foreach (Control c in Controls) { if (c is UserControl) { item = c; break; } }
            Controls.Remove(item);
        }

        public void SelectExporter(ISMExporter AnExporter)
        {
            // The project the new editor holds takes its device code; Select... connects the editor
            // to the open project first, so that project moves to the chosen controller.
            VRTProjectLayer SourceVRT = AnExporter.VRTEditor.VRTLayer;
            Clear(); UserControl ctrl = AnExporter.VRTEditor.VRTEditor;
            tbxController.Text = AnExporter.DeviceName;
            Controls.Add(ctrl);
            ctrl.Location = new System.Drawing.Point(gbTarget.Location.X, gbTarget.Location.Y + gbTarget.Height + 3);
            AnExporter.VRTEditor.fnLoadPrescription = new LoadPrescriptionLayerFunc(OnLoadPrescription);
            AnExporter.VRTEditor.fnUpdateView = new UpdateViewFunc(OnZoomAndRefresh);
            int ActionsTop = ctrl.Location.Y + ctrl.Height + 5;
            int ActionsLeft = ctrl.Location.X;
            btUpload.Location = new System.Drawing.Point(ActionsLeft, ActionsTop);
            // Upload sits at the editor's left edge, Save As is right-aligned 3 pixels inside it,
            // and Save sits 5 pixels to its left. With the editor at x 10 and width 400, and both
            // buttons 75 wide, Save As lands at 332 and Save at 252.
            btSaveAs.Location = new System.Drawing.Point(ActionsLeft + ctrl.Width - btSaveAs.Width - 3, ActionsTop);
            btSave.Location = new System.Drawing.Point(btSaveAs.Location.X - 5 - btSave.Width, ActionsTop);
            if (null != SourceVRT) { SourceVRT.VRT.DeviceCode = AnExporter.VRTEditor.DeviceCode; }
            _Exporter = AnExporter;
        }

        private IMapVisibleLayer OnLoadPrescription()
        {
            FrmLayerSelector LayerSelector = new FrmLayerSelector();
            // Exporters with both UsePolygonsForVRT and UseImageForVRT accept polygons or images, image-only ones
            // accept images, and all others accept polygon layers.
            if (_Exporter.IsAble(ExportCaps.UsePolygonsForVRT) && _Exporter.IsAble(ExportCaps.UseImageForVRT))
            {
                LayerSelector.Text = Resources.MSG_SELECT_VRT_ANYTHING;
                LayerSelector.SelectMode = LayerSelectMode.PolygonAndImage;
            }
            else if (_Exporter.IsAble(ExportCaps.UseImageForVRT))
            {
                LayerSelector.Text = Resources.MSG_SELECT_VRT_IMAGE;
                LayerSelector.SelectMode = LayerSelectMode.Image;
            }
            else
            {
                LayerSelector.Text = Resources.MSG_SELECT_VRT_LAYER;
                LayerSelector.SelectMode = LayerSelectMode.Polygon;
            }
            LayerSelector.ShowDialog();
            IMapVisibleLayer Selected = LayerSelector.SelectedLayer; LayerSelector.Dispose();
            if (null != ZoomAndRefresh && null != Selected)
            {
                ZoomAndRefresh(Selected);
            }
            // Null when the user picks nothing; the zoom event is raised only for a chosen layer.
            return Selected;
        }

        private void OnZoomAndRefresh(IMapVisibleLayer ALayer) { if (null != ZoomAndRefresh) { ZoomAndRefresh(ALayer); } }

        private void btSelectController_Click(object sender, EventArgs e)
        {
            FrmExportDevices DeviceSelector = new FrmExportDevices();
            if (DeviceSelector.ShowDialog() == DialogResult.OK)
            {
                VRTProjectLayer SourceVRT = null;
                if (null != _Exporter) { SourceVRT = _Exporter.VRTEditor.VRTLayer; }
                if (null != DeviceSelector.Exporter)
                {
                    // The new editor is connected to the current project before SelectExporter, so
                    // the project carries over; on the first selection it receives null.
                    DeviceSelector.Exporter.VRTEditor.Connect(SourceVRT);
                    SelectExporter(DeviceSelector.Exporter);
                }
            }
            DeviceSelector.Dispose();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // UpdateProject pulls the editor's values into the project before it is timestamped
            // and saved.
            _Exporter.VRTEditor.UpdateProject(); VRTProject Project = _Exporter.VRTEditor.VRTLayer.VRT; Project.TimeStamp = DateTime.Now;
            if (DBVRT.Exists(Project))
            {
                DialogResult Confirm = MessageBox.Show(Resources.STR_VRT_PROJECT + " " + Project.Name + " " + Resources.STR_ALREADY_EXISTS_QUERY,
                    Resources.STR_OVERWRITE_PROMPT,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                // Answering No leaves the stored project unchanged and skips the saved message and
                // the event.
                if (DialogResult.Yes != Confirm) { return; }
            }
            DBVRT.Save(Project); MessageBox.Show(Resources.MSG_VRT_SAVED,
                Resources.STR_DONE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (null != SaveVRTPRoject) { SaveVRTPRoject(_Exporter.VRTEditor.VRTLayer); }
        }

        private void btSaveAs_Click(object sender, EventArgs e)
        {
            VRTProject SmrtVRT = _Exporter.VRTEditor.VRTLayer.VRT;
            FrmVRTSaveAs SaveAs = new FrmVRTSaveAs(SmrtVRT);
            if (SaveAs.ShowDialog() == DialogResult.OK)
            {
                SmrtVRT.PdkRef = SaveAs.PdkRef.UID;
                SmrtVRT.Season = SaveAs.Season;
                SmrtVRT.Name = SaveAs.Description;
                // Reuses the Save handler, so the existence check, overwrite prompt and
                // SaveVRTPRoject event apply to the project with its new details.
                btSave_Click(null, null);
            }
            SaveAs.Dispose();
        }

        private void btUpload_Click(object sender, EventArgs e)
        {
            if (PDPGlobals.lc.IsTrial) 
            { 
                MessageBox.Show(Resources.MSG_DEMO_LIMITATION, Resources.STR_DEMO_MODE_LIMITATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return; 
            }
            _Exporter.VRTEditor.UpdateProject(); VRTProject Project = _Exporter.VRTEditor.VRTLayer.VRT;
            // The project is saved without an overwrite prompt before the upload dialog opens.
            Project.TimeStamp = DateTime.Now; DBVRT.Save(Project);
            FrmUpload Uploader = new FrmUpload(_Exporter); Uploader.ShowDialog(); Uploader.Dispose();
        }

        private void btValidate_Click(object sender, EventArgs e)
        {
            ArrayList arrval = new ArrayList();
            // Every smart machine that can edit VRTs validates the current project, not only the
            // selected controller.
            foreach (SmartMachine sm in PDPGlobals.SmartMachines)
            {
                if (sm.CanEditVRT)
                {
                    VRTValidationResult valres = sm.Exporter.Validate(_Exporter.VRTEditor.VRTLayer.VRT);
                    arrval.Add(valres);
                }
            }
            FrmVRTValidationReport frmres = new FrmVRTValidationReport();
            // Sorted by the results' own ordering, then copied into the report array before
            // Populate and the dialog.
            arrval.Sort();
            frmres.Report = new VRTValidationResult[arrval.Count];
            for (int i = 0; i < arrval.Count; i++) { frmres.Report[i] = (VRTValidationResult)arrval[i]; }
            frmres.Populate();
            frmres.ShowDialog();
            frmres.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlVRTProject));
            this.gbTarget = new GroupBox();
            this.btValidate = new Button();
            this.btSelectController = new Button();
            this.tbxController = new TextBox();
            this.btSave = new Button();
            this.btSaveAs = new Button();
            this.btUpload = new Button();
            this.gbTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTarget
            // 
            this.gbTarget.Controls.Add(this.btValidate);
            this.gbTarget.Controls.Add(this.btSelectController);
            this.gbTarget.Controls.Add(this.tbxController);
            resources.ApplyResources(this.gbTarget, "gbTarget");
            this.gbTarget.Name = "gbTarget";
            this.gbTarget.TabStop = false;
            // 
            // btValidate
            // 
            resources.ApplyResources(this.btValidate, "btValidate");
            this.btValidate.Name = "btValidate";
            this.btValidate.UseVisualStyleBackColor = true;
            this.btValidate.Click += new EventHandler(this.btValidate_Click);
            // 
            // btSelectController
            // 
            resources.ApplyResources(this.btSelectController, "btSelectController");
            this.btSelectController.Name = "btSelectController";
            this.btSelectController.UseVisualStyleBackColor = true;
            this.btSelectController.Click += new EventHandler(this.btSelectController_Click);
            // 
            // tbxController
            // 
            resources.ApplyResources(this.tbxController, "tbxController");
            this.tbxController.Name = "tbxController";
            this.tbxController.ReadOnly = true;
            // 
            // btSave
            // 
            resources.ApplyResources(this.btSave, "btSave");
            this.btSave.Name = "btSave";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // btSaveAs
            // 
            resources.ApplyResources(this.btSaveAs, "btSaveAs");
            this.btSaveAs.Name = "btSaveAs";
            this.btSaveAs.UseVisualStyleBackColor = true;
            this.btSaveAs.Click += new EventHandler(this.btSaveAs_Click);
            // 
            // btUpload
            // 
            resources.ApplyResources(this.btUpload, "btUpload");
            this.btUpload.Name = "btUpload";
            this.btUpload.UseVisualStyleBackColor = true;
            this.btUpload.Click += new EventHandler(this.btUpload_Click);
            // 
            // CtrlVRTProject
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btUpload);
            this.Controls.Add(this.btSaveAs);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.gbTarget);
            this.Name = "CtrlVRTProject";
            this.gbTarget.ResumeLayout(false);
            this.gbTarget.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

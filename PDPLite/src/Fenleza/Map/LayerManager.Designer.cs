using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;

namespace Fenleza.Map
{
	partial class LayerManager : UserControl
	{
        private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerManager));
			this.svTreeView = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
			this.cmsVisibleLayer = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miLayerVisible = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemoveLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miZoomTo = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsDataset = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miLoadDataset = new System.Windows.Forms.ToolStripMenuItem();
			this.miSubsetData = new System.Windows.Forms.ToolStripMenuItem();
			this.miOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.miDeleteDataset = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.miProps = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsMap = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miMapVisible = new System.Windows.Forms.ToolStripMenuItem();
			this.miMapHide = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.miMapClear = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsDataLayer = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miDataLayerVisible = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemoveDataLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.miZoomToDataLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.miDLOverYears = new System.Windows.Forms.ToolStripMenuItem();
			this.miSubsetDataLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.miPrintDS = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsRootContainer = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.gbFilter = new System.Windows.Forms.GroupBox();
			this.lbCrop = new System.Windows.Forms.Label();
			this.lbCropCaption = new System.Windows.Forms.Label();
			this.lbSeason = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbPaddock = new System.Windows.Forms.Label();
			this.lbPdkCap = new System.Windows.Forms.Label();
			this.lbFarm = new System.Windows.Forms.Label();
			this.btEditFilter = new System.Windows.Forms.Button();
			this.lbFarmCap = new System.Windows.Forms.Label();
			this.spcMain = new System.Windows.Forms.SplitContainer();
			this.lbPropTittle = new System.Windows.Forms.Label();
			this.grdProps = new System.Windows.Forms.DataGridView();
			this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmsImageLayer = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miImageLayerVisible = new System.Windows.Forms.ToolStripMenuItem();
			this.miRemoveImageLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.miZoomToImageLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.miPrintImageLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsVRTProject = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miLoadVRTProject = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.miDeleteVRTProject = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.svTreeView)).BeginInit();
			this.cmsVisibleLayer.SuspendLayout();
			this.cmsDataset.SuspendLayout();
			this.cmsMap.SuspendLayout();
			this.cmsDataLayer.SuspendLayout();
			this.cmsRootContainer.SuspendLayout();
			this.gbFilter.SuspendLayout();
			this.spcMain.Panel1.SuspendLayout();
			this.spcMain.Panel2.SuspendLayout();
			this.spcMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdProps)).BeginInit();
			this.cmsImageLayer.SuspendLayout();
			this.cmsVRTProject.SuspendLayout();
			this.SuspendLayout();
			// 
			// svTreeView
			// 
			resources.ApplyResources(this.svTreeView, "svTreeView");
			this.svTreeView.Name = "svTreeView";
			this.svTreeView.ShowPlusMinus = false;
			this.svTreeView.Sorted = true;
			this.svTreeView.ItemDoubleClick += new Xceed.SmartUI.SmartItemEventHandler(this.svTreeView_ItemDoubleClick);
			this.svTreeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.svTreeView_MouseClick);
			// 
			// cmsVisibleLayer
			// 
			this.cmsVisibleLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLayerVisible,
            this.miRemoveLayer,
            this.toolStripSeparator1,
            this.miZoomTo});
			this.cmsVisibleLayer.Name = "cmsLayer";
			resources.ApplyResources(this.cmsVisibleLayer, "cmsVisibleLayer");
			// 
			// miLayerVisible
			// 
			this.miLayerVisible.Name = "miLayerVisible";
			resources.ApplyResources(this.miLayerVisible, "miLayerVisible");
			this.miLayerVisible.Click += new System.EventHandler(this.miLayerVisible_Click);
			// 
			// miRemoveLayer
			// 
			this.miRemoveLayer.Name = "miRemoveLayer";
			resources.ApplyResources(this.miRemoveLayer, "miRemoveLayer");
			this.miRemoveLayer.Click += new System.EventHandler(this.miRemoveLayer_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// miZoomTo
			// 
			this.miZoomTo.Name = "miZoomTo";
			resources.ApplyResources(this.miZoomTo, "miZoomTo");
			this.miZoomTo.Click += new System.EventHandler(this.miZoomTo_Click);
			// 
			// cmsDataset
			// 
			this.cmsDataset.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLoadDataset,
            this.miSubsetData,
            this.miOpenFolder,
            this.toolStripSeparator2,
            this.miDeleteDataset,
            this.toolStripSeparator6,
            this.miProps});
			this.cmsDataset.Name = "cmsDataset";
			resources.ApplyResources(this.cmsDataset, "cmsDataset");
			// 
			// miLoadDataset
			// 
			this.miLoadDataset.Name = "miLoadDataset";
			resources.ApplyResources(this.miLoadDataset, "miLoadDataset");
			this.miLoadDataset.Click += new System.EventHandler(this.miLloadDataset_Click);
			// 
			// miSubsetData
			// 
			this.miSubsetData.Name = "miSubsetData";
			resources.ApplyResources(this.miSubsetData, "miSubsetData");
			// 
			// miOpenFolder
			// 
			this.miOpenFolder.Name = "miOpenFolder";
			resources.ApplyResources(this.miOpenFolder, "miOpenFolder");
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// miDeleteDataset
			// 
			this.miDeleteDataset.Name = "miDeleteDataset";
			resources.ApplyResources(this.miDeleteDataset, "miDeleteDataset");
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// miProps
			// 
			this.miProps.Name = "miProps";
			resources.ApplyResources(this.miProps, "miProps");
			// 
			// cmsMap
			// 
			this.cmsMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMapVisible,
            this.miMapHide,
            this.toolStripSeparator5,
            this.miMapClear});
			this.cmsMap.Name = "cmsMap";
			resources.ApplyResources(this.cmsMap, "cmsMap");
			// 
			// miMapVisible
			// 
			this.miMapVisible.Name = "miMapVisible";
			resources.ApplyResources(this.miMapVisible, "miMapVisible");
			this.miMapVisible.Click += new System.EventHandler(this.miMapVisible_Click);
			// 
			// miMapHide
			// 
			this.miMapHide.Name = "miMapHide";
			resources.ApplyResources(this.miMapHide, "miMapHide");
			this.miMapHide.Click += new System.EventHandler(this.miMapHide_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// miMapClear
			// 
			this.miMapClear.Name = "miMapClear";
			resources.ApplyResources(this.miMapClear, "miMapClear");
			this.miMapClear.Click += new System.EventHandler(this.miMapClear_Click);
			// 
			// cmsDataLayer
			// 
			this.cmsDataLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDataLayerVisible,
            this.miRemoveDataLayer,
            this.toolStripSeparator3,
            this.miZoomToDataLayer,
            this.toolStripSeparator4,
            this.miDLOverYears,
            this.miSubsetDataLayer,
            this.toolStripSeparator7,
            this.miPrintDS});
			this.cmsDataLayer.Name = "cmsDataLayer";
			resources.ApplyResources(this.cmsDataLayer, "cmsDataLayer");
			// 
			// miDataLayerVisible
			// 
			this.miDataLayerVisible.Name = "miDataLayerVisible";
			resources.ApplyResources(this.miDataLayerVisible, "miDataLayerVisible");
			this.miDataLayerVisible.Click += new System.EventHandler(this.miLayerVisible_Click);
			// 
			// miRemoveDataLayer
			// 
			this.miRemoveDataLayer.Name = "miRemoveDataLayer";
			resources.ApplyResources(this.miRemoveDataLayer, "miRemoveDataLayer");
			this.miRemoveDataLayer.Click += new System.EventHandler(this.miRemoveLayer_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// miZoomToDataLayer
			// 
			this.miZoomToDataLayer.Name = "miZoomToDataLayer";
			resources.ApplyResources(this.miZoomToDataLayer, "miZoomToDataLayer");
			this.miZoomToDataLayer.Click += new System.EventHandler(this.miZoomTo_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// miDLOverYears
			// 
			this.miDLOverYears.Name = "miDLOverYears";
			resources.ApplyResources(this.miDLOverYears, "miDLOverYears");
			// 
			// miSubsetDataLayer
			// 
			this.miSubsetDataLayer.Name = "miSubsetDataLayer";
			resources.ApplyResources(this.miSubsetDataLayer, "miSubsetDataLayer");
			this.miSubsetDataLayer.Click += new System.EventHandler(this.miSubsetDataLayer_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// miPrintDS
			// 
			this.miPrintDS.Name = "miPrintDS";
			resources.ApplyResources(this.miPrintDS, "miPrintDS");
			// 
			// cmsRootContainer
			// 
			this.cmsRootContainer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCollapseAll});
			this.cmsRootContainer.Name = "cmsDSContainer";
			resources.ApplyResources(this.cmsRootContainer, "cmsRootContainer");
			// 
			// miCollapseAll
			// 
			this.miCollapseAll.Name = "miCollapseAll";
			resources.ApplyResources(this.miCollapseAll, "miCollapseAll");
			this.miCollapseAll.Click += new System.EventHandler(this.miCollapseAll_Click);
			// 
			// gbFilter
			// 
			resources.ApplyResources(this.gbFilter, "gbFilter");
			this.gbFilter.Controls.Add(this.lbCrop);
			this.gbFilter.Controls.Add(this.lbCropCaption);
			this.gbFilter.Controls.Add(this.lbSeason);
			this.gbFilter.Controls.Add(this.label2);
			this.gbFilter.Controls.Add(this.lbPaddock);
			this.gbFilter.Controls.Add(this.lbPdkCap);
			this.gbFilter.Controls.Add(this.lbFarm);
			this.gbFilter.Controls.Add(this.btEditFilter);
			this.gbFilter.Controls.Add(this.lbFarmCap);
			this.gbFilter.Name = "gbFilter";
			this.gbFilter.TabStop = false;
			// 
			// lbCrop
			// 
			resources.ApplyResources(this.lbCrop, "lbCrop");
			this.lbCrop.Name = "lbCrop";
			// 
			// lbCropCaption
			// 
			resources.ApplyResources(this.lbCropCaption, "lbCropCaption");
			this.lbCropCaption.Name = "lbCropCaption";
			// 
			// lbSeason
			// 
			resources.ApplyResources(this.lbSeason, "lbSeason");
			this.lbSeason.Name = "lbSeason";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// lbPaddock
			// 
			resources.ApplyResources(this.lbPaddock, "lbPaddock");
			this.lbPaddock.Name = "lbPaddock";
			// 
			// lbPdkCap
			// 
			resources.ApplyResources(this.lbPdkCap, "lbPdkCap");
			this.lbPdkCap.Name = "lbPdkCap";
			// 
			// lbFarm
			// 
			resources.ApplyResources(this.lbFarm, "lbFarm");
			this.lbFarm.Name = "lbFarm";
			// 
			// btEditFilter
			// 
			resources.ApplyResources(this.btEditFilter, "btEditFilter");
			this.btEditFilter.Name = "btEditFilter";
			this.btEditFilter.UseVisualStyleBackColor = true;
			this.btEditFilter.Click += new System.EventHandler(this.btEditFilter_Click);
			// 
			// lbFarmCap
			// 
			resources.ApplyResources(this.lbFarmCap, "lbFarmCap");
			this.lbFarmCap.Name = "lbFarmCap";
			// 
			// spcMain
			// 
			resources.ApplyResources(this.spcMain, "spcMain");
			this.spcMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.spcMain.Name = "spcMain";
			// 
			// spcMain.Panel1
			// 
			this.spcMain.Panel1.Controls.Add(this.gbFilter);
			this.spcMain.Panel1.Controls.Add(this.svTreeView);
			// 
			// spcMain.Panel2
			// 
			this.spcMain.Panel2.Controls.Add(this.lbPropTittle);
			this.spcMain.Panel2.Controls.Add(this.grdProps);
			// 
			// lbPropTittle
			// 
			resources.ApplyResources(this.lbPropTittle, "lbPropTittle");
			this.lbPropTittle.Name = "lbPropTittle";
			// 
			// grdProps
			// 
			this.grdProps.AllowUserToAddRows = false;
			this.grdProps.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.grdProps, "grdProps");
			this.grdProps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdProps.ColumnHeadersVisible = false;
			this.grdProps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clName,
            this.clValue});
			this.grdProps.Name = "grdProps";
			this.grdProps.ReadOnly = true;
			this.grdProps.RowHeadersVisible = false;
			this.grdProps.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grdProps.RowTemplate.Height = 18;
			this.grdProps.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.grdProps.Resize += new System.EventHandler(this.grdProps_Resize);
			// 
			// clName
			// 
			resources.ApplyResources(this.clName, "clName");
			this.clName.Name = "clName";
			this.clName.ReadOnly = true;
			// 
			// clValue
			// 
			resources.ApplyResources(this.clValue, "clValue");
			this.clValue.Name = "clValue";
			this.clValue.ReadOnly = true;
			// 
			// cmsImageLayer
			// 
			this.cmsImageLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miImageLayerVisible,
            this.miRemoveImageLayer,
            this.toolStripSeparator8,
            this.miZoomToImageLayer,
            this.toolStripSeparator9,
            this.miPrintImageLayer});
			this.cmsImageLayer.Name = "cmsImageLayer";
			resources.ApplyResources(this.cmsImageLayer, "cmsImageLayer");
			// 
			// miImageLayerVisible
			// 
			this.miImageLayerVisible.Name = "miImageLayerVisible";
			resources.ApplyResources(this.miImageLayerVisible, "miImageLayerVisible");
			this.miImageLayerVisible.Click += new System.EventHandler(this.miLayerVisible_Click);
			// 
			// miRemoveImageLayer
			// 
			this.miRemoveImageLayer.Name = "miRemoveImageLayer";
			resources.ApplyResources(this.miRemoveImageLayer, "miRemoveImageLayer");
			this.miRemoveImageLayer.Click += new System.EventHandler(this.miRemoveLayer_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// miZoomToImageLayer
			// 
			this.miZoomToImageLayer.Name = "miZoomToImageLayer";
			resources.ApplyResources(this.miZoomToImageLayer, "miZoomToImageLayer");
			this.miZoomToImageLayer.Click += new System.EventHandler(this.miZoomTo_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// miPrintImageLayer
			// 
			this.miPrintImageLayer.Name = "miPrintImageLayer";
			resources.ApplyResources(this.miPrintImageLayer, "miPrintImageLayer");
			// 
			// cmsVRTProject
			// 
			this.cmsVRTProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLoadVRTProject,
            this.toolStripSeparator10,
            this.miDeleteVRTProject});
			this.cmsVRTProject.Name = "cmsVRTProject";
			resources.ApplyResources(this.cmsVRTProject, "cmsVRTProject");
			// 
			// miLoadVRTProject
			// 
			this.miLoadVRTProject.Name = "miLoadVRTProject";
			resources.ApplyResources(this.miLoadVRTProject, "miLoadVRTProject");
			this.miLoadVRTProject.Click += new System.EventHandler(this.miLoadVRTProject_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// miDeleteVRTProject
			// 
			this.miDeleteVRTProject.Name = "miDeleteVRTProject";
			resources.ApplyResources(this.miDeleteVRTProject, "miDeleteVRTProject");
			this.miDeleteVRTProject.Click += new System.EventHandler(this.miDeleteVRTProject_Click);
			// 
			// LayerManager
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.spcMain);
			this.Name = "LayerManager";
			((System.ComponentModel.ISupportInitialize)(this.svTreeView)).EndInit();
			this.cmsVisibleLayer.ResumeLayout(false);
			this.cmsDataset.ResumeLayout(false);
			this.cmsMap.ResumeLayout(false);
			this.cmsDataLayer.ResumeLayout(false);
			this.cmsRootContainer.ResumeLayout(false);
			this.gbFilter.ResumeLayout(false);
			this.gbFilter.PerformLayout();
			this.spcMain.Panel1.ResumeLayout(false);
			this.spcMain.Panel2.ResumeLayout(false);
			this.spcMain.Panel2.PerformLayout();
			this.spcMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdProps)).EndInit();
			this.cmsImageLayer.ResumeLayout(false);
			this.cmsVRTProject.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        private bool FilterVisible
        {
            set
            {
                if (value != gbFilter.Visible)
                {
                    int topPos;

                    if (value == true)
                    {
                        topPos = svTreeView.Location.Y;
                        gbFilter.Location = new System.Drawing.Point(3, topPos);
                        svTreeView.Location = new System.Drawing.Point(3, topPos + gbFilter.Height + 2);
                    }
                    else
                    {
                        svTreeView.Location = new System.Drawing.Point(3, 77);
                    }
                    svTreeView.Height = spcMain.Panel1.Height - svTreeView.Location.Y - 2;
                    gbFilter.Visible = value;
                }
            }
        }

        private SmartTreeView svTreeView;
        private ContextMenuStrip cmsVisibleLayer;
        private ContextMenuStrip cmsDataset;
        private ToolStripMenuItem miRemoveLayer;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miLayerVisible;
        private ToolStripMenuItem miZoomTo;
        private ToolStripMenuItem miLoadDataset;
        private ToolStripMenuItem miDeleteDataset;
        private ToolStripSeparator toolStripSeparator2;
        private ContextMenuStrip cmsMap;
        private ToolStripMenuItem miMapVisible;
        private ToolStripMenuItem miMapHide;
        private ToolStripMenuItem miMapClear;
        private ContextMenuStrip cmsDataLayer;
        private ToolStripMenuItem miDataLayerVisible;
        private ToolStripMenuItem miRemoveDataLayer;
        private ToolStripMenuItem miZoomToDataLayer;
        private ToolStripMenuItem miDLOverYears;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ContextMenuStrip cmsRootContainer;
        private ToolStripMenuItem miCollapseAll;
        private ToolStripMenuItem miOpenFolder;
        private ToolStripMenuItem miSubsetData;
        private ToolStripMenuItem miSubsetDataLayer;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem miProps;
        private GroupBox gbFilter;
        private Label lbFarmCap;
        private Button btEditFilter;
        private Label lbCropCaption;
        private Label lbSeason;
        private Label label2;
        private Label lbPaddock;
        private Label lbPdkCap;
        private Label lbFarm;
        private Label lbCrop;
        private SplitContainer spcMain;
        private DataGridView grdProps;
        private Label lbPropTittle;
        private DataGridViewTextBoxColumn clName;
        private DataGridViewTextBoxColumn clValue;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem miPrintDS;
        private ContextMenuStrip cmsImageLayer;
        private ToolStripMenuItem miImageLayerVisible;
        private ToolStripMenuItem miRemoveImageLayer;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem miZoomToImageLayer;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem miPrintImageLayer;
        private ContextMenuStrip cmsVRTProject;
        private ToolStripMenuItem miDeleteVRTProject;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem miLoadVRTProject;
	}
}

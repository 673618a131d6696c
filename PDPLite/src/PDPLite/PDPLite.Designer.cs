namespace PDPLite {
  partial class PDPLite {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDPLite));
      this.spcRoot = new System.Windows.Forms.SplitContainer();
      this.layerMan = new Fenleza.Map.LayerManager();
      this.spcPDP = new System.Windows.Forms.SplitContainer();
      this.mvMain = new Fenleza.MapJet.MapEditor();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.vRTProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.miNewVRTProject = new System.Windows.Forms.ToolStripMenuItem();
      this.miImportVRTProject = new System.Windows.Forms.ToolStripMenuItem();
      this.miDebug = new System.Windows.Forms.ToolStripMenuItem();
      this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.miClients = new System.Windows.Forms.ToolStripMenuItem();
      this.miFarmsPdks = new System.Windows.Forms.ToolStripMenuItem();
      this.miCropsVars = new System.Windows.Forms.ToolStripMenuItem();
      this.miConsumables = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.productActivationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.miZoomToMap = new System.Windows.Forms.ToolStripMenuItem();
      this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
      this.ssMain = new System.Windows.Forms.StatusStrip();
      this.tslInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbXCaption = new System.Windows.Forms.ToolStripStatusLabel();
      this.tslMeanDev = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbX = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbYCaption = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbY = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbZone = new System.Windows.Forms.ToolStripStatusLabel();
      this.btCS = new System.Windows.Forms.ToolStripSplitButton();
      this.wGS84ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aGD66ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.lbValueCap = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbVal = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsMain = new System.Windows.Forms.ToolStrip();
      this.btZoomIn = new System.Windows.Forms.ToolStripButton();
      this.btZoomOut = new System.Windows.Forms.ToolStripButton();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.cbClient = new System.Windows.Forms.ToolStripComboBox();
      this.ttMain = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.spcRoot)).BeginInit();
      this.spcRoot.Panel1.SuspendLayout();
      this.spcRoot.Panel2.SuspendLayout();
      this.spcRoot.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spcPDP)).BeginInit();
      this.spcPDP.Panel1.SuspendLayout();
      this.spcPDP.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.ssMain.SuspendLayout();
      this.tsMain.SuspendLayout();
      this.SuspendLayout();
      //
      // spcRoot
      //
      resources.ApplyResources(this.spcRoot, "spcRoot");
      this.spcRoot.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.spcRoot.Name = "spcRoot";
      this.spcRoot.Panel1.Controls.Add(this.layerMan);
      this.spcRoot.Panel2.Controls.Add(this.spcPDP);
      //
      // layerMan
      //
      resources.ApplyResources(this.layerMan, "layerMan");
      this.layerMan.BackColor = System.Drawing.SystemColors.Control;
      this.layerMan.Map = null;
      this.layerMan.Name = "layerMan";
      this.layerMan.SelectedLayer = null;
      this.layerMan.ViewMode = Fenleza.Map.LayerManager.LMModeType.lmVRTProjects;
      this.layerMan.VRTProjectDoubleClicked += new Fenleza.Map.VRTViewEventHandler(this.layerMan_VRTProjectDoubleClicked);
      this.layerMan.LayerClicked += new Fenleza.Map.LayerManager.LayerViewEventHandler(this.layerMan_LayerClicked);
      this.layerMan.MapChanged += new Fenleza.Map.LayerManager.LayerViewEventHandler(this.layerMan_MapChanged);
      this.layerMan.ZoomTo += new Fenleza.Map.LayerManager.LayerViewEventHandler(this.layerMan_ZoomTo);
      this.layerMan.AddNewVRTProjectClicked += new Fenleza.Map.VRTViewEventHandler(this.layerMan_AddNewVRTProjectClicked);
      //
      // spcPDP
      //
      resources.ApplyResources(this.spcPDP, "spcPDP");
      this.spcPDP.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.spcPDP.Name = "spcPDP";
      this.spcPDP.Panel1.Controls.Add(this.mvMain);
      //
      // mvMain
      //
      resources.ApplyResources(this.mvMain, "mvMain");
      this.mvMain.BackColor = System.Drawing.Color.White;
      this.mvMain.Name = "mvMain";
      this.mvMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mvMain_KeyPress);
      //
      // menuStrip1
      //
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.vRTProjectsToolStripMenuItem,
        this.configurationToolStripMenuItem,
        this.miZoomToMap,
        this.miAbout});
      resources.ApplyResources(this.menuStrip1, "menuStrip1");
      this.menuStrip1.Name = "menuStrip1";
      //
      // vRTProjectsToolStripMenuItem
      //
      this.vRTProjectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.miNewVRTProject,
        this.miImportVRTProject,
        this.miDebug});
      this.vRTProjectsToolStripMenuItem.Name = "vRTProjectsToolStripMenuItem";
      this.vRTProjectsToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
      resources.ApplyResources(this.vRTProjectsToolStripMenuItem, "vRTProjectsToolStripMenuItem");
      //
      // miNewVRTProject
      //
      this.miNewVRTProject.Name = "miNewVRTProject";
      resources.ApplyResources(this.miNewVRTProject, "miNewVRTProject");
      this.miNewVRTProject.Click += new System.EventHandler(this.miNewVRTProject_Click);
      //
      // miImportVRTProject
      //
      this.miImportVRTProject.Name = "miImportVRTProject";
      resources.ApplyResources(this.miImportVRTProject, "miImportVRTProject");
      this.miImportVRTProject.Click += new System.EventHandler(this.miImportVRTProject_Click);
      //
      // miDebug
      //
      this.miDebug.Name = "miDebug";
      resources.ApplyResources(this.miDebug, "miDebug");
      this.miDebug.Click += new System.EventHandler(this.miDebug_Click);
      //
      // configurationToolStripMenuItem
      //
      this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.miClients,
        this.miFarmsPdks,
        this.miCropsVars,
        this.miConsumables,
        this.toolStripSeparator1,
        this.productActivationToolStripMenuItem});
      this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
      resources.ApplyResources(this.configurationToolStripMenuItem, "configurationToolStripMenuItem");
      //
      // miClients
      //
      this.miClients.Name = "miClients";
      resources.ApplyResources(this.miClients, "miClients");
      this.miClients.Click += new System.EventHandler(this.miClients_Click);
      //
      // miFarmsPdks
      //
      this.miFarmsPdks.Name = "miFarmsPdks";
      resources.ApplyResources(this.miFarmsPdks, "miFarmsPdks");
      this.miFarmsPdks.Click += new System.EventHandler(this.miFarmsPdks_Click);
      //
      // miCropsVars
      //
      this.miCropsVars.Name = "miCropsVars";
      resources.ApplyResources(this.miCropsVars, "miCropsVars");
      this.miCropsVars.Click += new System.EventHandler(this.miCropsVars_Click);
      //
      // miConsumables
      //
      this.miConsumables.Name = "miConsumables";
      resources.ApplyResources(this.miConsumables, "miConsumables");
      this.miConsumables.Click += new System.EventHandler(this.miConsumables_Click);
      //
      // toolStripSeparator1
      //
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      //
      // productActivationToolStripMenuItem
      //
      this.productActivationToolStripMenuItem.Name = "productActivationToolStripMenuItem";
      resources.ApplyResources(this.productActivationToolStripMenuItem, "productActivationToolStripMenuItem");
      this.productActivationToolStripMenuItem.Click += new System.EventHandler(this.productActivationToolStripMenuItem_Click);
      //
      // miZoomToMap
      //
      this.miZoomToMap.Name = "miZoomToMap";
      resources.ApplyResources(this.miZoomToMap, "miZoomToMap");
      this.miZoomToMap.Click += new System.EventHandler(this.miZoomToMapClick);
      //
      // miAbout
      //
      this.miAbout.Name = "miAbout";
      resources.ApplyResources(this.miAbout, "miAbout");
      this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
      //
      // ssMain
      //
      this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tslInfo,
        this.toolStripStatusLabel1,
        this.lbXCaption,
        this.tslMeanDev,
        this.lbX,
        this.lbYCaption,
        this.lbY,
        this.lbZone,
        this.btCS,
        this.lbValueCap,
        this.lbVal});
      resources.ApplyResources(this.ssMain, "ssMain");
      this.ssMain.Name = "ssMain";
      //
      // tslInfo
      //
      this.tslInfo.ActiveLinkColor = System.Drawing.Color.RosyBrown;
      this.tslInfo.Name = "tslInfo";
      resources.ApplyResources(this.tslInfo, "tslInfo");
      //
      // toolStripStatusLabel1
      //
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
      //
      // lbXCaption
      //
      this.lbXCaption.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
      this.lbXCaption.Name = "lbXCaption";
      resources.ApplyResources(this.lbXCaption, "lbXCaption");
      //
      // tslMeanDev
      //
      this.tslMeanDev.Name = "tslMeanDev";
      resources.ApplyResources(this.tslMeanDev, "tslMeanDev");
      //
      // lbX
      //
      this.lbX.Name = "lbX";
      resources.ApplyResources(this.lbX, "lbX");
      //
      // lbYCaption
      //
      this.lbYCaption.Margin = new System.Windows.Forms.Padding(15, 3, 0, 2);
      this.lbYCaption.Name = "lbYCaption";
      resources.ApplyResources(this.lbYCaption, "lbYCaption");
      //
      // lbY
      //
      this.lbY.Name = "lbY";
      resources.ApplyResources(this.lbY, "lbY");
      //
      // lbZone
      //
      this.lbZone.Margin = new System.Windows.Forms.Padding(15, 3, 0, 2);
      this.lbZone.Name = "lbZone";
      resources.ApplyResources(this.lbZone, "lbZone");
      //
      // btCS
      //
      this.btCS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.wGS84ToolStripMenuItem,
        this.aGD66ToolStripMenuItem});
      this.btCS.Margin = new System.Windows.Forms.Padding(5, 2, 0, 0);
      this.btCS.Name = "btCS";
      resources.ApplyResources(this.btCS, "btCS");
      //
      // wGS84ToolStripMenuItem
      //
      this.wGS84ToolStripMenuItem.Name = "wGS84ToolStripMenuItem";
      resources.ApplyResources(this.wGS84ToolStripMenuItem, "wGS84ToolStripMenuItem");
      //
      // aGD66ToolStripMenuItem
      //
      this.aGD66ToolStripMenuItem.Name = "aGD66ToolStripMenuItem";
      resources.ApplyResources(this.aGD66ToolStripMenuItem, "aGD66ToolStripMenuItem");
      //
      // lbValueCap
      //
      this.lbValueCap.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
      this.lbValueCap.Name = "lbValueCap";
      resources.ApplyResources(this.lbValueCap, "lbValueCap");
      //
      // lbVal
      //
      this.lbVal.Name = "lbVal";
      resources.ApplyResources(this.lbVal, "lbVal");
      //
      // tsMain
      //
      this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsMain.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.btZoomIn,
        this.btZoomOut,
        this.toolStripLabel1,
        this.cbClient});
      this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      resources.ApplyResources(this.tsMain, "tsMain");
      this.tsMain.Name = "tsMain";
      this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);
      //
      // btZoomIn
      //
      this.btZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btZoomIn.Image = global::PDPLite.Properties.Resources.Zoom_in;
      resources.ApplyResources(this.btZoomIn, "btZoomIn");
      this.btZoomIn.Margin = new System.Windows.Forms.Padding(13, 1, 0, 2);
      this.btZoomIn.Name = "btZoomIn";
      this.btZoomIn.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
      //
      // btZoomOut
      //
      this.btZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btZoomOut.Image = global::PDPLite.Properties.Resources.Zoom_out;
      resources.ApplyResources(this.btZoomOut, "btZoomOut");
      this.btZoomOut.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
      this.btZoomOut.Name = "btZoomOut";
      this.btZoomOut.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
      //
      // toolStripLabel1
      //
      this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(30, 1, 0, 2);
      this.toolStripLabel1.Name = "toolStripLabel1";
      resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
      //
      // cbClient
      //
      this.cbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbClient.Margin = new System.Windows.Forms.Padding(5, 0, 1, 0);
      this.cbClient.Name = "cbClient";
      resources.ApplyResources(this.cbClient, "cbClient");
      this.cbClient.SelectedIndexChanged += new System.EventHandler(this.cbClient_SelectedIndexChanged);
      //
      // PDPLite
      //
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tsMain);
      this.Controls.Add(this.ssMain);
      this.Controls.Add(this.spcRoot);
      this.Controls.Add(this.menuStrip1);
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "PDPLite";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Shown += new System.EventHandler(this.PDPLite_Shown);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmDataProcessor_KeyUp);
      this.spcRoot.Panel1.ResumeLayout(false);
      this.spcRoot.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spcRoot)).EndInit();
      this.spcRoot.ResumeLayout(false);
      this.spcPDP.Panel1.ResumeLayout(false);
      this.spcPDP.Panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spcPDP)).EndInit();
      this.spcPDP.ResumeLayout(false);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ssMain.ResumeLayout(false);
      this.ssMain.PerformLayout();
      this.tsMain.ResumeLayout(false);
      this.tsMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.SplitContainer spcRoot;
    private System.Windows.Forms.SplitContainer spcPDP;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.NotifyIcon notifyIcon1;
    private System.Windows.Forms.StatusStrip ssMain;
    private System.Windows.Forms.ToolStrip tsMain;
    private Fenleza.MapJet.MapEditor mvMain;
    private System.Windows.Forms.ToolStripStatusLabel tslInfo;
    private System.Windows.Forms.ToolStripStatusLabel lbXCaption;
    private System.Windows.Forms.ToolStripStatusLabel tslMeanDev;
    private Fenleza.Map.LayerManager layerMan;
    private System.Windows.Forms.ToolTip ttMain;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    private System.Windows.Forms.ToolStripSplitButton btCS;
    private System.Windows.Forms.ToolStripMenuItem wGS84ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aGD66ToolStripMenuItem;
    private System.Windows.Forms.ToolStripStatusLabel lbX;
    private System.Windows.Forms.ToolStripStatusLabel lbYCaption;
    private System.Windows.Forms.ToolStripStatusLabel lbY;
    private System.Windows.Forms.ToolStripStatusLabel lbZone;
    private System.Windows.Forms.ToolStripStatusLabel lbValueCap;
    private System.Windows.Forms.ToolStripStatusLabel lbVal;
    private System.Windows.Forms.ToolStripButton btZoomIn;
    private System.Windows.Forms.ToolStripButton btZoomOut;
    private System.Windows.Forms.ToolStripMenuItem vRTProjectsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem miNewVRTProject;
    private System.Windows.Forms.ToolStripMenuItem miImportVRTProject;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripComboBox cbClient;
    private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem miClients;
    private System.Windows.Forms.ToolStripMenuItem miFarmsPdks;
    private System.Windows.Forms.ToolStripMenuItem miCropsVars;
    private System.Windows.Forms.ToolStripMenuItem miConsumables;
    private System.Windows.Forms.ToolStripMenuItem miDebug;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem productActivationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem miZoomToMap;
    private System.Windows.Forms.ToolStripMenuItem miAbout;
  }
}

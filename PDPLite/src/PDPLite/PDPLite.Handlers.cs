/*
 * Handles the main form's life cycle and user actions. The constructor registers the VRT renderer
 * and loads unit and coordinate-system files from the executable's folder, and the Shown handler
 * runs the database and activation checks before loading clients and calling Init. Clicking a
 * project in the layer manager connects the matching editor; double-clicking loads the project
 * into the STR_VRT_PROJECTS map group, runs the setup wizard if the project is incomplete, then
 * opens the right panel. Editors are always looked up from PDPGlobals.SmartMachines by the
 * project's DeviceCode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenleza.Common;
using Fenleza.Data;
using MelviDex;
using Fenleza.Map;
using Fenleza.MapJet;
using Fenleza.PDP;
using Fenleza.SmartMachines;

namespace PDPLite {
  public partial class PDPLite : System.Windows.Forms.Form {
    public PDPLite() {
      this.ActivateXCEED();
      InitializeComponent();
      try {
        CreateAllRenderers();
        String workFolder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        // UnitMan is loaded once per process because of the IsLoaded guard, while CSMan reloads
        // its file on every construction.
        if (!Fenleza.Common.UnitMan.IsLoaded) {
          Fenleza.Common.UnitMan.Load(workFolder + "\\UnitSystem.xml");
        }
        Fenleza.Map.CSMan.Load(workFolder + "\\CoordSystems.xml");
      }
      catch (Exception ex) {
        ErrHnd.Handle("PDP Lite constructor crashed", ex);
      }
    }

    private void CreateAllRenderers() {
      // === VRT Renderer =================================
      if (!Jet.Contains("VRT Renderer")) {
        Fenleza.Map.IRenderer r = new VRTRenderer();
        Jet.Add(r);
      }
    }

    private void layerMan_MapChanged(Fenleza.Map.IMapLayer l) {
      mvMain.Invalidate();
    }

    private void layerMan_ZoomTo(Fenleza.Map.IMapLayer l) {
      // Layers that are not ISpatial have no extent to zoom to and are ignored.
      Fenleza.Map.ISpatial s = l as Fenleza.Map.ISpatial;
      if (s != null) {
        mvMain.ZoomTo(s.MbrWGS);
        mvMain.Invalidate();
      }
    }

    private void layerMan_AddNewVRTProjectClicked(Fenleza.VRT.VRTRef vr) {
    }

    private void layerMan_LayerClicked(Fenleza.Map.IMapLayer l) {
      tslInfo.Text = l.ToString();
      mvMain.SelectTool("Drag View");
      Fenleza.SmartMachines.IVRTEditor ed = Fenleza.PDP.PDPGlobals.SmartMachines.GetVRTEditor((l as VRTProjectLayer).VRT.DeviceCode);
      Fenleza.SmartMachines.VRTProjectLayer vrtpl = l as Fenleza.SmartMachines.VRTProjectLayer;
      // If no editor matches the layer's DeviceCode, nothing is connected and the view is left as
      // is.
      if (ed != null) {
        ed.Connect(vrtpl);
        this.ctlVRT.SelectExporter(ed.Exporter);
        // Zooms only when a first prescription exists and its zones are a polygon layer; other
        // zone types keep the current view.
        if ((vrtpl.VRT.Count > 0) && (vrtpl.VRT[0].Zones != null) && vrtpl.VRT[0].Zones is Fenleza.Map.PolygonLayer) {
          mvMain.ZoomTo((vrtpl.VRT[0].Zones as Fenleza.Map.PolygonLayer).MbrWGS);
          mvMain.Refresh();
        }
      }
    }

    private void layerMan_VRTProjectDoubleClicked(Fenleza.VRT.VRTRef vr) {
      // The projects map group is looked up by its resource name and created visible on first use.
      Fenleza.Map.MapGroup l = mvMain[Properties.Resources.STR_VRT_PROJECTS] as Fenleza.Map.MapGroup;
      if (l == null) {
        l = new Fenleza.Map.MapGroup(Properties.Resources.STR_VRT_PROJECTS);
        l.Visible = true;
        mvMain.Add(l);
      }
      if (Fenleza.Data.DBMan.MasterVersion == PAMVersion.Version8) {
        //only one VRT project per map position is allowed by Ag 8.
        l.Clear();
      }
      Fenleza.SmartMachines.VRTProjectLayer vrtpl = null;
      // A project already on the map under this name is reused. Otherwise the DataModel is
      // reloaded, the rows for vr.ID are loaded into it, and the project is fetched by vr.UID with
      // its first prescription made active.
      if (l.Contains(vr.Name)) {
        vrtpl = l[vr.Name] as Fenleza.SmartMachines.VRTProjectLayer;
      }
      else {
        vrtpl = new Fenleza.SmartMachines.VRTProjectLayer();
        PDPGlobals.DataModel = Fenleza.Data.DBGeneric.Load();
        GenericData GD = PDPGlobals.DataModel;
        DBVRT.Load(GD, vr.ID);
        MelviDex.VRTProject vrtp = GD[vr.UID] as MelviDex.VRTProject;
        vrtpl.VRT = vrtp;
        vrtpl.ActivePrescriptionIdx = 0;
        vrtpl.Visible = true;
        l.Add(vrtpl);
      }

      // Setup is needed when there is no paddock, the season is zero or less, there are no
      // prescriptions, or the first prescription has no zones; for example, Season 0 sends the
      // project to the wizard.
      bool NeedsSetup = vrtpl.VRT.Paddock == null;
      NeedsSetup |= vrtpl.VRT.Season <= 0;
      NeedsSetup |= vrtpl.VRT.Count <= 0;
      // The zones check runs only when Count is above zero, so VRT[0] is never read from an empty
      // project.
      if (!NeedsSetup) {
        NeedsSetup |= vrtpl.VRT[0].Zones == null;
      }

      if (NeedsSetup) {
        Fenleza.VRT.FrmNewVRTProject vrtWiz = new Fenleza.VRT.FrmNewVRTProject(mvMain, vrtpl.VRT);
        vrtWiz.VRTL = vrtpl;
        DialogResult dr = vrtWiz.ShowDialog();
        // On cancel the layer stays in the map group, but no editor is connected and the right
        // panel is not opened.
        if (dr != System.Windows.Forms.DialogResult.OK) {
          return; // abort VRT project wizard
        }
      }

      Fenleza.SmartMachines.IVRTEditor ed = Fenleza.PDP.PDPGlobals.SmartMachines.GetVRTEditor(vrtpl.VRT.DeviceCode);
      if (ed != null) {
        ed.Connect(vrtpl);
      }
      else {
        // An unknown controller stops here with a message, leaving the right panel in its previous
        // mode.
        MessageBox.Show(Properties.Resources.MSG_UNSUPP_VRT_BOX, Properties.Resources.STR_UNKNOWN_VRT_CONTROLLER, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }
      ctlVRT.SelectExporter(ed.Exporter);

      SetRightMode(RightPanelModeEnum.rpVRT);
      if (vrtpl.ActivePrescription != null) {
        if (vrtpl.ActivePrescription.Zones != null) {
          mvMain.ZoomTo((vrtpl.ActivePrescription.Zones as Fenleza.Map.ISpatial).MbrWGS);
        }
      }
      mvMain.Invalidate();
    }

    private void mvMain_KeyPress(object sender, KeyPressEventArgs e) {
      Char ch = e.KeyChar;
      switch (ch) {
        case '+':
        case '-':
          if (ch == '+')
            mvMain.ZoomIn();
          else
            mvMain.ZoomOut();
          break;
        case ',':
          break;
      }
    }

    private void FrmDataProcessor_KeyUp(object sender, KeyEventArgs e) {
    }

    private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e) {
      mvMain.ZoomOut();
    }

    private void zoomInToolStripMenuItem_Click(object sender, EventArgs e) {
      mvMain.ZoomIn();
    }

    private void miZoomToMapClick(object sender, EventArgs e) {
      mvMain.ZoomTo(1.0);
    }

    private void miAbout_Click(object sender, EventArgs e) {
      FrmAbout f_About = new FrmAbout();
      f_About.ShowDialog();
    }

    private void miPrint_Click(object sender, EventArgs e) {
    }

    private void ActivateXCEED() {
      Xceed.Editors.Licenser.LicenseKey = "YOUR-XCEED-EDITORS-LICENSE-KEY";
      Xceed.Grid.Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";
      Xceed.SmartUI.Licenser.LicenseKey = "YOUR-XCEED-SMARTUI-LICENSE-KEY";
    }

    private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {

    }

    private void miImportVRTProject_Click(object sender, EventArgs e) {
      // Imports into a fresh GenericData rather than the shared DataModel, then hands the layer to
      // FrmESRIImporter; the tree refreshes only when that dialog returns OK.
      VRTImport.ESRIVRTImporter esi = new VRTImport.ESRIVRTImporter();
      OpenFileDialog openShape = new OpenFileDialog();
      openShape.InitialDirectory = Properties.Settings.Default.LastESRIImportPath;
      openShape.Filter = "ESRI Shape Files (*.shp)|*.shp";
      openShape.Title = "Select ESRI Shape Polygon File";
      if (openShape.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        String ESRIShapeFileName = openShape.FileName;
        // The folder is remembered as soon as a file is chosen, even if the import then fails.
        Properties.Settings.Default.LastESRIImportPath = Path.GetDirectoryName(ESRIShapeFileName);
        Properties.Settings.Default.Save();
        esi.Connect(ESRIShapeFileName);
        GenericData gd = new GenericData();
        MelviDex.VRTProject vrtp = esi.Import(gd);
        if (vrtp != null) {
          Fenleza.SmartMachines.VRTProjectLayer vrtpl = new VRTProjectLayer(vrtp);
          FrmESRIImporter esii = new FrmESRIImporter(vrtpl);
          if (esii.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            layerMan.RefreshTree();
          }
        }
        else {
          String error = esi.ErrorMessage;
          // A failed import shows its error unless the importer reports that the user aborted.
          if (esi.ImportResult != VRTImport.VRTImportResult.AbortedByUser) {
            MessageBox.Show(error, Properties.Resources.STR_INVALID_ESRI_SHAPE_FILE, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }

    private void PDPLite_Shown(object sender, EventArgs e) {
      try {
        this.Text = this.Text + " [" + Application.ProductVersion + "]";
        // A failed database check or activation check closes the form and exits before any clients
        // are loaded.
        if (!Data.DBStartCheck.Check()) {
          this.Close();
          System.Windows.Forms.Application.Exit();
          return;
        }
        else {
          // Activation Check
          if (!Licensing.ProductActivation.CheckActivation(false)) {
            this.Close();
            System.Windows.Forms.Application.Exit();
            return;
          }
        }
        RefreshClients();
      }
      catch (Exception Ex) {
        // An exception in the checks or client loading is reported, and the return skips Init.
        ErrHnd.Handle("PDPLite start check failed.", Ex);
        return;
      }
      // Runs after RefreshClients, so the client combo box is already filled.
      Init();
    }

    private void cbClient_SelectedIndexChanged(object sender, EventArgs e) {
      // Also raised when RefreshClients sets SelectedIndex, not only by the user.
      SelectClient();
    }

    private void miClients_Click(object sender, EventArgs e) {
      FrmClients fc = new FrmClients();
      fc.ShowDialog();
      if (fc.IsClientsListChanged) {
        RefreshClients();
      }
      if (fc.IsClientChanged) {
        Fenleza.Data.DBMan.Connect(fc.ClientID);
        foreach (Data.ClientRef c in cbClient.Items) if (c.ClientID == fc.ClientID) cbClient.SelectedItem = c;
        SelectClient();
      }
    }

    private void miFarmsPdks_Click(object sender, EventArgs e) {
      FrmFarmPaddocks ffp = new FrmFarmPaddocks();
      try {
        ffp.ShowDialog();
        // Reloads the shared DataModel after the dialog closes so later wizards see the edits; an
        // error from either step goes to ErrHnd.
        PDPGlobals.DataModel = DBGeneric.Load();
      }
      catch (Exception ex) {
        ErrHnd.Handle("Farm/Paddocks editor crashed", ex);
      }
    }

    private void miCropsVars_Click(object sender, EventArgs e) {
      FrmCropsVarieties fcv = new FrmCropsVarieties();
      try {
        fcv.ShowDialog();
        PDPGlobals.DataModel = DBGeneric.Load();
      }
      catch (Exception ex) {
        ErrHnd.Handle("Crops/Varieties editor crashed", ex);
      }
    }

    private void miConsumables_Click(object sender, EventArgs e) {
      IVRTEditor vrtEd = null;
      // The dialog gets the editor of the exporter selected in ctlVRT, or null when ctlVRT, its
      // exporter or that exporter's editor is missing.
      if ((ctlVRT != null) && (ctlVRT.Exporter != null) && (ctlVRT.Exporter.VRTEditor != null)) {
        vrtEd = ctlVRT.Exporter.VRTEditor;
      }
      FrmConsumables fc = new FrmConsumables(vrtEd);
      try {
        fc.ShowDialog();
      }
      catch (Exception ex) {
        ErrHnd.Handle("VRT Consumables editor crashed", ex);
      }
    }

    private void OnVRTRefresh(Fenleza.Map.IMapVisibleLayer AVRTLayer) {
      // Called by ctlVRT's ZoomAndRefresh: shows the layer, zooms to it when it is a polygon
      // layer, and resets the tool to Drag View.
      AVRTLayer.Visible = true;
      if (AVRTLayer is Fenleza.Map.PolygonLayer) {
        mvMain.ZoomTo((AVRTLayer as Fenleza.Map.PolygonLayer).MbrWGS);
      }
      mvMain.SelectTool("Drag View");
      mvMain.Invalidate();
    }

    private void OnSaveVRTProject(Fenleza.Map.IMapVisibleLayer AVRTLayer) {
      // Called by ctlVRT's SaveVRTPRoject so the tree lists the saved project.
      layerMan.RefreshTree();
    }

    private void miNewVRTProject_Click(object sender, EventArgs e) {
      // Lists distinct layers holding polygon objects outside the System and Layout groups; the
      // object type is written as the byte value of the Polygon enum member.
      String sql = "SELECT DISTINCT Layers.LayerID AS [LayerID]" +
       ", Layers.LayerGroupID AS [GroupID]" +
       ", Layers.Description AS [Layer]" +
       ", LayerGroups.Description AS [Group]" +
       ", Objects.ObjectType AS [OT]" +
       " FROM (Layers" +
       " LEFT JOIN LayerGroups ON Layers.LayerGroupID=LayerGroups.LayerGroupID)" +
       " INNER JOIN Objects ON Objects.LayerID=Layers.LayerID" +
       " WHERE ";
      sql += "LayerGroups.Description<>'System' AND LayerGroups.Description<>'Layout' AND Objects.ObjectType=" + ((Byte)(Fenleza.Data.DBMapObjectType.otPolygon)).ToString();
      System.Data.DataTable dtMaps = DBMan.MapSelect(sql);
      if (dtMaps.Rows.Count == 0) {
        MessageBox.Show(Properties.Resources.MSG_NO_VRT_MAPS_FOUND, Properties.Resources.STR_NO_MAPS_FOUND, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      List<MelviDex.ISetupObject> flt = PDPGlobals.FarmsFiltered;
      if (flt.Count == 0) {
        MessageBox.Show(Properties.Resources.MSG_FARMS_NOT_FOUND, Properties.Resources.STR_FARMS_NOT_FOUND, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.DialogResult = DialogResult.Cancel;
        return;
      }

      // Unlike the double-click path, no existing project is passed. On OK, VRTL holds the
      // wizard's layer, which is connected to the editor for its DeviceCode before the right panel
      // opens.
      Fenleza.VRT.FrmNewVRTProject f_NewVRTWiz = new Fenleza.VRT.FrmNewVRTProject(mvMain, null);
      if (f_NewVRTWiz.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        Fenleza.SmartMachines.VRTProjectLayer vrtLayer = f_NewVRTWiz.VRTL;
        IVRTEditor vrtEditor = Fenleza.PDP.PDPGlobals.SmartMachines.GetVRTEditor(vrtLayer.VRT.DeviceCode);
        if (vrtEditor != null) {
          vrtEditor.Connect(vrtLayer);
          this.ctlVRT.SelectExporter(vrtEditor.Exporter);
        }
        SetRightMode(RightPanelModeEnum.rpVRT);
        layerMan.RefreshTree();
        mvMain.Invalidate();
      }
    }

    private void miDebug_Click(object sender, EventArgs e) {
      // Reruns the start-up database check and exits the application if it fails.
      if (!Data.DBStartCheck.Check()) {
        System.Windows.Forms.Application.Exit();
      }
    }

    private void productActivationToolStripMenuItem_Click(object sender, EventArgs e) {
      // Runs the activation check with true, where startup passes false.
      Licensing.ProductActivation.CheckActivation(true);
    }
  }
}

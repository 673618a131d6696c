/*
 * Sets up the main form's VRT panel and machine list, switches the working client database, and
 * fills the client selector. At startup RefreshClients runs before Init, and setting the combo box
 * index there raises SelectedIndexChanged. That means SelectClient can run before ctlVRT exists,
 * which is harmless because hiding the right panel never touches ctlVRT. Init, SelectClient and
 * the menu handlers share PDPGlobals and reload its DataModel whenever the connected database
 * changes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PDPLite {
  public partial class PDPLite : Form {
    private enum RightPanelModeEnum { rpHidden, rpPalette, rpVRT, rpUndefined };

    /// <summary>
    /// Built in Init rather than by the designer, so it stays null until Init has run.
    /// </summary>
    private Fenleza.PDP.CtrlVRTProject ctlVRT;

    /// <summary>
    /// Starts as rpUndefined so the first SetRightMode call always applies, since no real request
    /// equals it.
    /// </summary>
    private RightPanelModeEnum OldMode = RightPanelModeEnum.rpUndefined;

    public void Init() {
      try {
        layerMan.ViewMode = Fenleza.Map.LayerManager.LMModeType.lmVRTProjects;
        layerMan.RefreshTree();
        layerMan.RefreshFilter();
        Fenleza.PDP.PDPGlobals.SmartMachines = new Fenleza.SmartMachines.SM3();
        String workFolder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        Fenleza.PDP.PDPGlobals.SmartMachines.ReLoadMachines(workFolder);
        ctlVRT = new Fenleza.PDP.CtrlVRTProject();
        ctlVRT.Visible = false;
        ctlVRT.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        ctlVRT.Location = new System.Drawing.Point(3, 9);
        ctlVRT.Name = "ctlVRT";
        ctlVRT.ZoomAndRefresh += new Fenleza.SmartMachines.UpdateViewFunc(this.OnVRTRefresh);
        ctlVRT.SaveVRTPRoject += new Fenleza.SmartMachines.UpdateViewFunc(this.OnSaveVRTProject);
        spcPDP.Panel2.Controls.Add(ctlVRT);
        SetRightMode(RightPanelModeEnum.rpHidden);
        Fenleza.PDP.PDPGlobals.DataModel = Fenleza.Data.DBGeneric.Load();
      }
      catch (Exception ex) {
        ErrHnd.Handle("PDP Lite failed to initialise", ex);
      }
    }

    private void SetRightMode(RightPanelModeEnum AMode) {
      // A repeat request for the current mode returns at once; rpPalette has no case, so it only
      // records the mode.
      if (AMode == OldMode)
        return;
      OldMode = AMode;
      switch (AMode) {
        case RightPanelModeEnum.rpHidden:
          spcPDP.Panel2Collapsed = true;
          break;
        case RightPanelModeEnum.rpVRT:
          // The right panel gets the control's width plus 10 pixels; with spcPDP 1200 wide and
          // ctlVRT 300 wide, SplitterDistance becomes 1200 - 310 = 890.
          SetRightSplitterDistance(ctlVRT.Width + 10);
          spcPDP.Panel2Collapsed = false;
          ctlVRT.Visible = true;
          break;
      }
    }

    private void SetRightSplitterDistance(Int32 ARightPanelWidth) {
      spcPDP.SplitterDistance = spcPDP.Width - ARightPanelWidth;
    }

    private void SelectClient() {
      Data.ClientRef c = cbClient.SelectedItem as Data.ClientRef;
      // Picking the client already selected does nothing, so no reconnect or reload happens.
      if (Fenleza.PDP.PDPGlobals.SelectedClientID != c.ClientID) {
        Fenleza.PDP.PDPGlobals.SelectedClientID = c.ClientID;
        Fenleza.Data.DBMan.Connect(Fenleza.PDP.PDPGlobals.SelectedClientID);
        // The stored last client and the filter change only when the choice differs from the saved
        // one.
        if (Properties.Settings.Default.LastClient != Fenleza.PDP.PDPGlobals.SelectedClientID) {
          Properties.Settings.Default.LastClient = Fenleza.PDP.PDPGlobals.SelectedClientID;
          Properties.Settings.Default.Save();
          Fenleza.PDP.PDPGlobals.DropFilter();
        }
        Fenleza.PDP.PDPGlobals.DataModel = Fenleza.Data.DBGeneric.Load();
        layerMan.RefreshTree();
        layerMan.RefreshFilter();
        SetRightMode(RightPanelModeEnum.rpHidden);
        // The map is emptied because its layers came from the previous client's database.
        mvMain.Map.Clear();
        mvMain.Invalidate();
      }
    }

    private void RefreshClients() {
      System.Data.DataTable clients = Data.DBClients.Load();
      if (cbClient.Items.Count > 0)
        cbClient.Items.Clear();
      // Falls back to the first client when the saved last client is not in the list.
      Int32 selectedIdx = 0;
      for (int i = 0; i < clients.Rows.Count; i++) {
        Data.ClientRef c = new Data.ClientRef(clients.Rows[i]);
        if (c.ClientID == Properties.Settings.Default.LastClient) {
          selectedIdx = i;
          Fenleza.PDP.PDPGlobals.DF.Load();
        }
        cbClient.Items.Add(c);
      }
      if (cbClient.Items.Count > 0)
        cbClient.SelectedIndex = selectedIdx;
    }
  }
}

/*
 * Fills one tree view with whichever of three lists is active: the layers of a MapGroup,
 * variable-rate projects read from the VRTProjects table, or images read from the Images table.
 * Project and image rows pass the global filter in PDPGlobals.DF, are sorted, and are then grouped
 * into farm, paddock and season nodes whose leaf nodes carry a VRTRef or ImageRef in Tag. Mouse
 * handlers read svTreeView.SelectedItem and its Tag, pick a context menu from the Tag's runtime
 * type, and the menu handlers act on that same selected item. Changes to layers are not drawn here
 * but reported through MapChanged, ZoomTo, LayerClicked and the VRT events, and most of them
 * rebuild the tree from scratch with SetMap. CurrentNode records which node is drawn in BoldFont
 * so that the next selection can set it back to SlimFont.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Fenleza.Data;
using Fenleza.PDP;
using Fenleza.VRT;
using Fmt.ESRI;
using Xceed.SmartUI.Controls.TreeView;


namespace Fenleza.Map
{
  internal partial class LayerManager : UserControl
  {
    /// <summary>
    /// Which list the tree shows; SetViewMode builds the tree for lmLayers, lmVRTProjects and
    /// lmImages, and lmDatasets matches none of its cases.
    /// </summary>
    public enum LMModeType
    {
      lmLayers = 0,
      lmDatasets = 1,
      lmImages = 2,
      lmVRTProjects = 3,
    }

    /// <summary>
    /// Handlers get the layer the action applies to; for a whole map group it is the MapGroup itself.
    /// </summary>
    public delegate void LayerViewEventHandler(IMapLayer l);

    public static string ItemTag = "";
    private MapGroup _Map;
    private IMapLayer _SelectedLayer;
    private LMModeType _ViewMode;

    /// <summary>
    /// Tree icons: farm and paddock nodes get iconFarm and iconPdk, and the lamp pair shows whether
    /// a visible layer is on or off.
    /// </summary>
    private Bitmap iconFarm;
    private Bitmap iconPdk;
    private Bitmap iconLampOn;
    private Bitmap iconLampOff;
    /// <summary>
    /// Both fonts are built from the tree's own font in the constructor, so they differ from it
    /// only in weight.
    /// </summary>
    private Font BoldFont;
    private Font SlimFont;

    /// <summary>
    /// The node currently drawn in BoldFont; it is set back to SlimFont when another node is
    /// picked, and SetMap moves it to the rebuilt node with the same Tag.
    /// </summary>
    private Node CurrentNode;

    public event LayerViewEventHandler LayerDoubleClicked;
    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public event VRTViewEventHandler VRTProjectDoubleClicked;
    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public event LayerViewEventHandler LayerClicked;
    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public event LayerViewEventHandler MapChanged;
    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public event LayerViewEventHandler ZoomTo;
    [Browsable(true)]
    public event VRTViewEventHandler AddNewVRTProjectClicked;
    [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
    public event LayerViewEventHandler PrintLayer;

    /// <summary>
    /// Setting this clears and rebuilds the whole layer tree through SetMap.
    /// </summary>
    public MapGroup Map
    {
      get { return _Map; }
      set { SetMap(value); }
    }
    /// <summary>
    /// Setting this selects and bolds the tree node whose Tag is the given layer.
    /// </summary>
    public IMapLayer SelectedLayer
    {
      get { return _SelectedLayer; }
      set { SelectLayer(value); }
    }
    public LMModeType ViewMode
    {
      get { return _ViewMode; }
      set {  }
    }

    public LayerManager()
    {
      InitializeComponent();

      iconFarm = PDPLite.Properties.Resources.Farm;
      iconPdk = PDPLite.Properties.Resources.BrownDot;
      iconLampOn = PDPLite.Properties.Resources.LampOn16;
      iconLampOff = PDPLite.Properties.Resources.LampOff16;
      SlimFont = new Font(svTreeView.Font, FontStyle.Regular);
      BoldFont = new Font(svTreeView.Font, FontStyle.Bold);
      gbFilter.Visible = false;
      // The panel starts in project mode, so the first RefreshTree builds the VRT project tree
      // with the filter box shown.
      _ViewMode = LMModeType.lmVRTProjects;
      // The crop label and its caption are shown only when DBMan.IsPAM is true.
      lbCrop.Visible = DBMan.IsPAM;
      lbCropCaption.Visible = DBMan.IsPAM;
      
      // The property grid panel starts collapsed, so the tree fills the left panel from y = 3 down
      // to 2 pixels above its bottom edge.
      spcMain.Panel2Collapsed = true;
      svTreeView.Location = new Point(3, 3);
      svTreeView.Height = spcMain.Panel1.Height - svTreeView.Location.Y - 2;
      svTreeView.Visible = true;

      // The filter is always replaced by a new one, but saved settings are loaded only when a
      // client is set (ClientID > 0); otherwise the new DataFilter keeps its defaults.
      PDPGlobals.DF = new DataFilter();
      if (DBMan.ClientID > 0)
      {
        PDPGlobals.DF.Load();
        // The captions use the database's own names for farm and paddock with a colon added, and
        // fall back to "Farm:" and "Paddock:" when those names are null.
        if (DBMan.FarmName == null)
        { 
          lbFarmCap.Text = "Farm:";
        }
        else
        {
          lbFarmCap.Text = DBMan.FarmName + ":";
        }

        if (DBMan.PdkName == null)
          lbPdkCap.Text = "Paddock:";
        else
          lbPdkCap.Text = DBMan.PdkName + ":";
      }
    }

    public void SetDebugMode()
    {
      svTreeView.Location = new Point(3, 3);
      svTreeView.Height = spcMain.Panel1.Height - svTreeView.Location.Y - 2;
    }

    /// <summary>
    /// Rebuilds whatever list the current view mode shows, reading the database again for projects
    /// and images.
    /// </summary>
    public void RefreshTree()
    {
      SetViewMode(ViewMode);
    }

    /// <summary>
    /// Call this after the farm or paddock naming or the filter changes; it resets the captions and
    /// copies the filter values into the labels.
    /// </summary>
    public void RefreshFilter()
    {
      if (DBMan.FarmName == null)
        lbFarmCap.Text = "Farm:";
      else
        lbFarmCap.Text = DBMan.FarmName + ":";
      if (DBMan.PdkName == null)
        lbPdkCap.Text = "Paddock:";
      else
        lbPdkCap.Text = DBMan.PdkName + ":";
      UpdateFilterPanel();
    }

    private void SetViewMode(LMModeType AMode)
    {
      switch (AMode)
      {
        // The layer list is not filtered, so the filter box is hidden; the project and image lists
        // show it.
        case LMModeType.lmLayers : { SetMap(_Map); FilterVisible = false; break; }
        case LMModeType.lmVRTProjects : { FilterVisible = true; SetVRT(); break; }
        case LMModeType.lmImages: { FilterVisible = true; SetImages(); break; }
      }
    }

    private void SetMap(MapGroup map)
    {
      _Map = map;
      IMapLayer l;
      Node n;
      IMapVisibleLayer vl;
      Node vln;

      // The tree is cleared before the null check, so passing null leaves an empty tree.
      svTreeView.Items.Clear();
      svTreeView.ShowPlusMinus = true;
      if (map == null) return;

      // Every top-level layer hangs under this single root node.
      Node rootNode = new Node("TODO: remove this node");
      foreach (object o in _Map)
      {
        l = (IMapLayer)o;
        n = new Node(l.Name);
        n.Tag = l;
        // A layer that is itself a MapGroup is a group: its members become child nodes one level
        // deep; as at the top level, those that implement IMapVisibleLayer get a lamp icon and a
        // MouseDown handler.
        if (l is MapGroup)
        {
          foreach (object vo in (l as MapGroup))
          {
            vl = vo as IMapVisibleLayer;
            vln = new Node((vo as IMapLayer).Name);
            vln.Tag = vo;
            if (vl != null)
            {
              vln.MouseDown += new MouseEventHandler(LayerNode_MouseDown);
              if (vl.Visible)
                vln.Image = iconLampOn;
              else
                vln.Image = iconLampOff;
            }
            n.Items.Add(vln);
            // Because the tree is rebuilt on every change, the bold marking is carried over by
            // matching the old CurrentNode's Tag to the new group member node.
            if ((CurrentNode != null) && (vo == CurrentNode.Tag))
            {
              vln.Font = BoldFont;
              CurrentNode = vln;
            }
          }
        }
        else
        {
          // Top-level layers get a lamp icon and a click handler only when they implement
          // IMapVisibleLayer.
          if (l is IMapVisibleLayer)
          {
            n.MouseDown += new MouseEventHandler(LayerNode_MouseDown);
            if ((l as IMapVisibleLayer).Visible)
              n.Image = iconLampOn;
            else
              n.Image = iconLampOff;
          }
        }

        n.Tag = l;
        rootNode.Items.Add(n);
      }

      svTreeView.Items.Add(rootNode);
    }

    /// <summary>
    /// Runs on MouseDown of a node but works on svTreeView.SelectedItem, not on the sender;
    /// grouping nodes in the project tree have no Tag and so change neither the bold marking nor
    /// the events.
    /// </summary>
    private void LayerNode_MouseDown(object sender, MouseEventArgs e)
    {
      if (svTreeView.SelectedItem.Tag != null)
      {
        if ((CurrentNode != null) && (CurrentNode.Tag != null) && (CurrentNode != svTreeView.SelectedItem))
          CurrentNode.Font = SlimFont;
        if ((CurrentNode == null) || ((CurrentNode.Tag != null) && (CurrentNode != svTreeView.SelectedItem)))
        {
          CurrentNode = svTreeView.SelectedItem as Node;
          CurrentNode.Font = BoldFont;
        }
      }

      Object o = svTreeView.SelectedItem.Tag;
      if ((o != null) && (o is IMapLayer))
      {
        // The cast is to IMapVisibleLayer, so a layer that is not visible-capable leaves
        // _SelectedLayer null even though LayerClicked still gets it.
        _SelectedLayer = (svTreeView.SelectedItem.Tag as IMapVisibleLayer);
        if (CurrentNode != null) CurrentNode.Font = SlimFont;
        svTreeView.SelectedItem.Font = BoldFont;
        CurrentNode = svTreeView.SelectedItem as Node;
        if (LayerClicked != null)
          LayerClicked.Invoke((svTreeView.SelectedItem as Node).Tag as IMapLayer);
      }
      // A project leaf is opened once, by the left click in svTreeView_MouseClick.
      if ((o != null) && (o is VRTRef))
      {
        ViewMode = LMModeType.lmVRTProjects;
        
      }
    }

    private void SelectLayer(IMapLayer ALayer)
    {
      if (DesignMode) return;
      if (CurrentNode != null) CurrentNode.Font = SlimFont;
      // Layers hang under the root node and group members under their group, so every level of
      // the tree is compared with the layer; every match is selected and bolded.
      Stack Nodes = new Stack();
      foreach (Node n in svTreeView.Items) Nodes.Push(n);
      while (Nodes.Count > 0)
      {
        Node n = Nodes.Pop() as Node;
        foreach (Node c in n.Items) Nodes.Push(c);
        if (n.Tag == ALayer)
        {
          n.Select();
          n.Font = BoldFont;
          CurrentNode = n;
        }
      }
    }

    private void LoadSelectedObject()
    {
      // Only the project list can be opened; in the other modes a double click or Load does
      // nothing here.
      switch (ViewMode)
      {
        case LMModeType.lmVRTProjects:
        {
          if ((svTreeView.SelectedItem as Node).Tag is VRTRef)
              VRTProjectDoubleClicked.Invoke((svTreeView.SelectedItem as Node).Tag as VRTRef);
          break;
        }
      }
    }

    private void svTreeView_ItemDoubleClick(object sender, Xceed.SmartUI.SmartItemEventArgs e)
    {
      LoadSelectedObject();
    }

    private void miLloadDataset_Click(object sender, EventArgs e)
    {
      LoadSelectedObject();
    }

    /// <summary>
    /// A right click opens the menu that fits the selected node's Tag, and a left click on a
    /// project leaf opens the project at once.
    /// </summary>
    private void svTreeView_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        // Nothing is shown when the selection is not a Node, or when GetContextMenu finds no menu
        // for its Tag.
        if (!(svTreeView.SelectedItem is Node)) return;
        Object o = svTreeView.SelectedItem.Tag;
        ContextMenuStrip cms = GetContextMenu(o);
        if (cms != null)
          cms.Show(svTreeView, e.Location);
      }
      else
      {
        if (e.Button == MouseButtons.Left)
        {
          if (svTreeView.SelectedItem != null)
          {
            Object o = svTreeView.SelectedItem.Tag;
            if (o is VRTRef)
              LoadSelectedObject();
          }
        }
      }
    }

    /// <summary>
    /// The layer is removed by name from the map that holds it, which may be a nested group, and
    /// then the whole tree is rebuilt.
    /// </summary>
    private void miRemoveLayer_Click(object sender, EventArgs e)
    {
      IMapLayer l = (svTreeView.SelectedItem.Tag as IMapLayer);

      (l.Map as MapGroup).Remove(l.Name);
      SetMap(_Map);
      this.Invalidate();
      if (MapChanged != null)
        MapChanged.Invoke(l);
    }

    /// <summary>
    /// Shared by the Visible items of the layer, data-layer and image-layer menus; it flips the
    /// layer's visibility and swaps only the selected node's lamp icon.
    /// </summary>
    private void miLayerVisible_Click(object sender, EventArgs e)
    {
      IMapVisibleLayer vl = (svTreeView.SelectedItem.Tag as IMapVisibleLayer);

      vl.Visible = !vl.Visible;
      if(vl.Visible)
        svTreeView.SelectedItem.Image = iconLampOn;
      else
        svTreeView.SelectedItem.Image = iconLampOff;
      if (MapChanged != null)
        MapChanged.Invoke(vl);
    }

    private void miZoomTo_Click(object sender, EventArgs e)
    {
      if (ZoomTo != null)
      {
        IMapVisibleLayer vl = (svTreeView.SelectedItem.Tag as IMapVisibleLayer);
        ZoomTo.Invoke(vl);
      }
    }

    /// <summary>
    /// Chooses the menu by the Tag's simple type name, so a subclass falls to the default case; any
    /// other IMapVisibleLayer gets the generic layer menu, and a null Tag or an unknown type gives
    /// null.
    /// </summary>
    private ContextMenuStrip GetContextMenu(object ATag)
    {
      ContextMenuStrip result = null;

      if (ATag != null)
      {
        Type t = ATag.GetType();
        switch(t.Name)
        {
          case("MapGroup"):
          {
            result = cmsMap;
            break;
          }
          case "PAMDataSet":
          {
            result = cmsDataset;
            break;
          }
          case "MapDataLayer2":
          {
            // The Visible item's check mark is set from the layer just before the menu opens,
            // since the menus are shared and keep no state of their own.
            miDataLayerVisible.Checked = (ATag as IMapVisibleLayer).Visible;
            result = cmsDataLayer;
            break;
          }
          case "MapDataImageLayer":
          {
            miImageLayerVisible.Checked = (ATag as IMapVisibleLayer).Visible;
            result = cmsImageLayer;
            break;
          }
          case "DTContainer":
          {
            result = cmsRootContainer;
            break;
          }
          case "VRTRef":
          {
            result = cmsVRTProject;
            break;
          }
          default:
          {
            if (ATag is IMapVisibleLayer)
            {
              miLayerVisible.Checked = (ATag as IMapVisibleLayer).Visible;
              result = cmsVisibleLayer;
            }
            
            break;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Turns on every member of the group that implements IMapVisibleLayer and sends one MapChanged
    /// for the group; the tree icons are not redrawn here.
    /// </summary>
    private void miMapVisible_Click(object sender, EventArgs e)
    {
      MapGroup m = (svTreeView.SelectedItem.Tag as MapGroup);
      foreach (IMapLayer l in m)
      {
        if (l is IMapVisibleLayer) (l as IMapVisibleLayer).Visible = true;
      }
      if (MapChanged != null)
        MapChanged.Invoke(m);
    }

    private void miMapClear_Click(object sender, EventArgs e)
    {
      MapGroup m = (svTreeView.SelectedItem.Tag as MapGroup);

      // An empty group is left alone with no prompt; otherwise the tree is rebuilt and MapChanged
      // is raised even when the user cancels.
      if(m.Count>0)
      {
        if (MessageBox.Show(PDPLite.Properties.Resources.MSG_CLEAR_GROUP_PROMPT, PDPLite.Properties.Resources.STR_WARNING,
          MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
          m.Clear();

        SetMap(_Map);
        this.Invalidate();
        if (MapChanged != null)
          MapChanged.Invoke(m);
      }
    }

    /// <summary>
    /// Same as miMapVisible_Click but sets every visible-capable member to hidden.
    /// </summary>
    private void miMapHide_Click(object sender, EventArgs e)
    {
      MapGroup m = (svTreeView.SelectedItem.Tag as MapGroup);
      foreach (IMapLayer l in m)
      {
        if (l is IMapVisibleLayer) (l as IMapVisibleLayer).Visible = false;
      }
      if (MapChanged != null)
        MapChanged.Invoke(m);
    }

    private void miCollapseAll_Click(object sender, EventArgs e)
    {
      Node n = (svTreeView.SelectedItem as Node);
      // The root node is recognised by its caption: on the root each farm node is collapsed and
      // the root stays open; on any other node only that node collapses.
      if(n.Text == DBMan.FarmNamePlural)
      {
        foreach(Node sn in n.Items)
          sn.Expanded = false;
      }
      else
      {
        n.Expanded = false;
      }
    }

    private void miSubsetDataLayer_Click(object sender, EventArgs e)
    {
      Object t = svTreeView.SelectedItem;
    }

    private void btEditFilter_Click(object sender, EventArgs e)
    {
      FrmFilter frm = new FrmFilter(PDPGlobals.DF);
      frm.Init();
      // On OK the dialog's filter replaces the global one, the labels are updated, and the
      // filtered list for the current mode is rebuilt; the layer list is not filtered and so is
      // not rebuilt.
      if (frm.ShowDialog() == DialogResult.OK)
      {
        PDPGlobals.DF = frm.DF;
        UpdateFilterPanel();
        switch (_ViewMode)
        {
          case LMModeType.lmVRTProjects: 
            {
              SetVRT();
              break;
            }
          case LMModeType.lmImages:
            {
              SetImages();
              break;
            }
        }
      }
    }

    private void UpdateFilterPanel()
    {
      lbFarm.Text = PDPGlobals.DF.Farm;
      lbPaddock.Text = PDPGlobals.DF.Pdk;
      lbSeason.Text = PDPGlobals.DF.StrSeason;
      lbCrop.Text = PDPGlobals.DF.Crop;
    }
    /// <summary>
    /// Reads every project with positive farm and field IDs, keeps those that pass the filter,
    /// looks up farm and paddock names for each, and groups them under a single root.
    /// </summary>
    private void SetVRT()
    {
      // Select VRT projects
      string sql = "SELECT ProjectID, FarmID, FieldID, ProjectName, TheDate, VRTType, [Year], [GUID] "
          + "FROM VRTProjects WHERE FarmID > 0 AND FieldID > 0";
      // The client restriction is added only for MSSQL or the PAM2008 master version; other
      // databases get every client's projects.
      if (DBMan.IsMSSQL || DBMan.MasterVersion == PAMVersion.PAM2008)
      {
        sql += " AND [ClientID]=" + DBMan.ClientID.ToString();
      }
      DataTable tbl = DBMan.MapSelect(sql);

      svTreeView.Items.Clear();
      svTreeView.SelectedItem = null;
      // With no rows the tree is left fully empty, with not even the root node that SetImages
      // always adds.
      if (tbl.Rows.Count == 0) return;

      // Creates VRTRef objects
      VRTRef oRef;
      ArrayList oList = new ArrayList();

      foreach (DataRow row in tbl.Rows)
      {
        oRef = new VRTRef();
        oRef.ID = new DBInt(row["ProjectID"]);
        oRef.FarmID = new DBInt(row["FarmID"]);
        oRef.PdkID = new DBInt(row["FieldID"]);
        // In the filter an ID of -1 means any farm or paddock and a negative season means any
        // season; for example a filter of FarmID 4, PdkID -1, Season -1 keeps every project of
        // farm 4.
        oRef.Season = new DBInt(row["Year"]);
        // Check by filter
        if (((oRef.FarmID == PDPGlobals.DF.FarmID) || (PDPGlobals.DF.FarmID == -1))
          && ((oRef.PdkID == PDPGlobals.DF.PdkID) || (PDPGlobals.DF.PdkID == -1))
          && ((oRef.Season == PDPGlobals.DF.Season) || (PDPGlobals.DF.Season < 0)))
        {
          oRef.Name = (string)row["ProjectName"];
          oRef.VRTType = (string)row["VRTType"];
          // A project with no stored GUID gets a new random one each time the list is built, and
          // this value is not written back.
          if (row["GUID"] == DBNull.Value)
          {
            oRef.UID = Guid.NewGuid();
          }
          else
            oRef.UID = new Guid((string)row["GUID"]);
          // Looks for farm and paddock names
          DataTable pdkTbl = null;
          // PAM databases take the paddock and farm names from PdkStats joined to Farms; other
          // databases take them from DataAreas.
          if (DBMan.IsPAM)
            pdkTbl = DBMan.Select("SELECT PdkStats.Pdk, Farms.Farm FROM PdkStats LEFT JOIN Farms ON PdkStats.FarmID = Farms.FarmID WHERE PdkStats.PdkID=" + oRef.PdkID.ToString());
          else pdkTbl = DBMan.Select("SELECT [Area] AS Pdk, [Group] AS Farm FROM DataAreas WHERE AreaID=" + oRef.PdkID.ToString());

          // A project whose paddock has no row is deleted from the database by its stored GUID
          // rather than shown, so building this list can remove data.
          if (pdkTbl.Rows.Count == 0)
          {
            DBVRT.Delete(DBMan.GuidOf("VRTProjects", "ProjectID", oRef.ID));
          }
          else
          {
            // A paddock with no farm row, or no farm name, gives null here; its projects go under
            // a farm node with no name.
            oRef.Farm = pdkTbl.Rows[0]["Farm"] as string;
            oRef.Pdk = (string)pdkTbl.Rows[0]["Pdk"];
            oList.Add(oRef);
          }
        }
      }

      // The loop below merges only neighbouring entries, so equal farm, paddock and season values
      // must sit next to each other after this sort.
      oList.Sort(new VRTComparer());

      Node Root = new Node(DBMan.FarmNamePlural); // Farms (root)
      string oFarm = "";
      string oPdk = "";
      string oSeason = "";
      Node oFarmNode = null;
      Node oPdkNode = null;
      Node oSeasonNode = null;
      Node oSprayNode;

      // Example: sorted entries (A, P1, 2019), (A, P1, 2020), (B, P1, 2020) give farm A with P1
      // holding 2019 and 2020, then farm B with its own P1 and 2020, because a new farm resets
      // oPdk and a new paddock resets oSeason.
      for (int i = 0; i < oList.Count; i++)
      {
        oRef = oList[i] as VRTRef;
        if (oRef.Farm != oFarm)
        {
          oFarmNode = new Node(oRef.Farm);
          oFarmNode.Image = iconFarm;
          oFarmNode.MouseDown += new MouseEventHandler(LayerNode_MouseDown);
          oFarm = oRef.Farm;
          oPdk = "";
          Root.Items.Add(oFarmNode);
        }
        if (oRef.Pdk != oPdk)
        {
          oPdkNode = new Node(oRef.Pdk);
          oPdkNode.Image = iconPdk;
          oPdkNode.MouseDown += new MouseEventHandler(LayerNode_MouseDown);
          oPdk = oRef.Pdk;
          oSeason = "";
          oFarmNode.Items.Add(oPdkNode);
        }
        if (oRef.StrSeason != oSeason)
        {
          oSeasonNode = new Node(oRef.StrSeason);
          oSeasonNode.MouseDown += new MouseEventHandler(LayerNode_MouseDown);
          oSeason = oRef.StrSeason;
          oPdkNode.Items.Add(oSeasonNode);
        }
        oSprayNode = new Node(oRef.Name);
        oSprayNode.MouseDown += new MouseEventHandler(LayerNode_MouseDown);
        oSprayNode.Tag = oRef;
        oSeasonNode.Items.Add(oSprayNode);
      }
      svTreeView.Items.Add(Root);
    }

    /// <summary>
    /// Deletes the project and any orphan prescription layers under its UID, then rebuilds the
    /// project list from the database.
    /// </summary>
    private void miDeleteVRTProject_Click(object sender, EventArgs e)
    {
      Node oNode = (svTreeView.SelectedItem as Node);
      VRTRef oRef = oNode.Tag as VRTRef;
      DBVRT.DeleteOrphanPrescriptionLayers(oRef.UID);
      SetViewMode(LMModeType.lmVRTProjects);
    }

    private void miLoadVRTProject_Click(object sender, EventArgs e)
    {
      LoadSelectedObject();
    }

    /// <summary>
    /// Builds the same farm, paddock and season tree as SetVRT for image records, but only for rows
    /// whose Notes equal the format marker.
    /// </summary>
    private void SetImages()
    {
      // Select images
      string sql = "SELECT ImageID, GroupID, AreaID, Description, [Year] FROM Images ";
      // On MSSQL the Notes column is cast to varchar before it is compared, with the WHERE prefix
      // taken from DBMan.GetWHERE.
      if (DBMan.IsMSSQL)
        sql += DBMan.GetWHERE("Images")
        + " CAST([Notes] as varchar)=CAST('FormatVersion=274' as varchar)";
      else
        sql += "WHERE [Notes]='FormatVersion=274'";
      DataTable tbl = DBMan.MapSelect(sql);

      // Creates ImageRef objects
      ImageRef oRef;
      ArrayList oList = new ArrayList();

      foreach (DataRow row in tbl.Rows)
      {
        oRef = new ImageRef();
        oRef.ID = new DBInt(row["ImageID"]);
        oRef.FarmID = new DBInt(row["GroupID"]);
        oRef.PdkID = new DBInt(row["AreaID"]);
        oRef.Season = new DBInt(row["Year"]);
        oRef.Name = (string)row["Description"];
        // Check by filter
        if (((oRef.FarmID == PDPGlobals.DF.FarmID) || (PDPGlobals.DF.FarmID == -1))
          && ((oRef.PdkID == PDPGlobals.DF.PdkID) || (PDPGlobals.DF.PdkID == -1))
          && ((oRef.Season == PDPGlobals.DF.Season) || (PDPGlobals.DF.Season < 0)))
        {
          // Looks for farm and paddock names
          string sql1 = "";
          DataTable pdkTbl = null;
          if (DBMan.IsPAM)
            sql1 = "SELECT PdkStats.Pdk AS Pdk, Farms.Farm AS Farm FROM PdkStats LEFT JOIN Farms ON PdkStats.FarmID = Farms.FarmID WHERE PdkStats.PdkID=" + oRef.PdkID.ToString();
          else sql1 = "SELECT [Area] AS Pdk, [Group] AS Farm FROM DataAreas WHERE AreaID=" + oRef.PdkID.ToString();
          pdkTbl = DBMan.Select(sql1);
          // An image whose paddock has no row is simply left out; unlike SetVRT nothing is
          // deleted.
          if (pdkTbl.Rows.Count > 0)
          {
            oRef.Farm = pdkTbl.Rows[0]["Farm"] as string;
            oRef.Pdk = (string)pdkTbl.Rows[0]["Pdk"];
            oList.Add(oRef);
          }
        }
      }

      oList.Sort(new ImageRefComparer());

      // Unlike SetVRT, the root node is added even when no image passes, and grouping nodes here
      // get no MouseDown handler.
      svTreeView.Items.Clear();

      Node Root = new Node(DBMan.FarmNamePlural); // Farms (root)
      Node oFarmNode = null;
      Node oPdkNode = null;
      Node oSeasonNode = null;

      string oFarm = "";
      string oPdk = "";
      string oSeason = "";

      for (int i = 0; i < oList.Count; i++)
      {
        oRef = oList[i] as ImageRef;
        if (oRef.Farm != oFarm)
        {
          oFarmNode = new Node(oRef.Farm);
          oFarmNode.Image = iconFarm;
          oFarm = oRef.Farm;
          oPdk = "";
          Root.Items.Add(oFarmNode);
        }
        if (oRef.Pdk != oPdk)
        {
          oPdkNode = new Node(oRef.Pdk);
          oPdkNode.Image = iconPdk;
          oPdk = oRef.Pdk;
          oSeason = "";
          oFarmNode.Items.Add(oPdkNode);
        }
        if (oRef.StrSeason != oSeason)
        {
          oSeasonNode = new Node(oRef.StrSeason);
          oSeason = oRef.StrSeason;
          oPdkNode.Items.Add(oSeasonNode);
        }
        Node oNode = new Node(oRef.Name);
        oNode.Tag = oRef;
        oSeasonNode.Items.Add(oNode);
      }
      svTreeView.Items.Add(Root);
    }

    /// <summary>
    /// Raises AddNewVRTProjectClicked with null, since no project exists yet.
    /// </summary>
    private void btAddVRTProject_Click(object sender, EventArgs e)
    {
      if (AddNewVRTProjectClicked != null)
        AddNewVRTProjectClicked.Invoke(null);

    }

    /// <summary>
    /// The name column takes half the width minus one, capped at 150, and the value column takes
    /// the rest minus 3; at width 250 this gives 124 and 123, and at width 400 it gives 150 and
    /// 247.
    /// </summary>
    private void grdProps_Resize(object sender, EventArgs e)
    {
      double pcnt = grdProps.Size.Width / 2.0 - 1;
      int name_width = (int)pcnt;
      if (name_width > 150) name_width = 150;
      int value_witdh = grdProps.Size.Width - name_width - 3;
      grdProps.Columns["clName"].Width = name_width;
      grdProps.Columns["clValue"].Width = value_witdh;
    }

    /// <summary>
    /// Adds one read-only row with the name in the first cell and the value in the second.
    /// </summary>
    private void AddStringProp(string AName, string AValue)
    {
      string[] s = { AName, AValue };
      grdProps.Rows.Add(s);
    }

  }
}

/*
 * Moves VRT projects between database tables and in-memory VRTProject objects. Load reads one
 * VRTProjects row, then its VRTApplicant rows in ApplicantNo order, and builds one
 * SMVRTPrescription for each usable row, with its consumable, its zones from a layer or an image,
 * and colour rates from VRTColorRates. Save works the other way: it clears earlier rows, inserts a
 * project row, then writes one applicant row per prescription and its colour-rate rows, all linked
 * by ProjectID and by the prescription's index. Delete removes one project's rows from all three
 * tables, and DeleteOrphanPrescriptionLayers also removes that project's layers once no applicant
 * row uses them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;
using Fenleza.VRT;

namespace Fenleza.Data {
  static class DBVRT {

    /// <summary>
    /// Returns 0 when at least one prescription was built and 1 when none was. The project and each
    /// prescription are saved while loading. ID holds AnID as a string, and the applicant and rate
    /// queries below use it.
    /// </summary>
    public static int Load(GenericData gdr, int AnID) {
      DataRow vrtRow = DBMan.SelectFirst("VRTProjects",
        "WHERE [ProjectID]=" + AnID);

      VRTProject vrtProject = new VRTProject(gdr, new Guid((string)vrtRow["GUID"]));
      vrtProject.PdkRef = DBFS.GuidOfPdk((int)new DBInt(vrtRow["FieldID"]));
      vrtProject.Name = (string)vrtRow["ProjectName"];
      vrtProject.ID = AnID.ToString();
      vrtProject.Season = (int)new DBInt(vrtRow["Year"]);
      vrtProject.TimeStamp = (DateTime)vrtRow["TheDate"];
      vrtProject.DeviceCode = (string)vrtRow["VRTType"];

      object og = vrtRow["BoundaryLayerID"];
      // A null, zero or negative BoundaryLayerID leaves Boundary unset. Save writes -1 when there
      // is no boundary.
      if (og!=DBNull.Value && (int)og > 0) {
        vrtProject.Boundary = DBLayer.Load((int)og);
      }

      DataTable vrtApplicantTable = DBMan.Select("VRTApplicant", 
        "WHERE [ProjectID]=" + vrtProject.ID + " ORDER BY [ApplicantNo]");
      for (int i=0; i<vrtApplicantTable.Rows.Count; i++) {
          DataRow applicantRow = vrtApplicantTable.Rows[i];
          object layerID = applicantRow["LayerID"];
          object imageID = applicantRow["ImageID"];
          object conID = applicantRow["ConID"];
          // A row is used only if it has a layer or an image and a positive ConID; other rows are
          // skipped without a message. Example: LayerID null, ImageID 5 and ConID 0 gives false.
          bool isValid = layerID!=DBNull.Value || imageID!=DBNull.Value;
          if (isValid) {
            isValid = conID!=DBNull.Value && (int)new DBInt(conID) > 0;
            }
          // With no LayerID, the zones come from ImageID instead of from a polygon layer.
          bool isVirtualHack = layerID==DBNull.Value;
          if (isValid) {
              SMVRTPrescription prescription = new SMVRTPrescription(gdr, 
                new Guid((string)applicantRow["GUID"]));
              string units = (string)applicantRow["DefaultUnits"];
              units = UnitParser.Parse(units);
              prescription.UOM = units;
              prescription.DefaultRate = (double)applicantRow["DefaultRate"];

              DBVRTConType conType = (DBVRTConType)(int)new DBInt(applicantRow["ConType"]);
              GenericObject con = null;
                switch(conType)
                {case DBVRTConType.ctVRTSeed:
                 case DBVRTConType.ctVRTChem:
                   if (conID != DBNull.Value) {
                     con = DBConsumable.Load(gdr,(int)conID);
                     // An empty stored unit falls back to the unit of the consumable's default
                     // application rate.
                     if (prescription.UOM.Length == 0) {
                       prescription.UOM = (con as SMConsumable).DefAppRate.UOM;
                       }
                     }
                   break;
                 case DBVRTConType.ctVRTVariety:
                   con = DBCrop.LoadVariety(gdr,(int)conID);
                   if (prescription.UOM.Length==0) {
                     prescription.UOM = UnitMan.GetStdUOM(StdVar.DefaultPlantingRate);
                     }
                   break;
                 // Only the seed, chem and variety types set con. Any other type is logged, and
                 // ConRef stays unset.
                 default:
                   Log.Err("The Vartiable Depth is not supported for this device type");
                   break;
                   }
                // con is saved before its UID becomes the prescription's reference.
                if (con != null) {
                  con.Save();
                  prescription.ConRef = con.UID;
                }

              if (isVirtualHack) {
                prescription.Zones = DBImageLayer.Load((int)new DBInt(imageID));
              }
              else {
                prescription.Zones = DBLayer.Load((int)layerID);
                }
              // A polygon layer with no polygons counts as no zones, so no default rate list is
              // created for it below.
              if (!isVirtualHack && prescription.Zones!=null && (prescription.Zones as PolygonLayer).Count == 0)
                prescription.Zones = null;
          
              if (prescription.Zones != null) {
                (prescription.Zones as IMapVisibleLayer).Visible = true;
                }

              // i is the row's position in the ApplicantNo-ordered table. Save writes ApplicantNo
              // and BinNum with the same index, so for rows that Save wrote, the two values agree.
              string ratesSqlStr = "SELECT [ColorID], [ActualRate] FROM VRTColorRates WHERE [ProjectID]=" 
                + vrtProject.ID + " AND [BinNum]=" + i;
              DataTable ratesTable = DBMan.MapSelect(ratesSqlStr);
              // When no rates are stored but zones exist, a rate list is generated instead.
              if (ratesTable.Rows.Count == 0 && prescription.Zones != null)
                RateListMaster.CreateRateList(prescription);
              
              for (int j=0; j < ratesTable.Rows.Count; j++) {
                DataRow cRow = ratesTable.Rows[j];
                Color color = (Color)new DBColor(cRow["ColorID"]);
                double rate;
                // A null ActualRate takes the prescription's DefaultRate.
                if (cRow["ActualRate"] != DBNull.Value)
                  rate = (double)cRow["ActualRate"];
                else
                  rate = prescription.DefaultRate;
                prescription.AddRate(color, rate);
                }
              prescription.Save();
              vrtProject.Add(prescription);
          }
        }
      vrtProject.Save();
      if (vrtProject.Count > 0) {
        return 0;
      }
      else {
        return 1;
        }
      }

    /// <summary>
    /// Matches on the paddock and the project name, not on the GUID.
    /// </summary>
    public static bool Exists(VRTProject AVRT) {
      DataTable vrtTable = DBMan.Select("VRTProjects",
        "WHERE [FieldID]=" + AVRT.Paddock.ID + " AND [ProjectName]=" + DBMan.Quote(AVRT.Name));
      return vrtTable.Rows.Count > 0;
    }
  
    /// <summary>
    /// The GUID is matched in braced, uppercase, quoted form. Returns false when no row has it. The
    /// child rows are deleted first by ProjectID, and the project row is deleted last by GUID.
    /// </summary>
    public static bool Delete(Guid AVRTGuid) {
      string guidStr = "'{" + AVRTGuid.ToString().ToUpper() + "}'";
      DataRow vrtRow = DBMan.SelectFirst ("VRTProjects", "WHERE [GUID]=" + guidStr);
      if (vrtRow == null)
        return false;

      int clientID = (int)new DBInt(vrtRow["ClientID"]);
      int vrtID = (int)new DBInt(vrtRow["ProjectID"]);

      DBMan.Delete("VRTColorRates", "WHERE [ProjectID]=" + vrtID);
      DBMan.Delete("VRTApplicant", "WHERE [ProjectID]=" + vrtID);
      DBMan.Delete("VRTProjects", "WHERE [GUID]=" + guidStr);

      return true;
      }

    public static void DeleteOrphanPrescriptionLayers(Guid AVRTGuid) {
      // Only the layers of this project that no other project uses: they are read, then the
      // project is deleted so that its layers show as orphans below.
      ArrayList ownLayers = new ArrayList();
      // All project-applicant pairs are read and then filtered in code by GUID. Rows with no
      // LayerID, which are image-based, add nothing.
      foreach (DataRow r in DBMan.MapSelect("SELECT VRTProjects.GUID, VRTApplicant.LayerID FROM VRTProjects INNER JOIN VRTApplicant ON VRTProjects.ProjectID=VRTApplicant.ProjectID").Rows)
        if (r["LayerID"] != DBNull.Value && new Guid((string)r["GUID"]) == AVRTGuid) ownLayers.Add((int)new DBInt(r["LayerID"]));
      Delete(AVRTGuid);
      string ObjSqlStr;
      ObjSqlStr = "SELECT Layers.LayerID FROM Layers LEFT JOIN VRTApplicant ON ";
      ObjSqlStr += "Layers.LayerID=VRTApplicant.LayerID WHERE VRTApplicant.LayerID IS NULL";
      DataTable ObjTable = DBMan.MapSelect(ObjSqlStr);
      int LayerID;
      foreach (DataRow currRow in ObjTable.Rows) {
        LayerID = (int)new DBInt(currRow["LayerID"]);
        // A layer is deleted only if no applicant references it and it was one of this project's
        // layers. A LayerID of zero or less is skipped.
        if (LayerID > 0 && ownLayers.Contains(LayerID)) {
          // Deletes the rows in each point table whose object is on this layer. These go before
          // Objects because the subquery joins Objects to find them; the objects go next, and the
          // layer row goes last.
          string fmt="DELETE FROM {0} WHERE {0}.ObjectID IN (SELECT {0}.ObjectID FROM ";
          fmt += "{0} LEFT JOIN Objects ON {0}.ObjectID=Objects.ObjectID WHERE ";
          fmt += "Objects.LayerID={1})";
          DBMan.ExecMapping(new DBNonQuery(String.Format(fmt,"Points3dText",LayerID)));
          DBMan.ExecMapping(new DBNonQuery(String.Format(fmt,"Points3dNotes",LayerID)));
          DBMan.ExecMapping(new DBNonQuery(String.Format(fmt,"Points3d",LayerID)));
          DBMan.Delete("Objects", "WHERE LayerID=" + LayerID);
          DBMan.Delete("Layers", "WHERE LayerID=" + LayerID);
          }
        }
      }

//////////////
//   Save   //
//////////////
    public static int Save(VRTProject AVRT) {
      // Delete runs again until no row with this GUID is left, so duplicate rows are all removed.
      while(Delete(AVRT.UID))
        ;
      
      // The new ProjectID is one above the current maximum, or 101 when the maximum is below 1.
      // Example: a maximum of 250 gives 251, and a maximum of 0 gives 101.
      int vrtID = DBMan.GetMaxInt("VRTProjects", "ProjectID");
      if (vrtID < 1)
        vrtID = 100;
      vrtID++;
      
      // A stored project with the same paddock and name but a different GUID is also replaced,
      // together with its applicant and rate rows.
      DataRow vrtRow = DBMan.SelectFirst("VRTProjects",
                "WHERE [FieldID]=" + AVRT.Paddock.ID +
                " AND [ProjectName]=" + DBMan.Quote(AVRT.Name));
      
      int vCol;
      if (vrtRow != null) {
        vCol = (int)new DBInt(vrtRow["ProjectID"]);
        DBMan.Delete("VRTProjects",
          "WHERE [FieldID]=" + AVRT.Paddock.ID +
          " AND [ProjectName]=" + DBMan.Quote(AVRT.Name));
        DBMan.Delete("VRTApplicant", 
                       "WHERE [ProjectID]=" + vCol);
        DBMan.Delete("VRTColorRates",
          "WHERE [ProjectID]=" + vCol);
      }      

      // Stays -1 when there is no boundary or its layer is not found by ServerGUID.
      int boundaryID = -1;
      if (AVRT.Boundary != null) {
        DataRow bRow = DBMan.SelectFirst("Layers",
          "WHERE [ServerGUID]='{" + AVRT.Boundary.UID.ToString().ToUpper() + "}'");
        if (bRow != null)
          boundaryID = (int)new DBInt(bRow["LayerID"]);
      }

      InsertQuery iq;
      iq = new InsertQuery("VRTProjects");
      iq.Add ("ProjectID", vrtID);
      iq.Add ("ClientID", DBMan.ClientID);
      iq.Add ("FarmID", Convert.ToInt32(AVRT.Paddock.Farm.ID));
      iq.Add ("FieldID", Convert.ToInt32(AVRT.Paddock.ID));
      iq.Add ("RateListID", 0);
      iq.Add ("ProjectName", AVRT.Name);
      iq.Add ("TheDate", AVRT.TimeStamp);
      iq.Add ("Client", DBMan.Client);
      iq.Add ("VRTType", AVRT.DeviceCode);
      iq.Add ("PixelSize", 20);
      iq.Add ("Year", AVRT.Season);
      iq.Add ("FallbackRate", 0);
      iq.Add ("RateType", 611);
      iq.Add ("UnitType", 0);
      iq.Add ("BoundaryLayerID", boundaryID);
      iq.Add ("ExclusionLayerID", -1);
      iq.Add ("GUID", AVRT.UID);
      
      DBMan.Exec(iq);
      for (int i=0; i < AVRT.Count; i++) {
        SMVRTPrescription vrtPresc = AVRT[i];
        DataRow conRow = null;
        DBVRTConType conType = DBVRTConType.ctVRTChem;
        int conID = -1;

        // In IsPAM mode the consumable may be a consumable or a variety, and a variety sets the
        // variety ConType. Otherwise it is always looked up in Consumables and keeps the chem
        // type. conID stays -1 for an unsupported kind.
        if (DBMan.IsPAM) {
          if (vrtPresc.Consumable is SMConsumable) {
            conRow = DBMan.SelectFirst("Consumables",
                        "WHERE [ConID]=" + Convert.ToInt32(vrtPresc.Consumable.ID));
            conID = (int)new DBInt(conRow["ConID"]);
          }
          else {
            if (vrtPresc.Consumable is SMVariety) {
              conRow = DBMan.SelectFirst("CropVarieties",
                          "WHERE [VarietyID]=" + Convert.ToInt32(vrtPresc.Consumable.ID));
              conType = DBVRTConType.ctVRTVariety;
              conID = (int)new DBInt(conRow["VarietyID"]);
            }
            else {
              Log.Err("Unsupported VRT Consumable in DBVRT.Save");
            }
          }
        }
        else {
          conRow = DBMan.SelectFirst("Consumables",
                      "WHERE [ConID]=" + Convert.ToInt32(vrtPresc.Consumable.ID));
          conID = (int)new DBInt(conRow["ConID"]);
        }
        
        string S = "'{";
        // Null zones give the empty GUID here, but the string is used only when Zones is not null.
        Guid guid = vrtPresc.Zones != null ? vrtPresc.Zones.UID : Guid.Empty;
        string guidStr = S + guid.ToString().ToUpper() + "}'";
        InsertQuery iq2 = new InsertQuery("VRTApplicant");
        if (vrtPresc.Zones is PolygonLayer) {
          DataRow LayerRow = DBMan.SelectFirst("Layers",
                       "WHERE [ServerGUID]=" + guidStr);
          // A polygon layer not yet stored is saved under a name that is unique within its group,
          // then read again to get its new LayerID.
          if (LayerRow == null) {
            MapGroup Map = (vrtPresc.Zones as PolygonLayer).Map as MapGroup;
            DBGroupTag Tag = Map == null ? null : Map.Tag as DBGroupTag;
            string AName = DBMan.GetUniqueName("Layers", "Description",
              vrtPresc.Zones.Name, Tag == null ? "" : "WHERE LayerGroupID=" + Tag.LayerGroupID);
            vrtPresc.Zones.Name = AName;
            // A layer on no stored map (an imported shapefile) goes into the VRT projects' group.
            if (Tag == null) DBLayer.Save(vrtPresc.Zones as PolygonLayer, PDPLite.Properties.Resources.STR_VRT_PROJECTS);
            else DBLayer.Save(vrtPresc.Zones as PolygonLayer);
            LayerRow = DBMan.SelectFirst("Layers",
                         "WHERE [ServerGUID]=" + guidStr);
          }
          int lgVal = (int)new DBInt(LayerRow["LayerID"]);
          iq2.Add ("LayerID", lgVal);
        }
        else if (vrtPresc.Zones != null) {
          DataRow imageRow = DBMan.SelectFirst("Images",
                               "WHERE [ServerGUID]=" + guidStr);
          int igVal = (int)new DBInt(imageRow["ImageID"]);
          iq2.Add ("ImageID", igVal);
        }
        iq2.Add ("ClientID", DBMan.ClientID);
        iq2.Add ("ProjectID", vrtID);
        iq2.Add ("ApplicantNo", i);
        
        // This switch only logs an unknown type; it changes nothing that is written.
        switch (conType) {
          case DBVRTConType.ctVRTSeed:
          case DBVRTConType.ctVRTChem:
            break;
          case DBVRTConType.ctVRTVariety:
            break;
          default:
            Log.Err("Unsupported VRT type: "+conType);
            break;
        }
        iq2.Add ("ConType", (int)conType);
        
        // The unit is stored as its label, and Load passes it through UnitParser.Parse.
        iq2.Add ("DefaultUnits", UnitMan.LabelOf(vrtPresc.UOM));
        iq2.Add ("DefaultRate", vrtPresc.DefaultRate);
        iq2.Add ("GUID", vrtPresc.UID);
        iq2.Add ("ConID", conID);

        DBMan.Exec(iq2);
        // One row is written per colour, and BinNum i ties these rows to this applicant.
        for (int j=0; j < vrtPresc.RateCount; j++) {
          double r = vrtPresc.GetRate(j);
          Color c = vrtPresc.GetColor(j);
          InsertQuery iq3 = new InsertQuery("VRTColorRates");
          iq3.Add ("ClientID", DBMan.ClientID);
          iq3.Add ("ProjectID", vrtID);
          iq3.Add ("ConID", conID);
          iq3.Add ("ColorID", (int)new DBColor(c));
          iq3.Add("BinNum", i);
          iq3.Add ("ActualRate", r);
          DBMan.Exec(iq3);
          }
        
        }
      // Always returns 0.
      return 0;
      }
    }
  }

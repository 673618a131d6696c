/*
 * Builds crop and variety objects inside a GenericData container from the crop tables. LoadCrop
 * and LoadVariety fetch single records by numeric ID, and LoadVariety also loads and saves the
 * parent crop. LoadAll reads every crop with its varieties in one joined query and saves each
 * object into the container. Outside PAM, it instead treats consumables of type 1 as varieties of
 * one fixed crop.
 */
using System;
using System.Data;
using MelviDex;
using Fenleza.Common;

namespace Fenleza.Data
{
  public static class DBCrop {

    /// <summary>
    /// Returns null when no variety row has the ID. The parent crop is saved only if the container
    /// does not already hold its UID, and the variety itself is returned unsaved.
    /// </summary>
    public static SMVariety LoadVariety (GenericData AMaster, int AnID) {
      DataRow dr = DBMan.SelectFirst("CropVarieties", "WHERE [VarietyID]=" + AnID);
      if (dr == null) return null;
      int iCropID = (int)(new DBInt(dr["CropID"]));
      SMCrop c = LoadCrop(AMaster, iCropID);
      if(!AMaster.Contains(c.UID)) c.Save();
      SMVariety v = new SMVariety(AMaster,new Guid((string)dr["GUID"]));
      v.CropRef = c.UID;
      v.Name = (string)dr["Variety"];
      v.ID = AnID.ToString();
      v.CropRef = c.UID;
      return v;
    }

    /// <summary>
    /// Returns null when no row matches; the crop is built but not saved, which is left to the
    /// caller.
    /// </summary>
    public static  SMCrop LoadCrop (GenericData AMaster, int AnID) {
      DataRow dr = DBMan.SelectFirst("CropNames", "WHERE [CropID]=" + AnID);
      if (dr == null) return null;
      SMCrop c = new SMCrop(AMaster,new Guid((string)dr["GUID"]));
      c.Name = (string)dr["CropName"];
      c.ID   = AnID.ToString();;
      return c;
    }

    public static void LoadAll (GenericData gdr) {

      // The standard yield and planting-rate units are split into a unit part and a per-unit part.
      // These parts serve as defaults when a crop row has null unit columns.
      string uomHarv = UnitMan.GetStdUOM(StdVar.Yield);
      string uomPlant = UnitMan.GetStdUOM(StdVar.DefaultPlantingRate);
      string uom, uomper;
      UnitMan.DecomposeFractionalUOM(uomHarv,out uom, out uomper);
      string uomh = uom; 
      string uomh_per = uomper; 
      UnitMan.DecomposeFractionalUOM(uomPlant,out uom, out uomper);
      string uomp = uom; 
      string uomp_per = uomper; 
      
      string sqlQ;
      if (DBMan.IsPAM) { // not need to load templates for MTE - they will be created by default
        DBMan.Select("CropNames", "WHERE CropID<0");
        DBMan.Select("CropVarieties", "WHERE CropID<0");
        // Only the MSSQL form drops varieties whose IsCurrent is zero. Both forms drop crops
        // without varieties through the IS NOT NULL test on the joined variety column.
        sqlQ = (DBMan.IsMSSQL) ?
          "SELECT     CropNames.CropID, CropNames.GUID AS CropUID, CropNames.CropName, CropNames.HarvestUnit, CropNames.HarvestUnitPer, \r\n" +
          "                      CropNames.PlantUnits, CropNames.PlantUnitsPer, CropVarieties.VarietyID, CropVarieties.GUID AS VarUID, CropVarieties.Variety, \r\n" +
          "                      CropVarieties.IsCurrent\r\n" +
          "                      FROM         CropNames LEFT OUTER JOIN\r\n" +
          "                      CropVarieties ON CropNames.CropID = CropVarieties.CropID\r\n" +
          "                      WHERE     (CropVarieties.Variety IS NOT NULL) AND (CropVarieties.IsCurrent <> 0)\r\n" +
          "                      ORDER BY CropNames.CropName, CropVarieties.Variety" :
          "SELECT CropNames.[CropID], CropNames.[GUID] AS CropUID, CropNames.[CropName], CropNames.HarvestUnit, CropNames.HarvestUnitPer, CropNames.PlantUnits, CropNames.PlantUnitsPer, CropVarieties.[VarietyID], CropVarieties.[GUID] AS VarUID, CropVarieties.[Variety] FROM CropNames  LEFT JOIN CropVarieties ON CropNames.CropID = CropVarieties.CropID WHERE CropVarieties.[Variety] IS NOT NULL ORDER BY CropNames.[CropName], CropVarieties.[Variety]";
      } else {
        // Every consumable becomes a variety of a single crop with ID 1 and a fixed GUID. Its unit
        // columns are null, so the standard units apply.
        sqlQ = "SELECT 1 AS CropID, '{FEFBACDF-518A-4f93-85FE-C427D9925E98}' AS CropUID, 'Crop' AS CropName, NULL AS HarvestUnit, NULL AS HarvestUnitPer, NULL AS PlantUnits, NULL AS PlantUnitsPer, ConID AS VarietyID, [GUID] AS VarUID, ConsumableName AS Variety FROM Consumables WHERE ConType=1 ORDER BY ConsumableName";
      }

      DataTable dt = DBMan.Select(sqlQ);
      for(int i = 0; i <  dt.Rows.Count; i++) {
        DataRow dr = dt.Rows[i];
        Guid cuid;
        SMCrop c;
        cuid = new Guid((string)dr["CropUID"]);
        // A crop is created only the first time its GUID appears; later rows for the same crop
        // just add varieties to it.
        c = gdr[cuid] as SMCrop;
        if (c == null) { // add new
          c = new SMCrop(gdr, cuid);
          c.Name = ((string)dr["CropName"]).Trim();
          c.ID = ((new DBInt(dr["CropID"]))).ToString();

          if (dr["PlantUnits"] != DBNull.Value)
            c.PlantUOM = DBUnits.GetUOM((int)dr["PlantUnits"]);
          else
            c.PlantUOM = uomp;
          string uomPEry = uomp_per;
          if (dr["PlantUnitsPer"] != DBNull.Value)
            uomPEry = DBUnits.GetUOM((int)dr["PlantUnitsPer"]);
          // The rate unit is the plant unit over the per-unit, and each part falls back on its
          // own. For example, PlantUnits set with PlantUnitsPer null combines the row's unit with
          // the standard denominator.
          c.PlantRateUOM = UnitParser.Parse(c.PlantUOM + "/" + uomPEry);

          if (dr["HarvestUnit"] != DBNull.Value)
            c.HarvestUOM = DBUnits.GetUOM((int)dr["HarvestUnit"]);
          else
            c.HarvestUOM = uomh;
          string uomHEry;
          if (dr["HarvestUnitPer"] != DBNull.Value)
            uomHEry = DBUnits.GetUOM((int)dr["HarvestUnitPer"]);
          else
            uomHEry = uomh_per;
          c.HarvestRateUOM = UnitParser.Parse(c.HarvestUOM + "/" + uomHEry);

          c.Save();  // even not current it could provide old licensed template
        }
        // add var
        Guid uid = new Guid((string)dr["VarUID"]);
        // A variety is created and saved for every row, including rows whose crop was already in
        // the container.
        SMVariety v = new SMVariety(gdr,new Guid((string)dr["VarUID"]));
        v.CropRef = cuid;
        v.Name = (string)dr["Variety"];
        v.ID = ((new DBInt(dr["VarietyID"]))).ToString();
        v.Save();
      }

    }
  } // class DBCrop
} // namespace Fenleza.Data

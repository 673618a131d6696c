/*
 * Stores a MapMetaData list in the MetaData table, keyed by the owner's GUID. Save replaces all
 * rows for that GUID with one row per property, recording its type name and its Dump text. Load
 * rebuilds each property from the type name and passes the text back to Parse. The Delete
 * overloads remove rows either by GUID directly or through the ServerGUID of image, layer or
 * dataset records.
 */
using System;
using System.IO;
using System.Data;
using Fenleza.Common;
using Fenleza.Map;
namespace Fenleza.Data{
using SQLQuery = Fenleza.Data.DBQuery;

public static class DBMetaData {

#region "DataBase Methods - Save,Load, Delete"
    public static int Save( Guid AMasterUID, MapMetaData AProperties) {
      // Deleting first makes Save a full replacement, so a property dropped from the list also
      // disappears from the table.
      DBMan.Delete("MetaData", "WHERE MasterGUID = '{" + AMasterUID.ToString().ToUpper() + "}'");
      for (int i=0; i<AProperties.Count; i++) {
        MapProperty mp = AProperties[i];
        InsertQuery q = new InsertQuery("MetaData");
        q.Add("MasterGUID",AMasterUID);
        q.Add("Signature",mp.Signature);
        q.Add("Name",mp.Name);
        q.Add("Description",mp.Description);
        Type t = mp.GetType();
        q.Add("MasterType",t.AssemblyQualifiedName);
        q.Add("Flesh",mp.Dump());
        DBMan.Exec(q);
      }
      return 0;
    }

    public static MapMetaData Load (Guid AMasterUID) {
      MapMetaData mmd = new MapMetaData();
      DataTable dt = DBMan.Select("MetaData", "WHERE MasterGUID = '{" + AMasterUID.ToString().ToUpper()  + "}'");
      foreach (DataRow r in dt.Rows) {
        string sType= (string)r["MasterType"];
        CSVParser tp = new CSVParser(sType, ",");
        MapProperty mp = null;
        // The stored assembly-qualified name starts with the full type name before the first
        // comma, for example Fenleza.Map.MPInt. Unknown types are logged and skipped rather than
        // failing the whole load.
        switch(tp[0]) {
          case "Fenleza.Map.MPDbl":   mp = new MPDbl(); break;
          case "Fenleza.Map.MPInt":   mp = new MPInt(); break;
          case "Fenleza.Map.MPStr" :  mp = new MPStr(); break;
          case "Fenleza.Map.MPUID" :  mp = new MPUID(); break;
          case "Fenleza.Common.MPColorRanges" :  mp = new MPColorRanges(); break;
          case "Fenleza.Common.MPPrecVal" :  mp = new MPPrecVal(); break;
          default: Log.Err("Unsupported Map Metadata property: " + tp[0]); break;
        }
        if (mp == null) continue;
        // Create sets the signature, name and description before Parse restores the value from the
        // Flesh text that Dump wrote.
        mp.Create((string)r["Signature"], (string)r["Name"], (string)r["Description"]);
        mp.Parse((string)r["Flesh"]);
        mmd.Add(mp);
      }
      return mmd;
    }


    public static void Delete( Guid AMasterUID)  {
      DBMan.Delete("MetaData", "WHERE MasterGUID = '{" + AMasterUID.ToString().ToUpper()  + "}'");
    }

    public static void Delete( string AMasterTable, int ALayerID) {
      // Table names match case-insensitively; any other name throws.
      switch(AMasterTable.ToLower()) {
      case "images": DeleteLayerMD(ALayerID,"Images", "ImageID", "ServerGUID"); break;
      case "layers": DeleteLayerMD(ALayerID,"Layers", "LayerID",  "ServerGUID"); break;
      case "mapdatasets": DeleteLayerMD(ALayerID,"MapDataSets", "DatasetID", "ServerGUID"); break;
      default: throw new Exception("DBMetaData: invalid Master Table Name " + AMasterTable);
      }
    }

    private static void DeleteLayerMD(int ALayerID, string ATable, string AnIDColumn, string AnUIDColumn) {
      DataTable dt = DBMan.Select(ATable, "WHERE " + AnIDColumn + "=" + ALayerID.ToString());
      if (dt.Rows.Count > 0) { // Layer has meta data
        foreach (DataRow r in dt.Rows) {
          // Rows without a ServerGUID are skipped, and single quotes in the value are doubled
          // before it goes into the filter.
          if (DBNull.Value != r[AnUIDColumn]) {
            DBMan.Delete("MetaData", "WHERE MasterGUID = '" + r[AnUIDColumn].ToString().Replace("'", "''") + "'");
          }
        }
      }
    }

#endregion //"DataBase Methods - Save,Load, Delete"

} // class  DBMetaData
} // namespace Fenleza.Data

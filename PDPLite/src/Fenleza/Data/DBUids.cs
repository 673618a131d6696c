/*
 * Backfills missing GUIDs in selected tables over a given OLE DB connection. A static table maps
 * each supported table name to up to three key columns. Those columns are used to address every
 * row whose GUID is null.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;

namespace Fenleza.Data {

  public static class DBUids {

      private static Hashtable Tabs = new Hashtable();

      private class KeyType {
        public string pk1;
        public string pk2;
        public string pk3;

        public KeyType() {
          pk1 = "";
          pk2 = "";
          pk3 = "";
        }

        public KeyType(string k1, string k2) {
          pk1 = k1;
          pk2 = k2;
          pk3 = "";
        }
      }

      static DBUids() {
        Tabs.Add("VRTApplicant", new KeyType("ProjectID", "ApplicantNo"));
      }

     /// <summary>
     /// Returns false for tables that are not registered, and true otherwise, even when no row
     /// lacked a GUID. Each null-GUID row is updated on its own and gets a new upper-case GUID in
     /// braces. The filter uses the row's key values written without quotes, for example WHERE
     /// [ProjectID]=7 AND [ApplicantNo]=2.
     /// </summary>
     public static bool Fix(OleDbConnection AConnection, string ATableName) {
      if (!Tabs.ContainsKey(ATableName)) return false;

      // Check for emptyness
      DataTable dt = DBMan.DirectLoadTable(AConnection, ATableName, "WHERE [GUID] IS NULL");
      if (dt.Rows.Count > 0) {
        Common.Log.Msg("Data Table " + AConnection.DataSource + "/" + ATableName + " does not contains GUIDs. "
          + dt.Rows.Count + " GUIDs will be created.");
        string filter = "";
        KeyType key = Tabs[ATableName] as KeyType;
        foreach (DataRow r in dt.Rows) {
          filter = "WHERE [" + key.pk1 + "]=" + r[key.pk1].ToString();
          if (key.pk2.Length > 0) filter = filter + " AND [" + key.pk2 + "]=" + r[key.pk2].ToString();
          if (key.pk3.Length > 0) filter = filter + " AND [" + key.pk3 + "]=" + r[key.pk3].ToString();
          UpdateQuery uq = new UpdateQuery(ATableName, filter);
          Guid uid = Guid.NewGuid();
          uq.Add("GUID", "{" + uid.ToString().ToUpper() + "}");
          DBMan.ExecDirect(AConnection, uq);
        }
        Common.Log.Msg("" + dt.Rows.Count + " GUIDs have been created sucessfully.");
      }

      return true;
     }

  }

}

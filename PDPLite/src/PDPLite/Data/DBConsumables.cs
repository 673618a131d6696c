/*
 * Database access for consumables, clients and config values. DBConfig reads and writes config
 * strings through DBMan, parsing ints and GUIDs from them. DBClients opens a Jet OLE DB connection
 * to mapping.mdb to read and insert ClientBudget rows. DBConsumables stores SMConsumable objects
 * in the Consumables table, taking each new ConID from a counter kept under the key "ConID", and
 * rebuilds a GenericData from every stored row. Update and Delete find a consumable's row by its
 * UID, formatted with DBValueQuery.UIDToString.
 */
using System;
using System.Linq;
using System.Data;
using Fenleza.Data;
using MelviDex;
using Fenleza.Common;


namespace PDPLite.Data {
  #region DBConfig...

  internal static class DBConfig {
                              
    public static string GetStr(string ADomain) { return DBMan.GetConfigStr(ADomain); }
    /// <summary>
    /// A null or empty stored value both fall back to ADefault, so a stored "" returns ADefault.
    /// </summary>
    public static string GetStr(string ADomain, string ADefault) { string s = GetStr(ADomain); if ((s == null) || (s.Length == 0)) return ADefault; else return s; }
    public static void SetStr(string ADomain, string AValue) { DBMan.SetConfigStr(ADomain, AValue); }

    /// <summary>
    /// A missing or non-numeric value returns -1, the same result as a stored -1.
    /// </summary>
    public static int GetInt(string ADomain) { string s = GetStr(ADomain); int i; if (int.TryParse(s, out i)) return i; else return -1; }
    public static void SetInt(string ADomain, int AValue) { DBMan.SetConfigStr(ADomain, AValue.ToString()); }

    public static Guid GetUID(string ADomain) {
      string s = DBMan.GetConfigStr(ADomain);
      // There is no default here: new Guid throws if the stored string is null or not in a GUID
      // format.
      return new Guid(s);
    }

    public static void SetUID(string ADomain, Guid AnUID) {
      string s = DBValueQuery.UIDToString(AnUID);
      DBMan.SetConfigStr(ADomain, s);
    }
  }
  #endregion

  #region ClientRef...

  internal class ClientRef {
    public int ClientID;
    public string TradingName;
    
    public ClientRef(System.Data.DataRow ARow) {
      // DBNull.ToString() gives "", so a null ClientID makes int.Parse throw.
      ClientID = int.Parse(ARow["ClientID"].ToString());
      TradingName = ARow["TradingName"].ToString();
    }

    /// <summary>
    /// Any display that calls ToString shows the trading name.
    /// </summary>
    public override string ToString() { return TradingName; }
  }
  #endregion

  #region DBClients...

  internal static class DBClients {

    public static System.Data.OleDb.OleDbConnection GetConnection() {
      // The path is built from the executable's directory, so mapping.mdb must sit beside the
      // program.
      string fullName = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\mapping.mdb";

      var OLEDBStrBldr = new System.Data.OleDb.OleDbConnectionStringBuilder() {
        DataSource = fullName,
        Provider = "Microsoft.Jet.OLEDB.4.0"
      };
      string connectionStr = OLEDBStrBldr.ConnectionString;

      return new System.Data.OleDb.OleDbConnection(connectionStr);
    }

    public static System.Data.DataTable Load() {
      System.Data.OleDb.OleDbConnection conn = GetConnection();
      System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM ClientBudget ORDER BY TradingName", conn);
      System.Data.DataTable result = new System.Data.DataTable();
      // Fill opens the closed connection itself and closes it again afterwards.
      da.Fill(result);
      conn.Close();
      return result;
    }

    public static void Delete(int AClientID) {
    }

    public static bool InsertClientRecord(System.Data.OleDb.OleDbConnection AConnection, string AClientName, int AClientID) {
      try {
        // The connection is opened only if needed and is left open afterwards for the caller.
        if (AConnection.State != System.Data.ConnectionState.Open) AConnection.Open();
        var q = new InsertQuery("ClientBudget");
        q.Add("ClientID", AClientID);
        q.Add("TradingName", AClientName);
        // Each inserted client gets a freshly generated ServerGUID.
        q.Add("ServerGUID", Guid.NewGuid());

        var cmd = new System.Data.OleDb.OleDbCommand(q.SQL, AConnection);
        cmd.ExecuteNonQuery();
        return true;
      }
      catch (Exception E) {
        ErrHnd.Handle("InsertClientRecord() Failed", E);
        return false;
      }
    }

  }
  #endregion

  internal static class DBConsumables {
    public static void Register(SMConsumable ACons) {
      // A negative result means no counter row exists yet. The first consumable then gets ID 100
      // and creates the row. Otherwise the counter is incremented and stored before use, for
      // example 105 becomes 106.
      int LastID = DBMan.GetLastID("ConID");
      if (LastID < 0) {
        LastID = 100;
        var qry1 = new InsertQuery("ID");
        qry1.Add("KeyName", "ConID");
        qry1.Add("ID", LastID);
        qry1.Add("ClientID", 0);
        DBMan.Exec(qry1);
      }
      else {
        LastID++;
        DBMan.SetLastID("ConID", LastID);
      }
      var q = new InsertQuery("Consumables");
      q.Add("ConID", LastID);
      q.Add("ClientID", 0);
      q.Add("ConsumableName", ACons.Name);
      q.Add("ConType", (int)ACons.ConType.ConType);
      // With no default rate, both rate columns are left out of the insert.
      if (ACons.DefAppRate != null) {
        var rate = ACons.DefAppRate;
        q.Add("DefAppRate", rate.Val);
        q.Add("AppUOM", rate.UOM);
      }
      q.Add("GUID", ACons.UID);
      DBMan.Exec(q);
    }

    public static GenericData Load() {
      DataTable dt = DBMan.Select("SELECT * FROM Consumables ORDER BY ConsumableName");
      var result = new GenericData();
      for (int n = 0; n < dt.Rows.Count; n++) {
        DataRow row = dt.Rows[n];
        int ConTypeInt = DBMan.SafeInt(row["ConType"]);

        StdConType conType = (MelviDex.StdConType)ConTypeInt;
        Guid uid = new Guid((string)row["GUID"]);
        var cons = new SMConsumable(result, conType, uid);
        cons.Name = (string)row["ConsumableName"];
        // A rate is rebuilt only when both AppUOM and DefAppRate are non-null.
        if (row["AppUOM"] != System.DBNull.Value && row["DefAppRate"] != System.DBNull.Value) {
          var rate = new SMValue((double)row["DefAppRate"], (string)row["AppUOM"]);
          cons.DefAppRate = rate;
        }
        cons.ID = row["ConID"].ToString();
        // Save runs after every field, ID included, has been assigned.
        cons.Save();
      }
      return result;
    }

    public static void Update(SMConsumable ACons) {
      var qry = new UpdateQuery("Consumables", "WHERE [GUID]=" + DBValueQuery.UIDToString(ACons.UID));
      qry.Add("ConsumableName", ACons.Name);
      qry.Add("ConType", (int)ACons.ConType.ConType);
      // A null rate writes neither rate column, so any earlier rate values stay in the row.
      if (ACons.DefAppRate != null) {
        qry.Add("AppUOM", ACons.DefAppRate.UOM);
        qry.Add("DefAppRate", ACons.DefAppRate.Val);
      }
      DBMan.Exec(qry);
    }

    public static void Delete(SMConsumable ACons) {
      DBMan.Delete("Consumables", "WHERE [GUID]=" + DBValueQuery.UIDToString(ACons.UID));
    }

  }
}

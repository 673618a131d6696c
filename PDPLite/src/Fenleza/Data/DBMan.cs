/*
 * Holds process-wide database state in static fields and sends each query to one of up to three
 * OLE DB connections: clients, mapping and client data. Connect must run first. It works out the
 * edition from the executable name and DBConnection flags, reads the selected client's row, opens
 * the connections and loads label and colour-scheme settings. It also records which table names
 * live in which database. Select, Delete, Count, Exec and the Max helpers then route through
 * GetConnection, which looks the table name up in those lists. Queries are built as SQL text, with
 * Quote, GetWHERE and GetSQLTimeStr adapting literals to SQL Server or Jet syntax.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data.OleDb;
using System.Data;

using System.Windows.Forms;
using Fenleza.Common;

namespace Fenleza.Data
{
    /// <summary>
    /// Every member is static, so a process has one set of connections and one current client;
    /// Connect replaces that set and Disconnect closes it.
    /// </summary>
    public static class DBMan
    {
        /// <summary>
        /// Stays -1 until Connect assigns the requested client; FSL keeps -1. ConnectDB reads it in
        /// PAM8MultiClient mode to pick the catalog name.
        /// </summary>
        private static int _ClientID = -1;
        /// <summary>
        /// Remains 0 unless a PAM connect finds a Config row with Domain 'Country'.
        /// </summary>
        private static int _CountryCode = 0;
        private static string _ClientName;
        private static Guid _ClientGUID;

        /// <summary>
        /// True for every edition except FSL and PDPLite. It decides whether PAM tables are listed,
        /// whether Select(SQL) uses cnPAM, and whether Connect reads config from the clients
        /// database.
        /// </summary>
        private static bool _IsPAM;

        /// <summary>
        /// GetSchema restriction index 2 is the table name, so this asks the mapping connection
        /// whether a table named by GetMDName exists. cnMapping must already be open.
        /// </summary>
        public static bool MDExists(Guid ALayerUID)
        {
            string[] lRestrictions = { null, null, GetMDName(ALayerUID) };
            DataTable lMD = cnMapping.GetSchema("Tables", lRestrictions);
            return lMD.Rows.Count > 0;
        }

        /// <summary>
        /// Builds one CREATE TABLE statement with a UID text key plus one column per DataColumn,
        /// using the column Caption as the SQL name. For layer columns Caption "Yield" (Double) and
        /// "Name" (String) the text is "CREATE TABLE [ZZZ-…](UID TEXT(40) CONSTRAINT PK_UID PRIMARY
        /// KEY, Yield DOUBLE, Name TEXT)".
        /// </summary>
        private static void CreateLayerDataTable(Guid ALayerUID, DataTable AData)
        {
            string lMDName = GetMDName(ALayerUID);

            try
            {
                // The brackets let the hyphenated name from GetMDName pass as a single identifier.
                String lSQL = "CREATE TABLE [" + lMDName + "]"
                            + "(UID TEXT(40) CONSTRAINT PK_UID PRIMARY KEY";

                for (int lCol = 0; lCol < AData.Columns.Count; lCol++)
                {
                    DataColumn lDCol = AData.Columns[lCol];
                    switch (lDCol.DataType.Name)
                    {
                        case "Int32":
                            lSQL += ", " + lDCol.Caption + " INTEGER";
                            break;
                        case "Double":
                            lSQL += ", " + lDCol.Caption + " DOUBLE";
                            break;
                        case "String":
                            lSQL += ", " + lDCol.Caption + " TEXT";
                            break;
                        // A column of any other type is logged and left out, and the table is
                        // still created with the remaining columns.
                        default:
                            Log.Err("DBMan.MapData: Unsupported Data Type: " + lDCol.DataType.Name + " for MapLayer Data Table");
                            break;
                    }
                }

                // The closing parenthesis goes on only after the loop, so each column can be added
                // with a leading comma.
                lSQL += ")";
                Exec(cnMapping, lSQL);
            }
            catch (Exception e)
            {
                // Failure is only logged; the caller gets no return value or exception to show
                // that the table is missing.
                Log.Err("DBMan failed to create table " + lMDName,e);
            }        
        }

        /// <summary>
        /// Connect calls this when the mapping database has no MetaData table. The two long-text
        /// columns need the type name of the engine in use.
        /// </summary>
        private static void CreateMetaDataTable()
        {
            String MemoType;
            // SQL Server calls the long-text type "text" and Jet calls it "Memo"; a wrong name
            // makes the CREATE fail, and that failure is only logged.
            if (IsMSSQL) MemoType = "text";
            else MemoType = "Memo";

            String lSQL = "CREATE TABLE MetaData( MasterGUID varchar(40) NOT NULL, "
                + "Signature varchar(50) NOT NULL, "
                + "Name varchar(40) NOT NULL, "
                + "Description varchar(255) NOT NULL, "
                + "Tag varchar(50) NULL, "
                + "MasterType " + MemoType + " NOT NULL, "
                + "Flesh " + MemoType + " NOT NULL )";

            try
            {
                Exec(cnMapping, lSQL);
            }
            catch (Exception e)
            {
                Log.Err("DBMan failed to create MetaData table", e);
            }        
        }

        private static string GetMDName(Guid ALayerUID)
        {
            // Default Guid formatting gives hyphenated hex. For
            // 0f8fad5b-d9cb-469f-a165-70867728950e the name is
            // "ZZZ-0F8FAD5B-D9CB-469F-A165-70867728950E".
            return "ZZZ-" + ALayerUID.ToString().ToUpper();
        }

        /// <summary>
        /// -1 before the first Connect and for FSL.
        /// </summary>
        public static int ClientID
        {
            get { return _ClientID; }
        }

        public static int CountryCode
        {
            get { return _CountryCode; }
        }
      
        public static Guid ClientGUID
        {
            // Taken from the client row's GUID column, or a fixed value for FSL.
            get { return _ClientGUID; }        
        }

        private static PAMVersion _MasterVersion;
        public static PAMVersion MasterVersion
        {
            get { return _MasterVersion; }
        }

        public static bool IsPAM
        {
            get { return _IsPAM; }
        }

        public static bool IsMSSQL
        {
            // Both conditions must hold, so PDPLite always gets Jet syntax even when DBConnection
            // reports SQL Server. Quote tests DBConnection.IsMSSQL directly instead.
            get { return DBConnection.IsMSSQL && (_MasterVersion != PAMVersion.PDPLite); }
        }

        private static String PAMPath;
        private static String MappingPath;

        /// <summary>
        /// Names of mapping-database tables after removing any that also exist in the PAM database;
        /// GetConnection checks this list first.
        /// </summary>
        private static ArrayList MappingTables;
        /// <summary>
        /// Set to null when not connected to a PAM edition.
        /// </summary>
        private static ArrayList PAMTables;
        /// <summary>
        /// Mapping tables whose rows without a GUID get one assigned before Select reads them.
        /// </summary>
        private static ArrayList MappingGUIDTables;

        /// <summary>
        /// Set true only as the last step of a successful Connect.
        /// </summary>
        private static bool IsConnected=false;
        private static OleDbConnection cnPAM=null;
        private static OleDbConnection cnMapping=null;
        /// <summary>
        /// Opened by GetCurrentClient and GetAllClients. Each call overwrites the field without
        /// closing an earlier connection held there.
        /// </summary>
        private static OleDbConnection cnClients=null;

        public static string ClientDBFile
        {
            // Empty for FSL, PDPLite and SQL Server editions; those editions address the data
            // catalog by name instead.
            get { return PAMPath; }
        }

        public static string MappingDBFile
        {
            get { return MappingPath; }
        }

        public static string Client
        {
            get
            {
                // Returns an empty string rather than the last client's name once disconnected.
                if (IsConnected)
                    return _ClientName;
                else
                    return "";
            }
        }

        /// <summary>
        /// Returns the start of a WHERE clause, and the caller appends one condition. On SQL
        /// Server, with client 5, GetWHERE("Config") gives "WHERE Config.[ClientID]=5 AND", so rows
        /// are limited to that client. On Jet it is only "WHERE".
        /// </summary>
        public static string GetWHERE(String ATableName)
        {
            if (IsMSSQL)
                return "WHERE " + ATableName + ".[ClientID]=" + ClientID.ToString() + " AND";
            else
                return "WHERE";
        }

        public static String PDK_IS_CURRENT
        {
            get
            {
                // SQL Server stores the flag as a number, so it is compared with 0; Jet accepts
                // the TRUE literal.
                if (IsMSSQL)
                    return "PdkStats.[IsCurrent]<>0";
                else
                    return "PdkStats.[IsCurrent]=TRUE";
            }
        }      
  
        private static String _FarmName;
        private static String _FarmNamePlural;
        private static String _PdkName;
        private static String _PdkNamePlural;

        public static String FarmName { get { return _FarmName; } }
        public static String FarmNamePlural { get { return _FarmNamePlural; } }
        public static String PdkName { get { return _PdkName; } }
        public static String PdkNamePlural { get { return _PdkNamePlural; } }

        /// <summary>
        /// Built on each read from the resource text and the plural label, so it reflects any user
        /// override loaded by Connect.
        /// </summary>
        public static String AllFarms { get { return Fenleza.Data.Properties.Resources.STR_ALL + " " + _FarmNamePlural; } }
        public static String AllPdks { get { return Fenleza.Data.Properties.Resources.STR_ALL + " " + _PdkNamePlural; } }

        /// <summary>
        /// Returns 0 on success or when already connected to the same client. It returns 100 when
        /// DBConnection settings cannot be loaded, and 1 when any step throws, after closing
        /// whatever was opened.
        /// </summary>
        public static int Connect(int AClientID)
        {
            // Reconnecting to the same client keeps the open connections and cached table lists.
            if (IsConnected && (AClientID == _ClientID))
                return 0;

            // Switching clients closes all connections first, because the new client may live in
            // other files or catalogs.
            if (IsConnected)
                Disconnect();
            // PDPLite?
            String lExeFile = Application.ExecutablePath;
            // Compared in lower case, so "PDPLite.EXE" also selects PDPLite.
            if (Path.GetFileName(lExeFile).ToLower() == "pdplite.exe") 
            {
                _MasterVersion = PAMVersion.PDPLite;
                _IsPAM = false;
            
            }
            else 
            {
                // Settings are loaded only if not yet valid; on failure nothing further is set up
                // and the connections stay closed.
                if (!DBConnection.IsValid)                    
                    if (DBConnection.Load() != 0)
                        return 100;

                // The order of tests matters. Product "FSL" wins over every DBConnection flag,
                // PAMCentral is tested before the SQL Server check, and on SQL Server MTE comes
                // before Enterprise, which comes before multi-client.
                if (RegMan.Product == "FSL")
                {
                    _MasterVersion = PAMVersion.FSL;
                }
                else if (DBConnection.IsPAMCentral)
                    _MasterVersion = PAMVersion.PAMCentral;
                else if (!DBConnection.IsMSSQL)
                {                    
                    if (DBConnection.IsMultiClient)
                        _MasterVersion = PAMVersion.PAMAccessMulticlient;
                    else
                        _MasterVersion = PAMVersion.PAMAccess;                    
                }
                else
                {                    
                    if (DBConnection.IsMTE)
                        _MasterVersion = PAMVersion.MTE;
                    else if (DBConnection.IsEnterprise)
                        _MasterVersion = PAMVersion.EE;
                    else
                    {
                        if (DBConnection.IsMultiClient)
                            _MasterVersion = PAMVersion.PAM8MultiClient;
                        else
                            _MasterVersion = PAMVersion.PAM8;
                    }
                }
                // In this branch only FSL is non-PAM; PDPLite was set above.
                _IsPAM = (_MasterVersion != PAMVersion.FSL);
            }

            Log.Msg("Master version = " + _MasterVersion.ToString());
            // Labels are reset on every connect, so overrides loaded for an earlier client or user
            // do not carry over.
            _FarmName = "Farm";
            _PdkName = "Paddock";
            _FarmNamePlural = "Farms";
            _PdkNamePlural = "Paddocks";

            try
            {                
                // Each case sets the client identity and the two database paths. FSL and PDPLite
                // also open cnMapping here; PAM editions open both data connections later, after
                // reading the clients database.
                switch (MasterVersion)
                { 
                    case PAMVersion.FSL:
                        {
                            Log.Msg("Product = FarmStar Lite");
                            // FSL has no client database: a fixed identity, ClientID -1 and only a
                            // Mapping.MDB in the application folder.
                            MappingPath = RegMan.AppFolder + "\\Mapping.MDB";
                            PAMPath = "";
                            _ClientID = -1;
                            _ClientGUID = new Guid("111191DE-FAFF-4C57-97E8-F3D800D2DA72");
                            _ClientName = "FarmStar Lite";
                            cnPAM = null;
                            cnMapping = ConnectDB(MappingPath ); 
                        }
                        break;
                    case PAMVersion.PDPLite:
                        {
                            Log.Msg("Product = PDP Lite");
                            MappingPath = Path.GetDirectoryName(lExeFile) + "\\Mapping.MDB";
                            PAMPath = "";
                            // The client ID has to be stored before GetCurrentClient, whose query
                            // filters on _ClientID.
                            _ClientID = AClientID;
                            DataTable lMapping = GetCurrentClient();
                            // If no single row matches, GetCurrentClient returns null, and
                            // indexing it throws into the outer catch, which returns 1.
                            _ClientName = (String)lMapping.Rows[0]["TradingName"];
                            _ClientGUID = new Guid((String)lMapping.Rows[0]["ServerGUID"]);

                            // cnClients opened by GetCurrentClient stays open here, because the
                            // close further down runs only for PAM editions.
                            cnMapping = ConnectDB(MappingPath);
                            cnPAM = null;        
                        }
                        break;
                    case PAMVersion.PAMCentral:
                        {
                            _ClientID = AClientID;
                            DataTable lClient = GetCurrentClient();
                            _ClientName = (String)lClient.Rows[0]["ChildName"];
                            _ClientGUID = new Guid((String)lClient.Rows[0]["GUID"]);                            
                            String lPath = (String)lClient.Rows[0]["ChildMDB"];
                            String lType = ((String)lClient.Rows[0]["ChildType"]).ToUpper();
                            String lDir = Path.GetDirectoryName(lPath);

                            // ChildMDB holds a path relative to the PrivateDataPath registry
                            // value. For "Client7\Data.mdb" under "D:\Private", MappingPath
                            // becomes "D:\Private\Client7\Mapping.mdb" and PAMPath
                            // "D:\Private\Client7\Data.mdb". With no directory part both paths
                            // keep their earlier values.
                            if (lDir.Length > 0)
                            {
                                String lPrivateFolder = (String)RegMan.GetGlobalVal("PrivateDataPath");
                                lDir = lPrivateFolder + "\\" + lDir;
                                String lFile = Path.GetFileName(lPath);
                                MappingPath = lDir + "\\" + "Mapping.mdb";
                                PAMPath = lDir + "\\" + lFile;
                            }
                        }
                        break;
                    case PAMVersion.EE:
                    case PAMVersion.MTE:
                    case PAMVersion.PAM8:
                    case PAMVersion.PAM8MultiClient:
                    case PAMVersion.PAMAccess:
                    case PAMVersion.PAMAccessMulticlient:
                        {
                            _ClientID = AClientID;
                            DataTable lClient = GetCurrentClient();                            
                            _ClientName = (String)lClient.Rows[0]["ChildName"];                                                        
                            _ClientGUID = new Guid((String)lClient.Rows[0]["GUID"]);
                            
                            String lPath;
                            
                            // On SQL Server the paths only steer ConnectDB. "Mapping" contains
                            // "map" and is non-empty, which selects the mapping catalog, while the
                            // empty PAMPath selects the data catalog in both SQL Server branches.
                            if (IsMSSQL)
                            {
                                lPath = "";
                                MappingPath = "Mapping";
                                PAMPath = "";
                            }
                            else
                            {                                
                                lPath = (String)lClient.Rows[0]["ChildMDB"];
                                // For Jet editions both file paths come from registry aliases.
                                MappingPath = RegMan.GetOpusAlias("Mapping");
                                PAMPath = RegMan.GetOpusAlias("MappingData");
                            }

                            String lType = ((String)lClient.Rows[0]["ChildType"]).ToUpper();
                        }
                        break;
                }

                // cnClients is open here because every PAM case called GetCurrentClient. Global
                // settings are read from it before it is closed and replaced by the mapping and
                // data connections.
                if (_IsPAM)
                {
                    if (!IsMSSQL)
                    {
                        // A missing file is only logged; ConnectDB then tries to open the path
                        // anyway.
                        if (!File.Exists(MappingPath))
                            Log.Err("Helixa Systems Failed to found Mapping Database: " + MappingPath);

                        if (!File.Exists(PAMPath))
                            Log.Err("Helixa Systems Failed to PAM FarmStar Database: " + PAMPath);
                    }

                    // Configure color scheme (global)
                    DataTable lColor = DirectLoadTable(cnClients, "Config", "WHERE [Domain]='ColourScheme'");
                    // The colour scheme row is not filtered by client, and an empty Value1 leaves
                    // the current scheme unchanged.
                    if (lColor.Rows.Count > 0)
                    {
                        String lScheme = (String)lColor.Rows[0]["Value1"];
                        if (lScheme.Length > 0)
                            RegMan.ColorScheme = lScheme;
                    }

                    // The country is filtered by client on SQL Server through GetWHERE; on Jet the
                    // clause is just "WHERE [Domain]='Country'".
                    DataTable lCountry = DirectLoadTable(cnClients, "Config", GetWHERE("Config") + " [Domain]='Country'");

                    if (lCountry.Rows.Count > 0)
                    {
                        _CountryCode = (int)new DBInt(lCountry.Rows[0]["Value1"]);
                    }

                    cnClients.Close();

                    cnClients = null;

                    // cnPAM must be open before the label lookups below, because GetUserConfigStr
                    // reads Config through it.
                    cnMapping = ConnectDB(MappingPath);
                    cnPAM = ConnectDB(PAMPath);

                    // Per-user overrides: an empty result keeps the default set earlier, such as
                    // "Farm".
                    string lName = GetUserConfigStr("FarmName");
                    if (lName.Length > 0)
                        _FarmName = lName;

                    lName = GetUserConfigStr("FarmNamePlural");
                    if (lName.Length > 0)
                        _FarmNamePlural = lName;

                    lName = GetUserConfigStr("PaddockNamePlural");
                    if (lName.Length > 0)
                        _PdkNamePlural = lName;

                    lName = GetUserConfigStr("PaddockName");
                    if (lName.Length > 0)
                        _PdkName = lName;

                }
                else
                {
                    // Configure color scheme (global)
                    DataTable lColor = DirectLoadTable(cnMapping, "Config", "WHERE [Domain]='ColorSchemeMap'");
                    if (lColor.Rows.Count > 0)
                    {
                        String lScheme = (String)lColor.Rows[0]["Value1"];
                        if (lScheme.Length > 0)
                            RegMan.ColorScheme = lScheme;
                    }
                }

                // The table names gathered here decide which connection GetConnection returns for
                // every later table-based call.
                DataTable lMapMD = cnMapping.GetSchema("Tables");

                MappingTables = new ArrayList(lMapMD.Rows.Count);

                String lName1;
                foreach (DataRow lRow in lMapMD.Rows)
                {
                    lName1 = (String)lRow["TABLE_NAME"];
                    MappingTables.Add(lName1);
                }

                // A mapping database without MetaData gets the table on first connect; a failed
                // create is logged and the connect goes on.
                if (!MappingTables.Contains("MetaData"))
                    CreateMetaDataTable();

                if (_IsPAM)
                {
                    DataTable lPamMD = cnPAM.GetSchema("Tables");
                    PAMTables = new ArrayList(lPamMD.Rows.Count);
                    foreach (DataRow lRow in lPamMD.Rows)
                    {
                        lName1 = (String)lRow["TABLE_NAME"];
                        PAMTables.Add(lName1);
                    }

                    // Remove from mapping all tables that also exit in PAMData
                    foreach (String lName2 in PAMTables) 
                    {
                        if (MappingTables.Contains(lName2))
                            MappingTables.Remove(lName2);
                    }
                }
                else
                    PAMTables = null;

                // The list is rebuilt on each connect; Select uses it to decide which mapping
                // tables get GUID filling.
                MappingGUIDTables = new ArrayList();
                MappingGUIDTables.Add("Consumables");
                MappingGUIDTables.Add("DataAreas");
                MappingGUIDTables.Add("DataGroups");
                MappingGUIDTables.Add("VRTProjects");
                MappingGUIDTables.Add("VRTApplicant");
                MappingGUIDTables.Add("Images");

                // Duplicate image GUIDs are repaired only on SQL Server, before the connection is
                // marked usable.
                if (IsMSSQL)
                    FixImageDuplicatedGUIDs(cnMapping);

                // Reached only after all previous steps succeeded, so Client returns a name only
                // for a complete connection.
                IsConnected = true;
            }
            catch (Exception e)
            {
                // Partial connections are closed, so a failed Connect leaves IsConnected false.
                Disconnect();
                Log.Err("DataMan failed to connect database.", e);
                return 1;
            }
         
            return 0;
        }

        /// <summary>
        /// Closes and clears each open connection, then resets the flag. Client ID, names and table
        /// lists keep their values until the next Connect.
        /// </summary>
        public static void Disconnect()
        {
            if (cnPAM != null)
            {
                cnPAM.Close();
                cnPAM = null;
            }

            if (cnMapping != null)
            {
                cnMapping.Close();
                cnMapping = null;
            }

            if (cnClients != null)
            {
                cnClients.Close();
                cnClients = null;
            }

            IsConnected=false;
        }

        /// <summary>
        /// The source of the clients table depends on the edition. SQL Server uses an empty path,
        /// so ConnectDB picks the catalog by name; PDPLite uses mapping.mdb beside the executable;
        /// other editions use the CBFile registry value. The connection is left open in cnClients
        /// for Connect to use.
        /// </summary>
        public static DataTable GetCurrentClient()
        {
            String path="";
            if (!IsMSSQL)
            {
                if (_MasterVersion == PAMVersion.PDPLite)
                    path = Path.GetDirectoryName(Application.ExecutablePath) + "\\mapping.mdb";
                else
                {
                    object val = RegMan.GetVal("CBFile");
                    if (val != null)
                        path = (String)val;
                }
            }
                        
            cnClients = ConnectDB(path);

            // Gives every ClientBudget row a GUID before reading, since callers build a Guid from
            // that column.
            FixGuids(cnClients, "ClientBudget");

            String SQL;
            // PDPLite's client table is keyed by ClientID, the other editions' by ID.
            if (_MasterVersion == PAMVersion.PDPLite)
                SQL = "SELECT * FROM ClientBudget WHERE ClientID=" + _ClientID.ToString();
            else
                SQL = "SELECT * FROM ClientBudget WHERE ID=" + _ClientID.ToString();

            OleDbDataAdapter lAdapter = new OleDbDataAdapter(SQL, cnClients);
            DataTable lTable = new DataTable();
            lAdapter.Fill(lTable);

            // Exactly one row is required; zero or duplicate rows are logged with connection
            // details and give null.
            if (lTable.Rows.Count != 1)
            {
                Log.Err("Wrong Clients table. ClientID=" + _ClientID.ToString()
                    + ", RecordCount=" + lTable.Rows.Count.ToString()
                    + ", Database=" + cnClients.Database
                    + ", DataSource=" + cnClients.DataSource
                    + ", Provider=" + cnClients.Provider
                    + ", Connection String=" + cnClients.ConnectionString);
                return null;
            }
            return lTable;
        }

        /// <summary>
        /// Always reads the CBFile registry path whatever the edition, returns every ClientBudget
        /// row and leaves cnClients open.
        /// </summary>
        public static DataTable GetAllClients()
        {
            String path1 = (String)RegMan.GetVal("CBFile");
            cnClients = ConnectDB(path1);
            FixGuids(cnClients, "ClientBudget");
            OleDbDataAdapter lClientsAdapter = new OleDbDataAdapter("SELECT * FROM ClientBudget",
                cnClients);
            DataTable lClients = new DataTable();
            lClientsAdapter.Fill(lClients);
            return lClients;
        }

        /// <summary>
        /// Tries four cases in order: PAM8MultiClient catalogs, the fixed PDPLite file, SQL Server
        /// catalogs and any other Jet file path. Only the Jet cases catch open failures.
        /// </summary>
        public static OleDbConnection ConnectDB(String DBPath)
        {
            Log.Msg("DBMan.ConnectDB: " + DBPath);

            if (_MasterVersion == PAMVersion.PAM8MultiClient)
            {
                string dbName = "";
                // Only whether DBPath is empty matters here. Client 3 gives "PAM_Data3Mapping" for
                // a non-empty path and "PAM_Data3" for an empty one; clients 1 or lower use
                // "Pam_Mapping" or "Pam_Data".
                if (_ClientID > 1) 
                {
                    dbName = "PAM_Data" + _ClientID.ToString();
                    if (DBPath.Length > 0)
                        dbName += "Mapping";
                }
                else 
                {
                    if (DBPath.Length > 0)
                        dbName = "Pam_Mapping";
                    else
                        dbName = "Pam_Data";                    
                }


                // Windows authentication is used, so the connection string carries no user or
                // password.
                string conString = "Provider=sqloledb;Data Source=" + DBConnection.Server + ";Integrated Security=True;Initial Catalog=" + dbName
                    + ";Integrated Security=SSPI";
                OleDbConnection lConnection = new OleDbConnection(conString);
                // Open errors propagate to the caller, which in Connect turns them into return
                // code 1.
                lConnection.Open();
                return lConnection;
            }

            if (_MasterVersion == PAMVersion.PDPLite)
            {
                OleDbConnectionStringBuilder lBuilder = new OleDbConnectionStringBuilder();
                // DBPath is ignored: PDPLite always opens Mapping.mdb in the executable's folder.
                lBuilder.DataSource = Path.GetDirectoryName(Application.ExecutablePath) + "\\Mapping.mdb";
                lBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
                String lConStr = lBuilder.ConnectionString;

                OleDbConnection lConnection = new OleDbConnection(lConStr);
                Log.Msg("Connection String:" + lConnection.ConnectionString);
                // An open failure logs the whole chain of inner exception messages and returns the
                // connection unopened instead of throwing.
                try
                {
                    lConnection.Open();
                }
                catch (Exception e)
                {
                    Log.Msg("DBMan failed to connect DB. Inner Exceptions thrown:");
                    Exception lInner = e.InnerException;
                    while (lInner != null)
                    {
                        Log.Msg("..." + lInner.Message);
                        lInner = lInner.InnerException;
                    }
                    Log.Err("----------------", e);
                }
                return lConnection;

            }

            if (IsMSSQL)
            {
                // The catalog is chosen by file name alone: "Mapping" or "C:\x\mapping.mdb"
                // contains "map" and opens MappingDB, while any other name, including empty, opens
                // PamDB.
                string lName = Path.GetFileNameWithoutExtension(DBPath).ToLower();
                string conString;

                if (lName.IndexOf("map") >= 0)
                    conString = "Provider=sqloledb;Data Source=" + DBConnection.Server + ";Integrated Security=True;Initial Catalog=" + DBConnection.MappingDB
                    + ";Integrated Security=SSPI";
                else
                    conString = "Provider=sqloledb;Data Source=" + DBConnection.Server + ";Integrated Security=True;Initial Catalog=" + DBConnection.PamDB
                    + ";Integrated Security=SSPI";

                OleDbConnection lConnection = new OleDbConnection(conString);
                lConnection.Open();

                return lConnection;
            }
            

            // Localized databases
            {
                OleDbConnectionStringBuilder lBuilder = new OleDbConnectionStringBuilder();
                lBuilder.DataSource = DBPath;
                lBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
                String lConStr = lBuilder.ConnectionString;

                OleDbConnection lConnection = new OleDbConnection(lConStr);
                Log.Msg("Connection String:" + lConnection.ConnectionString);
                try
                {
                    lConnection.Open();
                }
                catch (Exception e)
                {
                    Log.Msg("DBMan failed to connect DB. Inner Exceptions thrown:");
                    Exception lInner = e.InnerException;
                    while (lInner != null)
                    {
                        Log.Msg("..." + lInner.Message);
                        lInner = lInner.InnerException;
                    }
                    Log.Err("----------------", e);
                }
                return lConnection;
            }

        }

        /// <summary>
        /// Takes an explicit connection and skips the table lists and GUID filling, which is why
        /// Connect uses it before those lists exist. The filter is appended as is, so it must carry
        /// its own WHERE.
        /// </summary>
        public static System.Data.DataTable DirectLoadTable(
            System.Data.OleDb.OleDbConnection AConnection, String ATableName, String AFilterString)
        {
            String SQL = "SELECT * FROM " + ATableName;

            if (AFilterString.Length > 0)
                SQL = SQL + " " + AFilterString;

            OleDbDataAdapter lAdapter = new OleDbDataAdapter(SQL, AConnection);
            DataTable lTable = new DataTable();
            lAdapter.Fill(lTable);

            return lTable;
        }

        /// <summary>
        /// The connection comes from the table lists. Every PAM table gets GUID filling first, but
        /// mapping tables only if named in MappingGUIDTables.
        /// </summary>
        public static DataTable Select(String ATableName, String AFilterString)
        {
            OleDbConnection lConn = GetConnection(ATableName);
            if (lConn == cnPAM)
                FixGuids(lConn, ATableName);
            else
            {
                if (MappingGUIDTables.Contains(ATableName))
                    FixGuids(lConn, ATableName);
            }

            String SQL = "SELECT * FROM " + ATableName;

            // An empty filter loads every row of the table.
            if (AFilterString.Length > 0)
                SQL = SQL + " " + AFilterString;

            OleDbDataAdapter lAdapter = new OleDbDataAdapter(SQL, lConn);
            DataTable lTable = new DataTable();
            lAdapter.Fill(lTable);

            return lTable;
        }

        /// <summary>
        /// Runs a complete SQL statement against the PAM database for PAM editions and the mapping
        /// database otherwise. A failed Fill is logged and the table is returned without throwing.
        /// </summary>
        public static DataTable Select(String SQL)
        {
            OleDbConnection lConn;
            if (IsPAM)
                lConn = cnPAM;
            else
                lConn = cnMapping;

            OleDbDataAdapter lAdapter = new OleDbDataAdapter(SQL, lConn);
            DataTable lTable = new DataTable();
            try
            {
                lAdapter.Fill(lTable);
            }
            catch (Exception e)
            {
                Log.Err("Select Query Failed",e);
            }
            return lTable;
        }

        /// <summary>
        /// Always uses the mapping connection, with the same logging on failure as Select(SQL).
        /// </summary>
        public static DataTable MapSelect(String SQL)
        {
            OleDbConnection lConn = cnMapping;                

            OleDbDataAdapter lAdapter = new OleDbDataAdapter(SQL, lConn);
            DataTable lTable = new DataTable();
            try
            {
                lAdapter.Fill(lTable);
            }
            catch (Exception e)
            {
                Log.Err("Select Query Failed", e);
            }
            return lTable;
        }

        /// <summary>
        /// Gives null when nothing matches; when several rows match, only the first is returned.
        /// </summary>
        public static DataRow SelectFirst(String ATableName, String AFilterString)
        {
            DataTable lTable = Select(ATableName, AFilterString);

            if (lTable.Rows.Count == 0)
                return null;

            return lTable.Rows[0];
        }

        public static DataRow Select(String ATableName, String AnIndexColumn, Int32 AnIndexValue)
        {
            // For column "ID" and value 12 the filter is "WHERE [ID]=12".
            return SelectFirst(ATableName, "WHERE [" + AnIndexColumn + "]=" + AnIndexValue.ToString());
        }


        public static DataTable LoadTable(string ATableName)
        {
            return Select(ATableName, "");
        }

        /// <summary>
        /// Picks the connection from q.TableName and returns the affected-row count; exceptions
        /// reach the caller.
        /// </summary>
        public static int Exec(DBQuery q)
        {
            OleDbConnection lConn = GetConnection(q.TableName);

            OleDbCommand lCmd = new OleDbCommand(q.SQL, lConn);

            return lCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs DDL or other text on a given connection; used for table creation while the table
        /// lists may not cover the new table.
        /// </summary>
        static int Exec(OleDbConnection AConnection, string AnSQL)
        {
            OleDbCommand command = new OleDbCommand(AnSQL, AConnection);

            return command.ExecuteNonQuery();
        }

        public static string GetSQLTimeStr(DateTime ATime)
        {
            string lTimeStr;
            // SQL Server gets an ISO-style text with a "T" between date and time and seconds
            // written with three decimals. Jet gets an invariant-culture "yyyy-MM-dd HH:mm:ss".
            // Neither form includes quotes or delimiters.
            if (IsMSSQL)
                lTimeStr = ATime.Year.ToString() + "-"
                    + ATime.Month.ToString("00.") + "-"
                    + ATime.Day.ToString("00.") + "T"
                    + ATime.Hour.ToString("00.") + ":"
                    + ATime.Minute.ToString("00.") + ":"
                    + ATime.Second.ToString("00.000"); // MSSQL TIME MUST BE THAT ORDER!!!!
            else
                lTimeStr = ATime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            return lTimeStr;
        }        

        /// <summary>
        /// Always uses the mapping connection; SetConfigStr and image GUID repair go through it.
        /// </summary>
        public static int ExecMapping(DBQuery q)
        {
            OleDbCommand lCmd = new OleDbCommand(q.SQL, cnMapping);
            return lCmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Lets FixGuids update tables on whatever connection it was given, including cnClients,
        /// which is not in the table lists.
        /// </summary>
        public static int ExecDirect(OleDbConnection cn, DBQuery q)
        {
            OleDbCommand lCmd = new OleDbCommand(q.SQL, cn);
            return lCmd.ExecuteNonQuery();
        }

        public static int Delete(String ATable, String AFilter)
        {

            OleDbConnection lConn = GetConnection(ATable);

            String SQL = "DELETE FROM " + ATable;

            // With an empty filter every row of the table is deleted.
            if (AFilter.Length > 0)
                SQL = SQL + " " + AFilter;

            OleDbCommand lCmd = new OleDbCommand(SQL, lConn);
            return lCmd.ExecuteNonQuery();
        }

        public static int Delete(String ATable, String AnIndexColumn, Int32 AnIndexValue)
        {
            return Delete(ATable, "WHERE [" + AnIndexColumn + "]=" + AnIndexValue.ToString());
        }

        /// <summary>
        /// Requires Connect to have filled the lists. Mapping names are checked first; an unknown
        /// name is logged and null is returned.
        /// </summary>
        internal static OleDbConnection GetConnection(String ATableName)
        {
            if (MappingTables.Contains(ATableName))
                return cnMapping;
            else if (PAMTables.Contains(ATableName))
                return cnPAM;
            else
            {
                Log.Err("Invalid table " + ATableName + ' ' + "requested.");
                return null;
            }
        }

        /// <summary>
        /// Keeps the digits of the name in order, at most the first three, after "MAP": "A1B2C3D4"
        /// gives "MAP123", and a name without digits gives "MAP".
        /// </summary>
        static string GetMappingDBName(string PAMDBName)
        {
            string lNumbersOnly = "";
            foreach (char c in PAMDBName)
            {
                if (c >= '0' && c <= '9')
                    lNumbersOnly = lNumbersOnly + c;
            }

            if (lNumbersOnly.Length > 3)
                lNumbersOnly = lNumbersOnly.Remove(3);

            return "MAP" + lNumbersOnly;
        }

        /// <summary>
        /// With more than three digits, the file name loses as many trailing characters as there
        /// are extra digits, and any directory part is dropped. "Data12345.mdb" has 5 digits, so
        /// Remove(9+3-5=7) gives "Data123.mdb"; three or fewer digits return the input unchanged.
        /// </summary>
        static string GetClientDBName(string PAMDBName)
        {
            string lNumbersOnly = "";
            foreach (char c in PAMDBName)
            {
                if (c >= '0' && c <= '9')
                    lNumbersOnly = lNumbersOnly + c;
            }

            if (lNumbersOnly.Length > 3)
            {
                string filename = Path.GetFileNameWithoutExtension(PAMDBName);
                string ext = Path.GetExtension(PAMDBName);
                return filename.Remove(filename.Length + 3 - lNumbersOnly.Length) + ext;
            }
            else
                return PAMDBName;
        }

        /// <summary>
        /// Reads the counter row for AName from the ID table. It returns -1 when no row exists and
        /// 0 when the lookup throws, after logging.
        /// </summary>
        public static int GetLastID(string AName)
        {
            try
            {
                DataTable lTable = Select("ID", "WHERE KeyName=" + Quote(AName));

                if (lTable.Rows.Count < 1)
                    return -1;
                else
                    return (Convert.ToInt32(lTable.Rows[0]["ID"].ToString()));
            }
            catch (System.Exception e)
            {
                Log.Err("DB Manager failed to get next ID. Key=" + AName, e);
            }

            return 0;
        }

        public static int GetNextPrimaryID()
        {
            // Returns the current maximum PrimaryId as is, or -1 for an empty table; any increment
            // is up to the caller.
            return GetMaxInt("Formulae", "PrimaryId");
        }

        public static void SetNextPimaryID(int AnId)
        {
            // The UpdateQuery is built with only the table name, so no filter string is passed.
            UpdateQuery lQuery = new UpdateQuery("Formulae");
            lQuery.Add("PrimaryId", AnId);
            Exec(lQuery);
        }

        public static int Count(String ATable, String AFilter)
        {
            // The filter follows after a space even when empty. Errors are logged and reported as
            // 0, the same as no matching rows.
            String SQL = "SELECT COUNT(*) as CountVal FROM " + ATable + " " + AFilter;
            try
            {
                OleDbConnection lConn = GetConnection(ATable);

                OleDbDataAdapter lAdp = new OleDbDataAdapter(SQL, lConn);
                DataTable lTable = new DataTable();
                lAdp.Fill(lTable);
                return (int)lTable.Rows[0][0];
            }
            catch (System.Exception e)
            {
                Log.Err("DB Manager failed execute command: " + SQL, e);
            }

            return 0;
        }

        public static bool Exists(String ATable, Guid AGuid)
        {
            // GUIDs are compared as braced upper-case text, the form FixGuids writes, so a value
            // stored in another case is not matched.
            string lUID = "{" + AGuid.ToString().ToUpper() + "}";

            return Count(ATable, "WHERE [GUID]='" + lUID + "'") > 0;
        }

        public static string GetMaxStr(string ATable, string AColumn)
        {
            // MAX over an empty table still yields one row holding DBNull, whose ToString is
            // empty, so both an empty table and an error give "".
            String SQL = "SELECT Max([" + AColumn + "]) AS MaxVal FROM " + ATable;
            try
            {
                OleDbConnection lConn = GetConnection(ATable);

                OleDbDataAdapter lAdp = new OleDbDataAdapter(SQL, lConn);

                DataTable lTable = new DataTable();
                lAdp.Fill(lTable);
                if (lTable.Rows.Count == 0)
                    return "";

                return lTable.Rows[0][0].ToString();
            }
            catch (System.Exception e)
            {
                Log.Err("DB Manager failed to execute Max function. SQL=" + SQL, e);
            }

            return "";
        }

        public static int GetMaxInt(string ATable, string AColumn)
        {
            string val = GetMaxStr(ATable, AColumn);

            // Empty text, from no values or an error, gives -1. "12" gives 12, while non-integer
            // text such as "3.5" throws.
            if (val.Length == 0)
                return -1;

            return Convert.ToInt32(val);
        }

        /// <summary>
        /// Only updates an existing counter row; errors are logged and not thrown.
        /// </summary>
        public static void SetLastID(string AName, Int32 ANewValue)
        {
            try
            {
                UpdateQuery lQuery = new UpdateQuery("ID", "WHERE [KeyName]=" + Quote(AName));
                lQuery.Add("ID", ANewValue);
                Exec(lQuery);
            }
            catch (System.Exception e)
            {
                Log.Err("DB Manager failed to update Max ID. Key=" + AName, e);
            }
        }

        public static string GetConfigStr(string AKey)
        {
            // Reads the mapping Config table by Domain alone, without a client filter; a missing
            // key gives "".
            DataTable lResult = DirectLoadTable(cnMapping, "Config", "WHERE [Domain]=" + Quote(AKey));
            if (lResult.Rows.Count > 0)
            {
                return (string)lResult.Rows[0]["Value1"];
            }
    
            return "";
        }

        /// <summary>
        /// Get User Configuration.
        /// Searches for the value configured for the current user.
        /// </summary>
        /// <param name="AKey"></param>
        /// <returns></returns>
        public static String GetUserConfigStr(string AKey)
        {
            String lUserName = RegMan.CurrentUserName;
            // Reads through cnPAM, so it only works after a PAM connect has opened that
            // connection.
            DataTable lResult = DirectLoadTable(cnPAM, "Config", "WHERE [Domain]='" + AKey + "' AND"
                + " [UserName]=" + Quote(lUserName));
            if (lResult.Rows.Count > 0)
            {
                return (String)lResult.Rows[0]["Value1"];
            }            

            return "";
        }        

        public static void SetConfigStr(string AKey, string AValue)
        {
            // A row whose Value1 is empty reads the same as a missing row, so that case takes the
            // insert branch.
            String lOldValue = GetConfigStr(AKey);

            if (lOldValue.Length == 0)
            {
                InsertQuery lQuery = new InsertQuery("Config");
                lQuery.Add("ClientID", ClientID);
                lQuery.Add("Domain", AKey);
                lQuery.Add("Value1", AValue);
                ExecMapping(lQuery);            
            }
            else
            {
                UpdateQuery lQuery = new UpdateQuery("Config");
                lQuery.Add("ClientID", ClientID);
                lQuery.Add("Domain", AKey);                
                lQuery.Add("Value1", AValue);
                // The update matches by Domain only, so every row with that key gets the new value
                // and ClientID.
                lQuery.Filter = "WHERE [Domain]=" + Quote(AKey);            
                ExecMapping(lQuery);
            }

        }

        public static Guid GuidOf(String ATable, String AKey, Int32 AnID)
        {
            DataRow lRow = SelectFirst(ATable, "WHERE [" + AKey + "]=" + AnID.ToString());
            // Gives Guid.Empty when no row matches or the GUID column is null; the braced text
            // written by FixGuids parses directly.
            if ((lRow != null) && (lRow["GUID"] != DBNull.Value))
                return new Guid((String)lRow["GUID"]);
            
            return Guid.Empty;
        }
      

        public static Int32 IDOf(String ATable, String IDColumn, Guid AnUID)
        {
            // Builds the same braced upper-case literal that FixGuids stores, for example
            // "'{0F8FAD5B-…}'", and gives -1 when no row matches.
            String lUID = "'{" + AnUID.ToString().ToUpper() + "}'";            
            DataRow lRow = SelectFirst(ATable, "WHERE [GUID]=" + lUID);
            if (lRow != null)            
                return new DBInt(lRow[IDColumn]);

            return -1;
        }

        public static String Quote(string str)
        {
            // SQL Server doubles apostrophes, so O'Neil becomes 'O''Neil'. Jet uses whichever
            // delimiter the text lacks: double quotes by default, single quotes when the text
            // holds a double quote, and an exception when it holds both.
            if (DBConnection.IsMSSQL)
            {
                String lStr = str.Replace("'", "''");
                return "'" + lStr + "'";
            }
            else if (str.IndexOf("'") >= 0 && str.IndexOf("\"") >= 0)
                throw new Exception("String " + str + " is of illegal format.");
            else if (str.IndexOf("\"") >= 0)
                return "'" + str + "'";
            else
                return "\"" + str + "\"";
        }

        /// <summary>
        /// Adds " (n)" to the original name with n rising until Count finds no match. If "Block"
        /// and "Block (1)" exist, the result is "Block (2)". A non-empty filter must already start
        /// with WHERE, because AND is appended.
        /// </summary>
        public static String GetUniqueName(string ATable, String AColumnName, String AName, String AFilter)
        {
            String name = AName;
            String lConditionFormat;
            if (AFilter.Length > 0)
                lConditionFormat = AFilter + " AND [" + AColumnName + "]={0}";
            else
                lConditionFormat = "WHERE [" + AColumnName + "]={0}";

            int i = 0;
            while (Count(ATable, String.Format(lConditionFormat, Quote(name))) > 0)
                name = AName + " (" + (++i) + ")";

            return name;
        }

        static void FixGuids(OleDbConnection AConnection, String ATableName)
        {
            // DBUids.Fix gets the first chance; a true result skips the local fill.
            if (DBUids.Fix(AConnection, ATableName))
                return;

            DataTable lData;

            try
            {
                // A failed read, for example on a table without a GUID column, ends the method
                // silently.
                lData = DirectLoadTable(AConnection, ATableName, "WHERE [GUID] IS NULL");
            }
            catch (Exception)
            {
                return;
            }

            try
            {

                if (lData.Rows.Count > 0)
                {
                    Log.Msg("Data Table " + AConnection.DataSource + "/" + ATableName + " does not contains GUIDs. "
                        + lData.Rows.Count + " GUIDs will be created.");

                    // The key is taken to be the first column, or the second when the first is
                    // ClientID. ClientBudget and CropVarieties override both the key name and the
                    // position read from each row.
                    String lIDCol = lData.Columns[0].ColumnName;
                    int lColOffset = 0;

                    if (lIDCol.ToUpper() == "CLIENTID")
                    {
                        lIDCol = lData.Columns[1].ColumnName;
                        lColOffset = 1;
                    }

                    switch (ATableName)
                    {
                        case "ClientBudget":
                            lColOffset = 1;
                            lIDCol = "ID";
                            break;

                        case "CropVarieties":
                            lColOffset = 2;
                            lIDCol = "VarietyID";
                            break;

                    }


                    foreach (DataRow lRow in lData.Rows)
                    {
                        // The key value must parse as an integer; a failure ends the loop, and
                        // rows already updated keep their new GUIDs.
                        String stringID = lRow[lColOffset].ToString();
                        int lID = Convert.ToInt32(stringID);

                        UpdateQuery lQuery = new UpdateQuery(ATableName, "WHERE [" + lIDCol + "]=" + lID.ToString());
                        Guid lGuid = Guid.NewGuid();
                        // Stored as braced upper-case text, the form that Exists and IDOf search
                        // for.
                        lQuery.Add("GUID", "{" + lGuid.ToString().ToUpper() + "}");
                        ExecDirect(AConnection, lQuery);
                    }

                    Log.Msg(lData.Rows.Count.ToString() + " GUIDs have been created sucessfully.");
                }
            }
            catch (Exception ex)
            {
                Log.Msg("DBMan failed to fix GUIDS.\r\n" + ex.ToString());
            }
        }       

        /// <summary>
        /// Finds each ServerGUID shared by more than one image and gives new GUIDs to all but the
        /// first row returned. Three images sharing one GUID end with one keeping it and two
        /// receiving new ones.
        /// </summary>
        static void FixImageDuplicatedGUIDs(OleDbConnection AMappingConnection)
        {
            // Fix GUIDs
            string lSQL = "SELECT MAX(ServerGUID) AS UID, COUNT(ImageID) AS dups FROM Images GROUP BY ServerGUID "
                + "HAVING (COUNT(ImageID) > 1) AND (MAX(ServerGUID) IS NOT NULL)";

            OleDbDataAdapter lAdp = new OleDbDataAdapter(lSQL, AMappingConnection);
            DataTable lDuplicatedGuids = new DataTable();
            lAdp.Fill(lDuplicatedGuids);

            foreach (DataRow lDupRow in lDuplicatedGuids.Rows)
            {
                string lUID = lDupRow[0].ToString();

                OleDbDataAdapter lIdAdp = new OleDbDataAdapter("SELECT ImageID FROM Images WHERE ServerGUID=" + Quote(lUID), AMappingConnection);
                DataTable lIdAdpTable = new DataTable();
                lIdAdp.Fill(lIdAdpTable);

                // Starting at 1 leaves the first row with the original GUID, so references to that
                // GUID still reach one image.
                for (int lDup = 1; lDup < lIdAdpTable.Rows.Count; lDup++)
                {
                    int lImgID = (int)new DBInt(lIdAdpTable.Rows[lDup][0]);
                    UpdateQuery lFixDupUID = new UpdateQuery("Images", "WHERE ImageID=" + lImgID.ToString());

                    lFixDupUID.Add("ServerGUID", Guid.NewGuid());
                    ExecMapping(lFixDupUID);
                }                
            }     
        }

              

        /// <summary>
        /// Gives -1 for null, DBNull or text that is not an integer. "42" gives 42, while a double
        /// 3.7 becomes "3.7", fails to parse and gives -1.
        /// </summary>
        public static int SafeInt(object AnObject)
        {
            if ((AnObject == null) || AnObject == DBNull.Value)
                return -1;

            string lStr = AnObject.ToString();
            int lRet;
            if (int.TryParse(lStr, out lRet))
                return lRet;
            
            return -1;
        }

        /// <summary>
        /// Null and DBNull both become an empty string; any other value is returned as its ToString
        /// text.
        /// </summary>
        public static string SafeStr(object AnObject)
        {
            if ((AnObject == null) || AnObject == DBNull.Value)
                return "";

            return AnObject.ToString();
        }        

  
    }
}

/*
 * Provides data-layer helper types used by the database code. LayerGroupRef is a small record, and
 * every constructor fills all of its fields through one private Create. DBMemo keeps string
 * key/value pairs in a Hashtable and turns them into, and back from, a CRLF-separated text block.
 * PAMExeConfig reads its settings through Load, and DBConsumable turns Consumables rows into
 * SMConsumable objects, choosing its queries from DBMan's version flags. DBConfig tests one Config
 * value, and DBValueQuery gathers column/literal pairs for subclasses that build SQL.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using MelviDex;
using Fenleza.Common;

namespace Fenleza.Data
{
    public class LayerGroupRef
    {
        public int MapID;
        public int LayerGroupID;
        public Guid UID;
        public String Description;


        /// <summary>
        /// True only when both IDs are zero or more and Description is non-empty. An object made by
        /// either constructor reports false, because its LayerGroupID is -1, until a caller assigns
        /// a real group ID.
        /// </summary>
        public Boolean IsValid
        {
            get
            {
                return ((MapID >= 0) && (LayerGroupID >= 0) && (Description.Length > 0));
            }
        }

        /// <summary>
        /// Uses a fixed map ID, a group ID of -1, a fresh Guid and a default description.
        /// </summary>
        public LayerGroupRef()
        {
            const int MAPID = 1568;
            const int GROUPID = -1; 
               
            Create( MAPID, GROUPID, Guid.NewGuid(), "New Layer Group" );
        }

        public LayerGroupRef( string ADescription )
        {
            const int MAPID = 1568;
            const int GROUPID = -1;   
        
            Create( MAPID, GROUPID, Guid.NewGuid(), ADescription );        
        }


        private void Create( int AMapID, int AGroupID, Guid AnUID, string ADescription )
        {
            MapID = AMapID;
            LayerGroupID = AGroupID;
            UID = AnUID;
            Description = ADescription;
        }

        public override string ToString()
        {
            // For Description "Soil" and LayerGroupID 3 this gives "Soil ,ID=3".
            return Description+" ,ID="+LayerGroupID.ToString();
        }
    }
    /// <summary>
    /// A named set of string values keyed by string. Numbers are stored as their text and parsed
    /// back by GetUInt and GetDouble.
    /// </summary>
    public class DBMemo
    {
        public String Name;
        Hashtable Data;
        /// <summary>
        /// The getter returns null for a missing key. The setter adds or overwrites, unlike Add,
        /// which refuses a key that already exists.
        /// </summary>
        public String this [String idx]
        {
            get
            {
                return (String)Data[idx];
            }
            set
            {
                Data[idx] = value;
            }
        }
        public int Count
        {
            get { return Data.Count; }
        }
        public bool Contains(String idx)
        {
            return Data.ContainsKey(idx);
        }
        public System.Collections.ICollection Keys
        {
            get { return this.Data.Keys; }
        }
        public System.Collections.ICollection Values
        {
            get { return this.Data.Values; }
        }
        public DBMemo()
        {
            Data = new Hashtable();
            Name = "";
        }
        public DBMemo(String AName)
        {
            Data = new Hashtable();
            Name = AName;
        }
        /// <summary>
        /// Returns 0 when the pair is stored and 1 when the key is already present, and in that
        /// case the old value is kept.
        /// </summary>
        public int Add(string Idx, string Value)
        {
            if (Data.ContainsKey(Idx)) return 1; // item already in the memo, fail
            Data.Add(Idx, Value);
            return 0;
        }
        /// <summary>
        /// The int and double overloads use current-culture ToString, which matches the
        /// current-culture Convert calls in GetUInt and GetDouble.
        /// </summary>
        public int Add(string Idx, int Value)
        {
          return Add(Idx,Value.ToString());
        }
        public int Add(string Idx, double Value)
        {
          return Add(Idx,Value.ToString());
        }

        /// <summary>
        /// Builds the text that Create reads: an optional name line, then one key=value line per
        /// pair, each ending in CRLF. Pair order follows Hashtable enumeration, not insertion
        /// order.
        /// </summary>
        public string GetMemoStr()
        {
            string s = "";
            if (Name.Length>0) s+=Name+"\r\n";
            foreach(String k in this.Data.Keys) 
            {
                s += k+"="+Data[k]+"\r\n";
            }
            return s;
        }

        /// <summary>
        /// Fills Name and the pairs from CRLF-separated text, and a string with no CRLF changes
        /// nothing. For "Pump\r\nA=1\r\nB=x:2\r\n" the name is "Pump" and the pairs are A=1 and
        /// Bx=2.
        /// </summary>
        public void Create(string AMemo)
        {
            int pos = AMemo.IndexOf("\r\n");  // find the first line: name
            if (pos < 0) return;
            Name = AMemo.Substring(0,pos);
            int startpos = AMemo.IndexOf("\r\n",pos+2);
            pos+=2;
            // If the first line has '=' after its first character, it is read as a pair. pos
            // restarts at 0 and startpos at that line's end, so "A=1\r\nB=2\r\n" gives an empty
            // name and two pairs.
            if (Name.IndexOf('=') > 0) // no name line, the first line is already a value
            {
                Name = "";
                startpos = pos-2;
                pos = 0;
            }

            while(pos<AMemo.Length)
            {
                // Each pass reads the text from pos up to the next CRLF. A last line without a
                // trailing CRLF sets startpos to -1 and ends parsing, so that line is not read.
                if ((startpos>=AMemo.Length) || (startpos<=pos)) return; // illegal/end of string
                string str = AMemo.Substring(pos,startpos-pos);
                int eqsign = str.IndexOf('=');
                // Lines with no '=', or with '=' as their first character, are skipped.
                if (eqsign>0)
                {
                    string sIdx = str.Substring(0,eqsign);
                    String sVal;
                    if (eqsign==str.Length-1) sVal = "";
                    else sVal = str.Substring(eqsign+1);
                    // A colon in the value moves the text before it into the key, so "B=x:2" is
                    // stored under "Bx" with the value "2".
                    if (sVal.Contains(":"))
                    {
                        eqsign = sVal.IndexOf(":");
                        sIdx+=sVal.Substring(0,eqsign);
                        sVal = sVal.Substring(eqsign+1);
                    }
                    // Hashtable.Add throws ArgumentException for a key already present, whether it
                    // came from an earlier line or was held before Create was called.
                    Data.Add(sIdx,sVal);
                    
                }
                pos = startpos+2;
                startpos = AMemo.IndexOf("\r\n",pos);
            }
        }
        /// <summary>
        /// Returns -1 when the key is missing, its value is empty or the value is not an integer. A
        /// stored negative number such as "-5" comes back as -5.
        /// </summary>
        public int GetUInt(String idx)
        {
            
            if (!Data.ContainsKey(idx)) return -1;
            String str = this[idx];
            if (str.Length==0) return -1;
            try
            {
                return Convert.ToInt32(str);
            }
            catch 
            {
                return -1;
            }
        }
        /// <summary>
        /// NaN marks a missing, empty or unparsable value. Callers must test it with Double.IsNaN,
        /// because NaN never equals itself.
        /// </summary>
        public double GetDouble(String idx)
        {
            
            if (!Data.ContainsKey(idx)) return Double.NaN;
            String str = this[idx];
            if (str.Length==0) return Double.NaN;
            try
            {
                return Convert.ToDouble(str);
            }
            catch 
            {
                return Double.NaN;
            }
        }
        
        public override string ToString()
        {
            return Name+": "+this.Count.ToString()+" values";
        }
        
    }

    public static class PAMExeConfig
    {
        static bool UseMTE;
        static bool UseMSSQL;
        static bool UseMultiClient;
        static bool UseNet;
        static bool Use;
        static string Server;
        static string PAMDataBase;
        
        
        #region Properties
        static private string _PAMDataConnectionString = "";
        static private string _PAMQueriesConnectionString = "";
        static private PAMVersion _PAMVer;

        public static PAMVersion PAMVer;

        static public string PAMDataConnectionString
        {
            get { return _PAMDataConnectionString; }
        }
        static public string PAMQueriesConnectionString
        {
            get { return _PAMQueriesConnectionString; }
        }
        static public bool IsLoaded
        {
            get { return ( _PAMDataConnectionString.Length > 0 ); }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Decides the version from the executable name, compared in lower case. Otherwise it reads
        /// settings from pamexe.config in the executable's directory. A missing file makes
        /// XmlDocument.Load throw, and a missing node makes SelectSingleNode return null, so
        /// InnerText throws.
        /// </summary>
        public static void Load()
        {
            // figure out if we are running fslite or pam
            string exeName = Path.GetFileNameWithoutExtension( Application.ExecutablePath );
            if ((exeName.ToLower() == "farmstarlite") || (exeName.ToLower() == "gpmapper")) // its fslite
            {
                _PAMVer = PAMVersion.FSL;
            }
            else
            {
                string dir = Path.GetDirectoryName( Application.ExecutablePath );
                string xmlLoc = dir + "\\pamexe.config";
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.Load( xmlLoc );
                                           
                Server = xDoc.SelectSingleNode( "/Function/Config/DatabaseSettings/Server" ).InnerText;
                PAMDataBase = xDoc.SelectSingleNode( "/Function/Config/DatabaseSettings/PAMDatabase" ).InnerText;

                UseMTE = GetFlag( xDoc, "UseMTE" );
                UseMSSQL = GetFlag( xDoc, "UseMSSQL" );
                UseMultiClient = GetFlag( xDoc, "UseMulticlient" );
                UseNet = GetFlag( xDoc, "UseNet" );
            }
            // Runs on both branches and copies the private field into the public PAMVer.
            PAMVer = _PAMVer;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A flag is true only when its trimmed text is exactly "1", so "true" or "yes" read as
        /// false.
        /// </summary>
        private static bool GetFlag( System.Xml.XmlDocument xDoc, string AFlag )
        {
            string val = xDoc.SelectSingleNode( "/Function/Config/" + AFlag ).InnerText;
            return ( val.Trim() == "1" );
        }

        #endregion
    }

    /// <summary>
    /// Maps Consumables rows to SMConsumable objects. Column names and row filters change with
    /// DBMan.IsPAM, DBMan.IsMSSQL and DBMan.MasterVersion.
    /// </summary>
    public static class DBConsumable
    {
        /// <summary>
        /// Load the definition for AnID and create a SMConsumable object from it
        /// </summary>
        /// <param name="gdr"></param>
        /// <param name="AnID"></param>
        /// <returns></returns>
        public static SMConsumable Load(GenericData gdr, int AnID)
        {
            // Returns null when no row has that ConID.
            var row =  DBMan.SelectFirst("Consumables","WHERE [ConID]="+AnID);
            if (row == null) return null;
            return Create(gdr,row);
        }
        /// <summary>
        /// Create a a SMConsumable object from row. 
        /// </summary>
        /// <param name="gdr"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private static SMConsumable Create(GenericData gdr, DataRow row)
        {
            // Each branch reads the GUID column as text for Guid's constructor, which throws if
            // the text is null or not a valid GUID.
            SMConsumable con = new SMConsumable(gdr,new Guid((string)row["GUID"]));
            con.ID = new DBInt(row["ConID"]).ToString();

            if (DBMan.IsPAM)
            {
                con.Name = (string)row["Consumable"];
                int intConType = (int)new DBInt(row["Type"]);
                
                string chemType;
                // A null ChemType becomes "???", which lets GetConType fall through to Other
                // unless Type is ctFert or ctIsNutrient. An empty string makes chemType[0] throw,
                // and the catch only logs it, so ConTypeRef stays as it was.
                if (row["ChemType"] == System.DBNull.Value) chemType = "???";
                else chemType = (string)row["ChemType"];
                try
                {
                    con.ConTypeRef = GetConType(gdr,(DBPAMConType)intConType,(DBChemType)chemType[0]).UID;
                }
                catch (Exception ex)
                {
                    Log.Err("DBConsumable: Invalid Consumable Type: Consumable="+con.Name+", Type="+intConType +", ChemType="+chemType,ex);
                } 
                
                if (row["ApplUnits"] != System.DBNull.Value) con.DefAppRate = new SMValue(DBUnits.GetUOM((DBUOMType)(int)row["ApplUnits"]));
                if (row["DefaultRate"] != System.DBNull.Value) con.DefAppRate.Val = (double)row["DefaultRate"];
            }
            else // FarmMapper database
            {
                if (DBMan.MasterVersion == PAMVersion.PDPLite) // we are LBFLite
                {
                    // This branch builds and returns a second SMConsumable from the standard type,
                    // and the con created above is dropped.
                    int conType = DBMan.SafeInt(row["ConType"]);
                    StdConType stdConType = (StdConType)conType;
                    Guid uidStdConType = new Guid((string)row["GUID"]);

                    SMConsumable sdCon = new SMConsumable(gdr,stdConType,uidStdConType);
                    sdCon.Name = (string) row["ConsumableName"];

                    if ((row["AppUOM"] != System.DBNull.Value) && 
                        (row["DefAppRate"] != System.DBNull.Value))
                    {
                        SMValue appRate = new SMValue((double)row["DefAppRate"],(string)row["AppUOM"]);
                        sdCon.DefAppRate = appRate;
                    }

                    sdCon.ID = row["ConID"].ToString();
                    return sdCon;
                }
                else
                {
                    // The placeholder is written into the DataRow itself, so the caller's table
                    // also holds "Undefined" afterwards.
                    if (row["ConsumableName"] == System.DBNull.Value) row["ConsumableName"] = "Undefined";
                    con.Name = (string)row["ConsumableName"];
                    int intConType = (int)new DBInt(row["ConType"]);
                    // ConType 2 means fertilizer here, the same value LoadFertilizers filters on
                    // for this database. Every other value maps to Other.
                    if (intConType == 2) con.ConTypeRef = gdr.Std(StdConType.Fertilizer).UID;
                    else con.ConTypeRef = gdr.Std(StdConType.Other).UID;
                }
            }
            return con;
        }

        /// <summary>
        /// Browse the FM db, create the SMConsumable objects, and save them in the FM database.
        /// </summary>
        /// <param name="gdr"></param>
        /// <returns></returns>
        public static int LoadAllVRTConsumables(GenericData gdr)
        {
            // Chemicals are created and saved before fertilizers, and the method always returns 0.
            // An exception from Create or Save stops the loop, and the rows before it stay saved.
            DataTable dtChem = LoadChemicals();
            foreach(DataRow row in dtChem.Rows )
            {
                SMConsumable con = Create(gdr,row);
                con.Save(gdr);
            }
            dtChem = LoadFertilizers();
            foreach (DataRow row in dtChem.Rows)
            {
                SMConsumable con = Create(gdr, row);
                con.Save(gdr);
            }
            return 0;
        }

        /// <summary>
        /// For PDPLite, ConType 0 counts as fertilizer. For PAM, in-use rows of Type 1 or 9 count.
        /// Any other database uses ConType 2. MSSQL stores the in-use flag as a number, so it tests
        /// &lt;&gt;0 where the other query tests =TRUE.
        /// </summary>
        public static DataTable LoadFertilizers()
        {
            if (DBMan.MasterVersion == PAMVersion.PDPLite)
            {
                return DBMan.Select("Consumables", "WHERE ConType=0");
            }
            else if (DBMan.IsPAM)
            {
                if (DBMan.IsMSSQL) return DBMan.Select("Consumables", "WHERE [CurrentlyInUse]<>0 AND ([Type]=1 OR [Type]=9)"); 
                else return DBMan.Select("Consumables", "WHERE [CurrentlyInUse]=TRUE AND ([Type]=1 OR [Type]=9)");
            }
            else return DBMan.Select("Consumables", "WHERE [ConType]=2");
        }
        
        /// <summary>
        /// Mirrors LoadFertilizers: PDPLite takes ConType&lt;&gt;0 and other non-PAM databases take
        /// ConType=0. IsMSSQL is tested before IsPAM, so any MSSQL connection that is not PDPLite
        /// gets the in-use Type=2 filter.
        /// </summary>
        public static DataTable LoadChemicals()
        {
            if (DBMan.MasterVersion == PAMVersion.PDPLite)
            {
                return DBMan.Select("Consumables", "WHERE ConType<>0"); 
            }
            else if (DBMan.IsMSSQL) return DBMan.Select("Consumables", "WHERE [CurrentlyInUse]<>0 AND [Type]=2");
            else if (DBMan.IsPAM) return DBMan.Select("Consumables", "WHERE [CurrentlyInUse]=TRUE AND [Type]=2");
            else return DBMan.Select("Consumables", "WHERE [ConType]=0");
        }


        /// <summary>
        /// Fertilizer and nutrient types map to Fertilizer whatever the chemical type is. Otherwise
        /// the chemical type decides, and any value the switch does not list returns Other.
        /// </summary>
        public static SMConType GetConType(GenericData gdr, DBPAMConType AConType, DBChemType AChemType)
        {
            if (AConType == DBPAMConType.ctFert) return gdr.Std(StdConType.Fertilizer);
            else if (AConType == DBPAMConType.ctIsNutrient) return gdr.Std(StdConType.Fertilizer);
            else
            {
                switch(AChemType)
                {
                    case DBChemType.cCTAdjuvant:
                    case DBChemType.cCTWettingAgent:
                    case DBChemType.cCTSprayingOil:
                        return gdr.Std(StdConType.Additive);
                    case DBChemType.cCTSeedDressing :
                    case DBChemType.cCTAttractant :
                        return gdr.Std(StdConType.Other);
                    case DBChemType.cCTFertiliser :
                    case DBChemType.cCTOrganic :
                        return gdr.Std(StdConType.Fertilizer);
                    case DBChemType.cCTDefoliant :
                    case DBChemType.cCTHerbicide :
                        return gdr.Std(StdConType.Herbicide);
                    case DBChemType.cCTRegulator :
                        return gdr.Std(StdConType.GrowRegulator);
                    case DBChemType.cCTInsecticide :
                    case DBChemType.cCTRodenticide :
                        return gdr.Std(StdConType.Insecticide);
                    case DBChemType.cCTFungicide :
                        return gdr.Std(StdConType.Fungicide);
                }
                    
                return gdr.Std(StdConType.Other);
            }
        }
        
        /// <summary>
        /// Only cCTFertiliser yields ctVRTFert. Every other chemical type, cCTOrganic included,
        /// yields ctVRTChem, even though GetConType treats cCTOrganic as fertilizer.
        /// </summary>
        public static DBVRTConType GetVRTConType(DBChemType AChemType)
        {
            if (AChemType ==  DBChemType.cCTFertiliser) return DBVRTConType.ctVRTFert;
            else return DBVRTConType.ctVRTChem;
        }
    }
    internal static class DBConfig
    {
        /// <summary>
        /// Reads Value1 from the first Config row for ADomain and compares it as an integer. OleDb
        /// binds ? by position, so the parameter name is not used, and a null domain is sent as an
        /// empty string.
        /// </summary>
        public static bool IsEquals(OleDbConnection AConnection, string ADomain, int AValue)
        {
            OleDbDataAdapter checkConfig = new OleDbDataAdapter("SELECT Value1 FROM Config WHERE [Domain]=?",AConnection);
            checkConfig.SelectCommand.Parameters.AddWithValue("@Domain", ADomain ?? "");
            DataTable dtDivide = new DataTable();
            checkConfig.Fill(dtDivide);
        
            // No row, a null Value1 or text that is not an integer all give false. Value1 "5"
            // matches AValue 5, but "5.0" fails TryParse and gives false.
            if (dtDivide.Rows.Count == 0) return false;
        
            DataRow drConfigResult = dtDivide.Rows[0];
            if (drConfigResult["Value1"] == System.DBNull.Value) return false;
            string val = drConfigResult["Value1"].ToString();
            int iVal = 0;
            if (Int32.TryParse(val, out iVal)) return (iVal == AValue);
            else return false;
        }
    }

    /// <summary>
    /// Generic Query
    /// </summary>
    public abstract class DBQuery
    {
        public String TableName;
        /// <summary>
        /// Each subclass returns its complete statement text here.
        /// </summary>
        public abstract String SQL
        {
            get;
        }
    }
    
    /// <summary>
    /// Keeps column names and their SQL literal text in two parallel lists. Each Add appends to
    /// both, so equal indexes always belong together.
    /// </summary>
    public abstract class DBValueQuery : DBQuery
    {
        protected System.Collections.ArrayList Columns;
        protected System.Collections.ArrayList Values;

        /// <summary>
        /// Subclasses must call this before any Add. Until then both lists are null and Add throws
        /// NullReferenceException.
        /// </summary>
        protected void Create()
        {
            Columns = new ArrayList();
            Values = new ArrayList();
        }
        public void Add(String AColumn, String AValue)
        {
            Columns.Add(AColumn);
            // The value goes through DBMan.Quote first, so Values holds text ready to embed in
            // SQL.
            Values.Add (Quote(AValue));
        }
        public void Add(String AColumn, double AValue)
        {
            Columns.Add(AColumn);
            // Invariant culture keeps '.' as the decimal separator, so 2.5 is stored as "2.5" even
            // where the current culture uses a comma.
            Values.Add(AValue.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
        }
        public void Add(String AColumn, int AValue)
        {
            Columns.Add(AColumn);
            Values.Add(AValue.ToString());
        }
        public void Add(String AColumn,DateTime ATime)
        {
            Columns.Add(AColumn);
            Values.Add("'"+DBMan.GetSQLTimeStr(ATime)+"'");
        }
        /// <summary>
        /// Through the int overload, true is stored as -1 and false as 0.
        /// </summary>
        public void Add(string AColumn, bool AValue)
        {
            if (AValue) Add(AColumn,-1);
            else Add(AColumn,0);
        }
        public void Add(String AColumn, Guid AGuid)
        {
            Columns.Add(AColumn);
            // Uses the same form as UIDToString: upper-case digits inside braces, wrapped in
            // single quotes.
            Values.Add("'{"+AGuid.ToString().ToUpper()+"}'");
        }
        private string Quote(string str)
        {
            return DBMan.Quote(str);
        }
        public static string UIDToString(Guid AnUID)
        {
            return "'{"+AnUID.ToString().ToUpper()+"}'";
        }

        
    }
    
}

/*
 * Loads the database connection settings into static fields, which the read-only properties then
 * expose. Load first checks for Database.cfg in the application folder; without that file the
 * program runs with IsMSSQL false. Otherwise the flags come from the Config element of
 * Pamexe.config. Only when MSSQL is in use are the server and database names parsed from
 * Database.cfg. IsValid and ErrMsg describe the last Load call, so read them after Load returns.
 */
using System;
using System.IO;
using System.Xml;

using Fenleza.Common;

namespace Fenleza.Data {
  internal static class DBConnection {
    static private bool _IsValid = false;
    static private bool _IsMSSQL;
    static private bool _IsPAMCentral;
    static private bool _IsMultiClient;
    static private bool _IsMTE;
    static private bool _IsEnterprise;
    static private string _Server;
    static private string _PamDB;
    static private string _MappingDB;
    static private string _ErrMsg;

    public static bool IsMSSQL       { get {return _IsMSSQL;}}
    public static bool IsPAMCentral  { get {return _IsPAMCentral;}}
    public static bool IsMultiClient { get {return _IsMultiClient;}}
    public static bool IsMTE         { get {return _IsMTE;}}
    public static bool IsEnterprise  { get {return _IsEnterprise;}}
    public static string Server      { get {return _Server;}}
    public static string PamDB        { get {return _PamDB;}}
    public static string MappingDB   { get {return _MappingDB;}}
    public static string ErrMsg      { get {return _ErrMsg;}}
    public static bool IsValid    { get {return _IsValid;}}

    /// <summary>
    /// Returns 0 on success and 1 for an unexpected error. Returns 2 if Pamexe.config cannot be
    /// read or a flag is not a number, and 3 if Database.cfg cannot be read. Returns 4 if MSSQL is
    /// in use but the server or either database name is missing.
    /// </summary>
    public static int Load() {      // returns 0 if ok
      // These fields are reset before any reading, so every early return leaves the names empty
      // rather than holding values from an earlier call.
      _IsValid = false;
      _Server = "";
      _PamDB = "";
      _MappingDB = "";
      _ErrMsg ="";
    try {

      string appFolder = RegMan.AppFolder;
      string dfn =  appFolder + "\\Database.cfg";
        
      if (!File.Exists(dfn)) {
        Log.Msg("DBConnection: File " + dfn + " is not found. IsMSSQL=false");
        _IsMSSQL = false;
        _IsValid = true;
        return 0;
      }

      string cfgXMLfile = appFolder + "\\Pamexe.config";
      try {
        XmlDocument root = new XmlDocument();
        root.Load(cfgXMLfile);
        XmlNode xTop = root.DocumentElement.SelectSingleNode("Config");
        // MSSQL is in use if any of UseMSSQL, UseEnterprise or UseMTE is non-zero. A missing
        // Config element throws here, which ends in return code 2.
        _IsMSSQL =    IsInUse(xTop, "UseMSSQL" );
        if (!_IsMSSQL) _IsMSSQL = 
                      IsInUse(xTop, "UseEnterprise" );
        if (!_IsMSSQL) _IsMSSQL = 
                      IsInUse(xTop, "UseMTE" );
        _IsPAMCentral = IsInUse(xTop, "UseCentral" );
        _IsMTE =        IsInUse(xTop, "UseMTE");
        _IsMultiClient =IsInUse(xTop, "UseMultiClient");
        _IsEnterprise = IsInUse(xTop, "UseEnterprise");
        if (!_IsMSSQL) { _IsValid = true; return 0;}
      } catch (Exception e){
        _ErrMsg = "Error reading file: " + cfgXMLfile;
        Log.Err(_ErrMsg,e);
        _IsValid = false;
        return 2;
      }
      
      StreamReader sr = null;

      try {

      sr = new StreamReader(dfn);
      _Server = "";
      string ln = sr.ReadLine();
      while(ln != null) {
        // Each line is split on '=' and kept only when that gives exactly two fields, and keys
        // match case-insensitively. The first server line wins, while a later database line
        // overrides an earlier one.
        CSVParser tp = new CSVParser(ln,"=");
        if (tp.Count == 2) {
          string s = tp[0].Trim().ToLower();
          switch (s) {
            case "server": if (_Server=="") _Server = tp[1].Trim(); break;
            case "pamdatabase": _PamDB = tp[1].Trim(); break;
            case "pammappingdatabase": _MappingDB = tp[1].Trim(); break;
          }
        }
        ln = sr.ReadLine();
      }
      sr.Close();
      } catch (Exception e){
        if (sr != null) sr.Close();
        _ErrMsg = "Error reading file: " + dfn;
        Log.Err(_ErrMsg,e);
        return 3;
      }
      } catch (Exception e){
        _ErrMsg = "Unknown error while reading database configuration files";
        Log.Err(_ErrMsg,e);
        return 1;
      }
      Log.Msg("DB Connection: UseMSSQL=" + _IsMSSQL.ToString() + ", Server=" + _Server + ", MappingDB=" + _MappingDB + ", PamDB=" + _PamDB);
      // Example: with MSSQL in use and Server and PamDB set but no mapping database, IsValid is
      // false and Load returns 4.
      _IsValid = (!_IsMSSQL ) || ((_Server != "") && (_MappingDB != "") && (_PamDB != ""));
      if (!_IsValid) {
        _ErrMsg = "Configuration files are corrupted";
        Log.Err(_ErrMsg);
        return 4;
      } else {
        _ErrMsg = "";
        return 0;
      }
    }

    /// <summary>
    /// Returns false when the node is absent, otherwise true for any non-zero integer text such as
    /// 1. Non-numeric text makes Convert.ToInt32 throw, and Load reports that as code 2.
    /// </summary>
    private static bool IsInUse(XmlNode xnRoot, string ABooleanNodeName) {
      XmlNode xn = xnRoot.SelectSingleNode(ABooleanNodeName);
      if (xn == null) return false;
      string sBool = xn.InnerText.Trim();
      return (Convert.ToInt32(sBool) != 0);
    }
  }
}

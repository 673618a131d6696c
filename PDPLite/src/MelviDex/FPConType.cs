/*
 * Consumable types of the farm store, each a data object whose Erid is one of a fixed set of
 * standard GUIDs. StdGUID maps a type name to its GUID, the Guid constructor maps a GUID back to a
 * name, and AddSelf files the object in the store's ConsumableTypes table, keyed by that Erid.
 */
using System;
using System.Xml;

namespace MelviDex {

  internal class FPConType: FPDataObject {

    //--- overrides from FPDataObject ---

    public override string Type {
      get { return "ConType"; }
    }
    public FPConType() : base() { }
    /// <summary>
    /// The Erid comes from Name through StdGUID, so "Water" and "Carier" share one Erid, and any
    /// unknown name gets the GUID for other.
    /// </summary>
    public FPConType(string name) : base(name) {
      Erid = GuidByName(Name);
    }
    public FPConType(Guid g) : base() {
      Erid = g;
      // The GUID is upper-cased before matching, so the case it was parsed from does not matter. A
      // GUID not listed keeps its value as Erid but is named Other, and a type made as water comes
      // back as Carier.
      switch(g.ToString().ToUpper()) {
        case "CA0687E8-8C87-4BAC-8F65-20B124B82A70": Name = "Chemical" ; break;
        case "FD2BFE9D-51C6-46F4-98EF-D2A02D7859EA": Name = "Fertilizer"; break;
        case "3C6CB8E5-3416-40DA-AE1F-E683A028AC0E": Name = "Carier"   ; break;
        case "CDD99744-8A85-4215-8756-215A45A554C8": Name = "Additive"  ; break;
        default: Name = "Other"; Erid = g; break;
      }
    }
    public string Name {
      set {base.Name = value;}
      get {return base.Name;}
    }
    public override bool AddSelf(FPGeneric AModel) {
      // A type whose Erid is already stored is not added and gives false, and the stored one
      // stays.
      if(AModel.ConsumableTypes.ContainsKey(Erid)) {return false;}
      AModel.ConsumableTypes.Add(Erid, this); return true;
    }
    public static Guid StdGUID(string ATypeName) {
      // Names match in any letter case. Braces and case in the GUID strings make no difference to
      // the Guid parser.
      switch(ATypeName.ToLower()) {
        case "chemical"  : return new Guid("{CA0687E8-8C87-4bac-8F65-20B124B82A70}");   //--- Chemical
        case "fertilizer": return new Guid("fd2bfe9d-51c6-46f4-98ef-d2a02d7859ea");     //--- Fertilizer
        case "water"     : return new Guid("{3C6CB8E5-3416-40DA-AE1F-E683A028AC0E}");   //--- Carier
        case "carier"    : return new Guid("{3C6CB8E5-3416-40DA-AE1F-E683A028AC0E}");   //--- Carier
        case "additive"  : return new Guid("{CDD99744-8A85-4215-8756-215A45A554C8}");   //--- Additive
        default          : return new Guid("{2BD00A25-EE1B-4163-8323-58E96FDBE2CF}");   //--- other
      }
    }
    /// <summary>
    /// Each access builds a new object, so two reads never give the same instance.
    /// </summary>
    public static FPConType Other      {get {return new FPConType(StdGUID("Other"      ));}}
    public static FPConType Chemical   {get {return new FPConType(StdGUID("Chemical"   ));}}
    public static FPConType Fertilizer {get {return new FPConType(StdGUID("Fertilizer" ));}}
    public static FPConType Carier     {get {return new FPConType(StdGUID("Carier"     ));}}
    public static FPConType Additive   {get {return new FPConType(StdGUID("Additive"   ));}}
    //--------------------------------------------------

    private Guid GuidByName(string name) {
      string strng = Name.ToLower();
      return StdGUID(strng);
    }
    public override bool Teleport(System.Collections.Hashtable AnAstralProjection) {return false;}
    public override bool FromXML(XmlNode xn) {throw new Exception("The method or operation is not implemented.");}
  }
}

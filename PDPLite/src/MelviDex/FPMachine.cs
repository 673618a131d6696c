/*
 * Describes a machine with its working width, serial, model, type and self-propelled flag, adds
 * these to the base CSV columns and reads the flag from XML. It registers itself in the model's
 * Machines table by Erid and teleports its MachineType along with itself.
 */
using System;
using System.Xml;

namespace MelviDex {
  internal class FPMachine : FPDataObject {
    //--- overrides from FPDataObject ---

    public override string Type {
      get { return "Machine"; }
    }
    public double Width;
    public string Serial;
    public string Model;
    public FPMachineType MachineType;
    public bool SelfPropelled = true;

    public override string CSVHeader {
      get {
        return base.CSVHeader + ";Width;Serial;Model;MachineTypeErid;MachineTypeName;SelfPropelled";
      }
    }
    /// <summary>
    /// The columns must stay in the same order as CSVHeader. MachineType is created by every
    /// constructor, so it is present unless it is reassigned.
    /// </summary>
    public override string CSVString {
      get {
        return base.CSVString + ";" + Width + ";" + Serial + ";" + Model + ";" + MachineType.Erid + ";" + MachineType.Name + ";" + SelfPropelled;
      }
    }

    public FPMachine() : base() {
      MachineType = new FPMachineType();
    }
    public FPMachine(string name):base(name) {
      MachineType = new FPMachineType();
    }
    public FPMachine(Guid erid,string name):base(erid,name) {
      MachineType = new FPMachineType();
    }
    public FPMachine(int id,string name):base(id,name) {
      MachineType = new FPMachineType();
    }
    public override bool FromXML(XmlNode xn) {
      if(!base.FromXML(xn)) {return false;}
      string strng = sGet(xn, "SelfPropelled");
      // A missing or empty value keeps the default of true; any value other than "Yes" sets false.
      if(strng.Length>0) {SelfPropelled=(strng == "Yes");}
      return true;
    }
    public override bool AddSelf(FPGeneric AModel) {
      if(AModel.Machines.ContainsKey(Erid)) {return false;}
      AModel.Machines.Add(Erid, this); return true;
    }
    public override bool Teleport(System.Collections.Hashtable AnAstralProjection) {
      // | runs both teleports even when the first returns true.
      return base.Teleport(AnAstralProjection)|MachineType.Teleport(AnAstralProjection);
    }

  }
}

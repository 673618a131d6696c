/*
 * Registers the ZynxX15 machine, setting its signature, vendor and description text and attaching
 * an X15Importer to do the importing.
 */
using System;
using Fenleza.SmartMachines;

namespace SM3.ZynxX15 {
  public class SMZynxX15 : SmartMachine {
    public override string Version {
      get {
        return "1.0.0";
      }
    }
    public SMZynxX15() : base() {
      this._Signature = "ZynxX15";
      this._Vendor = "Topcon (Kee)";
      this._Description = "Topcon Zynx X-15 Processing Data Importer";
      this._Importer = new X15Importer();
    }
  }
}

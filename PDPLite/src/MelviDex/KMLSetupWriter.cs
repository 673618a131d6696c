/*
 * Adds a generic KML file writer to the shared setup-writer framework. When installed, it
 * registers one device type for file output that supports several operations. It also stores
 * properties saying it supports variable-rate prescriptions and needs no serial number.
 */
namespace MelviDex
{
  using System;
  using System.Collections.Specialized;

  internal class KMLSetupWriter : FPSetupWriter
  {

    public override String Name
    {
      get { return "FP Generic Setup Writer"; }
    }

    public override String DisplayName
    {
      get { return "Fenleza Generic XML (GIS Compatible)"; }
    }

    /// <summary>
    /// Stays null until RegisterDevices makes its first SetProp call during Install.
    /// </summary>
    private NameValueCollection _Properties;

    protected override NameValueCollection Properties
    {
      get { return _Properties; }
      set { _Properties = value; }
    }

    public override String NativeExt
    {
      get { return "KML"; }
    }

    public override int WriteSetup(FPGeneric FPG)
    {
      throw new Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// The device is registered before any property is set. Its media type and operations must be
    /// filled in before RegisterDevice, because the same object goes into the shared table.
    /// </summary>
    protected override void RegisterDevices()
    {
      FPDevType device6 = new FPDevType(this, "Fenleza Technologies", "FENLEZA", "Fenleza Generic KML", "Fenleza Generic XML (GIS Compatible)");
      // GetProp("MediaType") returns this value once the device has been selected.
      device6.MediaType = "File.kml";
      device6.AddOperation("Seeding");
      device6.AddOperation("Fertilizing");
      device6.AddOperation("Tillage");
      device6.AddOperation("Spraying");
      device6.AddOperation("MultipleVRT");
      RegisterDevice(device6);

      // These names match no switch case in the base SetProp, so they are only stored. This is
      // where VRTDevList reads VRTSupport.
      SetProp("SupportedObjects", "Clients,Farms,Paddocks,Crops,Consumables,Machines");
      SetProp("NeedSerialNo", "No");
      SetProp("VRTSupport", "Yes");
    }
  }
}

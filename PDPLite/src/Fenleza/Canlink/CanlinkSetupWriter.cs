/*
 * Adds a Canlink 3000 airseeder driver to the shared setup-writer framework. When installed, it
 * registers one device type with the shared device table. It also stores properties on its own
 * writer that say it supports variable-rate prescriptions and needs no serial number.
 */
namespace Fenleza.Canlink
{
  using System;
  using System.Collections.Specialized;

  internal class CanlinkSetupWriter : MelviDex.FPSetupWriter
  {

    //Constructor is not needed

    public override String Name
    {
      get { return "Canlink Setup Writer"; }
    }

    public override String NativeExt
    {
      get { return "VRT"; }
    }

    public override String DisplayName
    {
      get { return "welnotor Canlink 3000 VRT prescription"; }
    }

    /// <summary>
    /// Stays null until the first SetProp call creates it. RegisterDevices makes that call during
    /// Install.
    /// </summary>
    private NameValueCollection _Properties;

    protected override NameValueCollection Properties
    {
      get { return _Properties; }
      set { _Properties = value; }
    }

    /// <summary>
    /// Install runs this before the writer becomes Instance. These property names match no switch
    /// case in SetProp, so they are only stored. GetProp("VRTDevList") later finds "Yes" here
    /// through the device's Master.
    /// </summary>
    protected override void RegisterDevices()
    {
      MelviDex.FPDevType device1 = new MelviDex.FPDevType(this, "Welnotor", "CL3K", "Canlink 3000", "Welnotor Canlink 3000 Airseeder");
      RegisterDevice(device1);

      SetProp("VRTSupport", "Yes");
      SetProp("SupportedObjects", "Clients,Farms,Paddocks,Crops,Consumables,Machines");
      SetProp("NeedSerialNo", "No");
    }

    public override int WriteSetup(MelviDex.FPGeneric FPG)
    {
      throw new Exception("The method or operation is not implemented.");
    }
  }
}

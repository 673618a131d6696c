/*
 * Forms the shared base for setup writers: each subclass names itself, registers device types and
 * answers string property requests. Install runs the subclass's RegisterDevices, then makes that
 * writer the current Instance. Device types from every installed writer go into one static table
 * keyed by display name. Selecting a device through SetProp sets the static TargetDevice and can
 * switch Instance to the writer that owns the device; GetProp then reports that device's code,
 * bins and media type. Properties belong to each writer, while the instance, target device and
 * device table are shared by all subclasses.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using Fenleza.Common;

namespace MelviDex
{
  internal abstract class FPSetupWriter
  {
    /// <summary>
    /// Null until a Device, DevDesc or DeviceID property picks a device. The device cases in
    /// GetProp return defaults while it is null.
    /// </summary>
    protected static FPDevType TargetDevice;

    protected static Hashtable SetupWriters;
    /// <summary>
    /// Null until the first RegisterDevice call. The device cases in SetProp and GetProp read it
    /// without a null check, so a writer must be installed first.
    /// </summary>
    protected static Hashtable Devices;

    protected abstract NameValueCollection Properties { get;set;}

    public abstract string Name {get;}
    public abstract string DisplayName { get; }
    public abstract string NativeExt { get; }

    public abstract int WriteSetup(FPGeneric FPG);
    protected abstract void RegisterDevices();

    //Singleton's implementation for the standard Fenleza driver API 
    private static FPSetupWriter _InstanceTheDeathless = null;
    /// <summary>
    /// The setter ignores null and logs instead. Once a writer is installed, Instance can be
    /// replaced but never cleared.
    /// </summary>
    private static FPSetupWriter _Instance 
    {
      get {return _InstanceTheDeathless;}
      set 
      {
        if (value == null) 
        {
          Log.Msg("The attempt to kill Instance the Deathless is halted");
          return;
        }
        _InstanceTheDeathless = value;
      }
    }

    public static FPSetupWriter Instance {get {return _InstanceTheDeathless;}}
    /// <summary>
    /// Reads this writer's own Properties, which stay null until SetProp has been called once.
    /// </summary>
    public string CardPath { get { return Properties.Get("CardPath"); } }
    public static int DevCount { get { return Devices == null ? 0 : Devices.Count; } }

    /// <summary>
    /// RegisterDevices runs first, so its SetProp calls store into this writer's Properties. If it
    /// throws on a duplicate device name, Instance stays as it was. A later Install replaces
    /// Instance but keeps earlier writers' devices in the shared table.
    /// </summary>
    public static void Install(FPSetupWriter sw)
    {
      sw.RegisterDevices();
      _Instance = sw;
    }

    /// <summary>
    /// The raw value is always stored first; a few names then trigger extra work.
    /// </summary>
    public void SetProp(string APropertyName, string APropertyValue)
    {
      if (Properties == null)
      {
        Properties = new NameValueCollection();
      }
      Properties.Set(APropertyName, APropertyValue);

      switch (APropertyName)
      {
        case "DevDesc":
        case "Device":{
                        // An obsolete name is kept in Properties but selects no device.
                        if(IsObsoleteDevice(APropertyValue))
                          return;

                        // Ampersands are removed before lookup, so "A&B" is looked up as "AB". An
                        // unknown name leaves TargetDevice and Instance unchanged.
                        string key = APropertyValue.Replace("&", "");

                        if (!Devices.ContainsKey(key))
                        { //complain only if unable to get device from the list of supported
                          Log.Msg(Name + ": Unsupported device [" + key + "] requested");
                          break;
                        }
                        TargetDevice = Devices[key] as FPDevType;
                        // Switches to the writer that registered the device, which may differ from
                        // the writer this call was made on. The cleaned name is then recorded on
                        // that writer.
                        _Instance = TargetDevice.Master;
                        Instance.Properties.Set("Device", key);
                        break;
                      }

        // Matches on device ID rather than display name, and the first match wins. Instance is not
        // switched, and the display name goes into the current Instance's Properties. With no
        // match, TargetDevice stays as it was.
        case "DeviceID":
                      {
                        foreach (FPDevType device in Devices.Values)
                        {
                          if (device.ID == APropertyValue)
                          {
                            TargetDevice = device;
                            Instance.Properties.Set("Device", device.DisplayName);
                            break;
                          }
                        }

                        break;
                      }

        case "FileName":
                        {
                          // If the dialog is cancelled, the property keeps the value passed in,
                          // because the value was already stored above.
                          string fileName = SelectOutputFile(APropertyValue);
                          if (fileName.Length > 0)
                            Properties.Set("FileName", fileName);

                          break;
                        }
      }
    }

    /// <summary>
    /// Computed names are answered from shared state. Any other name falls back to this writer's
    /// Properties, and a missing entry comes back as "".
    /// </summary>
    public string GetProp(string APropertyName)
    {
      string ret;

      switch (APropertyName)
      {
        case "DevList":{
                         // Keeps a trailing comma: devices A and B give "A,B," in Hashtable order,
                         // which is unspecified.
                         ret = "";
                         foreach (string x in Devices.Keys)
                         {
                           ret = ret + x + ",";
                         }
                         break;
                       }

        case "VRTDevList":
                         {
                           ret = "";
                           foreach (string key in Devices.Keys)
                           {
                             // Asks each device's owning writer, so a device qualifies only when
                             // that writer stored exactly "Yes".
                             if ((Devices[key] as FPDevType).Master.GetProp("VRTSupport") == "Yes")
                               ret = ret + key + ",";
                           }
                           // Drops the trailing comma, so "A,B," becomes "A,B". An empty list
                           // stays "".
                           if (ret.Length > 1)
                             ret = ret.Remove(ret.Length - 1);
                           break;
                          }
        case "NativeExt":
                         return NativeExt;

        case "DriverName":
                return Name;

        case "LastError":
                return Log.LastError;

        // These three cases read the selected device. Before any selection they log and return ""
        // or "0" rather than throwing.
        case "DeviceCode":
                      {
                        if (TargetDevice == null)
                        {
                          Log.Msg("An attempt to get the device code while device have not been selected yet.");
                          return "";
                        }
                        return TargetDevice.ID;
                      }

        case "NumberOfBins":
                      {
                        if (TargetDevice == null)
                        {
                          Log.Msg("An attempt to get the number of bins while device have not been selected yet.");
                          return "0";
                        }
                        return TargetDevice.NumberOfBins.ToString();
                      }

        case "MediaType":
                         {
                           if (TargetDevice == null)
                           {
                             Log.Msg("An attempt to get the media type while device have not been selected yet.");
                             return "";
                           }
                           return TargetDevice.MediaType;
                         }
        default:
                         {
                           ret = Properties[APropertyName];
                           if (ret == null)
                             ret = "";
                           break;
                         }
      }

      return ret;
    }

    /// <summary>
    /// Creates the shared table on first use. A display name already registered by any writer
    /// throws.
    /// </summary>
    protected void RegisterDevice(FPDevType ADevType)
    {
      if (Devices == null)
      {
        Devices = new Hashtable();
      }

      if (!Devices.ContainsKey(ADevType.DisplayName))
      {
        Devices.Add(ADevType.DisplayName, ADevType);
        Log.Msg("Device " + ADevType.DisplayName + " is registered");
      }
      else
      {
        throw new Exception("The name of the device is duplicated or the device is registered twice");
      }
    }

    /// <summary>
    /// Shows a modal save dialog that takes its default extension from the selected device, if
    /// there is one. Returns "" when the user cancels.
    /// </summary>
    private string SelectOutputFile(string ADefault)
    {
      SaveFileDialog fd = new SaveFileDialog();
      if (TargetDevice != null)
        fd.DefaultExt = TargetDevice.DefExt;
      fd.FileName = ADefault;
      fd.InitialDirectory = Path.GetDirectoryName(ADefault);
      if (fd.ShowDialog() == DialogResult.OK)
      {
        return fd.FileName;
      }
      else
      {
        return "";
      }
    }

    /// <summary>
    /// Uses exact, case-sensitive matches against a fixed list of names.
    /// </summary>
    private bool IsObsoleteDevice(string ADevice)
    {
      return  (ADevice == "XML Polygon")
          || (ADevice == "Raven Viper")
          || (ADevice == "Old KEE Shape File VRT")
          || (ADevice == "Flexicontrol")
          || (ADevice == "FieldStar VRT")
          || (ADevice == "XML Bitmap")
          || (ADevice == "Beeline")
          || (ADevice == "SetMapData() Unknown")
          || (ADevice == "BrateRel Binary")
          || (ADevice == "BrateRel Basic")
          || (ADevice == "BrateRel Advanced")
          || (ADevice == "SatLoc ASCII")
          || (ADevice == "Case AFS")
          || (ADevice == "Rockwell")
          || (ADevice == "Rinex")
          || (ADevice == "RDS")
          || (ADevice == "RDS Controller")
          || (ADevice == "Microtrak Binary")
          || (ADevice == "John Deere")
          || (ADevice == "AgNav Binary")
          || (ADevice == "Comma Delimited")
          || (ADevice == "Comma Delimited")
          || (ADevice == "CanLink 3000")
          || (ADevice == "AgNav Preprogrammed Area")
          || (ADevice == "John Deere")
          || (ADevice == "Zynx")
          || (ADevice == "GreenSeeker")
          || (ADevice == "BrateRel VRT")
          || (ADevice == "Old KEE/Shape File VRT")
          || (ADevice == "Zynx Bitmap (KEE)")
          || (ADevice == "Zynx Polygon (KEE)")
        ;
    }
  }
}

/*
 * Setup object that also carries serial, vendor and firmware strings.
 */
namespace MelviDex
{
  public interface IDevice : ISetupObject
  {
    string Serial { get; set; }
    string Vendor { get; set; }
    string FirmwareVersion { get; set; }
  }
}

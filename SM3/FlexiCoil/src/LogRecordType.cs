/*
 * Gives nine record kinds fixed numeric codes, 1 through 9.
 */
using SM3;
using Fenleza.Map;
using Fenleza.Common;

namespace SM3.FlexiCoil
{
  enum LogRecordType
  {
    /// <summary>
    /// Each code is set explicitly, so reordering or inserting members leaves existing values
    /// unchanged.
    /// </summary>
    AssociatedPrescription = 0x0001,
    AntennaPosition = 0x0002,
    AppData = 0x0003,
    GPSOffset = 0x0004,
    ProductMap = 0x0005,
    ChannelWidths = 0x0006,
    EquipmentRecord = 0x0007,
    SatelliteRecord = 0x0008,
    SignalQuality = 0x0009
  }


}

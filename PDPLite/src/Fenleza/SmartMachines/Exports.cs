using System;
using System.Windows.Forms;
using Fenleza;
using Fenleza.Common;
using MelviDex;
namespace Fenleza.SmartMachines
{
public interface ISmartMachine
{
/// <summary>
/// Device driver signature. Must denote device file format version.
/// </summary>
  string Signature{ get; }
  string Version{ get; }
  string Vendor{ get; }
  string Description{ get; }
}
/// <summary>
/// Machine capability identifiers for IsAble method.
/// </summary>
public enum MachineCaps
{
/// <summary>
/// Stream analysis with content preview is supported
/// </summary>
  ShowContent,
/// <summary>
/// Export driver has setup UI
/// </summary>
  ExportSetup,
/// <summary>
/// Driver accepts GUID directive from Attnavcfg.fms as valid and assigns them to client-related data
/// </summary>
  HandleGUIDS,
/// <summary>
/// Implements import of log files
/// </summary>
  ImportLog,
/// <summary>
/// Implements import of prescription map files
/// </summary>
  ImportPrescription,
/// <summary>
/// Implements export of prescription map files
/// </summary>
  ExportPrescription,
/// <summary>
/// Device shows progress when executing Connect-Load cycle of reading a removable disk
/// </summary>
  ShowImportProgress,
/// <summary>
/// Device shows progress when executing Connect-Save cycle of writing to a removable disk
/// </summary>
  ShowExportProgress,
/// <summary>
/// Device can request GPS equipment location offset
/// </summary>
  IndicateGPSOffset,
/// <summary>
/// Device has Options Form
/// </summary>
  ShowOptionsForm,
  /// <summary>
/// Import driver has setup UI
/// </summary>
  ImportSetup,
/// <summary>
/// Imports polygonal map files
/// </summary>
  ImportPaddocks,
/// <summary>
/// Import device requires content name usually referencing single
/// source file on the source media
/// </summary>
  HaveFileName,
// Further features the plug-in importers (and 012's SM2Importer) answer for.
  SourceCampaigns, Reconcile, Input, Actual, Actual3D, MultiFile, Connect, CanHarvest, GetSourceDir,
  DoesActivityLog, ProductApplication, Transport, YieldMonitoring, Application, HasSingleOutput,
// The Rinex and Zynx X15 importers combine these in case labels, so each has a bit of its own.
  VehicleLog = 0x100, JobLog = 0x200, mcData = 0x400, mcTarget = 0x800, mcActual = 0x1000
}
public interface ISMExporter
{
/// <summary>
/// Setup UI of the driver. Assigned only if machine driver has setup UI.
/// </summary>
  UserControl SetupExtra{ get; }
/// <summary>
/// Vendor-specific VRT editor UI. Assigned only for machines that export VRT.
/// </summary>
  IVRTEditor VRTEditor{ get; }
/// <summary>
/// Machine-specific progress estimation provider. Not assigned if machine has no progress
/// estimation support
/// </summary>
  GeneralProcessor Progress{ get; }
/// <summary>
/// This device driver name. This name appears as vendor name's subordinate in Export device selection tree
/// This name usually used by parent application to disambiguate devices and store active device selection as application preference
/// </summary>
  string DeviceName{ get; }
/// <summary>
/// This device driver description usually indicates firmware version and memory storage version that the driver is able to process
/// </summary>
  string DeviceDescription{ get; }
/// <summary>
/// Test if the destination memory card actually holds files that this driver is able or about to process
/// </summary>
  /// <param name="ACardPath">
/// Path to destination memory card. Any machine driver sees void of files as incompatible.
/// </param>
  
  bool IsCardCompatible(string ACardPath);
/// <summary>
/// Tells if this machine driver have custom features
/// </summary>
/// <param name="AFeature">
/// Feature identifier
/// </param>
  
  bool IsAble(ExportCaps AFeature);
/// <summary>
/// This device driver validator method. Must be disambiguated with Upload
/// method that does automatic Validation. This method provides user
/// interface to list actual error and warning messages from device
/// validation.
/// </summary>
  /// <returns>
/// VRT validation result object that encapsulates error and warning message lists
/// </returns>
  /// <param name="AProject">
/// VRT project like result of PrePack method
/// </param>
  
  VRTValidationResult Validate(VRTProject AProject);
  /// <summary>
/// This device driver's pre-processor and load-source-file dispatch function
/// </summary>
  GenericData Connect(/// <param name="ASource">
/// Absolute file path/conventional name that the driver uses to read initial source data
/// In most cases this is a prescription file name or folder name.
/// </param>
  
  string ASource);
/// <summary>
/// This device driver's post-processor and save-target-file dispatch
/// function. Unlike SaveToDisk, this function validates the data before it
/// posts them. Transfer is aborted if the data set is validated with errors.
/// When operation is complete, device driver is expected to restore status
/// as if Connect-Disconnect pair has never been called before.
/// </summary>
  
  
  CmdResult Upload(/// <param name="ADataModel">
/// Parsed memory card content represented by
/// generic data model. Memory card media will be a direct output
/// path for the data.
/// </param>
  
  GenericData ADataModel);
/// <summary>
/// Applies machine-specific command to this machine driver. Content of this
/// command depends on certain device. The framework use existence of
/// driver's Cmd and CmdCaps methods to detect whether certain device is
/// capable of receiving certain command. There always are commands defined
/// for a certain device.
/// </summary>
  /// <returns>
/// Query result. OK result tells that the command is supported. There's no way for
/// the active application to detect what arguments a certain supported command
/// expects. Such command set is device-specific and is documented separately.
/// </returns>
  /// <param name="ACommand">
/// Command identifier
/// </param>
  
  CmdResult Cmd(SMCmd ACommand);
/// <summary>
/// Releases active disk handle. Validation does not execute Disconnect.
/// </summary>
  CmdResult Disconnect();
}
/// <summary>
/// Export device capability identifiers for IsAbled method.
/// </summary>
public enum ExportCaps
{
/// <summary>
/// Device is able to accept and export client directory to a removable storage.
/// </summary>
ExportClients ,
/// <summary>
/// Device is able to accept and export farm directory to a removable storage.
/// </summary>
ExportFarms,
/// <summary>
/// Device is able to accept and export paddock directory to a removable storage.
/// </summary>
ExportPaddocks,
/// <summary>
/// Device is able to accept and export consumable list to a removable storage.
/// </summary>
ExportConsumables,
/// <summary>
/// Device is able to accept and export VRT project directory to a removable storage.
/// </summary>
ExportVrtPrescriptions,
/// <summary>
/// Export device is in Append operation mode which means that the device is able to extend
/// destination memory storage by appending operation data that GenericData object accounts for.
/// </summary>
AppendData,
/// <summary>
/// Export device is in Erace operation mode which means that the device is able to erace destination memory storage.
/// </summary>
EraceMedia,
/// <summary>
/// A certain application of machine info is supported.
/// </summary>
MachineInfo,
/// <summary>
/// A certain type of operator app is supported
/// </summary>
DesignMachine,
/// <summary>
/// A certain application of damage card is supported
/// </summary>
DamageCard,
/// <summary>
/// Workspace use it to indicate capability to import/process VRT
/// </summary>
ExportVRT,
/// <summary>
/// Tells that the VRT is applicable for liquid fertilizing
/// </summary>
Fertilize,
/// <summary>
/// Tells that the VRT is applicable for chemicals applying
/// </summary>
ApplyChems,
/// <summary>
/// Tells that the VRT is applicable for liquid seeding
/// </summary>
Seed,
/// <summary>
/// Tells that imported layers are to be recognized as SMTL recognized png image files
/// packed in VrtPackData.vrt folder
/// </summary>
UseImageForVRT,
/// <summary>
/// Tells that imported layers are to be recognized as Fenleza polygon maps packed in folder
/// named LAYERXXX.gpmw, where XXX is the VRT index value registered in an Attnavcfg.fms
/// file current machine folders
/// </summary>
UsePolygonsForVRT,
// Further features the exporters (the plug-ins' and 011's GenericESRIVRTExporter) answer for.
CiDeviceControl, CiDataModel, CiBackup, CiSetupExtra, CiCardCheck,
CanRenderVRTID, CanRenderIso, CanRenderGIS, CanRenderPre3026, CanRenderImportPre, PerformsDownload, HasNoIDvrt,
HasNoVRTFile, HasMultiCellOption, HasMultiTankUploads, HasControllerVRTSelect, NoInterTankCrossOver,
HasVariableCycleSpeed, DriverName, SetupReport, InferCulture, SetupMessages,
ECVRTMultiClient, ECVRTMultiClientProject, ECVRTMultiFarm, ECWSCoverage, ECWSCoverageMP,
ECWSCoverageMultiClient, ECWSCoverageMultiClientProject, ECWSCoverageMultiFarm,
Connect, Disconnect, Initialize, GetVariables, GetVariable, GetVariableRef, GetVariableRefs, GetCardInfo
}

}

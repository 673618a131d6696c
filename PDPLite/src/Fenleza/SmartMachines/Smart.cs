using System;
using System.Windows.Forms;
using Fenleza.Common;
using MelviDex;
namespace Fenleza.SmartMachines
{
public interface ISMImporter
{
  /// <summary>
/// Setup UI of the driver. Assigned only if machine driver has setup UI.
/// </summary>
  UserControl SetupExtra{ get; }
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
/// Test if the source memory card holds files that this driver is able to process
/// </summary>
  /// <returns>
/// True if card holds compatible files
/// </returns><param name="ACardPath">
/// Path to source memory card. Any machine driver negates void of files or different file set as incompatible.
/// </param>
  
  bool IsCardCompatible(string ACardPath);
/// <summary>
/// Tells if this machine driver have custom features
/// </summary>
/// <param name="AFeature">
/// Feature identifier
/// </param>
  
  bool IsAble(MachineCaps AFeature);
/// <summary>
/// This device driver's pre-processor and load-source-file dispatch function
/// </summary>
  GenericData Connect(/// <param name="ASource">
/// Absolute file path/conventional name that the driver uses to read initial source data
/// In most cases this is a prescription file name or folder name.
/// </param>
  
  string ASource);
/// <summary>
/// This device driver's load-source-file method.
/// Memory card device driver tries to access source memory card directory and load files to device driver's file lists.
/// This method must be preceded by Connect which must associate device driver with equipment, load any settings and
/// accepts either file name or card location as argument.
/// </summary>
  int Load(/// <param name="AStreamName">
/// Depends on device capabilities.
/// If HaveFileName capability is present, this parameter content name usually referencing single
/// source file on the source media.
/// If HaveFileName capability is absent, this argument denotes data stream to be loaded
/// </param>
  
  GenericData FPG,
  string AStreamName);
/// <summary>
/// Releases active disk handle
/// </summary>
  void Disconnect();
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
}
/// <summary>
/// Framework command result codes for Cmd method
/// </summary>
public enum CmdResult
{
/// <summary>
/// Command handler finished and passed the GenericData object it was dealing to Done
/// </summary>
  OK,
/// <summary>
/// Handler was cancelled by user while passing progress monitoring
/// </summary>
  Cancel,
/// <summary>
/// Handler was interrupted due to fatal error
/// </summary>
  Abort,
/// <summary>
/// Command handlers are driver-specific. This command is not supported by this very driver
/// </summary>
  Unsupported,
  Error,
  NothingToDo
}
public enum ImportResultType
{
/// <summary>
/// Import from source media session completed successfully
/// </summary>
  OK,
/// <summary>
/// User aborted operation when receiving import progress message
/// </summary>
  UserAborted,
/// <summary>
/// Source memory card does not host files that this driver is able to process
/// </summary>
  CardIncompatible,
/// <summary>
/// This driver reports that no file loaded at all. It caused import to report error.
/// </summary>
  NoFiles,
/// <summary>
/// File was incomplete or corrupted
/// </summary>
  FileDamaged
}
public enum OverWriteChoice
{
/// <summary>
/// Do not overwrite while saving
/// </summary>
  Skip,
/// <summary>
/// Overwrite target object
/// </summary>
  OverWrite,
/// <summary>
/// Overwrite all objects within current save session
/// Used in drivers asking to overwrite files while saving to card.
/// </summary>
  OverWriteAll
}

}

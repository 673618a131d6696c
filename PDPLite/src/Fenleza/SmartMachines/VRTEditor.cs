using System;
using System.Windows.Forms;
using System.Collections;
using Fenleza;
using Fenleza.Map;
using MelviDex;
namespace Fenleza.SmartMachines
{
public class VRTValidationResult : IComparable
{
public class ErrList
{
  ArrayList Msgs;
public int Count {
  get{ return Msgs.Count; }
}
public string this[int idx] {
  get{ return (string)Msgs[idx]; }
}
public ErrList(){
  Msgs = new ArrayList();
}
public void Add( string AMessage ){
  Msgs.Add( AMessage );
}
public void Sort(){
  Msgs.Sort();
}
}
 public string Caption;
 public ErrList Errors;
 public ErrList Warnings;
public bool IsValid {
	get{ return Errors.Count == 0; }
}
public bool IsClear {
	get{ return Errors.Count == 0 && Warnings.Count == 0; }
}
public VRTValidationResult(){
  Errors = new ErrList();
  Warnings = new ErrList();
}
public void AddErr( string AMsg ){
  Errors.Add( AMsg );
}
public void AddWarn( string AMsg ){
  Warnings.Add( AMsg );
}
public void Sort(){
  Errors.Sort();
  Warnings.Sort();
}
public int CompareTo(object obj){
  return Caption.CompareTo( (obj as VRTValidationResult).Caption );
}
}
/// <summary>
/// Provides access to the loaded VRT prescription layer.
/// </summary>
public delegate IMapVisibleLayer LoadPrescriptionLayerFunc();
/// <summary>
/// Notifies parent application that the prescription layer has changed and
/// hosting map editor has become obsolete. Tells the hosting editor to
/// initiate repainting operation.
/// </summary>
/// <param name="ALayer">
/// The Prescription Layer object being changed
/// </param>

public delegate void UpdateViewFunc(IMapVisibleLayer ALayer);
/// <summary>
/// Defines export interface to VRT
/// </summary>
public interface IVRTEditor
{
  LoadPrescriptionLayerFunc fnLoadPrescription{ get; set; }
  UpdateViewFunc fnUpdateView{ get; set; }

/// <summary>
/// Code indicating mobile device model that drives such VRT format. Used in Workspace to disambiguate VRT types.
/// </summary>
  string DeviceCode{ get; }
/// <summary>
/// Imports prescription polygon and renders VRT. This interface call is
/// editor's wrapper around device driver export method and prescription
/// Tool's GenerateExportData method.
/// </summary>
  /// <returns>
/// Execution result
/// </returns>
  /// <param name="AProject">
/// VRT prescription layer being edited
/// </param>
  CmdResult Connect( VRTProjectLayer AProject );
  /// <summary>
/// Vendor VRT editor UI. Application hosts this UI intact.
/// </summary>
  UserControl VRTEditor{ get; }
/// <summary>
/// Export driver. Framework reconstructs driver-editor connection
/// after session restore by associating same driver name of a VRT layer to
/// same driver name holding the editor in samely named workspace properties
/// tab stating that this is a proper connection.
/// </summary>
  ISMExporter Exporter{ get; }
  /// <summary>
/// In-session link to the same VRT layer being edited by this editor.
/// </summary>
VRTProjectLayer VRTLayer{ get; }
/// <summary>
/// Reacts on rate array change and redraws visible parts of rate bar.
/// </summary>
  /// <returns>
/// Execution result
/// </returns>
  CmdResult UpdateProject();
  /// <summary>
/// Reacts upon consumable change in consumable list view
/// </summary>
  /// <param name="ACons">
/// Changed consumable
/// </param>
  void UpdateConsumable( SMConsumable ACons );
}

}

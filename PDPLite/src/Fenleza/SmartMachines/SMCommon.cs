using System;
using System.Windows.Forms;
using Fenleza.Common;
using MelviDex;
using Fenleza.Map;

namespace Fenleza.SmartMachines {
  // Command Object
  /// <summary>
  /// Command Passed to the Exporter Device
  /// </summary>
  public class SMCmd {
    /// <summary>
    /// Name of the Command
    /// </summary>
    public string Name;
    /// <summary>
    /// Arguments Passed to the COmmand
    /// </summary>
    public object Args;
    /// <summary>
    /// Command Result
    /// </summary>
    public object Result;
    /// <summary>
    /// Command Result Status
    /// </summary>
    public CmdResult ExitCode;

    /// <summary>
    /// SMCmd Constructor
    /// </summary>
    /// <param name="ACommand">Command</param>
    /// <param name="AParam">Command Parameterrs</param>
    public SMCmd(string ACommand, string AParam) {
      Name = ACommand;
      Args = AParam;
    }
  }

  /// <summary>
  /// Generic Cnsumable, Chemical, Seed, Tillage VRT Editor UI
  /// </summary>
  public class GenericVRTEditor : IVRTEditor {
    /// <summary>
    /// Function to Load Prescription Prmap Layer
    /// </summary>
    private LoadPrescriptionLayerFunc _fnLoadPrescription;
    /// <summary>
    /// Function to Update Prescription Prmap Layer
    /// </summary>
    private UpdateViewFunc _fnUpdateView;

    #region Protected Members
    /// <summary>
    /// VRT Editor Control
    /// </summary>
    protected UserControl _VRTEditor;
    /// <summary>
    /// VRT Exporter / Importer
    /// </summary>
    protected ISMExporter _Exporter;
    #endregion

    #region Public Properties
    /// <summary>
    /// Function to Load Prescription Prmap Layer
    /// </summary>
    public LoadPrescriptionLayerFunc fnLoadPrescription {
      get { return _fnLoadPrescription; }
      set { _fnLoadPrescription = value; }
    }
    /// <summary>
    /// Function to Update Prescription Prmap Layer
    /// </summary>
    public UpdateViewFunc fnUpdateView {
      get { return _fnUpdateView; }
      set { _fnUpdateView = value; }
    }
    #endregion

    /// <summary>
    /// Should Return the Valid Usercontrol to Edit VRT
    /// </summary>
    public virtual UserControl VRTEditor {
      get { return _VRTEditor; }
    }

    /// <summary>
    /// Returns the VRT Project Layer Being Edited
    /// </summary>
    public virtual VRTProjectLayer VRTLayer {
      get { return (_VRTEditor as CtrlGenericVRTEditor).VRTLayer; }
    }

    /// <summary>
    /// Assoiciated Exporter
    /// </summary>
    public ISMExporter Exporter {
      get { return _Exporter; }
    }

    /// <summary>
    /// Create the Editor and Assuciate with the Generic Exporter
    /// </summary>
    /// <param name="AnExporter">Generic Exporter</param>
    protected virtual void Create(ISMExporter AnExporter) {
      _fnLoadPrescription = null;
      _Exporter = AnExporter;
    }

    public virtual string DeviceCode {
      get { throw new Exception("Device Code is not implemented in the inherited class"); }
    }

    /// <summary>
    /// Connects the Data Model to Edit VRT to the UI
    /// </summary>
    /// <param name="AProject">Project with VRT Data Model to Edit</param>
    /// <returns>Status of the Connection</returns>
    public CmdResult Connect(VRTProjectLayer AProject) {
      if (_VRTEditor == null) {
        _VRTEditor = new CtrlGenericVRTEditor(this);
      }
      (_VRTEditor as CtrlGenericVRTEditor).Connect(AProject);
      return CmdResult.OK;
    }

    /// <summary>
    /// Update the Project From the Editor UI
    /// </summary>
    /// <returns>Status of the Update</returns>
    public virtual CmdResult UpdateProject() {
      int aResult = (_VRTEditor as CtrlGenericVRTEditor).UpdateProject();
      return aResult == 0 ? CmdResult.OK : CmdResult.Error;
    }

    /// <summary>
    /// Update the Consumable if Same Consumable is Editied
    /// To Maintain Consistency
    /// This is Done if Merge is Applied in ConsumableDBan
    /// </summary>
    /// <param name="ACons">Edited Consumable</param>
    public virtual void UpdateConsumable(SMConsumable ACons) {
      if (_VRTEditor != null && VRTLayer != null) {
        foreach (SMVRTPrescription aVRT in VRTLayer.VRT) {
          // Check if VRT Consumable and the Updating Consumable is Same
          if (aVRT.Consumable != null && aVRT.Consumable.UID == ACons.UID) {
            // Check if Normal Consumable
            if (aVRT.Consumable is SMConsumable) {
              (aVRT.Consumable as SMConsumable).ConTypeRef = ACons.ConTypeRef;
              aVRT.Consumable.Name = ACons.Name;
              (aVRT.Consumable as SMConsumable).DefAppRate = ACons.DefAppRate;
              aVRT.UOM = ACons.DefAppRate.UOM;
              (_VRTEditor as CtrlGenericVRTEditor).RefreshPrescriptionUI(aVRT);
            }
          }
        }
      }
    }
  }
}

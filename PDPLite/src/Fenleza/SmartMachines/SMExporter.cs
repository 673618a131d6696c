using System;
using System.Windows.Forms;

using Fenleza.Common;
using MelviDex;
using Fenleza.Map;

namespace Fenleza.SmartMachines {
  /// <summary>
  /// Base Class To Provide Generic Impleemntation for All Exporting Device Classes.
  /// </summary>
  public abstract class SMExporter : ISMExporter {

    /// <summary>
    /// VRT Editor
    /// </summary>
    protected IVRTEditor _VRTEditor;
    /// <summary>
    /// Progress Processor
    /// </summary>
    protected GeneralProcessor _Progress;
    /// <summary>
    /// Device Description
    /// </summary>
    protected string _DevDescription;
    /// <summary>
    /// Device Name
    /// </summary>
    protected string _DevName;

    /// <summary>
    /// Check if the File is Compaible With the Device of Inherited Class
    /// </summary>
    /// <param name="ACardPath">File Name</param>
    /// <returns>True of False</returns>
    public abstract bool IsCardCompatible(string ACardPath);

    /// <summary>
    /// Check if the Device of the Inherited Class is able to Provide a Particular Feature 
    /// </summary>
    /// <param name="AFeature">Feature assessed for</param>
    /// <returns>True if Able to Provide or False</returns>
    public abstract bool IsAble(ExportCaps AFeature);

    /// <summary>
    /// Get the Data from a Source Path or File
    /// </summary>
    /// <param name="ASource">Source Path or File</param>
    /// <returns>Empty Project if UI Support Required or Filled Project with VRT if no UI Required</returns>
    public abstract GenericData Connect(string ASource);

    /// <summary>
    /// Export Date Provided to the Device
    /// </summary>
    /// <param name="ADataModel">Generic VRT Prescription</param>
    /// <returns>Status of Upload</returns>
    public abstract CmdResult Upload(GenericData ADataModel);

    /// <summary>
    /// Returns the VRT Editor UI Class Assoicated with Exporter Class
    /// </summary>
    public IVRTEditor VRTEditor {
      get { return _VRTEditor; }
    }

    /// <summary>
    /// Returns the Progress Processor
    /// </summary>
    public virtual GeneralProcessor Progress {
      get { return _Progress; }
    }

    /// <summary>
    /// Returns the Device Description
    /// </summary>
    public virtual string DeviceDescription {
      get { return _DevDescription; }
    }

    /// <summary>
    /// Returns the Device Name
    /// </summary>
    public virtual string DeviceName {
      get { return _DevName; }
    }

    /// <summary>
    /// Returns the Setup UI
    /// </summary>
    public virtual UserControl SetupExtra {
      get { return null; }
    }

    /// <summary>
    /// Validate the VRT
    /// </summary>
    /// <param name="AProject">VRT Project</param>
    /// <returns>Validation Result</returns>
    public virtual VRTValidationResult Validate(VRTProject AProject) {
      VRTValidationResult aResult = new VRTValidationResult();
      // Add Result Caption
      aResult.Caption = _DevDescription;

      // Validation Method
      // Check if Paddock is Assigned to This Project
      // Check if the VRT has Atleast One Prescription
      // Check if Each Prescription has
      //        a. Consumable, Applicant or Crop assigned
      //        b. Zone Map Assigned
      //        c. Conform such Type of Zones are Accepted by Importer
      // Check if Name is Available

      // If Paddock Not Assigned
      if (AProject.Paddock == null) aResult.AddErr(Properties.Resources.MSG_VRT_NO_PDK);

      // Check if No Prescription is Available
      if (AProject.Count == 0) aResult.AddErr(Properties.Resources.MSG_VRT_EMPTY);
      else {
        for (int aIndex = 0; aIndex < AProject.Count; aIndex++) {
          SMVRTPrescription aPrescription = AProject[aIndex];
          // Check No Zone is Available
          if (aPrescription.Zones == null) aResult.AddErr(String.Format(Properties.Resources.MSG_PSC_NO_MAP, aIndex + 1));
          else {
            // If Zone is Map Image and No Suppot to It
            if (!IsAble(ExportCaps.UseImageForVRT) && aPrescription.Zones is MapImage)
              aResult.AddErr(String.Format(Properties.Resources.MSG_PSC_UNSUPPORTED_IMAGE, aIndex + 1, DeviceName));
            // If Zone is Map Vector and No Suppot to It
            if (!IsAble(ExportCaps.UsePolygonsForVRT) && aPrescription.Zones is PolygonLayer)
              aResult.AddErr(String.Format(Properties.Resources.MSG_PSC_UNSUPPORTED_POLYGONS, aIndex + 1, DeviceName));
          }
          // Consumable Not Assigned
          if (aPrescription.Consumable == null)
            aResult.AddErr(String.Format(Properties.Resources.MSG_PSC_NO_CONSUMABLE, aIndex + 1));
        }
      }

      // Check if Name Availalbe
      if (AProject.Name.Length == 0)
        aResult.AddErr(Properties.Resources.MSG_VRT_NAME_EMPTY);

      return aResult;
    }

    /// <summary>
    /// Execute a Command on the Device
    /// </summary>
    /// <param name="ACommand">Command</param>
    /// <returns>Status of the Command</returns>
    public virtual CmdResult Cmd(SMCmd ACommand) {
      return CmdResult.Unsupported;
    }

    /// <summary>
    /// @deprecated - Use Command SMCmdDisconnect instead
    /// </summary>
    /// <returns>Status of Disconnection</returns>
    public virtual CmdResult Disconnect() {
      return CmdResult.OK;
    }
  }
}

using System.Drawing.Drawing2D;
using MelviDex;
using Fenleza.Map;

namespace Fenleza.SmartMachines
{
  /// <summary>
  /// Represents a VRTProject as a map layer
  /// </summary>
  public class VRTProjectLayer : VisibleLayer
  {
    /// <summary>
    /// The VRT project
    /// </summary>
    public VRTProject VRT;

    #region ActivePrescription Properties

    int _ActivePrescriptionIdx;
    /// <summary>
    /// The index in the VRT of the active prescription map
    /// </summary>
    public int ActivePrescriptionIdx
    {
      get
      {
        if (VRT == null || VRT.Count == 0)
          return -1;
        else
          return _ActivePrescriptionIdx;
      }
      set
      {
        if (VRT == null || VRT.Count == 0)
          _ActivePrescriptionIdx = -1;
        else
          _ActivePrescriptionIdx = value;
      }
    }

    /// <summary>
    /// The SMVRTPrescription corresponding to the active prescription index
    /// </summary>
    public SMVRTPrescription ActivePrescription
    {
      get
      {
        if (ActivePrescriptionIdx < 0)
          return null;
        else
          return VRT[ActivePrescriptionIdx];
      }
    }

    /// <summary>
    /// The PolygonLayer of the active prescription
    /// </summary>
    public VisibleLayer ActivePrescriptionMap
    {
      get
      {
        if (ActivePrescription != null)
          return ActivePrescription.Zones as VisibleLayer;
        else
          return null;
      }
    }
    #endregion //ActivePrescription Properties

    #region VisibleLayer Members

    /// <summary>
    /// The name of the layer
    /// </summary>
    public override string Name
    {
      get
      {
        if (VRT == null)
          return _Name;
        else
          return VRT.Name;
      }
      set
      {
        if (VRT == null)
          _Name = value;
        else
          VRT.Name = value;
      }
    }

    /// <summary>
    /// The map extent (MBR) in WGS84 coordinates
    /// </summary> 
    public override MBR MbrWGS
    {
      get
      {
        if (ActivePrescriptionMap != null)
          return ActivePrescriptionMap.MbrWGS;
        else
          return null;
      }
    }

    /// <summary>
    /// The coordinate transform to project WGS84 coordinates into map coordinates
    /// </summary>
    public override Transform FromWGS
    {
      get
      {
        if (ActivePrescriptionMap != null)
          return ActivePrescriptionMap.FromWGS;
        else
          return null;
      }
    }
    #endregion //VisibleLayer Members

    /// <summary>
    /// Empty VRT Project
    /// </summary>
    public VRTProjectLayer()
    {
      _Renderer = "VRT Renderer";
      _Name = "Empty VRT Project";
      _ActivePrescriptionIdx = 0;
    }

    /// <summary>
    /// VRT project layer for a given VRT project
    /// </summary>
    /// <param name="AProject">The VRT project</param>
    public VRTProjectLayer(VRTProject AProject)
    {
      _Renderer = "VRT Renderer";
      VRT = AProject;
      _ActivePrescriptionIdx = 0;
    }
  }
}

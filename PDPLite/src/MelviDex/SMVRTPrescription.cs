/*
 * Variable-rate prescription for a paddock: a zone layer, either polygons or an image, whose fill
 * colours map to rates. Rates are kept twice: _Colors holds the colours in insertion order for
 * index access, and _ColorRates maps each colour to its rate. The index methods go through _Colors
 * into the Hashtable, so both must change together, as AddRate and ClearRateList do. GetTotalArea
 * measures the zones painted with the colour at a given index.
 */
namespace MelviDex
{
  using System;
  using System.Collections;
  using System.Drawing;

  using Fenleza.Map;

  public class SMVRTPrescription : GenericObject
  {
    #region fields
    public string Description;
    public Guid PdkRef;
    public IMapLayer Zones;
    public Guid ConRef;
    /// <summary>
    /// The keys are System.Drawing.Color values; Color equality also compares the name state, so
    /// Color.Red and FromArgb(255,0,0) are different keys.
    /// </summary>
    Hashtable _ColorRates;
    ArrayList _Colors;

    public double DefaultRate;
    public string UOM;
    #endregion

    #region members
    public override string Type { get { return "Prescription"; } }

    public SMPaddock Pdk { get { return _Master[PdkRef] as SMPaddock; } }

    public GenericObject Consumable { get { return _Master[ConRef] as GenericObject; } }

    public int RateCount { get { return _ColorRates.Count; } }
    #endregion

    #region constructors
    public SMVRTPrescription(GenericData fpg)
      : base(fpg)
    {
      _ColorRates = new Hashtable();
      _Colors = new ArrayList();
    }

    public SMVRTPrescription(GenericData fpg, Guid AnUID)
      : base(fpg, AnUID)
    {
      _ColorRates = new Hashtable();
      _Colors = new ArrayList();
    }

    public SMVRTPrescription(GenericData fpg, string Name)
      : base(fpg, Name)
    {
      _ColorRates = new Hashtable();
      _Colors = new ArrayList();
    }

    public SMVRTPrescription(SMVRTPrescription ATemplate) : base(ATemplate._Master)
    {
      // The zone layer is shared by reference with the template, while the colour and rate lists
      // are shallow clones. DefaultRate restarts at 0.
      Zones = ATemplate.Zones;
      Description = "New Prescription";
      PdkRef = ATemplate.PdkRef;
      UOM = ATemplate.UOM;
      DefaultRate = 0.0;
      _Colors = ATemplate._Colors.Clone() as ArrayList;
      _ColorRates = ATemplate._ColorRates.Clone() as Hashtable;
      ConRef = ATemplate.ConRef;
    }

    #endregion
    #region methods
    public void ClearRateList()
    { _Colors.Clear(); _ColorRates.Clear(); }
    public void AddRate(Color AColor, double ARate)
    { _ColorRates.Add(AColor, ARate); _Colors.Add(AColor); }
    /// <summary>
    /// For an unknown colour the Hashtable returns null, and unboxing it throws
    /// NullReferenceException.
    /// </summary>
    public double RateOf(Color AColor) { return (double)_ColorRates[AColor]; }
    public int IndexOf(Color AColor)
    { return _Colors.IndexOf(AColor); }
    public double GetRate(int AnIndex)
    { return (double)_ColorRates[(Color)_Colors[AnIndex]]; }
    public void SetRate(int AnIndex, double ARate)
    { Color c=(Color)_Colors[AnIndex];_ColorRates[c] = ARate; }
    public Color GetColor(int AnIndex) { return (Color)_Colors[AnIndex]; }

    public double GetTotalArea(int AnIndex)
    {
      // For polygons, each zone whose fill colour sits at AnIndex adds its transformed boundary
      // area and subtracts each inner ring. For example, a boundary of 100 with a hole of 10 adds
      // 90. Any layer type other than a polygon layer or an image gives 0.
      if (Zones is PolygonLayer)
      {
        PolygonLayer psc = Zones as PolygonLayer;
        double S = 0.0;
        // The transform is chosen from the layer's WGS bounding rectangle and applied to every
        // ring before measuring.
        Transform GT = ReferenceEllipsoid.GetTransform(psc.MbrWGS);
        for (int i = 0; i < psc.Count; i++)
        {
          SpatialObject po = psc[i] as SpatialObject;
          // A colour with no rate gives -1 from IndexOf, so that zone never matches a valid index.
          if (IndexOf(po.Style.FillColor) == AnIndex)
          {
            Ring A = ((MapPolygon)po).Boundary.Transform(GT.Direct);
            S += GeoMan.AreaOf(A);
            foreach (Ring B in (MapPolygon)po)
            {
              Ring a = B.Transform(GT.Direct);
              S -= GeoMan.AreaOf(a);
            }
          }
        }
        return S;
      }
      else if (Zones is MapImage)
      {
        MapImage img = Zones as MapImage;
        // GetColor throws ArgumentOutOfRangeException for an index outside the rate list.
        Color c = GetColor(AnIndex);
        return img.AreaOf(c);
      }
      else return 0;
    }
    #endregion
  }
}

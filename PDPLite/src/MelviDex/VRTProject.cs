/*
 * Groups prescriptions for a paddock and season by storing only their Guids in PscRefs. The
 * indexer and the enumerator look each Guid up in the shared master container when it is read, so
 * a prescription must already be in that container to be found. Add only records the UID, while
 * RemoveAt deletes the prescription from the master as well as from the list.
 */
namespace MelviDex
{
  using System;
  using System.Collections;

  using Fenleza.Map;
  using Fenleza.Common;


  public class VRTProject : GenericObject, IEnumerable
  {
    #region internal classes
    /// <summary>
    /// Current looks the Guid up in master at each access. Changing PscRefs during enumeration
    /// makes the ArrayList enumerator throw InvalidOperationException.
    /// </summary>
    class PscEnum : IEnumerator, IDisposable
    {
      IEnumerator e;
      GenericData master;
      public PscEnum(VRTProject p)
      {
        e = p.PscRefs.GetEnumerator();
        master = p._Master;
      }
      public void Reset() { e.Reset(); }

      public bool MoveNext() { return e.MoveNext(); }
      public object Current { get { return master[(Guid)e.Current]; } }
      public void Dispose() { master = null; e = null; }
    }
    #endregion

    #region fields

    ArrayList PscRefs;

    public Guid PdkRef;
    public int Season;
    public DateTime TimeStamp;
    public string DeviceCode;
    public PolygonLayer Boundary;
    #endregion

    #region members
    public override string Type { get { return "VRT Project"; } }

    public int Count { get { return PscRefs.Count; } }

    public SMPaddock Paddock { get { return _Master[PdkRef] as SMPaddock; } }

    public SMVRTPrescription this[int idx]
    {
      get { return _Master[(Guid)PscRefs[idx]] as SMVRTPrescription; }
    }
    #endregion

    #region constructors
    public VRTProject(GenericData g, Guid AnUID) : base(g, AnUID)
    { PscRefs = new ArrayList(); }
    #endregion

    #region methods
    public void Add(SMVRTPrescription psc)
    { PscRefs.Add(psc.UID); ; }

    public int IndexOf(SMVRTPrescription APrescription)
    { return PscRefs.IndexOf(APrescription.UID); }

    public IEnumerator GetEnumerator()
    {
      return new PscEnum(this);
    }

    public void RemoveAt(int AnIndex)
    {
      // The Guid is read before its list entry is removed, then deleted from the master container.
      Guid psc = (Guid)PscRefs[AnIndex];
      _Master.Remove(psc);
      PscRefs.RemoveAt(AnIndex);
    }
    #endregion
  }
}

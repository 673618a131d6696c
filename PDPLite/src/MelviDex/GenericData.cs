namespace MelviDex
{
  using System;
  using System.Collections;
  using System.Collections.Generic;

  /// <summary>
  /// A data set: its objects by UID and, per object Type, a table of them in the order they came.
  /// </summary>
  public class GenericData : IDataModel
  {
    class SetupTable : ISetupTable
    {
      string _Type;
      List<ISetupObject> Items = new List<ISetupObject>();

      public SetupTable(string AType) { _Type = AType; }

      public string ContentType { get { return _Type; } }
      public int Count { get { return Items.Count; } }
      public ISetupObject this[int idx] { get { return Items[idx]; } }
      public ISetupObject this[Guid g] { get { int i = IndexOf(g); return i < 0 ? null : Items[i]; } }

      int IndexOf(Guid g) { return Items.FindIndex(o => o.UID == g); }

      public bool Contains(Guid g) { return IndexOf(g) >= 0; }
      public bool Contains(ISetupObject o) { return Contains(o.UID); }
      public void Clear() { Items.Clear(); }

      public int Add(ISetupObject obj)
      {
        int i = IndexOf(obj.UID);
        if (i >= 0) { Items[i] = obj; return i; }
        Items.Add(obj);
        return Items.Count - 1;
      }

      public int Remove(Guid g)
      {
        int i = IndexOf(g);
        if (i >= 0) Items.RemoveAt(i);
        return i;
      }

      public IEnumerator<ISetupObject> GetEnumerator() { return Items.GetEnumerator(); }
      IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    Hashtable Objects = new Hashtable();
    Hashtable Tables = new Hashtable();

    /// <summary>
    /// Where the data came from (e.g. the card folder of an import).
    /// </summary>
    public string Source;

    public GenericData() { }

    public GenericObject this[Guid AnUID] { get { return Objects[AnUID] as GenericObject; } }

    /// <summary>
    /// The table of the objects of type AType ("Farm", "Paddock", ...); null while there is none.
    /// </summary>
    public ISetupTable this[string AType] { get { return Tables[AType] as ISetupTable; } }

    public int CountOf(string AType)
    {
      ISetupTable t = this[AType];
      return t == null ? 0 : t.Count;
    }

    public bool Contains(Guid AnUID) { return Objects.ContainsKey(AnUID); }
    public bool Contains(GenericObject AnObject) { return Contains(AnObject.UID); }

    public void Add(GenericObject AnObject)
    {
      Objects[AnObject.UID] = AnObject;
      SetupTable t = Tables[AnObject.Type] as SetupTable;
      if (t == null)
      {
        t = new SetupTable(AnObject.Type);
        Tables.Add(AnObject.Type, t);
      }
      t.Add(AnObject);
    }

    public void Remove(Guid AnUID)
    {
      GenericObject o = this[AnUID];
      if (o == null) return;
      Objects.Remove(AnUID);
      (Tables[o.Type] as SetupTable).Remove(AnUID);
    }

    /// <summary>
    /// The standard object of that name ("Unknown Client", "Harvesting", ...), taken into this data set.
    /// </summary>
    public GenericObject Std(string AName) { return MelviDex.Std.StdObjects.Get(this, AName); }

    public SMOperationType Std(StdOperType AType)
    {
      switch (AType)
      {
        case StdOperType.Harvesting: return Std("Harvesting") as SMOperationType;
        case StdOperType.Application: return Std("Product Application") as SMOperationType;
        case StdOperType.Transport: return Std("Transport") as SMOperationType;
        default: return Std("Other Operations") as SMOperationType;
      }
    }

    public SMConType Std(StdConType AType) { return MelviDex.Std.StdObjects.Get(this, AType); }
  }
}

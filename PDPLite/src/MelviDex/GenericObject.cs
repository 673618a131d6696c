namespace MelviDex
{
  using System;

  /// <summary>
  /// Base of every object of the data model. An object lives in its master GenericData and
  /// enters it (or another GenericData) through Save.
  /// </summary>
  public abstract class GenericObject : ISetupObject
  {
    protected GenericData _Master;
    protected string _Name = "";
    Guid _UID;

    public string ID = "";

    public abstract string Type { get; }
    public virtual string Signature { get { return Type + _Name.ToLower().Replace(" ", ""); } }

    public Guid UID { get { return _UID; } }
    public string Name { get { return _Name; } set { _Name = value; } }
    public GenericData Master { get { return _Master; } }

    public GenericObject(GenericData AMaster) : this(AMaster, Guid.NewGuid()) { }

    public GenericObject(GenericData AMaster, Guid AnUID)
    {
      _Master = AMaster;
      _UID = AnUID;
    }

    public GenericObject(GenericData AMaster, string AName) : this(AMaster) { _Name = AName; }

    /// <summary>
    /// The copy of APrototype for another data set: same UID, name and ID.
    /// </summary>
    public GenericObject(GenericData AMaster, GenericObject APrototype) : this(AMaster, APrototype.UID)
    {
      _Name = APrototype._Name;
      ID = APrototype.ID;
    }

    /// <summary>
    /// A new object in the data set of its owner.
    /// </summary>
    public GenericObject(GenericObject AnOwner) : this(AnOwner._Master) { }

    public int Save() { return Save(_Master); }

    /// <summary>
    /// Files the object in AMaster, in place of the one with the same UID.
    /// </summary>
    public virtual int Save(GenericData AMaster)
    {
      AMaster.Add(this);
      return 0;
    }

    public override string ToString() { return _Name; }
  }
}

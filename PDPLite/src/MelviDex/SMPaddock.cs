/*
 * A paddock record of the data model that points to its farm by GUID and reads the farm from the
 * master on each access. Its signature is the farm's signature followed by its own.
 */
namespace MelviDex
{
  using System;

  public class SMPaddock : GenericObject
  {
    public Guid FarmRef;

    public override string Type { get { return "Paddock"; } }
    /// <summary>
    /// If the master's entry under FarmRef isn't an SMFarm, Farm is null and this throws.
    /// </summary>
    public override string Signature { get { return Farm.Signature + base.Signature; } }

    public SMFarm Farm { get { return _Master[FarmRef] as SMFarm; } }

    public SMPaddock(SMFarm AFarm) : base(AFarm) { FarmRef = AFarm.UID; }

    public SMPaddock(GenericData AMaster, Guid AFarmRef) : base(AMaster) { FarmRef = AFarmRef; }

    public SMPaddock(GenericData AMaster, Guid AnUID, Guid AFarmRef) : base(AMaster, AnUID)
    { FarmRef = AFarmRef; }

    public SMPaddock(GenericData AMaster, SMPaddock APrototype) : base(AMaster, APrototype)
    { FarmRef = APrototype.FarmRef; }
  }
}

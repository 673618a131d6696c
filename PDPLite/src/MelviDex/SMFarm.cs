/*
 * A farm record of the data model that points to its client by GUID and reads that client from the
 * master on each access.
 */
namespace MelviDex
{
  using System;

  public class SMFarm : GenericObject
  {
    public Guid ClientRef;

    public override string Type { get { return "Farm"; } }

    public SMClient Client { get { return _Master[ClientRef] as SMClient; } }

    public SMFarm(GenericData AMaster, Guid AClientRef) : base(AMaster) { ClientRef = AClientRef; }

    public SMFarm(GenericData AMaster, Guid AnUID, Guid AClientRef) : base(AMaster, AnUID)
    { ClientRef = AClientRef; }

    public SMFarm(GenericData AMaster, SMFarm APrototype) : base(AMaster, APrototype)
    { ClientRef = APrototype.ClientRef; }
  }
}

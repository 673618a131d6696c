/*
 * A client of the data model, typed "Client"; each constructor passes straight to GenericObject,
 * so name, UID and saving behave as there.
 */
namespace MelviDex
{
  using System;

  public class SMClient : GenericObject
  {
    public override string Type { get { return "Client"; } }

    public SMClient(GenericData AMaster) : base(AMaster) { }
    public SMClient(GenericData AMaster, Guid AnUID) : base(AMaster, AnUID) { }
    public SMClient(GenericData AMaster, string AName) : base(AMaster, AName) { }
    public SMClient(GenericData AMaster, SMClient APrototype) : base(AMaster, APrototype) { }
  }
}

/*
 * A machine record of the data model, typed "Machine", built with or without a given UID.
 */
namespace MelviDex
{
  using System;

  public class SMMachine : GenericObject
  {
    public override string Type { get { return "Machine"; } }

    public SMMachine(GenericData AMaster) : base(AMaster) { }
    public SMMachine(GenericData AMaster, Guid AnUID) : base(AMaster, AnUID) { }
  }
}

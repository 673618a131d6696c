/*
 * An operator record of the data model, typed "Operator"; one constructor sets its UID and name
 * together.
 */
namespace MelviDex
{
  using System;

  public class SMOperator : GenericObject
  {
    public override string Type { get { return "Operator"; } }

    public SMOperator(GenericData AMaster) : base(AMaster) { }
    public SMOperator(GenericData AMaster, Guid AnUID, string AName) : base(AMaster, AnUID) { _Name = AName; }
  }
}

/*
 * Named operation type with a fixed, caller-given Guid; the copy constructor reuses the
 * prototype's UID. The signature for "Product Application" is "Operation Typeproductapplication".
 */
namespace MelviDex
{
  using System;

  public class SMOperationType : GenericObject
  {
    public override string Type { get { return "Operation Type"; } }
    public override string Signature { get { return Type + _Name.ToLower().Replace(" ", ""); } }
     
    public SMOperationType(GenericData AMaster, string AName, string AGuid)
      : base(AMaster, new Guid(AGuid)) { Name = AName; }

    public SMOperationType(GenericData AMaster, SMOperationType APrototype)
      : base(AMaster, APrototype.UID) { Name = APrototype.Name; }
  }
}

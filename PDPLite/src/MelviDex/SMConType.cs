namespace MelviDex
{
  using System;

  /// <summary>
  /// A consumable type. The standard ones (Std/StdObjects.cs) bear the names of the StdConType members.
  /// </summary>
  public class SMConType : GenericObject
  {
    public StdConType ConType;

    public override string Type { get { return "Consumable Type"; } }

    public SMConType(GenericData AMaster, string AName, string AGuid) : base(AMaster, new Guid(AGuid))
    {
      _Name = AName;
      if (Enum.IsDefined(typeof(StdConType), AName)) ConType = (StdConType)Enum.Parse(typeof(StdConType), AName);
      else ConType = StdConType.Other;
    }
  }
}

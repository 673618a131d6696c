/*
 * A consumable that refers to its consumable type by UID; ConType looks that UID up in the master
 * data set, giving null when absent or not an SMConType.
 */
namespace MelviDex
{
  using System;
  using Fenleza.Common;

  public class SMConsumable : GenericObject
  {
    public Guid ConTypeRef;
    public SMValue DefAppRate = new SMValue();

    public override string Type { get { return "Consumable"; } }

    public SMConType ConType { get { return _Master[ConTypeRef] as SMConType; } }

    public SMConsumable(GenericData AMaster, Guid AnUID) : base(AMaster, AnUID) { }

    /// <summary>
    /// Takes the UID of the standard type that Std fetches into this data set.
    /// </summary>
    public SMConsumable(GenericData AMaster, StdConType AConType, Guid AnUID) : base(AMaster, AnUID)
    { ConTypeRef = AMaster.Std(AConType).UID; }
  }
}

/*
 * Enum names are looked up as registered names by StdObjects.Get.
 */
namespace MelviDex
{ 
  public enum StdConType
  {
    Fertilizer, Herbicide, Insecticide, Fungicide, GrowRegulator, Additive, Carrier, Other, Chemical 
  }
}

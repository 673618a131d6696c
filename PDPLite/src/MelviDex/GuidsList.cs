/*
 * Untyped ArrayList subclass, internal to the assembly, adding only a parameterless constructor.
 */
namespace MelviDex
{
  using System.Collections;

  internal class GuidsList : ArrayList
  {
    public GuidsList() { }
  }
}

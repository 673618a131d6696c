namespace MelviDex
{
  using System.Collections;

  /// <summary>
  /// Metadata of a processing log.
  /// </summary>
  public class PrecVarArray : ArrayList
  {
    public PrecVarArray() { }
  }
}

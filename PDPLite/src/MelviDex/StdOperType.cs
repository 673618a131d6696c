namespace MelviDex
{
  /// <summary>
  /// Major groups of operations
  /// </summary>
  public enum StdOperType { Harvesting, Application, Transport, Other }
}

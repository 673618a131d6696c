namespace MelviDex
{
  /// <summary>
  /// Provides names of objects in the application.
  /// </summary>
  public class NameComposer
  {
  }
}

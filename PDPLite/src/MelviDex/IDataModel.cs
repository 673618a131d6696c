namespace MelviDex
{
  /// <summary>
  /// The data model the application works on (GenericData).
  /// </summary>
  public interface IDataModel
  {
  }
}

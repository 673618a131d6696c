/*
 * Declares a BinaryProcessor class with only a parameterless constructor.
 */
namespace ManagedBinaryProcessor
{
#region BinaryProcessor class
  public class BinaryProcessor
  {
    public BinaryProcessor()
    {
    }
  }
#endregion BinaryProcessor class
}

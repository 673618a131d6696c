/*
 * Allocates a zeroed native DataBlockVector and keeps its pointer, starting with no block and zero
 * length and size. If calloc fails the pointer stays null; if anything throws, the block is freed
 * and the exception rethrown.
 */
namespace ManagedBinaryProcessor
{
#region DataBlockArray class
  public class DataBlockArray
  {
    public DataBlockArray()
    {
      unsafe
      {
        // calloc already zeroes the block; the assignments below set the same empty state
        // explicitly.
        DataBlockVector* DataBlockArrayVal = (DataBlockVector*)NativeMethods.calloc(1, (uint)sizeof(DataBlockVector));
        try
        {
          if (!(DataBlockArrayVal == null))
          {
            DataBlockArrayVal->block = null;
            DataBlockArrayVal->len = 0;
            DataBlockArrayVal->size = 0;
            _pDataBlockArray = DataBlockArrayVal;
          }
          else
          {
            _pDataBlockArray = null;
          }
        }
        catch
        {
          NativeMethods.free(DataBlockArrayVal);
          throw ;
        }
      }
    }

#region Private Data
    private unsafe DataBlockVector* _pDataBlockArray;
#endregion Private Data
#endregion DataBlockArray class
  }
}

/*
 * Pairs a layer's integer ID, obtained by casting a DBInt built from a raw data field, with its
 * map object type.
 */
using Fenleza.Data;

namespace Fenleza.PDP
{
  internal class LayerRef
  {
    public int LayerID;
    public DBMapObjectType ObjectType;

    public LayerRef(object ADataField, DBMapObjectType ADataType)
    {
      LayerID = (int)new DBInt(ADataField);
      ObjectType = ADataType;
    }
  }
}

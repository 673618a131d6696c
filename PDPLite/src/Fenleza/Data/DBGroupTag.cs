/*
 * Holds the layer group ID and map ID attached as a MapGroup's Tag.
 */
using Fenleza.Map;

namespace Fenleza.Data {
  public class DBGroupTag {
    public int LayerGroupID;
    public int MapID;
  } // DBGroupTag
} // namespace

/*
 * Reads layer groups into a MapGroup whose children carry their database IDs in a DBGroupTag.
 */
using System.Data;
using Fenleza.Map;

namespace Fenleza.Data
{
  public static class DBMap {

    public static MapGroup LoadGroups() {
      MapGroup map = new MapGroup();
      // Skips groups flagged for manual loading and those described as System, Layout or DEMO;
      // children are added in Description order.
      DataTable dt = DBMan.Select("LayerGroups", "WHERE [ManualLoading]=0 AND [Description]<>'System' AND [Description]<>'Layout' AND [Description]<>'DEMO' ORDER BY [Description]");
      foreach(DataRow row in dt.Rows) {
        MapGroup gp = new MapGroup((string)row["Description"]);
        DBGroupTag gpTag = new DBGroupTag();
        gpTag.LayerGroupID = (int)(new DBInt(row["LayerGroupID"]));
        gpTag.MapID = (int)(new DBInt(row["MapID"]));
        gp.Tag = gpTag;
        map.Add(gp);
      }
      return map;
    }

  } // DBMap
} // namespace

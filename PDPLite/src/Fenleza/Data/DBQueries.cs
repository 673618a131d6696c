/*
 * Holds SQL text builders and small record helpers. UpdateQuery and InsertQuery turn the column
 * and value lists gathered in their DBValueQuery base into UPDATE or INSERT statements.
 * DBImageLayer uses UpdateQuery and also reads image records with their metadata. DBColor converts
 * between packed integer colours and System.Drawing.Color.
 */
using System;
using System.Data;
using Fenleza.Common;
using Fenleza.Map;

namespace Fenleza.Data{
    //============= CLASS for UPDATE Query  =====================

    public class UpdateQuery : DBValueQuery {

      public override String SQL { get {return ToString();}}
      public String Filter = "";
      public UpdateQuery(string ATable ) {
        TableName = ATable;
        Create();
      }

      public UpdateQuery(string ATable, string AFilter) {
        TableName = ATable;
        Create();
        Filter = AFilter;
      }

      /// <summary>
      /// Values are concatenated as they are held, so Add must already have stored them as SQL
      /// literals. Filter is appended verbatim and must carry its own WHERE. Example: column
      /// ImagePath with Filter "WHERE ImageID=5" gives UPDATE Images SET [ImagePath]=&lt;value&gt;
      /// WHERE ImageID=5. With no columns, the result is an empty string.
      /// </summary>
      public override String ToString() {
        if (Columns.Count == 0)
          return "";
        String SQL = "UPDATE " + TableName + " SET ";
        for (int i = 0; i < Columns.Count; i++) {
          SQL=SQL + "[" + (string)Columns[i] + "]=" + (string)Values[i];
          if(i<Columns.Count-1) SQL=SQL + ","; 
        }
        if (Filter.Length > 0) SQL = SQL + " " + Filter;
        return SQL;
      }
    } // class UpdateQuery : DBValueQuery

//================== DB IMAGES
  public static class DBImageLayer {
    /// <summary>
    /// Returns null when there is no record or the image file is not on disk. Without a ServerGUID,
    /// a new random UID is assigned, and metadata is then looked up under that new UID.
    /// </summary>
    public static MapImage Load(int AnImageId) {
      DataRow dR = DBMan.Select("Images", "ImageID", AnImageId);
      if (dR==null)
        return null;
      string ImageName = (string) dR["ImagePath"];
      if (!System.IO.File.Exists(ImageName))
        return null;
      MBR r = new MBR();
      r.xmin = (double)dR["West"];
      r.xmax = (double)dR["East"];
      r.ymin = (double)dR["South"];
      r.ymax = (double)dR["North"];
      MapImage im = new MapImage(ImageName, r);
      if(dR["ServerGUID"]!=DBNull.Value) im.UID = new Guid((string)dR["ServerGUID"]);
      else im.UID = Guid.NewGuid();
      im.Name = (string) dR["Description"];
      im.MetaData = DBMetaData.Load(im.UID);
      return im;
    }

    public static void Update(int AnImageID, string ANewPath) {
      UpdateQuery q = new UpdateQuery("Images");
      q.Add("ImagePath",ANewPath);
      q.Filter = "WHERE ImageID=" + AnImageID;
      DBMan.Exec(q);
    }

  } // class DBImageLayer
//=============== INSERT QUERY

    //============= CLASS FOR INSERT QUERY  =====================

    public class InsertQuery : DBValueQuery {

      public override String SQL { get {return ToString();}}
      public InsertQuery(String ATable ) {
        TableName = ATable;
        Create();
      }
      /// <summary>
      /// Columns and values are paired by position. For example, columns A,B with values 1,'x' give
      /// INSERT INTO T ([A],[B]) VALUES (1,'x'). An empty column list gives an empty string.
      /// </summary>
      public override String ToString() {
        if (Columns.Count == 0)
          return "";
        String SQL = "INSERT INTO " + TableName + " (";
        int i = 0;
        for (; i < Columns.Count; i++) {
          SQL=SQL + "[" + (string)Columns[i] + "]";
          if(i<Columns.Count-1) SQL=SQL + ","; 
        }
        SQL = SQL + ") VALUES (";
        i = 0;
        for (; i < Values.Count; i++) {
          SQL=SQL + (string)Values[i];
          if(i<Values.Count-1) SQL=SQL + ","; 
        }
        return SQL + ")";
      }
    } // class InsertQuery : DBValueQuery

// ======== convertor Int to Color ==================

  public class DBColor {
    public int R;
    public int G;
    public int B;
    public DBColor(System.Drawing.Color c) {
      R = (int)c.R; 
      G = (int)c.G; 
      B = (int)c.B;
    }
  
    /// <summary>
    /// Red sits in bits 0-7, green in bits 8-15 and blue in bits 16-23, and the top byte is
    /// ignored. Example: 0x00336699 gives R=153, G=102 and B=51.
    /// </summary>
    public DBColor(object obj) { // Int32 color as stored in DB
      uint val = Convert.ToUInt32(obj);
      R = ((int)val & 0x000000ff); 
      G = ((int)val & 0x0000ff00) >>  8; 
      B = ((int)val & 0x00ff0000) >> 16;
    }

    /// <summary>
    /// Packs the channels back into the same layout, so an int read through the object constructor
    /// round-trips when its top byte is zero.
    /// </summary>
    public static explicit operator int(DBColor c) {
      return (int)(c.R | (c.G << 8) | (c.B << 16));
    }

    /// <summary>
    /// FromArgb with three channels gives a fully opaque colour.
    /// </summary>
    public static explicit operator System.Drawing.Color (DBColor c) {
      return System.Drawing.Color.FromArgb(c.R, c.G, c.B);
    }

  } // DBColor

  } // end of namespace Fenleza.Data

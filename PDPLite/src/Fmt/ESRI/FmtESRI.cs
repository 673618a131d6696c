/*
 * ESRI shapefile format of the map: reads a polygon or point shapefile into a PolygonLayer or
 * PointLayer whose Tag holds the .dbf's DataTable, a lone .dbf into a MapDataTable, and writes a
 * polygon layer with its Tag table as .shp/.shx/.dbf, or a MapDataTable as a .dbf. The file work is
 * done by NetTopologySuite.IO.Esri.Shapefile. Numeric .dbf columns come as Fenleza.Common.Numeric
 * (value, decimals, width), as the exporters fill them; StrDbf columns (text of a set width, the
 * Trimble work orders) go out as character fields of that width and come back as strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Fenleza.Common;
using Fenleza.Map;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;

namespace Fmt.ESRI
{
    /// <summary>
    /// Import catches only ShapefileException, so other failures, such as a .dbf read error, reach
    /// the caller. Export catches every exception and returns WriteError. In both cases the text
    /// goes to _ErrorMessage.
    /// </summary>
    public class FmtESRI : FormatProvider, IDisposable
    {
        public override string Version { get { return "1.0"; } }
        public override string Vendor { get { return "ESRI"; } }
        public override string Description { get { return "ESRI Shape Files"; } }
        public override string FileFilter { get { return "ESRI Shape Files (*.shp)|*.shp"; } }

        /// <summary>
        /// Import and export are the only capabilities; any other gives false.
        /// </summary>
        public override bool IsAble(FormatCaps fc)
        {
            return fc == FormatCaps.Import || fc == FormatCaps.Export;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Adds one layer named after the file: a .dbf gives a MapDataTable; a .shp of polygons a
        /// PolygonLayer of SpatialObjects, one per part of each record (each part gets a copy of the
        /// record's row, so zone i goes with Tag row i); a .shp of points a PointLayer.
        /// </summary>
        public override FormatResult Import(MapGroup AMap, string Src)
        {
            // The free name is taken before the file check, so it is worked out even for a missing
            // file.
            string name = GetFreeLayerName(AMap, Path.GetFileNameWithoutExtension(Src));
            if (!File.Exists(Src))
            {
                _ErrorMessage = "File not found: " + Src;
                return FormatResult.ReadError;
            }
            try
            {
                // The extension is compared lower-cased, so "FIELD.DBF" is also read as a bare
                // table. Any other extension is opened as a shapefile.
                if (Path.GetExtension(Src).ToLower() == ".dbf")
                {
                    MapDataTable mdt = new MapDataTable();
                    using (DbfReader dbf = new DbfReader(Src, null))
                    {
                        mdt.Data = CreateTable(dbf.Fields);
                        while (dbf.Read())
                            AddRow(mdt.Data, dbf.Fields, 1);
                    }
                    mdt.Name = name;
                    AMap.Add(mdt);
                    return FormatResult.OK;
                }

                using (var shp = Shapefile.OpenRead(Src))
                {
                    // Columns follow the field order, and AddRow and SetValues both work by
                    // position, so column i always holds field i.
                    DataTable tbl = CreateTable(shp.Fields);
                    tbl.TableName = name;
                    switch (shp.ShapeType)
                    {
                        case ShapeType.Polygon:
                        case ShapeType.PolygonM:
                        case ShapeType.PolygonZM:
                            PolygonLayer pl = new PolygonLayer();
                            while (shp.Read())
                            {
                                Geometry g = shp.Geometry;
                                // A Polygon reports one geometry, itself, and a MultiPolygon
                                // reports its parts. A record of three parts adds three zones and,
                                // through AddRow with copies 3, three equal rows, which keeps zone
                                // i with row i.
                                for (int i = 0; i < g.NumGeometries; i++)
                                {
                                    Polygon p = (Polygon)g.GetGeometryN(i);
                                    SpatialObject so = new SpatialObject(ToRing(p.Shell));
                                    foreach (LinearRing hole in p.Holes)
                                        so.AddHole(ToRing(hole));
                                    pl.Add(so);
                                }
                                AddRow(tbl, shp.Fields, g.NumGeometries);
                            }
                            // A file with no polygon parts gives NothingToDo, and no empty layer
                            // is added.
                            if (pl.Count == 0) return NothingToImport();
                            pl.Name = name;
                            pl.Tag = tbl;
                            AMap.Add(pl);
                            return FormatResult.OK;

                        case ShapeType.Point:
                        case ShapeType.PointM:
                        case ShapeType.PointZM:
                            PointLayer ptl = new PointLayer();
                            while (shp.Read())
                            {
                                Point p = (Point)shp.Geometry;
                                Pt3Text pt = new Pt3Text(new Pt(p.X, p.Y), "");
                                // Points without Z read as NaN. pt.z then keeps its default, and
                                // the text is left empty.
                                if (!double.IsNaN(p.Z)) pt.z = p.Z;
                                ptl.Add(pt);
                                AddRow(tbl, shp.Fields, 1);
                            }
                            if (ptl.Count == 0) return NothingToImport();
                            ptl.Name = name;
                            ptl.Tag = tbl;
                            AMap.Add(ptl);
                            return FormatResult.OK;

                        // Any other shape type, such as lines or multipoints, is refused without
                        // adding a layer.
                        default:
                            _ErrorMessage = "ESRI Shape type " + shp.ShapeType + " is not supported";
                            return FormatResult.Unsupported;
                    }
                }
            }
            catch (ShapefileException e)
            {
                _ErrorMessage = e.Message;
                return FormatResult.DataCorrupted;
            }
        }

        /// <summary>
        /// Writes the map's first layer: a PolygonLayer to Dst.shp/.shx/.dbf with the rows of its Tag
        /// table (row i for polygon i), a MapDataTable to Dst.dbf. Dst may come with or without the
        /// extension. Outer rings are written clockwise and holes anticlockwise, as the format wants.
        /// </summary>
        public override FormatResult Export(MapGroup AMap, string Dst)
        {
            if (AMap.Count == 0)
            {
                _ErrorMessage = "Nothing to export";
                return FormatResult.NothingToDo;
            }
            string ext = Path.GetExtension(Dst).ToLower();
            // For example, "C:\data\field.SHP" has ".shp" and gives "C:\data\field". "field.txt"
            // is kept whole, so the output would be "field.txt.shp", "field.txt.shx" and
            // "field.txt.dbf".
            string basePath = (ext == ".shp" || ext == ".shx" || ext == ".dbf") ? Dst.Substring(0, Dst.Length - ext.Length) : Dst;
            // Only the first layer is written, and any others in the map are ignored.
            IMapLayer layer = AMap[0];
            try
            {
                if (layer is MapDataTable)
                {
                    DataTable tbl = (layer as MapDataTable).Data;
                    using (DbfWriter dbf = new DbfWriter(basePath + ".dbf", CreateFields(tbl), null))
                    {
                        foreach (DataRow row in tbl.Rows)
                        {
                            SetValues(dbf.Fields, row);
                            dbf.Write();
                        }
                    }
                    return FormatResult.OK;
                }
                if (layer is PolygonLayer)
                {
                    PolygonLayer pl = layer as PolygonLayer;
                    // With no Tag table, CreateFields returns no fields, so the shapes are written
                    // without attributes.
                    DataTable tbl = pl.Tag as DataTable;
                    GeometryFactory gf = new GeometryFactory();
                    // The output is always plain Polygon, with no M or Z, whatever the source had.
                    ShapefileWriterOptions opt = new ShapefileWriterOptions(ShapeType.Polygon, CreateFields(tbl).ToArray());
                    using (ShapefileWriter shp = Shapefile.OpenWrite(basePath + ".shp", opt))
                    {
                        for (int i = 0; i < pl.Count; i++)
                        {
                            // Ring 0 is taken as the shell and the rest as holes. A zone with
                            // rings [outer, h1, h2] gives a holes array of length 2.
                            List<Ring> rings = pl[i].AllRings;
                            LinearRing[] holes = new LinearRing[rings.Count - 1];
                            for (int h = 1; h < rings.Count; h++)
                                holes[h - 1] = ToLinearRing(gf, rings[h]);
                            shp.Geometry = gf.CreatePolygon(ToLinearRing(gf, rings[0]), holes);
                            // Polygons past the end of the table get a null row, so every field is
                            // empty. With 5 rows and 7 polygons, polygons 5 and 6 have no
                            // attributes.
                            SetValues(shp.Fields, tbl != null && i < tbl.Rows.Count ? tbl.Rows[i] : null);
                            shp.Write();
                        }
                    }
                    return FormatResult.OK;
                }
                _ErrorMessage = "ESRI Shape export of " + layer.GetType().Name + " is not supported";
                return FormatResult.Unsupported;
            }
            catch (Exception e)
            {
                _ErrorMessage = e.Message;
                return FormatResult.WriteError;
            }
        }

        /// <summary>
        /// Shared by the polygon and point branches when a file yields no shapes.
        /// </summary>
        private FormatResult NothingToImport()
        {
            _ErrorMessage = "No shapes found";
            return FormatResult.NothingToDo;
        }

        // The shapefile closes its rings with the first point; the map's rings are closed implicitly.
        private static Ring ToRing(LineString ls)
        {
            Ring r = new Ring();
            Coordinate[] cs = ls.Coordinates;
            int n = cs.Length;
            // The closing point is dropped. A, B, C, A gives n = 3 and a ring A, B, C. The n > 1
            // test keeps a one-point ring as it is.
            if (n > 1 && cs[0].Equals2D(cs[n - 1])) n--;
            for (int i = 0; i < n; i++)
                r.Add(new Pt(cs[i].X, cs[i].Y));
            return r;
        }

        private static LinearRing ToLinearRing(GeometryFactory gf, Ring r)
        {
            List<Coordinate> cs = new List<Coordinate>();
            foreach (Pt p in r)
                cs.Add(new Coordinate(p.x, p.y));
            // The ring is closed again by appending a copy of the first point, so A, B, C becomes
            // A, B, C, A. An empty ring is passed on with no coordinates.
            if (cs.Count > 0 && !cs[0].Equals2D(cs[cs.Count - 1]))
                cs.Add(cs[0].Copy());
            return gf.CreateLinearRing(cs.ToArray());
        }

        private static DataTable CreateTable(DbfFieldCollection fields)
        {
            DataTable tbl = new DataTable();
            for (int i = 0; i < fields.Count; i++)
            {
                Type t;
                switch (fields[i].FieldType)
                {
                    case DbfType.Numeric:
                    // Float fields are read as Numeric too. Date maps to DateTime, Logical to
                    // bool, and every other field type, such as Character, to string.
                    case DbfType.Float: t = typeof(Numeric); break;
                    case DbfType.Date: t = typeof(DateTime); break;
                    case DbfType.Logical: t = typeof(bool); break;
                    default: t = typeof(string); break;
                }
                tbl.Columns.Add(fields[i].Name, t);
            }
            return tbl;
        }

        private static void AddRow(DataTable tbl, DbfFieldCollection fields, int copies)
        {
            // Each record adds its row copies times. A polygon record with no parts has copies 0,
            // so it adds no row, just as it adds no zone.
            for (int c = 0; c < copies; c++)
            {
                DataRow row = tbl.NewRow();
                for (int i = 0; i < fields.Count; i++)
                {
                    DbfField f = fields[i];
                    object v = f.Value;
                    // A missing value becomes DBNull, since a DataRow does not hold plain null.
                    if (v == null)
                        row[i] = DBNull.Value;
                    else if (f.FieldType == DbfType.Numeric || f.FieldType == DbfType.Float)
                        row[i] = new Numeric(Convert.ToDouble(v), f.NumericScale, f.Length);
                    else
                        row[i] = v;
                }
                tbl.Rows.Add(row);
            }
        }

        // A Numeric column takes the widest width and decimals of its values.
        private static List<DbfField> CreateFields(DataTable tbl)
        {
            List<DbfField> fields = new List<DbfField>();
            if (tbl == null) return fields;
            foreach (DataColumn col in tbl.Columns)
            {
                Type t = col.DataType;
                if (t == typeof(Numeric))
                {
                    // Cells that are not Numeric, such as DBNull, are skipped, so an empty column
                    // gets width 1 and no decimals.
                    int len = 1, prec = 0;
                    foreach (DataRow row in tbl.Rows)
                    {
                        Numeric n = row[col] as Numeric;
                        if (n == null) continue;
                        len = Math.Max(len, n.Length);
                        prec = Math.Max(prec, n.Precision);
                    }
                    // The width is at least decimals + 2, leaving room for a digit and the point.
                    // Values of width 4 with 3 decimals give max(4, 5) = 5.
                    fields.Add(new DbfNumericDoubleField(col.ColumnName, Math.Max(len, prec + 2), prec));
                }
                else if (t == typeof(string) || t == typeof(StrDbf))
                {
                    // String and StrDbf columns become character fields as wide as their longest
                    // text. A StrDbf counts its set Length, or its text if that is longer: Length
                    // 20 holding "ab" gives 20.
                    int len = 1;
                    foreach (DataRow row in tbl.Rows)
                    {
                        if (row[col] is string) len = Math.Max(len, (row[col] as string).Length);
                        StrDbf str = row[col] as StrDbf;
                        if (str != null) len = Math.Max(len, Math.Max(str.Length, str.Val.Length));
                    }
                    // 254 is the largest width a dBASE character field can have.
                    fields.Add(new DbfCharacterField(col.ColumnName, Math.Min(len, 254)));
                }
                else
                {
                    // DateTime, bool and other types are left to DbfField.Create, which picks a
                    // field from the .NET type.
                    fields.Add(DbfField.Create(col.ColumnName, t));
                }
            }
            return fields;
        }

        private static void SetValues(DbfFieldCollection fields, DataRow row)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                // Fields are filled by position from the row, so the DataTable's column order must
                // match the field order CreateFields built. A null row empties every field.
                object v = row == null ? null : row[i];
                // Numeric and StrDbf are unwrapped to their Val, and DBNull becomes null, so the
                // writer gets plain values.
                if (v is Numeric) v = (v as Numeric).Val;
                if (v is StrDbf) v = (v as StrDbf).Val;
                fields[i].Value = v == DBNull.Value ? null : v;
            }
        }
    }
}

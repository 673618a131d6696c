/*
 * Checks a shapefile format class by round trips: polygon zones and tables are built in memory,
 * exported to a folder and imported back. Shapefiles written with NetTopologySuite's writer check
 * how multi-part polygons are split and that line files are refused. The last test reads a PointZM
 * file through the Geotools data reader and checks its header, attribute values and points. Each
 * test instance gets its own folder, created by the constructor and deleted with its contents in
 * Dispose, which xUnit calls after each test.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using Fenleza.Common;
using Fenleza.Map;
using Fmt.ESRI;
using Geotools;
using Geotools.IO;
using Geotools.Shape;
using Xunit;
using Nts = NetTopologySuite.Geometries;
using NtsShp = NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;

namespace PDPLite.Tests
{
    public class ShapefileTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this path differs per test and their
        /// files never mix.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "pdp_shp_" + Guid.NewGuid().ToString("N"));

        public ShapefileTests() { Directory.CreateDirectory(Dir); }
        public void Dispose() { Directory.Delete(Dir, true); }

        // Clockwise, as shapefiles keep outer rings
        static Ring Square(double x0, double y0, double x1, double y1)
        {
            // Four corners with no repeated closing point: up the left side, across the top, down
            // the right side, which is clockwise with y pointing up.
            Ring r = new Ring();
            r.Add(new Pt(x0, y0));
            r.Add(new Pt(x0, y1));
            r.Add(new Pt(x1, y1));
            r.Add(new Pt(x1, y0));
            return r;
        }

        static void SameRing(Ring expected, Ring actual)
        {
            // Comparing counts first means a ring that came back with an extra closing point fails
            // here rather than being read as a match.
            Assert.Equal(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++)
            {
                Assert.Equal(expected[i].x, actual[i].x, 9);
                Assert.Equal(expected[i].y, actual[i].y, 9);
            }
        }

        // The prescription layer as GS2ESRIExporter builds it: zones with a Ref and a Rate column.
        [Fact]
        public void Export_ThenImport_GivesTheSameZonesAndRates()
        {
            SpatialObject z1 = new SpatialObject(Square(0, 0, 10, 10));
            Ring hole = new Ring();
            // The hole runs counterclockwise, opposite to the outer ring.
            hole.Add(new Pt(2, 2)); hole.Add(new Pt(4, 2)); hole.Add(new Pt(4, 4)); hole.Add(new Pt(2, 4));
            z1.AddHole(hole);
            SpatialObject z2 = new SpatialObject(Square(10, 0, 20, 10));
            PolygonLayer zones = new PolygonLayer();
            zones.Name = "Zones";
            zones.Add(z1);
            zones.Add(z2);
            DataTable dt = new DataTable();
            // Ref numbers the zones 0 and 1 in layer order, and Rate carries the value that must
            // survive the round trip.
            dt.Columns.Add("Ref", typeof(Numeric));
            dt.Columns.Add("Rate", typeof(Numeric));
            dt.Rows.Add(new Numeric(0), (Numeric)12.5);
            dt.Rows.Add(new Numeric(1), (Numeric)80.25);
            zones.Tag = dt;
            MapGroup map = new MapGroup();
            map.Add(zones);

            using (FmtESRI fmt = new FmtESRI())
                Assert.Equal(FormatResult.OK, fmt.Export(map, Path.Combine(Dir, "Paddock-Urea1")));
            Assert.True(File.Exists(Path.Combine(Dir, "Paddock-Urea1.shx")));

            MapGroup back = new MapGroup();
            Assert.Equal(FormatResult.OK, new FmtESRI().Import(back, Path.Combine(Dir, "Paddock-Urea1.shp")));
            PolygonLayer l = back[0] as PolygonLayer;
            Assert.Equal(2, l.Count);
            SameRing(z1.Boundary, l[0].Boundary);
            Assert.Equal(1, l[0].HolesCount);
            // AllRings[0] is the boundary, so index 1 is the first and only hole.
            SameRing(hole, l[0].AllRings[1]);
            SameRing(z2.Boundary, l[1].Boundary);
            // IsType checks the exact type, so the zone without holes comes back as a plain
            // SpatialObject.
            Assert.IsType<SpatialObject>(l[1]);
            DataTable t = l.Tag as DataTable;
            Assert.Equal(new[] { "Ref", "Rate" }, new[] { t.Columns[0].ColumnName, t.Columns[1].ColumnName });
            Assert.Equal(12.5, (t.Rows[0]["Rate"] as Numeric).Val);
            Assert.Equal(80.25, (t.Rows[1]["Rate"] as Numeric).Val);
            Assert.Equal(3, (t.Rows[1]["Rate"] as Numeric).Precision);
        }

        // The Trimble work orders go out as a lone .dbf of StrDbf text columns (WorkOrder.CreateTable);
        // FrmWorkOrder reads a .dbf's columns back.
        [Fact]
        public void WorkOrderTable_GoesToADbf_AndComesBackAsAMapDataTable()
        {
            MapDataTable mdt = new MapDataTable("Work Orders");
            mdt.Data.Columns.Add("CLIENT", typeof(StrDbf));
            mdt.Data.Columns.Add("INSTRUCT.", typeof(StrDbf));
            mdt.Data.Columns.Add("LEAD_TIME", typeof(Numeric));
            // The CLIENT text is held at width 18 and the empty instruction at width 180, which
            // are the widths the record-length check at the end relies on.
            mdt.Data.Rows.Add(new StrDbf("Smith", 18), new StrDbf(180), new Numeric(3, 0, 10));
            MapGroup map = new MapGroup();
            map.Add(mdt);
            // The file name has a space and a dash in it, and the column name INSTRUCT. below has
            // a dot; both must survive export.
            string path = Path.Combine(Dir, "Orders 05-06.dbf");
            Assert.Equal(FormatResult.OK, new FmtESRI().Export(map, path));

            MapGroup back = new MapGroup();
            Assert.Equal(FormatResult.OK, new FmtESRI().Import(back, path));
            DataTable t = (back[0] as MapDataTable).Data;
            Assert.Equal("INSTRUCT.", t.Columns[1].ColumnName);
            Assert.Equal("Smith", t.Rows[0]["CLIENT"]);
            Assert.Equal(3.0, (t.Rows[0]["LEAD_TIME"] as Numeric).Val);
            // The record holds each text at its StrDbf width: 32-byte header per field + 1, then 1 + 18 + 180 + 10.
            Assert.Equal(1 + 18 + 180 + 10, BitConverter.ToInt16(File.ReadAllBytes(path), 10));
        }

        // A record of two parts gives two zones, each with the record's row, so zone i keeps row i.
        [Fact]
        public void MultiPartRecord_GivesOneZonePerPart_WithTheRecordsRow()
        {
            Nts.GeometryFactory gf = new Nts.GeometryFactory();
            // Each triangle closes by repeating its first coordinate, as NetTopologySuite's
            // polygon rings require.
            Nts.Polygon a = gf.CreatePolygon(new[] { new Nts.Coordinate(0, 0), new Nts.Coordinate(0, 1), new Nts.Coordinate(1, 1), new Nts.Coordinate(0, 0) });
            Nts.Polygon b = gf.CreatePolygon(new[] { new Nts.Coordinate(5, 5), new Nts.Coordinate(5, 6), new Nts.Coordinate(6, 6), new Nts.Coordinate(5, 5) });
            Nts.Polygon c = gf.CreatePolygon(new[] { new Nts.Coordinate(9, 9), new Nts.Coordinate(9, 10), new Nts.Coordinate(10, 10), new Nts.Coordinate(9, 9) });
            // A single numeric RATE field, 10 wide with one decimal.
            ShapefileWriterOptions opt = new ShapefileWriterOptions(NtsShp.ShapeType.Polygon, new DbfField[] { new DbfNumericDoubleField("RATE", 10, 1) });
            using (ShapefileWriter w = NtsShp.Shapefile.OpenWrite(Path.Combine(Dir, "multi.shp"), opt))
            {
                // The first record is a multipolygon of a and b with rate 50, and the second
                // record is the single polygon c with rate 70.
                w.Geometry = gf.CreateMultiPolygon(new[] { a, b }); w.Fields[0].Value = 50.0; w.Write();
                w.Geometry = c; w.Fields[0].Value = 70.0; w.Write();
            }

            MapGroup map = new MapGroup();
            Assert.Equal(FormatResult.OK, new FmtESRI().Import(map, Path.Combine(Dir, "multi.shp")));
            PolygonLayer l = map[0] as PolygonLayer;
            DataTable t = l.Tag as DataTable;
            Assert.Equal(3, l.Count);
            Assert.Equal(new[] { 50.0, 50.0, 70.0 }, new[] { (t.Rows[0][0] as Numeric).Val, (t.Rows[1][0] as Numeric).Val, (t.Rows[2][0] as Numeric).Val });
            // Zone 1 is part b of the first record, whose first point starts at x = 5.
            Assert.Equal(5, l[1].Boundary[0].x);
        }

        [Fact]
        public void LineShapefile_IsRefusedAsUnsupported()
        {
            Nts.GeometryFactory gf = new Nts.GeometryFactory();
            ShapefileWriterOptions opt = new ShapefileWriterOptions(NtsShp.ShapeType.PolyLine, new DbfField[] { new DbfCharacterField("NAME", 8) });
            using (ShapefileWriter w = NtsShp.Shapefile.OpenWrite(Path.Combine(Dir, "lines.shp"), opt))
            {
                w.Geometry = gf.CreateLineString(new[] { new Nts.Coordinate(0, 0), new Nts.Coordinate(1, 1) }); w.Fields[0].Value = "a"; w.Write();
            }
            FmtESRI fmt = new FmtESRI();
            MapGroup map = new MapGroup();
            // A polyline file comes back as Unsupported, with the shape type named in
            // ErrorMessage.
            Assert.Equal(FormatResult.Unsupported, fmt.Import(map, Path.Combine(Dir, "lines.shp")));
            Assert.Contains("PolyLine", fmt.ErrorMessage);
            // A refused import adds no layer to the map.
            Assert.Equal(0, map.Count);
        }

        // A Track3D file read the way TrimbleImporter.Connect and Load read it.
        [Fact]
        public void Track3DPoints_ReadThroughTheGeotoolsReader_AsTheTrimbleImporterDoes()
        {
            string file = Path.Combine(Dir, "Track3D_0001.shp");
            ShapefileWriterOptions opt = new ShapefileWriterOptions(NtsShp.ShapeType.PointZM, new DbfField[] {
                new DbfCharacterField("Field_Name", 20), new DbfCharacterField("Local_Time", 12),
                new DbfDateField("UTC_Date", 8), new DbfNumericDoubleField("Speed", 10, 2) });
            using (ShapefileWriter w = NtsShp.Shapefile.OpenWrite(file, opt))
                for (int i = 0; i < 2; i++)
                {
                    // Each point carries Z (210, then 211) and an M of 0; x advances by 1 per
                    // point.
                    w.Geometry = new Nts.Point(new Nts.CoordinateZM(147.1 + i, -35.2, 210 + i, 0));
                    w.Fields[0].Value = "North Paddock";
                    w.Fields[1].Value = "10:00:0" + i;
                    w.Fields[2].Value = new DateTime(2010, 5, 6);
                    w.Fields[3].Value = 12.5 + i;
                    w.Write();
                }

            ShapefileDataReader reader = Shapefile.CreateDataReader(file);
            // The Geotools reader names the same shape type PointMZ.
            Assert.Equal(ShapeType.PointMZ, reader.ShapeHeader.ShapeType);
            Assert.Equal(2, reader.RecordCount);
            Assert.Equal(4, reader.DbaseHeader.NumFields);
            Assert.Equal("UTC_Date", reader.DbaseHeader.Fields[2].Name);
            // The dBase field types are compared in lower case: 'd' for the date field and 'n' for
            // the numeric one.
            Assert.Equal("d", Convert.ToString(reader.DbaseHeader.Fields[2].DbaseType).ToLower());
            Assert.Equal("n", Convert.ToString(reader.DbaseHeader.Fields[3].DbaseType).ToLower());

            Assert.True(reader.Read());
            // Attribute k sits at index k + 1 in CurrentData, so every lookup below adds one.
            ArrayList fields = reader.CurrentData as ArrayList;
            Assert.Equal("North Paddock", (string)fields[0 + 1]);
            Assert.Equal("10:00:00", (string)fields[1 + 1]);
            Assert.Equal(new DateTime(2010, 5, 6), (DateTime)fields[2 + 1]);
            Assert.Equal(12.5, fields[3 + 1]);
            object shape = reader.CurrentShape;
            // X and Y come through a Pt3 built from the shape, while Z is read by casting the
            // shape to Pt4.
            Pt3 pt3 = new Pt3(shape as Pt);
            Assert.Equal(147.1, pt3.x, 9);
            Assert.Equal(-35.2, pt3.y, 9);
            Assert.Equal(210, (shape as Pt4).z, 9);

            Assert.True(reader.Read());
            Assert.Equal(211, (reader.CurrentShape as Pt4).z, 9);
            // Read returns false once both records have been read.
            Assert.False(reader.Read());
            reader.Close();
            Assert.True(reader.IsClosed);
        }
    }
}

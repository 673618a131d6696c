/*
 * Checks the map geometry types with small hand-built shapes, mostly 10-by-10 squares from Square,
 * some with a 4..6 hole. Each test builds its own fixture and compares results with exact expected
 * coordinates, within Eps through Near. The tests cover fitting and intersecting boxes,
 * point-in-polygon with holes, layer selection, cutting and projecting onto lines, nearest-point
 * search in a grid, named trees, metadata replacement and pixel access in an 8-bit indexed image.
 * Tests share no state, so they can run in any order.
 */
using System.Collections.Generic;
using Fenleza.Map;
using Xunit;

namespace PDPLite.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Default tolerance for Near; the metre transform test widens it to 1e-6 for its origin
        /// check.
        /// </summary>
        const double Eps = 1e-9;

        /// <summary>
        /// Four corners counter-clockwise from (x0,y0), with the first point not repeated at the
        /// end, so the ring has 4 points and segment i runs from point i to point i+1, with segment
        /// 3 closing back to point 0.
        /// </summary>
        static Ring Square(double x0, double y0, double x1, double y1)
        {
            Ring r = new Ring();
            r.Add(new Pt(x0, y0));
            r.Add(new Pt(x1, y0));
            r.Add(new Pt(x1, y1));
            r.Add(new Pt(x0, y1));
            return r;
        }

        // A paddock 0..10 with a hole 4..6, as a polygon layer holds it
        static PolygonLayer PaddockWithHole()
        {
            SpatialObject o = new SpatialObject(Square(0, 0, 10, 10));
            o.AddHole(Square(4, 4, 6, 6));
            PolygonLayer l = new PolygonLayer();
            l.Add(o);
            return l;
        }

        /// <summary>
        /// Compares x and y separately with xUnit's tolerance overload, so a failure names the axis
        /// that is off.
        /// </summary>
        static void Near(Pt expected, Pt actual, double eps = Eps)
        {
            Assert.Equal(expected.x, actual.x, eps);
            Assert.Equal(expected.y, actual.y, eps);
        }

        [Fact]
        public void FitTo_MapsTheCornersOntoTheTarget_AndTheInverseMapsBack()
        {
            MBR wgs = new MBR(new Pt(147.00, -35.01), new Pt(147.01, -35.00));
            // A box built from a size alone, 200 by 100; the test takes its Min, Max and TopLeft
            // as the target corners.
            MBR grid = new MBR(200, 100);

            Transform t = wgs.FitTo(grid);
            Near(grid.Min, t.Direct(wgs.Min));
            Near(grid.Max, t.Direct(wgs.Max));
            // The third corner catches a mapping that gets the diagonal right but flips an axis;
            // checking Min and Max alone would not.
            Near(grid.TopLeft, t.Direct(wgs.TopLeft));

            // Maps the whole box forward and back; the round trip must land on the original
            // corners.
            MBR back = t.Inverse(t.Direct(wgs));
            Near(wgs.Min, back.Min);
            Near(wgs.Max, back.Max);
        }

        [Fact]
        public void SelectAt_FindsThePolygon_ButNotInItsHoleOrOutside()
        {
            PolygonLayer l = PaddockWithHole();

            // (2,2) lies between the outer ring and the hole, and (8,5) lies right of the hole;
            // both must hit polygon 0.
            Assert.Same(l[0], l.SelectAt(new Pt(2, 2)));
            Assert.Equal(0, l.SelectIdxAt(new Pt(8, 5)));
            // (5,5) is the centre of the hole: the lookup must report no polygon, as null here and
            // -1 from the index form.
            Assert.Null(l.SelectAt(new Pt(5, 5)));
            Assert.Equal(-1, l.SelectIdxAt(new Pt(5, 5)));
            Assert.Null(l.SelectAt(new Pt(12, 5)));
        }

        [Fact]
        public void LineLayer_EnumeratesEachLineAsAPolygonWithThatBoundary()
        {
            Line ln = new Line();
            ln.Add(new Pt(0, 0));
            ln.Add(new Pt(5, 5));
            LineLayer l = new LineLayer();
            l.Add(ln);

            List<MapPolygon> polys = new List<MapPolygon>(l);
            Assert.Single(polys);
            // The enumerated polygon must hold the very Line object as its boundary, not a copy.
            Assert.Same(ln, polys[0].Boundary);
        }

        [Fact]
        public void LineClone_KeepsTheLineWidthOfItsStyle()
        {
            Line ln = new Line();
            ln.Add(new Pt(0, 0));
            ln.Add(new Pt(5, 5));
            ln.Style.LineWidth = 2;
            // The clone's style must carry the width set on the original.
            Assert.Equal(2, ln.Clone().Style.LineWidth);
        }

        [Fact]
        public void IsInside_CountsTheHoleRing()
        {
            MapPolygon p = new MapPolygon(Square(0, 0, 10, 10));
            Assert.True(GeoMan.IsInside(new Pt(5, 5), p));
            // The hole becomes ring 1, so RemoveHole(1) below takes out the hole and leaves ring
            // 0, the boundary.
            p.AddHole(Square(4, 4, 6, 6));
            Assert.False(GeoMan.IsInside(new Pt(5, 5), p));
            // (5,3) lies inside the outer square but below the 4..6 hole, so it stays inside.
            Assert.True(GeoMan.IsInside(new Pt(5, 3), p));
            p.RemoveHole(1);
            Assert.True(GeoMan.IsInside(new Pt(5, 5), p));
        }

        [Fact]
        public void Intersect_OfDisjointRectanglesIsNull_OfOverlappingOnesTheCommonPart()
        {
            MBR a = new MBR(new Pt(0, 0), new Pt(10, 10));
            // The second box starts at x = 11, one unit past a's edge at 10, so there is no
            // overlap and the result is null rather than an empty box.
            Assert.Null(a.Intersect(new MBR(new Pt(11, 0), new Pt(20, 10))));
            Assert.Null(a.Intersect(new MBR(new Pt(0, 11), new Pt(10, 20))));

            // Overlap of x 0..10 with 5..15 is 5..10, and of y 0..10 with -5..5 is 0..5.
            MBR c = a.Intersect(new MBR(new Pt(5, -5), new Pt(15, 5)));
            Near(new Pt(5, 0), c.Min);
            Near(new Pt(10, 5), c.Max);
        }

        [Fact]
        public void EmptyRing_TakesItsBoxFromTheFirstPoint()
        {
            // Ring() starts with an empty MBR; Add must not widen it to the origin
            Ring r = Square(147.00, -35.01, 147.01, -35.00);
            Near(new Pt(147.00, -35.01), r.Mbr.Min);
            // If Add had widened the empty box to take in the origin, the box would reach from
            // (0,0) to 147, and this point would be inside.
            Assert.False(r.Mbr.IsInside(new Pt(0, 0)));
        }

        [Fact]
        public void Remove_TakesTheLayerOutOfItsGroup_AndTheEmptiedMapForgetsItsBox()
        {
            MapGroup map = new MapGroup("Map");
            MapGroup group = new MapGroup("Group");
            map.Add(group);
            PolygonLayer l = PaddockWithHole();
            l.Name = "Paddock";
            group.Add(l);
            // The map's box covers the layer two levels down, through the group.
            Assert.True(map.MbrWGS.IsInside(new Pt(5, 5)));

            // The layer is found by name through the nested group; the test expects 0 as the
            // result.
            Assert.Equal(0, map.Remove("Paddock"));
            Assert.False(group.Contains("Paddock"));
            // With its only layer gone, the map's WGS box must no longer contain the paddock's
            // centre.
            Assert.False(map.MbrWGS.IsInside(new Pt(5, 5)));
        }

        [Fact]
        public void NamedNode_TakesAChildIntoItsLeafs()
        {
            NamedNode farm = new NamedNode("Farm");
            // Passing farm as the parent registers the child in the parent's Leafs under its name.
            NamedNode paddock = new NamedNode(farm, "Paddock");
            Assert.Equal(1, farm.Leafs.Count);
            Assert.Same(paddock, farm.Leafs["Paddock"]);
            // The signature joins the parent's name and the child's own name: "Farm" + "Paddock".
            Assert.Equal("FarmPaddock", paddock.Signature);
        }

        [Fact]
        public void NamedTree_ClearedWhileEmpty_StillTakesNodes()
        {
            NamedTree t = new NamedTree();
            // Clear on a tree that is already empty must leave it able to take a node, counted
            // both in Leafs and in TotalCount.
            t.Clear();
            new NamedNode(t, "Farm");
            Assert.Equal(1, t.Leafs.Count);
            Assert.Equal(1, t.TotalCount);
        }

        [Fact]
        public void MetaData_APropertySetByNameIsCountedOnce()
        {
            MapMetaData md = new MapMetaData();
            md["Crop"] = new MPStr("Crop", "Crop", "", "Wheat");
            // Setting the same name again replaces the entry: the count stays 1 and the one entry
            // holds the second value.
            md["Crop"] = new MPStr("Crop", "Crop", "", "Barley");
            Assert.Equal(1, md.Count);
            Assert.True(md.Contains("Crop"));
            Assert.Equal("Barley", md[0].Value);
        }

        [Fact]
        public void GetTransform_PutsTheOriginAtZeroMetres_AndBack()
        {
            MBR wgs = new MBR(new Pt(147.00, -35.01), new Pt(147.01, -35.00));
            Transform t = ReferenceEllipsoid.GetTransform(wgs);
            // The box's minimum corner is the origin of the metre plane.
            Near(new Pt(0, 0), t.Direct(wgs.Min), 1e-6);

            // 0.01° of latitude is about 1109 m, and 0.01° of longitude is about 1113 m times cos
            // 35°, about 912 m; the ranges allow for the ellipsoid.
            Pt m = t.Direct(wgs.Max);
            Assert.InRange(m.x, 900, 930);   // 0.01° of longitude at 35°S
            Assert.InRange(m.y, 1100, 1120); // 0.01° of latitude
            Near(wgs.Max, t.Inverse(m));
        }

        [Fact]
        public void Cut_PutsPointsLeftOfTheLineIntoTheLeftPart()
        {
            // A box from x -1..1 and y 1..2, cut by the vertical line x = 0 directed upward;
            // points with negative x are on its left.
            Ring r = Square(-1, 1, 1, 2);
            Ring left, right;
            RingLord.Cut(r, new MathLine(new Pt(0, 0), new Pt(0, 10)), out left, out right);

            // Each part holds only the two original corners on its side, with no points added
            // where the edges cross x = 0.
            Assert.Equal(2, left.Count);
            Assert.Equal(-1, left[0].x);
            Assert.Equal(-1, left[1].x);
            Assert.Equal(2, right.Count);
        }

        [Fact]
        public void DropPerpOn_GivesTheFootOfThePerpendicular()
        {
            // The foot below (3,4) on the x axis is (3,0).
            Near(new Pt(3, 0), GeoMan.DropPerpOn(new Pt(3, 4), new Dash(new Pt(0, 0), new Pt(10, 0))));
            // From (0,2) onto the line y = x the foot is ((0+2)/2, (0+2)/2) = (1,1).
            Near(new Pt(1, 1), GeoMan.DropPerpOn(new Pt(0, 2), new Dash(new Pt(0, 0), new Pt(2, 2))));
        }

        [Fact]
        public void GetSegmentIdxAt_FindsTheEdgeNearAPoint()
        {
            Ring r = Square(0, 0, 10, 10);
            // Segment 1 runs from (10,0) to (10,10); x = 10.05 is 0.05 away, within the 0.1
            // tolerance.
            Assert.Equal(1, GeoMan.GetSegmentIdxAt(r, new Pt(10.05, 5), 0.1));
            // Segment 3 is the closing edge from (0,10) back to (0,0), so the wrap-around segment
            // is checked too.
            Assert.Equal(3, GeoMan.GetSegmentIdxAt(r, new Pt(-0.05, 5), 0.1));
            // The centre is 5 from every edge, so no segment is found.
            Assert.Equal(-1, GeoMan.GetSegmentIdxAt(r, new Pt(5, 5), 0.1));
        }

        [Fact]
        public void GridNearest_LooksIntoTheNeighbourCell()
        {
            // Cells are 1 unit, so x 2.1 falls in cell 2 and x 3.05 in cell 3.
            Grid g = new Grid(new MBR(new Pt(0, 0), new Pt(10, 10)), 1);
            g.Add(new Pt3(2.1, 2.5, 1));
            g.Add(new Pt3(3.05, 2.5, 2));
            // The query at x 2.9 is in cell 2, yet its nearest point is 3.05 in cell 3 (0.15 away,
            // against 0.8), so the search must look into the neighbour cell.
            Assert.Equal(2, g.GetNN(new Pt3(2.9, 2.5, 0)).z);
            // At x 2.2 the point in the same cell is nearer (0.1 against 0.85).
            Assert.Equal(1, g.GetNN(new Pt3(2.2, 2.5, 0)).z);
        }

        [Fact]
        public void GridSelection_IsEmptyAfterASelectionThatFoundNoCell()
        {
            Grid g = new Grid(new MBR(new Pt(0, 0), new Pt(10, 10)), 1);
            g.Add(new Pt3(2.5, 2.5, 1));
            // SelectAround returns how many entries it selected, and Selection holds them.
            Assert.Equal(1, g.SelectAround(new Pt(2.5, 2.5)));
            Assert.Single(g.Selection);
            // A search where no cell has points must clear the earlier selection, not leave it in
            // place.
            Assert.Equal(0, g.SelectAround(new Pt(7.5, 7.5)));
            Assert.Empty(g.Selection);
        }

        [Fact]
        public void MapImage_PixelIndexReadsBackWhereItWasWritten()
        {
            // VRT exporters read zone colour indices of an 8-bit image this way
            MapImage img = new MapImage(7, 5, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            // Width 7 is not a multiple of 4, so each 8-bit row is padded to a stride of 8 bytes;
            // SetPixel and GetPixel must use the stride, or (6,4) would land in the wrong row.
            System.Drawing.Imaging.BitmapData data = img.LockBits();
            img.SetPixel(data, 3, 2, 9);
            img.SetPixel(data, 6, 4, 200);
            Assert.Equal(9, img.GetPixel(data, 3, 2));
            Assert.Equal(200, img.GetPixel(data, 6, 4));
            // (2,3) is (3,2) with x and y swapped and was never written, so it must read 0;
            // swapped axes would read 9.
            Assert.Equal(0, img.GetPixel(data, 2, 3));
            // Every LockBits needs this matching unlock before the image is used again.
            img.UnlockBits();
        }
    }
}

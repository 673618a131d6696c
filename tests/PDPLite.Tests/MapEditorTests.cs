/*
 * Checks MapEditor's view transform and editing tools in process. TestEditor calls the control's
 * protected mouse and key handlers to stand in for a user. Each test first zooms to a known box,
 * so that WGSToScr.Direct and Inverse give predictable screen points. It then selects a tool by
 * name, drives it with clicks, drags and keys, and checks the layer's polygons, rings or the view.
 * Ctrl+Z undo is checked after the editing steps.
 */
using System.Drawing;
using System.Windows.Forms;
using Fenleza.Map;
using Fenleza.MapJet;
using Xunit;

namespace PDPLite.Tests
{
    public class MapEditorTests
    {
        // Raises the control's own mouse and key events, as a user at the map would.
        class TestEditor : MapEditor
        {
            public void Move(int x, int y)
            {
                // No button and zero clicks make this a hover.
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            }
            public void Click(int x, int y, MouseButtons b = MouseButtons.Left)
            {
                // A click is a down and an up at the same point, with no move between them.
                OnMouseDown(new MouseEventArgs(b, 1, x, y, 0));
                OnMouseUp(new MouseEventArgs(b, 1, x, y, 0));
            }
            public void Drag(int x0, int y0, int x1, int y1)
            {
                // A drag has a single move, with Left held, between the down and the up.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            }
            public void Key(Keys k)
            {
                OnKeyDown(new KeyEventArgs(k));
                OnKeyUp(new KeyEventArgs(k));
            }
            /// <summary>
            /// Separate press and release let a test hold a modifier across other keys.
            /// </summary>
            public void Press(Keys k)
            {
                OnKeyDown(new KeyEventArgs(k));
            }
            public void Release(Keys k)
            {
                OnKeyUp(new KeyEventArgs(k));
            }
        }

        static TestEditor NewEditor()
        {
            TestEditor ed = new TestEditor();
            // A 400 by 300 control puts the centre at (200,150), which the assertions use.
            ed.Size = new Size(400, 300);
            return ed;
        }

        // A paddock-sized square near 35°S 147°E
        static PolygonLayer SquareLayer()
        {
            Ring r = new Ring();
            r.Add(new Pt(147.00, -35.00));
            r.Add(new Pt(147.01, -35.00));
            r.Add(new Pt(147.01, -35.01));
            r.Add(new Pt(147.00, -35.01));
            // The bounds are updated after all four corners are in, so the layer's extent covers
            // the 0.01° square.
            r.UpdateMBR();
            PolygonLayer l = new PolygonLayer();
            l.Name = "Paddock";
            l.Add(new SpatialObject(r));
            return l;
        }

        static TestEditor EditorOn(PolygonLayer l)
        {
            TestEditor ed = NewEditor();
            ed.Add(l);
            ed.SelectedLayer = l;
            // Zooming comes last, fitting the square to the control with its centre at (200,150).
            ed.ZoomTo(l.MbrWGS);
            return ed;
        }

        static void AssertNear(double expected, double actual)
        {
            // The tolerance is an absolute 1e-6, in pixels or degrees.
            Assert.InRange(actual, expected - 1e-6, expected + 1e-6);
        }

        [Fact]
        public void ZoomToCentresTheBoxAndFitsIt()
        {
            TestEditor ed = NewEditor();
            // The box is 0.03° wide and 0.02° tall.
            MBR box = new MBR(new Pt(147.0, -35.02), new Pt(147.03, -35.0));
            ed.ZoomTo(box);
            Pt c = ed.WGSToScr.Direct(box.Center);
            AssertNear(200, c.x);
            AssertNear(150, c.y);
            MBR scr = ed.WGSToScr.Direct(box);
            Assert.True(scr.xmin >= -1e-6 && scr.xmax <= 400 + 1e-6 && scr.ymin >= -1e-6 && scr.ymax <= 300 + 1e-6);
            // Fitting fills at least one side of the screen, to within a pixel.
            Assert.True(scr.Width > 399 || scr.Height > 299);
            // north is up
            Assert.True(ed.WGSToScr.Direct(new Pt(147.0, -35.0)).y < ed.WGSToScr.Direct(new Pt(147.0, -35.02)).y);
        }

        [Fact]
        public void ZoomInHalvesTheVisibleWidthAndZoomOutDoublesIt()
        {
            TestEditor ed = EditorOn(SquareLayer());
            Pt centre = ed.WGSCenter;
            // The visible width is measured in degrees of longitude along the middle row, y=150.
            double w0 = ed.WGSToScr.Inverse(new Pt(400, 150)).x - ed.WGSToScr.Inverse(new Pt(0, 150)).x;
            ed.ZoomIn();
            double w1 = ed.WGSToScr.Inverse(new Pt(400, 150)).x - ed.WGSToScr.Inverse(new Pt(0, 150)).x;
            // One ZoomIn halves the width. Two ZoomOuts from there give w0/2 × 2 × 2 = 2·w0.
            AssertNear(w0 / 2, w1);
            // Zooming keeps the centre in place.
            AssertNear(centre.x, ed.WGSCenter.x);
            AssertNear(centre.y, ed.WGSCenter.y);
            ed.ZoomOut();
            ed.ZoomOut();
            double w2 = ed.WGSToScr.Inverse(new Pt(400, 150)).x - ed.WGSToScr.Inverse(new Pt(0, 150)).x;
            AssertNear(w0 * 2, w2);
        }

        [Fact]
        public void EveryZoomAndPanRaisesTransformChanged()
        {
            TestEditor ed = EditorOn(SquareLayer());
            int n = 0;
            ed.TransformChanged += t => n++;
            ed.ZoomIn();
            ed.ZoomOut();
            ed.FlyTo(new Pt(147.1, -35.1));
            ed.Size = new Size(200, 200);
            // ZoomIn, ZoomOut, FlyTo and the resize each raise the event once, making 4.
            Assert.Equal(4, n);
        }

        [Fact]
        public void DragViewKeepsTheGrabbedPointUnderThePointer()
        {
            TestEditor ed = EditorOn(SquareLayer());
            ed.SelectTool("Drag View");
            // This is the map point under (100,100). After a drag of (+60,+30) it must project to
            // (160,130).
            Pt grabbed = ed.WGSToScr.Inverse(new Pt(100, 100));
            ed.Drag(100, 100, 160, 130);
            Pt now = ed.WGSToScr.Direct(grabbed);
            // within a hundredth of a pixel: longitude is scaled by the cosine of the centre latitude
            Assert.InRange(now.x, 159.99, 160.01);
            Assert.InRange(now.y, 129.99, 130.01);
        }

        [Fact]
        public void CreateShapeAddsAPolygonAndCtrlZRemovesIt()
        {
            TestEditor ed = NewEditor();
            // The view is set with no layer added; drawing a shape creates the layer.
            ed.ZoomTo(new MBR(new Pt(147.0, -35.02), new Pt(147.03, -35.0)));
            ed.SelectTool("Create Shape");
            // Three vertices are made at (100,100), (200,100) and (200,200), with a hover before
            // each later click.
            ed.Click(100, 100);
            ed.Move(200, 100);
            ed.Click(200, 100);
            ed.Move(200, 200);
            ed.Click(200, 200);
            ed.Click(200, 200, MouseButtons.Right); // finishes the shape

            PolygonLayer l = ed.SelectedLayer as PolygonLayer;
            Assert.NotNull(l);
            // The new layer is reachable under its own name through the editor's indexer.
            Assert.Same(l, ed[l.Name]);
            Assert.Equal(1, l.Count);
            // The polygon has three vertices, and the second one projects back to (200,100).
            Assert.Equal(3, l[0].Boundary.Count);
            Pt p1 = ed.WGSToScr.Direct(l[0].Boundary[1]);
            AssertNear(200, p1.x);
            AssertNear(100, p1.y);

            // Ctrl pressed and released, then a plain Z: no undo
            ed.Press(Keys.ControlKey | Keys.Control);
            ed.Release(Keys.ControlKey);
            ed.Key(Keys.Z);
            Assert.Equal(1, l.Count);

            // Z with the Control modifier is the undo.
            ed.Key(Keys.Z | Keys.Control);
            Assert.Equal(0, l.Count);
        }

        [Fact]
        public void SelectionToolSelectsThePolygonClickedInsideAndNothingOutside()
        {
            PolygonLayer l = SquareLayer();
            TestEditor ed = EditorOn(l);
            ed.SelectTool("Selection Tool");
            Pt inside = ed.WGSToScr.Direct(new Pt(147.005, -35.005));
            // The outside point lies 0.01° east of the square's east edge.
            Pt outside = ed.WGSToScr.Direct(new Pt(147.02, -35.005));

            // Del deletes the selected polygon: after a click outside there is none
            ed.Click((int)outside.x, (int)outside.y);
            ed.Key(Keys.Delete);
            Assert.Equal(1, l.Count);

            ed.Click((int)inside.x, (int)inside.y);
            ed.Key(Keys.Delete);
            Assert.Equal(0, l.Count);
        }

        [Fact]
        public void ShapeToolMovesAVertexAndCtrlZPutsItBack()
        {
            PolygonLayer l = SquareLayer();
            TestEditor ed = EditorOn(l);
            ed.SelectTool("Shape Tool");
            Pt inside = ed.WGSToScr.Direct(new Pt(147.005, -35.005));
            Pt corner = ed.WGSToScr.Direct(new Pt(147.01, -35.00));

            // Moving a vertex needs the polygon selected first and its corner hovered before the
            // drag.
            ed.Click((int)inside.x, (int)inside.y);      // selects the polygon
            ed.Move((int)corner.x, (int)corner.y);        // hovers its corner
            ed.Drag((int)corner.x, (int)corner.y, (int)corner.x + 20, (int)corner.y + 10);
            // Boundary[1] is the second corner added, (147.01,-35.00).
            Pt moved = ed.WGSToScr.Direct(l[0].Boundary[1]);
            AssertNear(corner.x + 20, moved.x);
            AssertNear(corner.y + 10, moved.y);

            ed.Key(Keys.Z | Keys.Control);
            // Undo restores the exact original coordinates.
            AssertNear(147.01, l[0].Boundary[1].x);
            AssertNear(-35.00, l[0].Boundary[1].y);
        }

        // With a group selected, a click picks the polygon of the member it falls in, in the first
        // member and in the last, and Shift/Del deletes it from that member.
        [Fact]
        public void ShapeToolOnAGroupSelectsThePolygonOfTheMemberClicked()
        {
            // 147.005 falls in the west square and 147.025 in the east one. Nothing lies between
            // 147.01 and 147.02.
            foreach (double lon in new[] { 147.005, 147.025 })
            {
                PolygonLayer west = SquareLayer();
                Ring r = new Ring();
                r.Add(new Pt(147.02, -35.00));
                r.Add(new Pt(147.03, -35.00));
                r.Add(new Pt(147.03, -35.01));
                r.Add(new Pt(147.02, -35.01));
                r.UpdateMBR();
                PolygonLayer east = new PolygonLayer();
                east.Name = "East Paddock";
                east.Add(new SpatialObject(r));
                MapGroup g = new MapGroup("Paddocks");
                g.Add(west);
                g.Add(east);
                TestEditor ed = NewEditor();
                ed.Add(g);
                ed.SelectedLayer = g;
                ed.ZoomTo(g.MbrWGS);
                ed.SelectTool("Shape Tool");

                Pt inside = ed.WGSToScr.Direct(new Pt(lon, -35.005));
                ed.Click((int)inside.x, (int)inside.y);
                // Delete is sent with Shift held.
                ed.Key(Keys.Delete | Keys.Shift);
                // The test on lon works out which member should have lost its polygon.
                Assert.Equal(lon < 147.02 ? 0 : 1, west.Count);
                Assert.Equal(lon < 147.02 ? 1 : 0, east.Count);
            }
        }

        [Fact]
        public void CreateHoleAddsAHoleToTheClickedPolygonAndCtrlZRemovesIt()
        {
            PolygonLayer l = SquareLayer();
            TestEditor ed = EditorOn(l);
            ed.SelectTool("Create Hole");
            // The three points form a triangle inside the square.
            Pt a = ed.WGSToScr.Direct(new Pt(147.002, -35.002));
            Pt b = ed.WGSToScr.Direct(new Pt(147.008, -35.002));
            Pt c = ed.WGSToScr.Direct(new Pt(147.005, -35.008));

            ed.Click((int)a.x, (int)a.y);
            ed.Move((int)b.x, (int)b.y);
            ed.Click((int)b.x, (int)b.y);
            ed.Move((int)c.x, (int)c.y);
            ed.Click((int)c.x, (int)c.y);
            ed.Click((int)c.x, (int)c.y, MouseButtons.Right);

            Assert.Equal(1, l[0].HolesCount);
            // AllRings[0] is the outer boundary and AllRings[1] the new hole, with three points.
            Assert.Equal(3, l[0].AllRings[1].Count);
            // The polygon that received the hole becomes the selected object.
            Assert.Same(l[0], ed.SelectedObject);

            ed.Key(Keys.Z | Keys.Control);
            Assert.Equal(0, l[0].HolesCount);
        }

        [Fact]
        public void CtrlZAfterAFifthHolePointRemovesThatPoint()
        {
            PolygonLayer l = SquareLayer();
            TestEditor ed = EditorOn(l);
            ed.SelectTool("Create Hole");
            foreach (Pt w in new[] { new Pt(147.002, -35.002), new Pt(147.008, -35.002), new Pt(147.008, -35.008),
                new Pt(147.005, -35.009), new Pt(147.002, -35.008) })
            {
                Pt s = ed.WGSToScr.Direct(w);
                ed.Move((int)s.x, (int)s.y);
                ed.Click((int)s.x, (int)s.y);
            }
            // The finishing right click at (0,0) adds no point; the hole keeps its five.
            ed.Click(0, 0, MouseButtons.Right);
            Assert.Equal(5, l[0].AllRings[1].Count);

            // Undo removes the last hole point, (147.002,-35.008), not the whole hole. That leaves
            // four points, ending at (147.005,-35.009), while the boundary keeps its four.
            ed.Key(Keys.Z | Keys.Control);
            Assert.Equal(4, l[0].Boundary.Count);
            Assert.Equal(4, l[0].AllRings[1].Count);
            Assert.InRange(l[0].AllRings[1][3].x, 147.0049, 147.0051);
        }

        [Fact]
        public void PageUpWithNoShapeSelectedLeavesTheLayerAsItIs()
        {
            PolygonLayer l = SquareLayer();
            TestEditor ed = EditorOn(l);
            ed.SelectTool("Shape Tool");
            // PageUp with nothing selected must leave the one polygon in place and not null.
            ed.Key(Keys.PageUp);
            Assert.Equal(1, l.Count);
            Assert.NotNull(l[0]);
        }
    }
}

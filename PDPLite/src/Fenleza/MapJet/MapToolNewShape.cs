/*
 * Lets the user draw one constraint polygon, kept in a layer named by
 * Resources.TAG_CONSTRAINT_POLYGON that is created on demand. The first left click starts a
 * polygon. From then on the boundary's last point is a floating point that Surf moves with the
 * mouse, and each further left click fixes it so that the next move appends a new one. Fixed
 * points are recorded on the editor's undo stack as nested MapAction objects that remove them
 * again. A right press ends the polygon, dropping the floating point and discarding polygons with
 * fewer than three points, and a right drag zooms.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using UE = System.Windows.Forms.DialogResult;

using Fenleza.Map;
using Fenleza.MapJet.Properties;

namespace Fenleza.MapJet
{
    class MapToolNewShape : MapTool
    {
        SpatialObject _Poly;
        /// <summary>
        /// True when the last point is fixed and the next mouse move must append a new floating
        /// point instead of moving the tail.
        /// </summary>
        bool bSwitchSurf;
        /// <summary>
        /// Index of the polygon in its layer, stored in undo actions to find it again.
        /// </summary>
        int PolyIdx;

        #region MapAction inner Class

        /// <summary>
        /// Undo entry for one fixed vertex: removes the point at its index from the given ring of
        /// the polygon found by layer UID and index.
        /// </summary>
        class NewPointAction : MapAction
        {
            int PtIdx;
            int RingIdx;
            int PolyIdx;
            Guid Layer;

            public override string Description
            {
                get { return "New Polygon Point"; }
            }

            public NewPointAction(MapToolNewShape ATool, int APolyIdx, int ARingIdx, int APtIdx)
            {
                SaveState(ATool);
                Layer = (Tool.ED.SelectedLayer as IMapLayer).UID;

                PtIdx = APtIdx;
                PolyIdx = APolyIdx;
                RingIdx = ARingIdx;
            }

            public override bool Undo(MapEditor AnEditor)
            {

                PolygonLayer l = AnEditor.Map.GetLayer(Layer) as PolygonLayer;
                // Undo reports false when the layer or polygon no longer exists, and then leaves
                // the state unrestored.
                if (l == null)
                    return false;

                SpatialObject p = l[PolyIdx] as SpatialObject;
                if (p == null)
                    return false;

                Ring r = p.AllRings[RingIdx];
                r.Delete(PtIdx);

                RestoreState(AnEditor);
                return true;
            }

        }

        /// <summary>
        /// Undo entry pushed when the third point is fixed; undoing it removes the whole polygon
        /// for ring 0, or only that hole otherwise.
        /// </summary>
        class NewRingAction : MapAction
        {
            int RingIdx;
            int PolyIdx;
            Guid Layer;

            public override string Description
            {
                get { return "New Polygon"; }
            }

            public NewRingAction(MapToolNewShape ATool, int APolyIdx, int ARingIdx)
            {
                SaveState(ATool);
                Layer = (Tool.ED.SelectedLayer as IMapLayer).UID;

                PolyIdx = APolyIdx;
                RingIdx = ARingIdx;
            }

            public override bool Undo(MapEditor AnEditor)
            {

                PolygonLayer l = AnEditor.Map.GetLayer(Layer) as PolygonLayer;
                if (l == null)
                    return false;

                SpatialObject p = l[PolyIdx] as SpatialObject;
                if (p == null)
                    return false;

                if (RingIdx == 0)
                    l.Delete(p);
                else
                    p.RemoveHole(RingIdx);

                RestoreState(AnEditor);
                return true;
            }

        }

        #endregion

        #region MapTool Overrides

        public override string Name
        {
            get { return "Create Shape"; }
        }

        public override void Connect(MapEditor AControl)
        {
            base.Connect(AControl);

            EvMan.LeftUp += new EventMan.ToolStateEventHandler(LeftUp);
            EvMan.RightUp += new EventMan.ToolStateEventHandler(RightUp);
            EvMan.DragRight += new EventMan.ToolStateEventHandler(DragRight);
            EvMan.Surf += new EventMan.ToolStateEventHandler(Surf);

            EvMan.RightDown += new EventMan.ToolStateEventHandler(RightDown);

            SetCursor("HairCross");
            EvMan.Mode = ToolMode.Surf;
            _Poly = null;
            PolyIdx = -1;
            bSwitchSurf = false;
        }

        public override void Disconnect()
        {
            EvMan.LeftUp -= new EventMan.ToolStateEventHandler(LeftUp);
            EvMan.RightUp -= new EventMan.ToolStateEventHandler(RightUp);
            EvMan.DragRight -= new EventMan.ToolStateEventHandler(DragRight);
            EvMan.Surf -= new EventMan.ToolStateEventHandler(Surf);

            EvMan.RightDown -= new EventMan.ToolStateEventHandler(RightDown);

            // A floating tail exists only while bSwitchSurf is false, so it is cut before the tool
            // is released.
            if (!bSwitchSurf && _Poly != null)
                _Poly.Boundary.CutTail();

            _Poly = null;
            base.Disconnect();
        }

        void DragRight()
        {

            // The cursor check makes the mode and cursor switch happen once per drag.
            if (ED.Cursor != MapCursors.Get("ZoomIn"))
            {
                EvMan.Mode = ToolMode.DragZoom;
                SetCursor("ZoomIn");
            }

            Refresh();

        }


        void RightUp()
        {
            EvMan.Mode = ToolMode.Surf;
            SetCursor("HairCross");


            // Drags of 2 pixels or less count as a click and do not zoom.
            if (EvMan.PixDistanceDragged > 2)
            {
                ZoomTo(EvMan.PixDown, EvMan.PixLoc);
                Refresh();
            }
        }


        void RightDown()
        {
            // RightDown fires at the start of every right click or drag, so either one ends the
            // polygon in progress.
            if (_Poly != null)
            {
                if (!bSwitchSurf)
                    _Poly.Boundary.CutTail();

                if (_Poly.Boundary.Count < 3)
                    (ED.SelectedLayer as PolygonLayer).Delete(_Poly);

                _Poly = null;
                Refresh();
            }

            bSwitchSurf = false;
        }


        void LeftUp()
        {
            // Creates and selects the constraint layer whenever it is missing.
            if (!ED.Contains(Resources.TAG_CONSTRAINT_POLYGON))
            {
                PolygonLayer constr_poly = new PolygonLayer();
                constr_poly.Name = Resources.TAG_CONSTRAINT_POLYGON;
                constr_poly.Visible = true;
                ED.Add(constr_poly);
                ED.SelectedLayer = constr_poly;
            }

            if (_Poly == null)  // first click
            {
                PolygonLayer l = ED[Resources.TAG_CONSTRAINT_POLYGON] as PolygonLayer;
                // Only one constraint polygon is kept: Yes empties the layer and the undo stack,
                // whose entries refer to polygons by index; No leaves without starting a polygon.
                if (l.Count > 0)
                {
                    UE answer = MessageBox.Show(
                        Resources.MSG_2ND_CONSTR_POLY,
                        Resources.MSG_CONSTR_POLY_EXISTS,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question
                        );

                    if (answer == System.Windows.Forms.DialogResult.Yes)
                    {
                        ED.UndoStack.Clear();
                        l.Clear();
                    }
                    else
                    {
                        EvMan.Mode = ToolMode.Surf;
                        SetCursor("HairCross");
                        return;
                    }
                }

                _Poly = new SpatialObject();
                _Poly.Boundary = new Ring();
                ED.SelectedLayer = l;

                (ED.SelectedLayer as PolygonLayer).Add(_Poly);
                // Remembers where the new polygon sits in the layer, for the undo actions.
                PolyIdx = (ED.SelectedLayer as PolygonLayer).Count - 1;

                _Poly.Boundary.Add(EvMan.WGSLoc);
                // The first point is fixed, so the next mouse move appends the floating point.
                bSwitchSurf = true;
                Refresh();
            }
            else {

                if (_Poly.Boundary.Count > 1)
                {
                    // The second-to-last point is the last fixed one; a click on the same spot is
                    // ignored, so no zero-length edge is fixed.
                    Pt ptUsed = _Poly.Boundary[_Poly.Boundary.Count - 2];

                    if (ptUsed.x != EvMan.WGSLoc.x || ptUsed.y != EvMan.WGSLoc.y)
                    {

                        // Count includes the floating point being fixed: at 4 points the vertex at
                        // index 3 is recorded; at exactly 3 the whole new polygon is recorded
                        // instead; the second point gets no entry.
                        if (_Poly.Boundary.Count > 3)
                        {
                            NewPointAction a = new NewPointAction(this, PolyIdx, 0, _Poly.Boundary.Count - 1);
                            ED.UndoStack.Push(a);
                        }

                        if (_Poly.Boundary.Count == 3)
                        {
                            NewRingAction a = new NewRingAction(this, PolyIdx, 0);
                            ED.UndoStack.Push(a);
                        }


                        _Poly.Boundary.UpdateMBR();
                        // The clicked point becomes fixed simply because it is no longer moved;
                        // the next move appends a new tail.
                        bSwitchSurf = true;
                        Refresh();
                    }
                }

            }
        }

        void Surf()
        {
            if (_Poly != null)
            {
                Pt ptUsed = _Poly.Boundary.Tail;

                if (ptUsed.x != EvMan.WGSLoc.x || ptUsed.y != EvMan.WGSLoc.y)
                {
                    if (bSwitchSurf)
                    {
                        _Poly.Boundary.Add(EvMan.WGSLoc);
                        bSwitchSurf = false;
                    }
                    else
                        _Poly.Boundary.Tail = EvMan.WGSLoc;

                    Refresh();
                }
            }
        }

        public override void Render(System.Drawing.Graphics g, Transform ToScreen)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;

            RenderPoly(g, ToScreen);

            // The rectangle is drawn only in DragZoom mode, which DragRight sets and RightUp
            // clears.
            if (EvMan != null && EvMan.Mode == ToolMode.DragZoom)
                DrawZoomRect(g, EvMan.PixDown, EvMan.PixLoc);
        }



        #endregion


        void RenderPoly(Graphics g,
                     Transform ToScr)
        {
            if (_Poly == null)
                return;

            // The clip rectangle is converted to WGS84 so that vertices can be tested before they
            // are projected.
            MBR scrWGS = ToScr.Inverse(new MBR(
                                 new Pt(g.ClipBounds.X, g.ClipBounds.Y),
                                 new Pt(g.ClipBounds.X + g.ClipBounds.Width, g.ClipBounds.Y + g.ClipBounds.Height))
                                 );


            for (int j = 0; j < _Poly.AllRings.Count; j++)
            {
                RenderRingPoints(_Poly.AllRings[j], g, scrWGS, ToScr, j);
            }
        }

        void RenderRingPoints(Ring r, Graphics g,
                             MBR scrWGS, Transform ToScr, int ARingNo)
        {

            for (int k = 0; k < r.Count; k++)
            {
                if (scrWGS.IsInside(r[k]))
                {
                    Pt pPix = ToScr.Direct(r[k]);
                    // Each visible vertex is marked by a filled 4×4 pixel square centred on it.
                    g.FillRectangle(Brushes.Black, (float)(pPix.x - 2), (float)(pPix.y - 2), 4, 4);
                }
            }
        }



    }
}

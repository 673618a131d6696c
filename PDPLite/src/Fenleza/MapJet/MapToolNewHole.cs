/*
 * Provides an interactive map tool that adds a hole ring to a polygon of the selected
 * PolygonLayer. A left click on a polygon starts a new hole. Moving the mouse drags a rubber-band
 * tail point, each further left click fixes that point, and a right button press finishes the
 * hole. A right drag zooms to the dragged rectangle. Clicks push undo actions that delete the last
 * fixed point or the whole hole. Render marks every vertex of the polygon being edited.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fenleza.Map;

namespace Fenleza.MapJet
{
    internal class MapToolNewHole : MapTool
    {
        /// <summary>
        /// hole poligon
        /// </summary>
        private SpatialObject _Poly;
        /// <summary>
        /// True when the ring's last point is a fixed vertex, so the next mouse move must append a
        /// new tail instead of moving the existing one.
        /// </summary>
        private bool bSwitchSurf;
        /// <summary>
        /// Index of the edited polygon in the selected layer, or -1. It is stored in the undo
        /// actions.
        /// </summary>
        private int PolyIdx;
        /// <summary>
        /// Index of the hole ring in AllRings, or -1 when no hole is being drawn.
        /// </summary>
        private int HoleIdx;

        public override string Name { get { return "Create Hole"; } }
        /// <summary>
        /// Returns null while HoleIdx is negative.
        /// </summary>
        private Ring SelectedRing {
            get { return (HoleIdx < 0) ? null : (_Poly as MapPolygon).AllRings[HoleIdx]; }
        }

        public override void Connect(MapEditor AControl)
        {
            base.Connect(AControl);

            EvMan.LeftUp += LeftUp;
            EvMan.RightUp += RightUp;
            EvMan.DragRight += DragRight;
            EvMan.Surf += Surf;
            EvMan.RightDown += RightDown;

            // Starts in Surf mode, so plain mouse moves reach Surf.
            EvMan.Mode = ToolMode.Surf;

            _Poly = null;
            PolyIdx = -1;
            HoleIdx = -1;

            bSwitchSurf = false;

            // A selected SpatialObject is only remembered here. HoleIdx stays -1, so the next left
            // click still goes through the start-new-hole branch of LeftUp.
            if (ED.IsMapObjectSelected && ED.SelectedObject is SpatialObject) {
                this.SetCursor("HairCross");
                _Poly = ED.SelectedObject as SpatialObject;
            }
            else
                SetCursor("Selector");
        }

        public override void Disconnect()
        {
            EvMan.LeftUp -= LeftUp;
            EvMan.RightUp -= RightUp;
            EvMan.DragRight -= DragRight;
            EvMan.Surf -= Surf;
            EvMan.RightDown -= RightDown;

            // While the tail still follows the cursor, it is cut off so that only clicked points
            // stay in the ring. Unlike RightDown, a ring left with fewer than three points is not
            // removed here.
            if (!bSwitchSurf) {
                if (_Poly != null && HoleIdx >= 0)
                    SelectedRing.CutTail();
            }

            _Poly = null;
            base.Disconnect();
        }

        private void DragRight()
        {
            // Switches to drag-zoom mode only once; later drag events just repaint the zoom
            // rectangle.
            if (ED.Cursor != MapCursors.Get("ZoomIn")) {
                EvMan.Mode = ToolMode.DragZoom;
                SetCursor("ZoomIn");
            }
            Refresh();
        }

        private void RightUp()
        {
            EvMan.Mode = ToolMode.Surf;
            SetCursor("Selector");
            // A right release after a drag of more than 2 pixels zooms to the dragged rectangle; a
            // shorter drag only restores the selector cursor.
            if (EvMan.PixDistanceDragged > 2) {
                ZoomTo(EvMan.PixDown, EvMan.PixLoc);
                Refresh();
            }
        }

        /// <summary>
        /// Finishes the current hole. Because this runs on every right press, starting a zoom drag
        /// also ends the hole.
        /// </summary>
        private void RightDown()
        {
            // transfer data from mouse buffer to shape object
            if (_Poly != null && HoleIdx >= 0) {
                try {
                    // The cursor tail is removed unless the last point is already a fixed vertex.
                    if (!bSwitchSurf)
                        (_Poly as MapPolygon).AllRings[HoleIdx].CutTail();

                    // A ring with fewer than three points encloses no area, so it is removed from
                    // the polygon; otherwise its bounding rectangle is recomputed.
                    if (SelectedRing.Count < 3) {
                        (_Poly as MapPolygon).RemoveHole(HoleIdx);
                        HoleIdx = -1;
                    }
                    else
                        SelectedRing.UpdateMBR();

                    _Poly = null;
                    HoleIdx = -1;
                    Refresh();
                } catch (Exception) {
                    _Poly = null;
                    HoleIdx = -1;
                }
            }
            bSwitchSurf = false;
        }

        private void LeftUp()
        {
            // With no hole in progress, a left click picks the polygon under the cursor. Only a
            // SpatialObject polygon starts a hole; any other result resets PolyIdx.
            if (_Poly == null || HoleIdx < 0) { // create new poly
                if (ED.SelectedLayer is PolygonLayer) {
                    PolyIdx = (ED.SelectedLayer as PolygonLayer).SelectIdxAt(EvMan.WGSLoc);
                    if (PolyIdx >= 0) {
                        var poly = (ED.SelectedLayer as PolygonLayer)[PolyIdx];
                        if (poly is SpatialObject) {
                            _Poly = poly as SpatialObject;
                            ED.SelectMapObject(_Poly);
                            (_Poly as MapPolygon).AddHole(new Ring());
                            // HolesCount, read after the add, serves as the new ring's index in
                            // AllRings. For example, the first hole gives HoleIdx 1.
                            HoleIdx = (_Poly as MapPolygon).HolesCount;
                            SelectedRing.Add(EvMan.WGSLoc);
                            bSwitchSurf = true;
                            SetCursor("HairCross");
                            Refresh();
                        }
                        else
                            PolyIdx = -1;
                    }
                }
            }
            else {// add point for polygon
                // The ring's last point is the cursor tail, so index Count - 2 is the last fixed
                // vertex. A click at that same spot adds nothing, and a ring with only one point
                // ignores the click.
                if (SelectedRing.Count > 1) { // check is not the same vertex as current
                    Pt cur = SelectedRing[SelectedRing.Count - 2];
                    if (cur.x != EvMan.WGSLoc.x || cur.y != EvMan.WGSLoc.y) {
                        // create history for undo
                        if (SelectedRing.Count > 3) {
                            var action = new NewPointAction(this, PolyIdx, HoleIdx,
                                SelectedRing.Count - 1); // not include cursor point
                            ED.UndoStack.Push(action);
                        }
                        if (SelectedRing.Count == 3) { // first added point
                            var action = new NewRingAction(this, PolyIdx, HoleIdx);
                            ED.UndoStack.Push(action);
                        }

                        SelectedRing.UpdateMBR();
                        // The clicked point stays where it is; the flag makes the next Surf append
                        // a fresh tail.
                        bSwitchSurf = true;
                        Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Mouse-move handler. It does nothing when the cursor has not moved off the tail point.
        /// </summary>
        private void Surf()
        {
            if (_Poly != null && HoleIdx >= 0) {
                Pt tail = SelectedRing.Tail;
                if (tail.x != EvMan.WGSLoc.x || tail.y != EvMan.WGSLoc.y) {
                    if (bSwitchSurf) {
                        SelectedRing.Add(EvMan.WGSLoc);
                        bSwitchSurf = false;
                    }
                    else
                        SelectedRing.Tail = EvMan.WGSLoc;
                    Refresh();
                }
            }
        }

        public override void Render(Graphics g, Transform ToScreen)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            RenderPoly(g, ToScreen);

            if (EvMan.Mode == ToolMode.DragZoom) {
                DrawZoomRect(g, EvMan.PixDown, EvMan.PixLoc);
            }
        }

        private void RenderPoly(Graphics g, Transform ToScr)
        {
            if (_Poly == null)
                return;

            // Converts the clip bounds to map coordinates, so only vertices inside the visible
            // area are drawn.
            MBR scrWGS = ToScr.Inverse(new MBR(new Pt(g.ClipBounds.X, g.ClipBounds.Y),
                new Pt(g.ClipBounds.X + g.ClipBounds.Width,
                g.ClipBounds.Y + g.ClipBounds.Height)));
            for (int i = 0; i < ((MapPolygon)_Poly).AllRings.Count; ++i) {
                RenderRingPoints(((MapPolygon)_Poly).AllRings[i], g, scrWGS, ToScr, i);
            }
        }

        /// <summary>
        /// Draws a 4x4 pixel black square at each vertex of the ring that lies within scrWGS.
        /// </summary>
        private static void RenderRingPoints(Ring r, Graphics g, MBR scrWGS, Transform ToScr,
            int ARingNo)
        {
            for (int i = 0; i < r.Count; ++i) {
                if (scrWGS.IsInside(r[i])) {
                    Pt scrPoint = ToScr.Direct(r[i]);
                    g.FillRectangle(Brushes.Black, (float)(scrPoint.x - 2), (float)(scrPoint.y - 2), 4, 4);
                }
            }
        }

        
        #region undo
        /// <summary>
        /// Undo entry for one clicked hole vertex. It keeps the layer UID and indices, not object
        /// references, and looks the polygon up again on undo.
        /// </summary>
        class NewPointAction : MapAction  // added point to ring
        {
            private int PtIdx;
            private int RingIdx;
            private int PolyIdx; // current object
            private Guid Layer;

            public override string Description
            {
                get { return "New Hole Point"; }
            }

            public NewPointAction(MapToolNewHole ATool, int APolyIdx, int ARingIdx, int APtIdx)
            {
                SaveState(ATool);
                Layer = ATool.ED.SelectedLayer.UID;
                PtIdx = APtIdx;
                PolyIdx = APolyIdx;
                RingIdx = ARingIdx;
            }

            /// <summary>
            /// Returns false, and changes nothing, when the layer is no longer found or the entry
            /// at PolyIdx is not a SpatialObject. Otherwise it deletes the point and restores the
            /// saved tool state.
            /// </summary>
            public override bool Undo(MapEditor AnEditor)
            {
                PolygonLayer layer = AnEditor.Map.GetLayer(Layer) as PolygonLayer;
                if (layer == null)
                    return false;

                SpatialObject spatialObject = layer[PolyIdx] as SpatialObject;
                if (spatialObject == null)
                    return false;

                (spatialObject as MapPolygon).AllRings[RingIdx].Delete(PtIdx);
                RestoreState(AnEditor);
                return true;
            }
        }

        /// <summary>
        /// Undo entry pushed when a hole gets its second fixed vertex; undoing it removes the whole
        /// ring.
        /// </summary>
        class NewRingAction : MapAction  // added hole ring
        {
            private int RingIdx;
            private int PolyIdx; // current object
            private Guid Layer;

            public override string Description
            {
                get { return "New Polygon Hole"; }
            }

            public NewRingAction(MapToolNewHole ATool, int APolyIdx, int ARingIdx)
            {
                SaveState(ATool);
                Layer = ATool.ED.SelectedLayer.UID;
                PolyIdx = APolyIdx;
                RingIdx = ARingIdx;
            }

            public override bool Undo(MapEditor AnEditor)
            {
                PolygonLayer layer = AnEditor.Map.GetLayer(Layer) as PolygonLayer;
                if (layer == null)
                    return false;

                SpatialObject spatialObject = layer[PolyIdx] as SpatialObject;
                if (spatialObject == null)
                    return false;

                // Ring index 0 deletes the whole object from the layer; any other index removes
                // just that hole.
                if (RingIdx == 0)
                    layer.Delete(spatialObject);
                else
                    (spatialObject as MapPolygon).RemoveHole(RingIdx);

                RestoreState(AnEditor);
                return true;
            }
        }
        #endregion
    } // end class
}

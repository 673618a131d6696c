/*
 * Edits the polygons of the selected polygon layer with the mouse, keyboard and a context menu:
 * picking a polygon, vertex or segment under the cursor, dragging vertices, inserting a vertex on
 * a segment, deleting vertices or whole polygons, reordering polygons, panning and rubber-band
 * zooming. The nested SelectionState holds the selected polygon, ring, point and segment indices,
 * with -1 meaning none, plus a changed flag that event handlers test before calling Refresh and
 * that Render clears after drawing. Adding, moving and deleting push a MapAction subclass onto the
 * undo stack, storing the layer UID, indices and old data, and the menu's Undo pops and reverts
 * the top entry. Connect must run before the handlers fire, since it creates the selection and the
 * menu.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Fenleza.Map;


namespace Fenleza.MapJet
{
    class MapToolShape : MapTool
    {
        /// <summary>
        /// Built once by CreateMenu on the first Connect and reused on later connects; UpdateMenu
        /// adjusts its items before each showing.
        /// </summary>
        private ContextMenuStrip cmShape;
        private ToolStripMenuItem miDeleteObject;
        private ToolStripMenuItem miDeselectObject;
        private ToolStripMenuItem miDeletePoint;
        private ToolStripMenuItem miZoomToSelection;
        private ToolStripMenuItem miAddPoint;

        private ToolStripMenuItem miMoveUp;
        private ToolStripMenuItem miMoveDown;
        private ToolStripMenuItem miMoveFront;
        private ToolStripMenuItem miMoveBack;
        private ToolStripSeparator miSepUndo;
        private ToolStripMenuItem miUndo;

        /// <summary>
        /// Indices use -1 for nothing selected. Selecting a vertex clears the segment, and
        /// SelectSegment does nothing while IsPtSelected is true. Each selection change latches
        /// IsChanged until OnRefresh.
        /// </summary>
        protected class SelectionState
        {
            private MapEditor ED;//just to provide transforms

            private bool _IsChanged;
            private SpatialObject _Poly;
            private int _PolyIdx;
            private int _RingIdx;
            private int _PtIdx;
            private int _SegmentIdx;
            /// <summary>
            /// Candidate position for a new vertex, in screen pixels: the foot of the perpendicular
            /// from the cursor to the selected segment. Null when there is no candidate; LeftUp
            /// inserts a vertex here when it is set.
            /// </summary>
            Pt _PtNewPix;

            public bool IsChanged { get { return _IsChanged; } }
            public SpatialObject Poly { get { return _Poly; } }
            /// <summary>
            /// Casts the selection to MapPolygon, so it is valid only while a polygon is selected
            /// and RingIdx names one of its rings.
            /// </summary>
            public Ring Rng { get { return ((MapPolygon)_Poly).AllRings[RingIdx]; } }
            public int PolyIdx { get { return _PolyIdx; } }
            public int RingIdx { get { return _RingIdx; } }
            public int PtIdx { get { return _PtIdx; } }
            public bool IsPtSelected { get { return _PtIdx > 0; } }
            /// <summary>
            /// Indexes the stored ring directly; DragLeft adds to x and y through this property to
            /// move the selected vertex.
            /// </summary>
            public Pt PtWGS { get { return ((MapPolygon)_Poly).AllRings[_RingIdx][_PtIdx]; } }
            public int SegmentIdx { get { return _SegmentIdx; } }
            public Dash Segment { get { return ((MapPolygon)_Poly).AllRings[_RingIdx].GetSegment(_SegmentIdx); } }
            public PolygonLayer SelectedLayer { get { return ED.SelectedLayer as PolygonLayer; } }
            public Pt PtNewPix { get { return _PtNewPix; } }

            /// <summary>
            /// DeselectAll runs before ED is assigned; the deselect path it takes does not read ED,
            /// and it leaves every index at -1.
            /// </summary>
            public SelectionState(MapEditor AMapEditor)
            {
                DeselectAll();
                OnRefresh();
                ED = AMapEditor;
            }

            public void OnRefresh()
            {
                _IsChanged = false;
            }

            /// <summary>
            /// With a group selected, each polygon layer in it is hit-tested. A selected layer that
            /// is neither a group nor a polygon layer leaves idx at -1, which clears the selection.
            /// </summary>
            public void SelectPolyAt(Pt loc)
            {
                int idx =-1;
                if (ED.SelectedLayer is MapGroup)
                {
                    foreach (IMapLayer Layer in ED.SelectedLayer as MapGroup)
                    {
                        if (Layer is PolygonLayer)
                        {
                            PolygonLayer l = Layer as PolygonLayer;
                            // The last layer hit is drawn on top; it becomes the selected layer,
                            // since the tool edits only a polygon layer.
                            int LayerIdx = l.SelectIdxAt(loc);
                            if (LayerIdx >= 0)
                            {
                                idx = LayerIdx;
                                ED.SelectedLayer = l;
                            }
                        }
                    }
                }
                else if (ED.SelectedLayer is PolygonLayer)
                {
                    PolygonLayer l = ED.SelectedLayer as PolygonLayer;
                    idx = l.SelectIdxAt(loc);
                }
                // A miss passes -1, which clears the polygon along with its point and segment
                // selection.
                SelectPoly(idx);
            }

            /// <summary>
            /// Acts only when the index differs from the current one, so reselecting the same
            /// polygon keeps its point and segment selection and leaves IsChanged alone. A
            /// different index loads the polygon from the selected layer and drops the point and
            /// segment indices.
            /// </summary>
            public void SelectPoly(int idx)
            {
                bool firstSelection = (idx != _PolyIdx);
                if (firstSelection)
                {
                    this.SetChanged(true);
                    _PolyIdx = idx;
                    if (idx < 0)
                        _Poly = null;
                    else
                        _Poly = SelectedLayer[idx] as SpatialObject;
                    DeselectPoint();
                    DeselectSegment();
                }
            }

            public void DeselectPoly()
            {
                this.SelectPoly(-1);
            }


            /// <summary>
            /// Returns at once without a selected polygon. The current vertex stays selected while
            /// the cursor is within tolerance, even if another vertex is nearer; otherwise the
            /// first vertex in ring order within tolerance wins, and a miss clears the point
            /// selection.
            /// </summary>
            public void SelectPtAt(Pt AWGSPoint)
            {
                if (PolyIdx < 0) 
                    return;

                // Six pixels for vertices against four in SelectSegmentAt; Surf tries vertices
                // first and looks for segments only when no vertex is selected.
                double WGSTolerance = GetWGSTolerance(AWGSPoint, 6);

                // Check if the already selected point is still close enough
                if (PtIdx >= 0)
                    if (AWGSPoint.EvaluateDistance(this.PtWGS) < WGSTolerance)
                        return;

                // Iterate the rings for polygon or all "objects" in polyline
                for (int r = 0; r < ((MapPolygon)_Poly).AllRings.Count; r++)
                {
                    Ring rng = ((MapPolygon)_Poly).AllRings[r];
                    for (int p = 0; p < rng.Count; p++)
                    {
                        if (AWGSPoint.EvaluateDistance(rng[p]) < WGSTolerance)
                        {
                            if (RingIdx != r || PtIdx != p)
                            {
                                this._RingIdx = r;
                                this.SelectPoint(p);
                                return;
                            }
                        }
                    }
                }
                // RingIdx is left as it was; only the point index goes back to -1.
                DeselectPoint();
            }

            /// <summary>
            /// A non-negative index also drops the segment and its candidate point; -1 leaves the
            /// segment selection untouched.
            /// </summary>
            public void SelectPoint(int idx)
            {
                bool pointSelected = (_PtIdx != idx);
                if (pointSelected)
                {
                    SetChanged(true);
                    _PtIdx = idx;
                    if (idx >= 0)
                        DeselectSegment();
                }
            }

            public void DeselectPoint()
            {
                bool pointSelected = (_PtIdx >= 0);
                if (pointSelected)
                {
                    this.SetChanged(true);
                    _PtIdx = -1;                
                }
            }

            /// <summary>
            /// Stops at the first ring where GeoMan.GetSegmentIdxAt reports a segment within four
            /// pixels of the cursor, selects that ring and segment, and stores the candidate vertex
            /// in pixels. No hit clears both the candidate and the segment.
            /// </summary>
            public void SelectSegmentAt(Pt AWGSPoint)
            {
                if (PolyIdx < 0) 
                    return;

                double WGSTolerance = GetWGSTolerance(AWGSPoint, 4);

                // Iterate the rings for polygon or all "objects" in polyline
                for (int r = 0; r < ((MapPolygon)_Poly).AllRings.Count; r++)
                {
                    Ring rng = ((MapPolygon)_Poly).AllRings[r];
                    for (int s = 0; s < rng.Count; s++)
                    {
                        int SegIdx = GeoMan.GetSegmentIdxAt(rng, AWGSPoint, WGSTolerance);
                        if (SegIdx >= 0)
                        {
                            _RingIdx = r;
                            SelectSegment(SegIdx);
                            // Both cursor and segment are mapped to screen space first, so the
                            // perpendicular foot is in pixels, ready for drawing; AddPoint maps it
                            // back to WGS.
                            Pt PtNew = GeoMan.DropPerpOn(ED.WGSToScr.Direct(AWGSPoint), ED.WGSToScr.Direct(Segment));
                            // Marked changed even when the same segment stays selected, because
                            // the candidate moves with the cursor and must be redrawn.
                            SetChanged(true);
                            _PtNewPix = PtNew;
                            return;
                        }
                    }
                }
                // Cleared here too, since DeselectSegment clears the candidate only when a segment
                // was selected.
                _PtNewPix = null;
                DeselectSegment();
            }

            public void SelectSegment(int idx)
            {
                if (IsPtSelected) //cannot select segment at the same time
                    return;
                bool segmentSelected = (_SegmentIdx != idx);
                if (segmentSelected)
                {
                    SetChanged(true);
                    _SegmentIdx = idx;
                }
            }

            /// <summary>
            /// Also drops the candidate so a later LeftUp does not insert a vertex.
            /// </summary>
            public void DeselectSegment()
            {
                bool segmentSelected = (_SegmentIdx >= 0);
                if (segmentSelected)
                {
                    this.SetChanged(true);
                    _SegmentIdx = -1;
                    _PtNewPix = null;
                }
            }

            /// <summary>
            /// The deselect calls mark changes; the assignments after them force every index,
            /// including RingIdx, which no other method resets, back to -1.
            /// </summary>
            public void DeselectAll()
            {
                this.DeselectPoly();
                this.DeselectSegment();
                this.DeselectPoint();

                if (_Poly != null) _IsChanged = true;//if had shape selected, redraw
                _Poly = null;
                _PolyIdx = -1;
                _RingIdx = -1;
                _PtIdx = -1;
                _SegmentIdx = -1;
            }

            /// <summary>
            /// A latch: once true, passing false does not clear it. For example, SetChanged(true)
            /// then SetChanged(false) leaves IsChanged true until OnRefresh.
            /// </summary>
            public void SetChanged(bool ACondition)
            {
                if (!this._IsChanged)
                    this._IsChanged = ACondition;
            }


            // Converts a tolerance given in screen pixels into a distance in WGS units at the given point
            private double GetWGSTolerance(Pt AWGSPt, double APixTolerance)
            {
                Pt PtScr = ED.WGSToScr.Direct(AWGSPt);
                Pt PtMove = ED.WGSToScr.Inverse(PtScr + new Pt(APixTolerance, APixTolerance)) - AWGSPt;
                return PtMove.Norm;
            }
        }
        /// <summary>
        /// Created in Connect; the handlers read it, so they assume Connect has run.
        /// </summary>
        private SelectionState Selection;

        /// <summary>
        /// Records where a vertex was inserted by layer UID and polygon, ring and point indices
        /// rather than references. Undo deletes the vertex at those indices, which match only while
        /// the later edits above it on the undo stack have been undone first.
        /// </summary>
        private class AddPointAction : MapAction
        {
            private int PtIdx;
            private int RingIdx;
            private int PolyIdx;
            private Guid Layer;
            public override string Description { get { return "Add Point"; } }

            public AddPointAction(MapToolShape ATool, int APolyIdx, int ARingIdx, int APtIdx)
            {
                SaveState(ATool);
                // Reads Tool, which SaveState has just set, so SaveState has to come first here.
                this.Layer = ((IMapLayer)Tool.ED.SelectedLayer).UID;
                this.PtIdx = APtIdx;
                this.PolyIdx = APolyIdx;
                this.RingIdx = ARingIdx;
            }
            /// <summary>
            /// Returns false when the layer is gone or is not a polygon layer, or when the index
            /// yields no SpatialObject; otherwise it removes the vertex and restores the view
            /// state.
            /// </summary>
            public override bool Undo(MapEditor AnEditor)
            {
                PolygonLayer l = AnEditor.Map.GetLayer(this.Layer) as PolygonLayer;
                if (l == null) return false;
                SpatialObject poly = l[PolyIdx] as SpatialObject;
                if (poly == null) return false;
                ((MapPolygon)poly).AllRings[RingIdx].Delete(PtIdx);
                this.RestoreState(AnEditor);
                return true;
            }
        }

        /// <summary>
        /// Keeps the removed Pt with its layer UID and indices so Undo can reinsert it at the same
        /// ring position.
        /// </summary>
        private class DeletePointAction : MapAction
        {
            private int PtIdx;
            private int RingIdx;
            private int PolyIdx;
            private Guid Layer;
            private Pt DeletedPt;
            public override string Description { get { return "Delete Point"; } }

            public DeletePointAction(MapToolShape ATool, Guid ALayer, Int32 APolyIdx, Int32 ARingIdx, Int32 APtIdx)
            {
                this.Layer = ALayer;
                this.PtIdx = APtIdx;
                // Read from the current selection before deletion, so the action has to be built
                // before DeletePoint runs, as miDeletePoint_Click does.
                this.DeletedPt = ((MapPolygon)ATool.Selection.Poly).AllRings[ARingIdx][APtIdx];
                this.PolyIdx = APolyIdx;
                this.RingIdx = ARingIdx;
                SaveState(ATool);
            }
            /// <summary>
            /// Same failure returns as the other actions; on success the saved Pt goes back at its
            /// old index, shifting later vertices up by one.
            /// </summary>
            public override bool Undo(MapEditor AnEditor)
            {
                PolygonLayer l = AnEditor.Map.GetLayer(this.Layer) as PolygonLayer;
                if (l == null) return false;
                SpatialObject poly = l[PolyIdx] as SpatialObject;
                if (poly == null) return false;
                ((MapPolygon)poly).AllRings[RingIdx].InsertAt(this.PtIdx, this.DeletedPt);
                this.RestoreState(AnEditor);
                return true;
            }
        }

        /// <summary>
        /// Keeps the removed polygon object and its index; Undo puts it back at that index in the
        /// layer found by UID.
        /// </summary>
        private class DeletePolyAction : MapAction
        {
            private Guid LayerUID;
            private int PolyNo;
            private SpatialObject Poly;
            public override string Description { get { return "Delete Polygon"; } }

            public DeletePolyAction(MapToolShape ATool)
            {
                // Reads the selection, so it must be built before the polygon is deleted and
                // deselected.
                this.LayerUID = ((IMapLayer)ATool.ED.SelectedLayer).UID;
                this.PolyNo = ATool.Selection.PolyIdx;
                this.Poly = ATool.Selection.Poly;
                SaveState(ATool);
            }
            public override bool Undo(MapEditor AnEditor)
            {
                PolygonLayer l = AnEditor.Map.GetLayer(this.LayerUID) as PolygonLayer;
                if (l == null) return false;
                l.InsertAt((MapPolygon)this.Poly, this.PolyNo);
                this.RestoreState(AnEditor);
                return true;
            }
        }

        /// <summary>
        /// Clone of the dragged vertex's position, taken on the first drag step; null when no drag
        /// is in progress. LeftUp turns it into a MovePointAction and resets it.
        /// </summary>
        private Pt MovedPoint = null;
        /// <summary>
        /// Undo writes the pre-drag position back into the vertex slot. The indices come from the
        /// selection when LeftUp builds the action, and at that point the selection still refers to
        /// the dragged vertex.
        /// </summary>
        private class MovePointAction : MapAction
        {
            private int PtIdx;
            private int RingIdx;
            private int PolyIdx;
            private Guid Layer;
            private Pt MovedPt;
            public override string Description { get { return "Move Point"; } }

            public MovePointAction(MapToolShape ATool, Pt AMovedPt)
            {
                SaveState(ATool);
                this.Layer = ((IMapLayer)ATool.ED.SelectedLayer).UID;
                this.PtIdx = ATool.Selection.PtIdx;
                this.MovedPt = AMovedPt.Clone();
                this.PolyIdx = ATool.Selection.PolyIdx;
                this.RingIdx = ATool.Selection.RingIdx;
            }
            public override bool Undo(MapEditor AnEditor)
            {
                PolygonLayer l = AnEditor.Map.GetLayer(this.Layer) as PolygonLayer;
                if (l == null) return false;
                SpatialObject poly = l[PolyIdx] as SpatialObject;
                if (poly == null) return false;
                Ring r = ((MapPolygon)poly).AllRings[RingIdx];
                r[PtIdx] = this.MovedPt;
                this.RestoreState(AnEditor);
                return true;
            }
        }

        /// <summary>
        /// Undo swaps the two polygons only when the stored positions are adjacent. For example, 2
        /// and 3 swap, while 0 and 5 leave the order alone and only restore the view state. The
        /// layer comes from the saved view state's SelectedLayerUID.
        /// </summary>
        private class MovePolyAction : MapAction
        {
            private int OldZOrder;
            private int NewZOrder;
            public override string Description { get { return "Move Layer"; } }

            public MovePolyAction(MapToolShape ATool, int AnOldZOrder, int ANewZOrder)
            {
                SaveState(ATool);
                this.OldZOrder = AnOldZOrder;
                this.NewZOrder = ANewZOrder;
            }
            public override bool Undo(MapEditor AnEditor)
            {
                PolygonLayer l = AnEditor.Map.GetLayer(this.MVS.SelectedLayerUID) as PolygonLayer;
                if (l == null) return false;

                if(Math.Abs(OldZOrder-NewZOrder)==1)
                {
                    MapPolygon p = l[OldZOrder];
                    l[OldZOrder] = l[NewZOrder];
                    l[NewZOrder] = p;
                }
                this.RestoreState(AnEditor);
                return true;
            }
        }

        /// <summary>
        /// Pixel position from the previous mouse event of a left drag; set in LeftDown and after
        /// every DragLeft step so each step moves by the change since the last one.
        /// </summary>
        private Pt lastDrag;


        /// <summary>
        /// Captions name shortcut keys; in this class OnKey handles Delete, Shift+Delete, PageUp
        /// and PageDown. The Undo item and its separator are kept in fields so UpdateMenu can hide
        /// them together.
        /// </summary>
        private ContextMenuStrip CreateMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();

            miAddPoint = new ToolStripMenuItem("Add Point (Ins)");
            miAddPoint.Name = "miAddPoint";
            miAddPoint.Click += new EventHandler(miAddPoint_Click);
            menu.Items.Add(miAddPoint);
            
            miDeletePoint = new ToolStripMenuItem("Delete Point (Del)");
            miDeletePoint.Name = "miDeletePoint";
            miDeletePoint.Click += new EventHandler(miDeletePoint_Click);
            menu.Items.Add(miDeletePoint);

            ToolStripSeparator SepKey = new ToolStripSeparator();
            menu.Items.Add(SepKey);

            miZoomToSelection = new ToolStripMenuItem("Zoom to Selection (Home)");
            miZoomToSelection.Name = "miZoomToSelection";
            miZoomToSelection.Click += new EventHandler(miZoomToSelection_Click);
            menu.Items.Add(miZoomToSelection);

            ToolStripSeparator SepObj = new ToolStripSeparator();
            menu.Items.Add(SepObj);

            miDeleteObject = new ToolStripMenuItem("Delete Object (Shift/Del)");
            miDeleteObject.Name = "miDeleteObject";
            miDeleteObject.Click += new EventHandler(miDeleteObject_Click);
            menu.Items.Add(miDeleteObject);

            miDeselectObject = new ToolStripMenuItem("Deselect");
            miDeselectObject.Name = "miDeselect";
            miDeselectObject.Click += new EventHandler(miDeselectObject_Click);
            menu.Items.Add(miDeselectObject);

            miSepUndo = new ToolStripSeparator();
            menu.Items.Add(miSepUndo);

            miUndo = new ToolStripMenuItem("Undo...");
            miUndo.Name = "miUndo";
            miUndo.Click += new EventHandler(miUndo_Click);
            menu.Items.Add(miUndo);

            return menu;
        }

        private void miDeleteObject_Click(object sender, System.EventArgs e)
        {
            DeleteSelectedPoly();
        }

        private void miAddPoint_Click(object sender, System.EventArgs e)
        {
            AddPoint();
            Refresh();
        }

        private void miDeselectObject_Click(object sender, System.EventArgs e)
        {
            Selection.DeselectPoly();
            ED.Invalidate();
        }

        /// <summary>
        /// Needs a selected polygon and a polygon layer. The undo action is pushed before the
        /// delete because it reads the selection, and deselecting comes after so DeletePolyAction
        /// still sees the polygon.
        /// </summary>
        private void DeleteSelectedPoly()
        {
            if (Selection.Poly != null)
                if (ED.SelectedLayer is PolygonLayer)
                {
                    ED.UndoStack.Push(new DeletePolyAction(this));
                    (ED.SelectedLayer as PolygonLayer).Delete(Selection.Poly);
                    Selection.DeselectPoly();
                    this.Refresh();
                }
        }

        /// <summary>
        /// The action is built first so it captures the vertex before removal. If the removed
        /// vertex was last in its ring, the selection wraps to 0: with five vertices, removing
        /// index 4 leaves four, and PtIdx 4 becomes 0.
        /// </summary>
        private void miDeletePoint_Click(object sender, System.EventArgs e)
        {
            DeletePointAction Action = new DeletePointAction(this, ((IMapLayer)ED.SelectedLayer).UID, Selection.PolyIdx, Selection.RingIdx, Selection.PtIdx);
            ED.UndoStack.Push(Action);
            ((MapPolygon)Selection.Poly).DeletePoint(Selection.RingIdx, Selection.PtIdx);

            if (Selection.PtIdx >= Selection.Rng.Count)
                Selection.SelectPoint(0);

            Refresh();
        }

        private void miRemoveExcess_Click(object sender, System.EventArgs e)
        {
            ((MapPolygon)Selection.Poly).DeletePoint(Selection.RingIdx, Selection.PtIdx);
            ED.Invalidate();
        }

        /// <summary>
        /// Zooms to the selected polygon's Mbr; nothing happens without a selection.
        /// </summary>
        private void miZoomToSelection_Click(object sender, System.EventArgs e)
        {
            if (Selection.Poly != null)
            {
                ED.ZoomTo(((MapPolygon)Selection.Poly).Mbr);
                ED.Invalidate();
            }
        }

        /// <summary>
        /// Swaps the selected polygon with the one at the next higher index. It does nothing when
        /// no polygon is selected or the selected one is already last: with Count 5, index 4
        /// returns and index 2 swaps with 3. Selecting the new index keeps the same polygon
        /// selected but clears its point and segment.
        /// </summary>
        private void miMoveUp_Click(object sender, System.EventArgs e)
        {
            PolygonLayer lyr = ED.SelectedLayer as PolygonLayer;
            int idx = Selection.PolyIdx;
            if (idx < 0 || idx >= lyr.Count - 1) return;
            SpatialObject spo = lyr[idx + 1] as SpatialObject;
            lyr[idx + 1] = (MapPolygon)Selection.Poly;
            lyr[idx] = (MapPolygon)spo;
            Selection.SelectPoly(idx + 1);
            Refresh();
        }
        /// <summary>
        /// Mirror of miMoveUp: swaps with the next lower index, and returns at index 0 or with
        /// nothing selected.
        /// </summary>
        private void miMoveDown_Click(object sender, System.EventArgs e)
        {
            PolygonLayer lyr = ED.SelectedLayer as PolygonLayer;
            int idx = Selection.PolyIdx;
            if (idx <= 0) return;
            SpatialObject spo = lyr[idx - 1] as SpatialObject;
            lyr[idx - 1] = (MapPolygon)Selection.Poly;
            lyr[idx] = (MapPolygon)spo;
            Selection.SelectPoly(idx - 1);
            Refresh();
        }
        /// <summary>
        /// Shifts every polygon after the selected one down a slot and puts the selected one last:
        /// with [A,B,C,D] and B selected, the layer becomes [A,C,D,B] and index 3 is selected.
        /// </summary>
        private void miMoveFront_Click(object sender, System.EventArgs e)
        {
            PolygonLayer lyr = ED.SelectedLayer as PolygonLayer;
            int idx = Selection.PolyIdx;
            if (idx < 0 || idx >= lyr.Count - 1) return;
            SpatialObject spo = Selection.Poly;
            for (int i = idx; i < lyr.Count - 1; ++i)
            {
                lyr[i] = lyr[i + 1];
            }
            lyr[lyr.Count - 1] = (MapPolygon)spo;
            Selection.SelectPoly(lyr.Count - 1);
            Refresh();
        }
        /// <summary>
        /// Shifts the polygons before the selected one up a slot and puts the selected one first:
        /// with [A,B,C,D] and C selected, the layer becomes [C,A,B,D] and index 0 is selected.
        /// </summary>
        private void miMoveBack_Click(object sender, System.EventArgs e)
        {
            PolygonLayer lyr = ED.SelectedLayer as PolygonLayer;
            int idx = Selection.PolyIdx;
            if (idx <= 0) return;
            SpatialObject spo = Selection.Poly;
            for (int i = idx; i > 0; --i)
            {
                lyr[i] = lyr[i - 1];
            }
            lyr[0] = (MapPolygon)spo;
            Selection.SelectPoly(0);
            Refresh();
        }
        /// <summary>
        /// Pops the top action and reverts it against the editor; the Boolean result of Undo is not
        /// checked. UpdateMenu shows this item only when the stack has entries.
        /// </summary>
        private void miUndo_Click(object sender, System.EventArgs e)
        {
            ED.UndoStack.Pop().Undo(ED);
            Refresh();
        }

        /// <summary>
        /// Runs before each showing of the context menu.
        /// </summary>
        private void UpdateMenu()
        {
            if (Selection.Poly == null)
            {
                miDeleteObject.Enabled = false;
                miDeselectObject.Enabled = false;
                miDeletePoint.Enabled = false;
            }
            else
            {
                miDeleteObject.Enabled = true;
                miDeselectObject.Enabled = true;
                miDeletePoint.Enabled = true;
            }

            // Overrides the Delete Point state set above, so the item depends only on a point
            // being selected.
            miDeletePoint.Enabled = (Selection.PtIdx >= 0);
            miAddPoint.Enabled = (Selection.SegmentIdx >= 0);

            if (this.ED.UndoStack.Count > 0)
            {
                miUndo.Visible = true;
                miSepUndo.Visible = true;
                // For example, after deleting a vertex the caption reads "Undo Delete Point
                // (Ctrl/Z)".
                miUndo.Text = "Undo " + this.ED.UndoStack.Peek().Description + " (Ctrl/Z)";
            }
            else
            {
                miUndo.Visible = false;
                miSepUndo.Visible = false;
            }     

        }
        #region Exposed properties
        public override string Name
        {
            get { return "Shape Tool"; }
        }
        private bool IsPtSelected
        {
            get { return Selection.PtIdx >= 0; }
        }
        private bool IsSegmentSelected
        {
            get { return Selection.SegmentIdx >= 0; }
        }
        #endregion

        /// <summary>
        /// Hooks the mouse, context-menu and key handlers and starts in surf mode. It replaces the
        /// selection with a fresh SelectionState, so nothing stays selected across reconnects. The
        /// menu is built only on the first connect.
        /// </summary>
        public override void Connect(MapEditor AControl)
        {
            base.Connect(AControl);
            EvMan.LeftUp += new EventMan.ToolStateEventHandler(LeftUp);
            EvMan.DragLeft += new EventMan.ToolStateEventHandler(DragLeft);
            EvMan.RightUp += new EventMan.ToolStateEventHandler(RightUp);
            EvMan.DragRight += new EventMan.ToolStateEventHandler(DragRight);

            EvMan.LeftDown += new EventMan.ToolStateEventHandler(LeftDown);
            EvMan.Surf += new EventMan.ToolStateEventHandler(Surf);
            EvMan.ContextMenu += new EventMan.ToolStateEventHandler(ContextMenu);

            ED.OnKey += new MapEditor.KeyEventHandler(OnKey);

            SetCursor("ShapeToolInactive");
            EvMan.Mode = ToolMode.Surf;

            Selection = new SelectionState(ED);
            if (this.cmShape == null) this.cmShape = CreateMenu();
        }

        /// <summary>
        /// Unhooks the key handler and clears the selection before base.Disconnect runs.
        /// </summary>
        public override void Disconnect()
        {
            ED.OnKey -= new MapEditor.KeyEventHandler(OnKey);
            Selection.DeselectAll();
            base.Disconnect();
        }

        /// <summary>
        /// Unless a pan just ended, a click reselects the polygon under the cursor when none is
        /// selected, or when the current one has neither a selected vertex nor a candidate, so
        /// clicking on a vertex or segment keeps the current polygon. A pending candidate becomes a
        /// new vertex, and a finished vertex drag is recorded for undo.
        /// </summary>
        private void LeftUp()
        {
            if (EvMan.Mode != ToolMode.Pan && (Selection.PolyIdx < 0 || (Selection.PtIdx < 0 && Selection.PtNewPix == null)))
                Selection.SelectPolyAt(EvMan.WGSLoc);

            EvMan.Mode = ToolMode.Surf;
            SetCursor("ShapeToolInactive");

            if (Selection.PtNewPix != null)
            {
                this.AddPoint();
                Selection.SetChanged(true);
            }
            if (Selection.IsChanged) Refresh();

            // Built after the drag while the selection still points at the dragged vertex.
            if (MovedPoint != null)
            {
                ED.UndoStack.Push(new MovePointAction(this, MovedPoint));
                MovedPoint = null;
            }
        }

        /// <summary>
        /// A right drag of more than 2 pixels zooms to the rectangle between press and release;
        /// shorter right clicks leave the view alone.
        /// </summary>
        private void RightUp()
        {
            EvMan.Mode = ToolMode.Surf;
            SetCursor("ShapeToolInactive");
            if (EvMan.PixDistanceDragged > 2)
            {
                ZoomTo(EvMan.PixDown, EvMan.PixLoc);
                Refresh();
            }
        }

        /// <summary>
        /// Switches to DragZoom once, then refreshes on every move so Render draws the rubber band
        /// between the press point and the cursor.
        /// </summary>
        private void DragRight()
        {
            if (ED.Cursor != MapCursors.Get("ZoomIn"))
            {
                EvMan.Mode = ToolMode.DragZoom;
                SetCursor("ZoomIn");
            }
            Refresh();
        }

        /// <summary>
        /// On mouse movement, vertex hits take priority: the segment is tested only when no vertex
        /// is close, and is cleared otherwise. Redraws only when something changed.
        /// </summary>
        private void Surf()
        {
            Selection.SelectPtAt(EvMan.WGSLoc);
            if (Selection.PtIdx < 0)
                Selection.SelectSegmentAt(EvMan.WGSLoc);
            else
                Selection.DeselectSegment();
         
            if (Selection.IsChanged) Refresh();
        }

        private void LeftDown()
        {
            lastDrag = EvMan.PixLoc.Clone();
        }

        /// <summary>
        /// With a selected vertex, the first step clones its position into MovedPoint, then each
        /// step adds the WGS difference between the previous and current cursor positions. Without
        /// a selected vertex, movement beyond 2 pixels switches to panning.
        /// </summary>
        private void DragLeft()
        {   //Pan or Drag point
            if (IsPtSelected)
            {
                if (MovedPoint == null) 
                    MovedPoint = ((MapPolygon)Selection.Poly).AllRings[Selection.RingIdx][Selection.PtIdx].Clone();
                // Example: the vertex is at (10, 20), the previous cursor maps to (10.5, 20.5) and
                // the current one to (10.7, 20.4); the move is (0.2, -0.1) and the vertex ends at
                // (10.2, 19.9).
                Pt WGSDragStart = ToScr.Inverse(lastDrag);
                Pt WGSDragHere = EvMan.WGSLoc;
                Pt WGSMove = WGSDragHere - WGSDragStart;
                Selection.PtWGS.x += WGSMove.x;
                Selection.PtWGS.y += WGSMove.y;
                ((MapPolygon)Selection.Poly).AllRings[Selection.RingIdx].UpdateMBR();
                EvMan.Mode = ToolMode.DragPoint;
                ED.Invalidate();
            }
            else if (EvMan.PixDistanceDragged > 2)
            {
                if (EvMan.Mode != ToolMode.Pan)
                {
                    EvMan.Mode = ToolMode.Pan;
                    SetCursor("Hand");
                }
                // Fly gets the previous and current pixel positions of this step.
                Fly(lastDrag, EvMan.PixLoc);

            }
            // Updated after every step in both branches, so the next step measures only new
            // movement.
            lastDrag = EvMan.PixLoc.Clone();
        }

        private void ContextMenu()
        {
            // Enables menu items for the current selection before showing the menu at the cursor.
            UpdateMenu();
            cmShape.Show(ED, (Point)EvMan.PixLoc);
        }

        /// <summary>
        /// Shift+Delete removes the selected polygon; plain Delete removes the selected vertex,
        /// first wrapping an index past the ring's end to 0. PageUp and PageDown move the polygon
        /// one slot, or with Ctrl to the end or the start of the layer.
        /// </summary>
        private void OnKey(int AKeyCode, Keys KeyData)
        {
            switch (AKeyCode) 
            {
                case (int)Keys.Delete:
                    if ((KeyData & Keys.Shift) > 0 && Selection.Poly != null)
                        DeleteSelectedPoly();
                    else if(IsPtSelected)
                    {
                        if (Selection.PtIdx >= ((MapPolygon)Selection.Poly).AllRings[Selection.RingIdx].Count)
                            Selection.SelectPoint(0);
                        miDeletePoint_Click(null, null);
                    }
                    break;
                case (int)Keys.PageUp: //move polygon up (or forward)
                    if ((KeyData & Keys.Control) > 0)
                        miMoveFront_Click(null, null);
                    else
                        miMoveUp_Click(null, null);
                    break;
                case (int)Keys.PageDown: //move polygon down (or back)
                    if ((KeyData & Keys.Control) > 0)
                        miMoveBack_Click(null, null);
                    else 
                        miMoveDown_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Returns whatever the selected polygon layer's SelectAt reports, or null when the
        /// selected layer is not a polygon layer.
        /// </summary>
        private object SelectAt(Pt loc)
        {
            object selected = null;
            if (ED.SelectedLayer is PolygonLayer)
            {
                PolygonLayer lyr = ED.SelectedLayer as PolygonLayer;
                selected = lyr.SelectAt(loc);
            }
            return selected;
        }

        /// <summary>
        /// Maps the candidate from pixels back to WGS and inserts it after the segment's start
        /// vertex: segment 2 yields new vertex index 3, and the old vertex 3 moves to 4. Selecting
        /// the new vertex clears the segment and the candidate, and the undo action then reads its
        /// indices from that selection.
        /// </summary>
        private void AddPoint()
        {
            if (Selection.PtNewPix == null) return;
            Ring r = ((MapPolygon)Selection.Poly).AllRings[Selection.RingIdx];
            r.InsertAt(Selection.SegmentIdx + 1, ToScr.Inverse(Selection.PtNewPix));
            Selection.SelectPoint(Selection.SegmentIdx + 1);
            ED.UndoStack.Push(new AddPointAction(this, Selection.PolyIdx, Selection.RingIdx, Selection.PtIdx));
        }

        #region Render
        /// <summary>
        /// Draws the selection overlay, then the zoom rectangle while in DragZoom, and finally
        /// clears IsChanged so the next event starts from a clean flag.
        /// </summary>
        public override void Render(Graphics g, Transform ToScreen)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;
            RenderSelectedPoly(g, ToScreen);

            //draw rubberband for zooming on nafigated away map
            if (this.EvMan.Mode == ToolMode.DragZoom)
                DrawZoomRect(g, EvMan.PixDown, EvMan.PixLoc);

            Selection.OnRefresh();
        }

        /// <summary>
        /// Converts the clip rectangle to WGS once so each vertex can be tested against it and
        /// off-screen vertices skipped.
        /// </summary>
        private void RenderSelectedPoly(Graphics g, Transform ToScr)
        {
            if (Selection.Poly == null) return;
            MBR scrWGS = ToScr.Inverse(new MBR(
                new Pt(g.ClipBounds.X, g.ClipBounds.Y), 
                new Pt(g.ClipBounds.X + g.ClipBounds.Width, g.ClipBounds.Y + g.ClipBounds.Height)));

            for (int i = 0; i < ((MapPolygon)Selection.Poly).AllRings.Count; ++i)
                RenderRingPoints(((MapPolygon)Selection.Poly).AllRings[i], g, scrWGS, ToScr, i);
        }

        /// <summary>
        /// Ordinary vertices are 4-pixel black squares; the selected one is a 6-pixel square filled
        /// with the polygon's fill colour and outlined in dark grey.
        /// </summary>
        private void RenderRingPoints(Ring r, Graphics g, MBR scrWGS, Transform ToScr, int ARingNo)
        {
            for (int i = 0; i < r.Count; ++i)//draw ring points as black
            {
                if (scrWGS.IsInside(r[i]))
                {
                    Pt v = ToScr.Direct(r[i]);
                    if (ARingNo == Selection.RingIdx && i == Selection.PtIdx)
                    {
                        using (SolidBrush Brush = new SolidBrush(Selection.Poly.Style.FillColor))
                            g.FillRectangle(Brush, (float)(v.x - 3), (float)(v.y - 3), 6, 6);
                        g.DrawRectangle(Pens.DarkGray, (float)(v.x - 3), (float)(v.y - 3), 6, 6);
                    }
                    else
                        g.FillRectangle(Brushes.Black, (float)(v.x - 2), (float)(v.y - 2), 4, 4);
                } //draw slected point as bordered square

                // Tested inside the loop, so the candidate circle is drawn once, when i reaches
                // the segment index in the selected ring. PtNewPix is already in pixels, so it is
                // drawn without a transform and without the clip test.
                if (ARingNo == Selection.RingIdx && i == Selection.SegmentIdx && Selection.PtNewPix != null)
                     //draw possible new Pt as circle
                {
                    using (SolidBrush Brush = new SolidBrush(Selection.Poly.Style.FillColor))
                        g.FillEllipse(Brush, (float)(Selection.PtNewPix.x - 3), (float)(Selection.PtNewPix.y - 3), 6, 6);
                    g.DrawEllipse(Pens.DarkGray, (float)(Selection.PtNewPix.x - 3), (float)(Selection.PtNewPix.y - 3), 6, 6);
                }
            }
        }
        #endregion
    }
}

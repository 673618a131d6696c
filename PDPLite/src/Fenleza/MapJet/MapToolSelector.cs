/*
 * Selects a polygon in the editor's selected polygon layer with a left click and marks its
 * vertices; left drags pan the view and right drags zoom to a rectangle. A context menu, built on
 * the first connect, offers Delete and Deselect, enabled only while something is selected, and the
 * Del key also deletes.
 */
using System;
using Fenleza.Map;
using System.Windows.Forms;
using System.Drawing;
using Fenleza.MapJet.Properties;

namespace Fenleza.MapJet
{
    class MapToolSelector : MapTool
    {
        private enum STMode
        {
           JustSurf, Pan, DragZoom, DragSelection
        }


        ContextMenuStrip cmSelector;
        ToolStripMenuItem miDeleteObject;
        ToolStripMenuItem miDeselectObject;

        ToolStripMenuItem miCloneObject;

        /// <summary>
        /// The polygon whose vertices are marked and that Delete acts on; null means nothing is
        /// selected.
        /// </summary>
        SpatialObject SelectedPoly;

        /// <summary>
        /// Pixel position of the previous drag event, so each Fly applies only the movement since
        /// then.
        /// </summary>
        Pt lastDrag;

        private void CreateMenu()
        {
            cmSelector = new ContextMenuStrip();

            miDeleteObject = new ToolStripMenuItem("Delete Object (Del)");
            miDeleteObject.Name = "miDeleteObject";
            miDeleteObject.Click += new EventHandler(miDeleteObject_Click);
            
            miDeleteObject.Image = Resources.Trash;

            cmSelector.Items.Add(miDeleteObject);

            miDeselectObject = new ToolStripMenuItem("Deselect");
            miDeselectObject.Name = "miDeselect";
            miDeselectObject.Click += new EventHandler(miDeselectObject_Click);
            miDeselectObject.Image = Resources.Cancel;
            
            cmSelector.Items.Add(miDeselectObject);

        }

        private void UpdateMenu()
        {
            if (SelectedPoly == null) {
                miDeleteObject.Enabled = false;
                miDeselectObject.Enabled = false;
            } else {
                miDeleteObject.Enabled = true;
                miDeselectObject.Enabled = true;
            }
        }


        void miDeleteObject_Click(object sender, EventArgs e)
        {
            DeleteSelectedPoly();
        }

        void miDeselectObject_Click(object sender, EventArgs e)
        {
            SelectedPoly = null;
            UpdateMenu();
            ED.Invalidate();
        }

        /// <summary>
        /// Copies the selection, shifts every vertex of every ring by the WGS84 offset matching 50
        /// pixels at the current scale, adds the copy to the selected layer and selects it.
        /// </summary>
        void miCloneObject_Click(object sender, EventArgs e)
        {
            if (SelectedPoly != null)
            {
                SpatialObject p = SelectedPoly.Clone() as SpatialObject;

                // The difference of two inverted screen points gives the shift in map units; e.g.
                // if one pixel spans 0.001 degrees, the shift is 0.05 in each axis.
                Pt pScrOrigin = ToScr.Inverse(new Pt(0, 0));
                Pt pScrShifted = ToScr.Inverse(new Pt(50, 50));

                Pt ShiftWGS = pScrShifted - pScrOrigin;

                for (int j = 0; j < p.AllRings.Count; j++)
                {
                    Ring r = p.AllRings[j];
                    for (int k = 0; k < r.Count; k++)
                        r[k] += ShiftWGS;
                }

                (ED.SelectedLayer as PolygonLayer).Add(p);

                SelectedPoly = p;
                ED.Invalidate();

            }
        }

        #region MapTool Overrides

        public override string Name
        {
            get { return "Selection Tool"; }
        }


        public override void Connect(MapEditor AControl)
        {
            base.Connect(AControl);

            EvMan.RightUp += new EventMan.ToolStateEventHandler(RightUp);
            EvMan.DragRight += new EventMan.ToolStateEventHandler(DragRight);

            EvMan.LeftDown += new EventMan.ToolStateEventHandler(LeftDown);
            EvMan.LeftUp += new EventMan.ToolStateEventHandler(LeftUp);
            EvMan.DragLeft += new EventMan.ToolStateEventHandler(DragLeft);

            EvMan.ContextMenu += new EventMan.ToolStateEventHandler(ContextMenu);

            ED.OnKey += new MapEditor.KeyEventHandler(OnKey);
            
            SetCursor("Selector");

            EvMan.Mode = ToolMode.Surf;

            if (cmSelector == null)
                CreateMenu();

            UpdateMenu();

        }

        public override void Disconnect()
        {
            // The key handler is attached to the editor in Connect and detached here.
            ED.OnKey -= new MapEditor.KeyEventHandler(OnKey);
            base.Disconnect();
        }

        void RightUp()
        {
            EvMan.Mode = ToolMode.Surf;
            SetCursor("Selector");

            // Drags of 2 pixels or less count as a click and do not zoom.
            if (EvMan.PixDistanceDragged > 2)
            {
                ZoomTo(EvMan.PixDown, EvMan.PixLoc);
                Refresh();
            }
        }

        void DragRight()
        {

            // Only the cursor changes; Render draws the zoom rectangle while the right button is
            // held.
            if (ED.Cursor != MapCursors.Get("ZoomIn"))
                SetCursor("ZoomIn");

            Refresh();
        }


        void LeftDown()
        {
            lastDrag = EvMan.PixLoc.Clone();
        }


        void DragLeft()
        {
            Fly(lastDrag, EvMan.PixLoc);
            lastDrag = EvMan.PixLoc.Clone();
        }

        void LeftUp()
        {
            // A drag over 2 pixels was a pan, so the selection is kept.
            if (EvMan.PixDistanceDragged > 2)
                return;
           
            // A miss, or a selected layer that is not a polygon layer, yields null and clears the
            // selection.
            SelectedPoly = SelectAt(EvMan.WGSLoc) as SpatialObject;

            UpdateMenu();
            ED.Invalidate();

        }

        void ContextMenu()
        {
             // Shows the menu at the mouse's pixel position within the editor.
             cmSelector.Show(ED, (Point)EvMan.PixLoc);
        }


        void OnKey(int AKeyCode, Keys KeyData)
        {
             switch (AKeyCode)
             {
                 case CtrlKeys.Del:
                     DeleteSelectedPoly();
                     break;

             }

        }

        public override void Render(System.Drawing.Graphics g, Transform ToScreen)
        {
            RenderSelectedPoly(g, ToScreen);

            if (EvMan.Right)
                DrawZoomRect(g, EvMan.PixDown, EvMan.PixLoc);
        }

        #endregion


        void RenderSelectedPoly(Graphics g, Transform ToScr)
        {
            if (SelectedPoly == null)
                return;

            MBR scrWGS = ToScr.Inverse(
                new MBR(
                    new Pt(g.ClipBounds.X, g.ClipBounds.Y),
                    new Pt(g.ClipBounds.X + g.ClipBounds.Width, g.ClipBounds.Y + g.ClipBounds.Height)
                ));

            // The boundary is marked first, then each ring the object enumerates when it has
            // holes.
            RenderRingPoints(SelectedPoly.Boundary, g, scrWGS, ToScr);

            if (SelectedPoly.HaveHoles)
            {
                foreach (Ring r in SelectedPoly)
                    RenderRingPoints(r, g, scrWGS, ToScr);
            }
        }

        void RenderRingPoints(Ring r, Graphics g,
                    MBR scrWGS, Transform ToScr)
        {
            for (int k = 0; k < r.Count; k++)
            {
                if (scrWGS.IsInside(r[k]))
                {
                    Pt pPix = ToScr.Direct(r[k]);
                    // Selected vertices are hollow 4×4 squares, drawn only for points inside the
                    // clip area.
                    g.DrawRectangle(Pens.Black, (float)(pPix.x - 2), (float)(pPix.y - 2), 4, 4);
                }
            }
        }

        private object SelectAt(Pt loc)
        {
            object pobj = null;
                 
            if (ED.SelectedLayer is PolygonLayer)
            {

                PolygonLayer pl = ED.SelectedLayer as PolygonLayer;
                    
                pobj = pl.SelectAt(loc);
               
            }


            return pobj;

        }

        void DeleteSelectedPoly()
        {
            // Deleting needs a selection and a polygon layer; it pushes nothing onto the undo
            // stack.
            if (SelectedPoly != null && ED.SelectedLayer is PolygonLayer)
            {
                (ED.SelectedLayer as PolygonLayer).Delete(SelectedPoly);
                SelectedPoly = null;
                UpdateMenu();
                ED.Invalidate();
            }
        }

        void PushDeletePoly()
        {
        }

    }
}

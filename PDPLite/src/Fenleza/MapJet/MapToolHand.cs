/*
 * Pan tool: a left drag moves the view with the mouse, and a right drag draws a rectangle that the
 * view zooms to on release.
 */
using Fenleza.Map;
using System.Windows.Forms;
using System.Drawing;

namespace Fenleza.MapJet
{
    class MapToolHand : MapTool 
    {

        /// <summary>
        /// Pixel position of the previous drag event; it is reset after each step, so Fly only gets
        /// the movement since then.
        /// </summary>
        Pt lastDrag;

        public override string Name
        {
            get { return "Drag View"; }
        }

        
        public override void Connect(MapEditor AControl)
        {
            base.Connect(AControl);

            EvMan.DragLeft += new EventMan.ToolStateEventHandler(DragLeft);
            EvMan.DragRight += new EventMan.ToolStateEventHandler(DragRight);

            EvMan.RightDown += new EventMan.ToolStateEventHandler(RightDown);
            EvMan.RightUp += new EventMan.ToolStateEventHandler(RightUp);

            EvMan.LeftDown += new EventMan.ToolStateEventHandler(LeftDown);


            SetCursor("Hand");
        }

        

        public override void Render(System.Drawing.Graphics g, Transform ToScreen)
        {

            if (EvMan.Right)
                DrawZoomRect(g, EvMan.PixDown, EvMan.PixLoc);

        }

        void RightDown()
        {
            SetCursor("ZoomIn");
            // DragZoom mode lasts until RightUp, which zooms to the rectangle from the press point
            // to the release point and restores the hand cursor.
            EvMan.Mode = ToolMode.DragZoom;
        }

        void RightUp()
        {
            EvMan.Mode = ToolMode.Surf;
            ZoomTo(EvMan.PixDown, EvMan.PixLoc);
            SetCursor("Hand");
            ED.Invalidate();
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

        void DragRight()
        {
            // Only repaints, so Render redraws the rectangle at the new mouse position.
            ED.Invalidate();
        }



    }
}

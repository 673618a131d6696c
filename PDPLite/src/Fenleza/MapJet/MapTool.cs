/*
 * Base for map mouse tools bound to one MapEditor. Connect stores the editor, its lock and unlock
 * handlers and its cursor, and creates an EventMan on the editor whose Undo event pops the
 * editor's undo stack. Disconnect restores the cursor and drops EvMan and ED, so every member that
 * reads ED needs Connect first. Fly and ZoomTo turn pixel points into WGS through the inverse of
 * the editor's transform, then move or fit the view.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Fenleza.Map;

namespace Fenleza.MapJet
{
	/// <summary>
	/// MapTool is a model of a map mouse action. Various tools implement MapTool interface.
	/// </summary>
	public abstract class MapTool
	{
		/// <summary>
		/// Name of the tool
		/// </summary>
		public abstract string Name { get; }

		/// <summary>
		/// Set/get MapViewState of the map
		/// </summary>
		public MapViewState ViewState
		{
			get
			{
				return ED.ViewState;
			}
			set
			{
				ED.ViewState = value;
			}
		}

		/// <summary>
		/// Tool draw to the Graphics device
		/// </summary>
		public abstract void Render(Graphics g, Transform ToScreen);

		public delegate void MapToolEvent(string AToolName);
		public MapEditor ED;
		protected MapToolEvent LockScreen;
		protected MapToolEvent UnlockScreen;
		protected Cursor OldCursor;
		protected EventMan EvMan;

		public virtual void Connect(MapEditor AControl)
		{
			ED = AControl;
			LockScreen = ED.OnLockScreen;
			UnlockScreen = ED.OnUnlockScreen;
			OldCursor = ED.Cursor;

			EvMan = new EventMan();
			EvMan.Connect(ED);
			EvMan.Undo += Undo;
		}

		public virtual void Disconnect()
		{
			EvMan.Disconnect(ED);
			ED.Cursor = OldCursor;
			EvMan = null;
			ED = null;
		}

		public static void DrawZoomRect(Graphics g, Pt p0, Pt p1)
		{
			PointF[] points = new PointF[4];
			points[0] = (PointF)p0;
			points[2] = (PointF)p1;
			// The given points are opposite corners, and these two lines build the other two:
			// (10,20) and (50,80) add (10,80) and (50,20).
			points[1] = new PointF(points[0].X, points[2].Y);
			points[3] = new PointF(points[2].X, points[0].Y);
			using (GraphicsPath path = new GraphicsPath())
			using (HatchBrush brush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black,Color.White))
			using (Pen pen = new Pen(brush, 3.0f))
			{
				path.StartFigure();
				path.AddPolygon(points);
				path.CloseFigure();
				g.DrawPath(pen, path);
			}
		}

		protected void SetCursor(string AName)
		{
			ED.Cursor = MapCursors.Get(AName);
		}

		protected void Fly(Pt PixPt0, Pt PixPt1)
		{
			Transform ToScr = ED.WGSToScr;
			if (ToScr != null)
			{
				Pt WgsPt1 = ToScr.Inverse(PixPt1);
				Pt WgsPt0 = ToScr.Inverse(PixPt0);
				Pt WgsDelta = WgsPt1 - WgsPt0;
				// The centre moves against the drag so the map follows the mouse, since pixel x
				// grows with longitude: dragging right moves the centre west.
				ED.FlyTo(ED.WGSCenter - WgsDelta);
				ED.Invalidate();
			}
		}

		protected void ZoomTo(Pt PixPt0, Pt PixPt1)
		{
			Transform ToScr = ED.WGSToScr;
			Pt WGSPt0 = ToScr.Inverse(PixPt0);
			Pt WGSPt1 = ToScr.Inverse(PixPt1);
			MBR r = new MBR(WGSPt0, WGSPt1);
			ED.FlyTo(r.Center);
			ED.ZoomTo(r);
		}

		protected void Refresh()
		{
			ED.Invalidate();
		}

		protected virtual void Undo()
		{
			if (ED.UndoStack.Count > 0)
			{
				// When an entry's Undo returns false, the whole stack is cleared, so no remaining
				// entry is applied after it.
				bool res = ED.UndoStack.Pop().Undo(ED);
				if (res == false)
					ED.UndoStack.Clear();
				Refresh();
			}
			else
				MessageBox.Show(MapJet.Properties.Resources.STR_NOTHING_TO_UNDO, MapJet.Properties.Resources.STR_PROBLEM, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		protected Transform ToScr
		{
			get
			{
				return ED.WGSToScr;
			}
		}

	} // class MapTool
}

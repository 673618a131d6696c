/*
 * The map control. It holds the map (a MapGroup of layers), the view (WGS centre and resolution in
 * degrees of latitude per pixel) and the WGS-to-pixels transform built from them, north up, with
 * longitude shrunk by the cosine of the centre latitude. Every zoom, pan or resize rebuilds the
 * transform and raises TransformChanged, which the tools' EventMan follows. SelectTool takes a tool
 * from the MapTools registry and connects it to this control. Painting draws each visible layer
 * through Jet, going into MapGroups itself (Jet has no renderer for groups), then the tool.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Fenleza.Map;

namespace Fenleza.MapJet
{
	public class MapEditor : UserControl
	{
		public delegate void TransformChangedEventHandler(Transform AWGSToScr);
		public delegate void KeyEventHandler(int AKeyCode, Keys AKeyData);

		public event TransformChangedEventHandler TransformChanged;
		public event KeyEventHandler OnKey;

		/// <summary>
		/// ZoomIn divides the resolution by this factor, ZoomOut multiplies it.
		/// </summary>
		const double ZoomFactor = 2.0;

		MapGroup _Map;
		Pt _WGSCenter;
		double _Resolution;
		Transform _WGSToScr;
		MapTool _Tool;
		IMapLayer _SelectedLayer;
		object _SelectedObject;
		Stack<MapAction> _UndoStack;
		bool _Locked;

		public MapEditor()
		{
			_Map = new MapGroup();
			_WGSCenter = new Pt(0, 0);
			_Resolution = 1.0;
			_UndoStack = new Stack<MapAction>();
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			UpdateTransform();
		}

		public MapGroup Map
		{
			get { return _Map; }
		}

		public IMapLayer this[string ALayerName]
		{
			get { return _Map[ALayerName]; }
		}

		public void Add(IMapLayer ALayer)
		{
			_Map.Add(ALayer);
			Invalidate();
		}

		public bool Contains(string ALayerName)
		{
			return _Map.Contains(ALayerName);
		}

		/// <summary>
		/// The WGS-to-pixels transform of the current view; its Inverse maps pixels to WGS.
		/// </summary>
		public Transform WGSToScr
		{
			get { return _WGSToScr; }
		}

		public Pt WGSCenter
		{
			get { return _WGSCenter.Clone(); }
		}

		/// <summary>
		/// A new snapshot of the view on every read, so an undo entry keeps the view it saw.
		/// </summary>
		public MapViewState ViewState
		{
			get
			{
				MapViewState mvs = new MapViewState(_WGSCenter, _Resolution);
				if (_SelectedLayer != null)
					mvs.SelectedLayerUID = _SelectedLayer.UID;
				return mvs;
			}
			set
			{
				if ((object)value == null)
					return;
				// Groups keep an empty UID, so an empty UID names no layer.
				IMapLayer l = value.SelectedLayerUID == Guid.Empty ? null : _Map.GetLayer(value.SelectedLayerUID);
				if (l != null)
					_SelectedLayer = l;
				_WGSCenter = value.WGSCenter.Clone();
				_Resolution = value.Resolution;
				UpdateTransform();
			}
		}

		public IMapLayer SelectedLayer
		{
			get { return _SelectedLayer; }
			set
			{
				_SelectedLayer = value;
				Invalidate();
			}
		}

		public object SelectedObject
		{
			get { return _SelectedObject; }
		}

		public bool IsMapObjectSelected
		{
			get { return _SelectedObject != null; }
		}

		public void SelectMapObject(object AnObject)
		{
			_SelectedObject = AnObject;
			Invalidate();
		}

		public Stack<MapAction> UndoStack
		{
			get { return _UndoStack; }
		}

		/// <summary>
		/// Tool names: "Drag View", "Selection Tool", "Shape Tool", "Create Shape", "Create Hole".
		/// </summary>
		public void SelectTool(string AToolName)
		{
			_Tool = MapTools.Select(AToolName);
			if (_Tool != null)
				_Tool.Connect(this);
			Invalidate();
		}

		public void OnLockScreen(string AToolName)
		{
			_Locked = true;
		}

		public void OnUnlockScreen(string AToolName)
		{
			_Locked = false;
			Invalidate();
		}

		public void FlyTo(Pt AWGSCenter)
		{
			_WGSCenter = AWGSCenter.Clone();
			UpdateTransform();
		}

		/// <summary>
		/// Centres the box and fits it into the control. A missing or empty box leaves the view.
		/// </summary>
		public void ZoomTo(MBR AWGSBox)
		{
			if (AWGSBox == null || !(AWGSBox.Width >= 0 && AWGSBox.Height >= 0))
				return;
			_WGSCenter = AWGSBox.Center;
			double res = Math.Max(AWGSBox.Width * LngFactor / ViewWidth, AWGSBox.Height / ViewHeight);
			if (res > 0)
				_Resolution = res;
			UpdateTransform();
		}

		/// <summary>
		/// Fits the whole map, then zooms in by AScale (1.0 shows the whole map).
		/// </summary>
		public void ZoomTo(double AScale)
		{
			ZoomTo(_Map.MbrWGS);
			if (AScale > 0)
			{
				_Resolution /= AScale;
				UpdateTransform();
			}
		}

		public void ZoomIn()
		{
			_Resolution /= ZoomFactor;
			UpdateTransform();
		}

		public void ZoomOut()
		{
			_Resolution *= ZoomFactor;
			UpdateTransform();
		}

		int ViewWidth
		{
			get { return Math.Max(ClientSize.Width, 1); }
		}

		int ViewHeight
		{
			get { return Math.Max(ClientSize.Height, 1); }
		}

		double LngFactor
		{
			get { return Math.Cos(_WGSCenter.rLat); }
		}

		void UpdateTransform()
		{
			double sy = 1 / _Resolution;
			double sx = sy * LngFactor;
			Pt offset = new Pt(ViewWidth / 2.0 - _WGSCenter.x * sx, ViewHeight / 2.0 + _WGSCenter.y * sy);
			_WGSToScr = new TrSS(offset, new Pt(sx, -sy));
			if (TransformChanged != null)
				TransformChanged(_WGSToScr);
			Invalidate();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			UpdateTransform();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			base.OnMouseDown(e);
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (OnKey != null)
				OnKey((int)e.KeyCode, e.KeyData);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_Locked)
				return;
			RenderGroup(e.Graphics, _Map);
			if (_Tool != null && _Tool.ED == this)
				_Tool.Render(e.Graphics, _WGSToScr);
		}

		void RenderGroup(Graphics g, MapGroup AGroup)
		{
			foreach (IMapLayer l in AGroup)
			{
				if (l is MapGroup)
				{
					if ((l as MapGroup).Visible)
						RenderGroup(g, l as MapGroup);
				}
				else if (l is IMapVisibleLayer)
					Jet.Render(g, l as IMapVisibleLayer, _WGSToScr);
			}
		}
	}
}

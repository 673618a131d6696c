/*
 * Tracks mouse buttons, pointer position and modifier keys on a MapEditor and turns them into
 * parameterless events for the editing tools. Connect subscribes to the editor's mouse, key and
 * transform events, and it must run before any WGS property is read, because those properties
 * invert the stored transform. Each raw handler first updates the shared press point, current
 * point and button flags, and only then raises the tool events. Handlers therefore read positions
 * through the properties rather than from event arguments. A right press counts as a drag only
 * after moving more than Tolerance pixels, while a left press becomes a drag on any move.
 */
using Fenleza.Map;

namespace Fenleza.MapJet{
public enum ToolMode{
	Surf,
	Pan,
	DragZoom,
	DragSelection,
	DragPoint
}

public enum MouseMode{
	Surf,
	LeftDown,
	RightDown,
	LeftDrag,
	RightDrag
}

public class EventMan {
	public delegate void ToolStateEventHandler();
	protected ToolMode _PrevMode;
	protected ToolMode _Mode;
	MouseMode _MM;
	protected Transform _ToScr;//Функция преобразования в экранные пиксели
	Pt _PixLoc;
	Pt _PixDown;
	bool _Left;
	bool _Right;
	bool _Shift;
	bool _Alt;
	bool _Ctrl;
	/// <summary>
	/// Pixel distance a right-button press must move from the press point before it becomes a drag.
	/// </summary>
	protected double Tolerance = 2; 
	public ToolMode Mode{
		get { return _Mode; }
		// Every assignment overwrites PrevMode, even when it sets the same mode again, so setting
		// a mode twice loses the earlier one.
		set {
			_PrevMode = _Mode;
			_Mode = value;
		}
	}
	public ToolMode PrevMode{
		get { return _PrevMode; }
	}
	MouseMode MM{
		get { return _MM; }
	}
	public Transform ToScr{
		get { return _ToScr; }
	}
	public Pt PixLoc{
		get { return _PixLoc; }
	}
	public Pt WGSLoc{
		get { return _ToScr.Inverse(_PixLoc); }
	}
	public Pt PixDown{
		get { return _PixDown; }
	}
	public Pt WGSDown{
		get { return _ToScr.Inverse(_PixDown); }
	}
	/// <summary>
	/// Puts the press point in the min fields and the current point in the max fields without
	/// sorting, so a drag up or to the left gives xmin greater than xmax.
	/// </summary>
	public MBR PixDrag{
		get {
			MBR mbr = new MBR();
			mbr.xmin = _PixDown.x;
			mbr.ymin = _PixDown.y;
			mbr.xmax = _PixLoc.x;
			mbr.ymax = _PixLoc.y;
			return mbr;
		}
	}
	public MBR WGSDrag{
		get { return _ToScr.Inverse(PixDrag); }
	}
	public double PixDistanceDragged{
		get { return (_PixLoc - _PixDown).Norm; }
	}
	public bool Left{ get { return _Left; } }
	public bool Right{ get { return _Right; } }
	public bool Shift{ get { return _Shift; } }
	public bool Alt{ get { return _Alt; } }
	public bool Ctrl{ get { return _Ctrl; } }
	public EventMan (){
		Mode = ToolMode.Surf;
		_PixLoc = new Pt();
		_PixDown = new Pt();
	}
	public void Connect(MapEditor AnEditor){
		AnEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(OnMouseDown);
		AnEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(OnMouseUp);
		AnEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMouseMove);
		AnEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(OnKeyDown);
		AnEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(OnKeyUp);
		_ToScr = AnEditor.WGSToScr;
		AnEditor.TransformChanged += new MapEditor.TransformChangedEventHandler(OnTransformChanged);
	}
	/// <summary>
	/// Handlers are removed with fresh delegate instances, which works because delegate equality
	/// compares target and method. Every tool event is also emptied, so subscribers left from the
	/// previous tool stop receiving events.
	/// </summary>
	public void Disconnect(MapEditor AnEditor){
		AnEditor.MouseDown -= new System.Windows.Forms.MouseEventHandler(OnMouseDown);
		AnEditor.MouseUp -= new System.Windows.Forms.MouseEventHandler(OnMouseUp);
		AnEditor.MouseMove -= new System.Windows.Forms.MouseEventHandler(OnMouseMove);
		AnEditor.KeyDown -= new System.Windows.Forms.KeyEventHandler(OnKeyDown);
		AnEditor.KeyUp -= new System.Windows.Forms.KeyEventHandler(OnKeyUp);
		AnEditor.TransformChanged -= new MapEditor.TransformChangedEventHandler(OnTransformChanged);
		ContextMenu = null;
		Undo = null;
		DragLeft = null;
		DragRight = null;
		DragLeftFinished = null;
		DragRightFinished = null;
		Surf = null;
		LeftDown = null;
		LeftUp = null;
		RightDown = null;
		RightUp = null;
		MouseDown = null;
		MouseUp = null;
	}
	protected void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
		_PixDown.x = e.Location.X;
		_PixDown.y = e.Location.Y;
		// The current point is reset to the press point, so PixDrag is empty and
		// PixDistanceDragged is zero until the next move.
		_PixLoc.x = _PixDown.x;
		_PixLoc.y = _PixDown.y;
		if ( e.Button == System.Windows.Forms.MouseButtons.Left ) {
			_MM = MouseMode.LeftDown;
			_Left = true;
		}
		else if ( e.Button == System.Windows.Forms.MouseButtons.Right ) {
			_MM = MouseMode.RightDown;
			_Right = true;
		}
		// Tests the flags rather than e.Button, so a right press while the left button is still
		// held also raises LeftDown.
		if ( _Left && LeftDown != null ){
			LeftDown();
		}
		if ( _Right && RightDown != null ){
			RightDown();
		}
		if ( MouseDown != null ){
			MouseDown();
		}
	}
	protected void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e){
		_PixLoc.x = e.Location.X;
		_PixLoc.y = e.Location.Y;
		// Drag state is captured before the reset, so releasing the right button after a drag does
		// not raise ContextMenu.
		bool IsDrag = ( _MM == MouseMode.LeftDrag || _MM == MouseMode.RightDrag );
		_MM = MouseMode.Surf;
		if ( e.Button == System.Windows.Forms.MouseButtons.Left ) {
			_Left = false;
		}
		else if ( e.Button == System.Windows.Forms.MouseButtons.Right ) {
			_Right = false;
		}
		if ( MouseUp != null ){
			MouseUp();
		}
		if ( ContextMenu != null && !IsDrag && e.Button == System.Windows.Forms.MouseButtons.Right ){
			ContextMenu();
		}
		if ( e.Button == System.Windows.Forms.MouseButtons.Left && LeftUp != null ){
			LeftUp();
		}
		if ( e.Button == System.Windows.Forms.MouseButtons.Right && RightUp != null ){
			RightUp();
		}
	}
	protected void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
		_PixLoc.x = e.Location.X;
		_PixLoc.y = e.Location.Y;
		// A held left button marks a drag on any move, whereas the right button needs distance: a
		// right press at (100,100) that moves to (103,100) is 3 pixels away, which exceeds
		// Tolerance 2, so it switches to RightDrag.
		if ( _Left ) {
			_MM = MouseMode.LeftDrag;
		}
		else if ( _Right && _MM != MouseMode.RightDrag && _PixDown.EvaluateDistance(_PixLoc) > Tolerance ){
			_MM = MouseMode.RightDrag;
		}
		if ( _MM == MouseMode.LeftDrag && DragLeft != null ){
			DragLeft();
		}
		if ( _MM == MouseMode.RightDrag && DragRight != null ){
			DragRight();
		}
		if ( _MM == MouseMode.Surf && Surf != null ){
			Surf();
		}
	}
	void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e){
		if ( e.Alt ) {
			_Alt = true;
		}
		if ( e.Control ) {
			_Ctrl = true;
		}
		if ( e.Shift ) {
			_Shift = true;
		}
	}
	void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e){
		// Checked before this same release clears the modifier flags, so releasing Z while Ctrl is
		// recorded raises Undo.
		if ( Undo != null && _Ctrl && e.KeyCode == System.Windows.Forms.Keys.Z ){
			Undo();
		}
		if ( !e.Alt ) {
			_Alt = false;
		}
		if ( !e.Control ) {
			_Ctrl = false;
		}
		if ( !e.Shift ) {
			_Shift = false;
		}
	}
	protected void OnTransformChanged (Transform wgs2scr){
		_ToScr = wgs2scr;
	}
	/// <summary>
	/// Shifts the current pixel location by (APixTolerance, APixTolerance), maps that point back to
	/// map units and returns its distance from WGSLoc, so the result depends on where the pointer
	/// is.
	/// </summary>
	public double GetWGSTolerance(double APixTolerance){
		// преобразует из пиксельных в координатные единицы
		Pt po = this.PixLoc + new Pt(APixTolerance, APixTolerance);
		Pt co = this.ToScr.Inverse(po);
		return (co - this.WGSLoc).Norm;
	}
	public event ToolStateEventHandler ContextMenu;
	public event ToolStateEventHandler Undo;
	public event ToolStateEventHandler DragLeft;
	public event ToolStateEventHandler DragRight;
	public event ToolStateEventHandler DragLeftFinished;
	public event ToolStateEventHandler DragRightFinished;
	public event ToolStateEventHandler Surf;
	public event ToolStateEventHandler LeftDown;
	public event ToolStateEventHandler LeftUp;
	public event ToolStateEventHandler RightDown;
	public event ToolStateEventHandler RightUp;
	public event ToolStateEventHandler MouseDown;
	public event ToolStateEventHandler MouseUp;
}

}

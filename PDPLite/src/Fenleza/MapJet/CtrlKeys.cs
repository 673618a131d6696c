/*
 * Stores Windows Forms key codes as int constants, so they can be compared with raw integer key
 * values or used directly as switch labels.
 */
using System.Windows.Forms;
using Fenleza.Map;

namespace Fenleza.MapJet {
public static class CtrlKeys {
	/// <summary>
	/// Uses Keys.ShiftKey, the code of the Shift key itself, not the Shift modifier flag.
	/// </summary>
	public const int Shift = (int) System.Windows.Forms.Keys.ShiftKey;
	public const int PgUp = (int) System.Windows.Forms.Keys.PageUp;
	public const int PgDown = (int) System.Windows.Forms.Keys.PageDown;
	public const int Left = (int) System.Windows.Forms.Keys.Left;
	public const int Up = (int) System.Windows.Forms.Keys.Up;
	public const int Right = (int) System.Windows.Forms.Keys.Right;
	public const int Down = (int) System.Windows.Forms.Keys.Down;
	public const int Ins = (int) System.Windows.Forms.Keys.Insert;
	public const int Del = (int) System.Windows.Forms.Keys.Delete;
}

}

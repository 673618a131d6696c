/*
 * Lists the control parts and states that SaveSystemTheme turns into resource entries, and each
 * member's name is used unchanged as the key prefix. ThemePart drives the first pass, where each
 * member maps to a style-text section and a frame. ThemePartEx drives the second pass of colours
 * and shell-markup rules. Both are walked in declaration order. Five Background names appear in
 * both enums, which is why the first pass skips them.
 */
namespace Xceed.SmartUI.UIStyle.Win32
{
	/// <summary>
	/// Image and border skins. The frame each state member reads from its shared strip is set in
	/// SaveSystemTheme, not by the member's numeric value.
	/// </summary>
	internal enum ThemePart
	{
		/// <summary>
		/// Skipped by the first pass, as are the Background members shared with ThemePartEx.
		/// </summary>
		None,
		RebarBackground,
		NormalGroupHeaderBackground,
		NormalGroupCollapse,
		NormalGroupCollapseOver,
		NormalGroupExpand,
		NormalGroupExpandOver,
		NormalGroupPanelBackground,
		SpecialGroupHeaderBackground,
		SpecialGroupCollapse,
		SpecialGroupCollapseOver,
		SpecialGroupExpand,
		SpecialGroupExpandOver,
		ExplorerTaskPaneBackground,
		SpecialGroupPanelBackground,

		ProgressBar,
		ProgressChunk,

		ListBoxBorder,

		TextBoxBorder,

		ComboBoxBorder,
		ComboBoxBorderDisabled,
		ComboBoxButton,
		ComboBoxButtonOver,
		ComboBoxButtonDown,
		ComboBoxButtonDisabled,

		StatusBarBackground,
		StatusBarGripperPanel,
		StatusBarGripper,

		Tool,
		ToolOver,
		ToolDown,
		ToolChecked,
		ToolCheckedOver,
		ToolMixed,
		ToolMixedOver,
		ToolMixedDown,
		ToolMixedDropDown,
		ToolMixedDropDownOver,
		ToolMixedDropDownDown,

		Panel,
		TabEdge,
		TabBackground,
		TreeExpand,
		TreeCollapse,
		ShortcutBarHeaderBackground,
		ShortcutBarHeaderItem,
		ShortcutBarHeaderItemOver,
		ShortcutBarHeaderItemDown,

		ToolSeparator,//borders only
		ToolSeparatorVertical,//borders only

		ScrollUpButton,
		ScrollUpButtonOver,
		ScrollUpButtonDown,
		ScrollUpButtonDisabled,
		ScrollDownButton,
		ScrollDownButtonOver,
		ScrollDownButtonDown,
		ScrollDownButtonDisabled,
		ScrollLeftButton,
		ScrollLeftButtonOver,
		ScrollLeftButtonDown,
		ScrollLeftButtonDisabled,
		ScrollRightButton,
		ScrollRightButtonOver,
		ScrollRightButtonDown,
		ScrollRightButtonDisabled,
		ScrollShaft,
		ScrollShaftOver,
		ScrollShaftDown,
		ScrollShaftDisabled,
		ScrollShaftVertical,
		ScrollShaftVerticalOver,
		ScrollShaftVerticalDown,
		ScrollShaftVerticalDisabled,
		ScrollThumb,
		ScrollThumbOver,
		ScrollThumbDown,
		ScrollThumbDisabled,
		ScrollThumbVertical,
		ScrollThumbVerticalOver,
		ScrollThumbVerticalDown,
		ScrollThumbVerticalDisabled,
		ScrollGripper,
		ScrollGripperOver,
		ScrollGripperDown,
		ScrollGripperDisabled,
		ScrollGripperVertical,
		ScrollGripperVerticalOver,
		ScrollGripperVerticalDown,
		ScrollGripperVerticalDisabled,
		ScrollBarSizeBox,

		CheckBox,
		CheckBoxOver,
		CheckBoxDown,
		CheckBoxDisabled,
		CheckBoxChecked,
		CheckBoxCheckedOver,
		CheckBoxCheckedDown,
		CheckBoxCheckedDisabled,
		CheckBoxMixed,
		CheckBoxMixedOver,
		CheckBoxMixedDown,
		CheckBoxMixedDisabled,
		RadioButton,
		RadioButtonOver,
		RadioButtonDown,
		RadioButtonDisabled,
		RadioButtonChecked,
		RadioButtonCheckedOver,
		RadioButtonCheckedDown,
		RadioButtonCheckedDisabled,
		GroupBox,

		MDICloseButton,
		MDICloseButtonOver,
		MDICloseButtonDown,
		MDICloseButtonDisabled,
		MDIMinimizeButton,
		MDIMinimizeButtonOver,
		MDIMinimizeButtonDown,
		MDIMinimizeButtonDisabled,
		MDIRestoreButton,
		MDIRestoreButtonOver,
		MDIRestoreButtonDown,
		MDIRestoreButtonDisabled,
	};
	
	/// <summary>
	/// Second-pass entries. The name's suffix (ForeColor, BackColor, BorderColor, Background or
	/// Misc) decides what is extracted, and the name without that suffix becomes the written key.
	/// </summary>
	internal enum ThemePartEx
	{
		None,
		ToolDownForeColor,

		EditDisabledForeColor,
		EditReadOnlyForeColor,
		EditDisabledBackColor,
		EditReadOnlyBackColor,

		SpecialGroupHeaderBackground,
		SpecialGroupPanelBackground,
		/// <summary>
		/// Writes no entry of its own. It only captures a background colour into a variable shared
		/// with the panel background entry.
		/// </summary>
		SpecialGroupPanelWatermarkMisc,

		NormalGroupHeaderBackground,
		NormalGroupPanelBackground,

		ExplorerTaskPaneBackground,
		ExplorerTaskPaneBorderColor,

		SpecialGroupHeaderForeColor,
		SpecialGroupHeaderHoverForeColor,
		SpecialGroupPanelForeColor,
		SpecialGroupPanelHoverForeColor,

		NormalGroupHeaderForeColor,
		NormalGroupHeaderHoverForeColor,
		NormalGroupPanelForeColor,
		NormalGroupPanelHoverForeColor,
	};
}

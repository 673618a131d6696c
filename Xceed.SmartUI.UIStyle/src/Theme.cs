/*
 * Supplies colors and cached skin objects for drawing toolbars, menus, task panes and similar
 * parts in one of several UIStyle values. The constructor fills the color fields once from the
 * current SystemColors. GetThemeColor answers each color query from one of four places, depending
 * on the style and on whether a system theme is available: those fields, fixed per-scheme values,
 * SystemColors, or a ResourceManager. SmartSkin is the entry point for skins: it returns a cached
 * entry from m_skins or calls Add. Add builds the ResourceManager lazily through
 * InitResourceManager, then either parses skin descriptions from resources or, for styles without
 * resources, hands off to AddNonWindowsXP, which builds gradient and solid skins in code.
 * ClearSkins, also run by Dispose, disposes the cached skins and drops the resource manager, so
 * the next request rebuilds both.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Globalization;
using Xceed.Utils.Drawing;
using Xceed.SmartUI.UIStyle.Win32;
using Xceed.SmartUI.UIStyle.SmartSkins;

namespace Xceed.SmartUI.UIStyle
{
	/// <summary>
	/// An instance is tied to one UIStyle for its whole lifetime, because m_uiStyle is assigned
	/// only in the constructor; using a different style takes a new Theme.
	/// </summary>
	public class Theme : IDisposable
	{
		/// <summary>
		/// Null until the first skin, resource color or progress-bar margin request runs
		/// InitResourceManager, and set back to null by ClearSkins. It stays null for styles other
		/// than WindowsXP and ResourceAssembly, and that null is what routes Add to
		/// AddNonWindowsXP.
		/// </summary>
		private ResourceManager m_resourceManager;
		private UIStyle m_uiStyle;
		/// <summary>
		/// Consulted only when the style is ResourceAssembly; if it is null in that style,
		/// InitResourceManager falls back to the resources embedded in this assembly.
		/// </summary>
		private Assembly m_uiStyleResourceAssembly;

		/// <summary>
		/// Cache from ThemePart to SmartSkin. Values may be null: Add stores null when a resource
		/// names no known skin type, so that part keeps resolving to null without rereading
		/// resources until ClearSkins empties the table.
		/// </summary>
		private Hashtable m_skins = new Hashtable();

		/// <summary>
		/// These Color.Empty initializers are overwritten by LoadColors in the constructor; the
		/// fields then hold a snapshot of the system colors taken at that moment and are not
		/// refreshed by ClearSkins.
		/// </summary>
		private Color m_toolBarBackColor = Color.Empty;
		private Color m_toolSeparatorColor = Color.Empty;
		private Color m_toolOverBackColor = Color.Empty;
		private Color m_toolOverForeColor = Color.Empty;
		private Color m_toolDownBackColor = Color.Empty;
		private Color m_toolDownBorderColor = Color.Empty;
		private Color m_toolCheckedBackColor = Color.Empty;
		private Color m_toolCheckedBorderColor = Color.Empty;
		private Color m_toolCheckedForeColor = Color.Empty;
		private Color m_imageShadowColor = Color.Empty;
		private Color m_menuStripColor = Color.Empty;
		private Color m_menuStripExtendColor = Color.Empty;
		private Color m_menuBorderColor = Color.Empty;
		private Color m_tabStripBackColor = Color.Empty;

		/// <summary>
		/// Empty means not yet read. ProgressBarContentMargins repeats the resource lookup on every
		/// get until this holds a non-empty value, and ClearSkins resets it to Empty.
		/// </summary>
		private Margins m_progressBarContentMargins = Margins.Empty;

		/// <summary>
		/// Nothing is loaded from resources here; the resource manager and skins are created on the
		/// first request that needs them.
		/// </summary>
		public Theme( UIStyle uiStyle, Assembly uiStyleResourceAssembly )
		{
			m_uiStyle = uiStyle;
			m_uiStyleResourceAssembly = uiStyleResourceAssembly;

			// Colors are computed once, from the SystemColors current at construction time.
			this.LoadColors();
		}

		/// <summary>
		/// Each ThemeColor maps to a stored field, a fixed value, a SystemColors entry or a
		/// resource entry, depending on m_uiStyle and on whether a system theme is available. A
		/// ThemeColor value with no case below yields Color.Empty.
		/// </summary>
		public Color GetThemeColor( ThemeColor themeColor )
		{
			switch( themeColor )
			{
				case ThemeColor.ImageShadow:
					return m_imageShadowColor;

				case ThemeColor.MenuStrip:
					return m_menuStripColor;

				case ThemeColor.MenuStripExtend:
					return m_menuStripExtendColor;

				case ThemeColor.TabStrip:
					return m_tabStripBackColor;

				// The plain cases return fields filled by LoadColors, so they reflect the system
				// colors at construction time rather than the current ones.
				case ThemeColor.ToolBackgroundChecked:				
					return m_toolCheckedBackColor;

				case ThemeColor.ToolBackgroundDown:
					return m_toolDownBackColor;

				case ThemeColor.ToolBackgroundOver:
					return m_toolOverBackColor;

				case ThemeColor.ToolBar:
					return m_toolBarBackColor;

				case ThemeColor.ToolBorderChecked:
					return m_toolCheckedBorderColor;

				case ThemeColor.ToolBorderDown:
					return m_toolDownBorderColor;

				case ThemeColor.ToolTextChecked:
					return m_toolCheckedForeColor;

				case ThemeColor.ToolTextOver:
					return m_toolOverForeColor;

				// For Office2003 with an active system theme, the Blue, OliveGreen and Silver
				// schemes get fixed separator colors. Any other scheme, and every other style,
				// falls through to the m_toolSeparatorColor field.
				case ThemeColor.ToolSeparator:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 && Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
					{
						switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
						{
							case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
								return Color.FromArgb( 107, 142, 206 );

							case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
								return Color.FromArgb( 99, 130, 90 );

							case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
								return Color.FromArgb( 0x6b, 0x6d, 140 );
						}
					}
					return m_toolSeparatorColor;

				// Unlike ToolSeparator, an unrecognized scheme under Office2003 with a theme gets
				// ActiveCaption darkened rather than a field value. Any style without that
				// combination uses SystemColors.Highlight directly.
				case ThemeColor.ToolBorderOver:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 && Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
					{
						switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
						{
							case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
								return Color.FromArgb( 0, 0, 132 );

							case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
								return Color.FromArgb( 0x39, 0x5d, 0x39 );

							case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
								return Color.FromArgb( 0x4a, 0x49, 0x6b );
						}
						return XceedColor.Dark( SystemColors.ActiveCaption, .47999998927116394 );
					}
					return SystemColors.Highlight;

				// The fixed color applies only to Office2003 with a system theme. Otherwise the
				// highlight color is blended toward the window color with the same arguments
				// LoadColors uses for m_toolOverBackColor.
				case ThemeColor.MenuItemBackgroundOver:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 && Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
					{
						return Color.FromArgb( 0xff, 0xef, 0xc6 );
					}
					return XceedColor.Merge( SystemColors.Highlight, .3f, SystemColors.Window );

				// Office2003 has three tiers: fixed colors for the three named schemes, an
				// ActiveCaption-derived color for any other scheme, and a Control-derived color
				// when no system theme is available. Every other style uses ControlDark.
				case ThemeColor.DropDownMenuBorder:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
					{
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									return Color.FromArgb( 0, 44, 148 );

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									return Color.FromArgb( 0x73, 0x8e, 0x5a );

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									return Color.FromArgb( 0x7b, 0x7d, 0x94 );
							}
							return XceedColor.Dark( SystemColors.ActiveCaption, .37f );
						}
						return XceedColor.Dark( SystemColors.Control, .47999998927116394 );
					}
					return SystemColors.ControlDark;

				// Office2003 and OfficeXP share the Control/Window blend as their fallback, and
				// Whidbey uses Control. WindowsXP uses the system menu color only when a theme is
				// available. WindowsXP without a theme, and any style with no branch here, reach
				// the fixed color at the end.
				case ThemeColor.DropDownMenu:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
					{
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									return Color.FromArgb( 0xf7, 0xf7, 0xf7 );

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									return Color.FromArgb( 0xf7, 0xf7, 0xef );

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									return Color.FromArgb( 0xff, 0xfb, 0xff );

								default:
									return XceedColor.Merge( SystemColors.Control, 0.15000000596046448, SystemColors.Window );
							}
						}
						return XceedColor.Merge( SystemColors.Control, 0.15000000596046448, SystemColors.Window );
					}
					else if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.OfficeXP )
					{
						return XceedColor.Merge( SystemColors.Control, 0.15000000596046448, SystemColors.Window );
					}
					else if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Whidbey )
					{
						return SystemColors.Control;
					}
					else if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP )
					{
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							return SystemColors.Menu;
						}
					}
					return Color.FromArgb( 0xfc, 0xfc, 0xf9 );

				// Black is forced only for WindowsXP without a system theme. Themed WindowsXP and
				// the non-Office styles use the system menu text color.
				case ThemeColor.DropDownMenuText:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.OfficeXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
					{
						return SystemColors.WindowText;
					}
					else if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP )
					{
						if( !Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							return Color.Black;
						}
					}
					return SystemColors.MenuText;

				// Delegating keeps menu separators identical to toolbar separators in both Office
				// styles, including the per-scheme overrides in the ToolSeparator case.
				case ThemeColor.MenuSeparator:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.OfficeXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
					{
						return this.GetThemeColor( Xceed.SmartUI.UIStyle.ThemeColor.ToolSeparator );
					}
					return m_menuBorderColor;

				// The fixed check-item colors apply only under Office2003 with a system theme;
				// otherwise the checked-tool and hover-tool fields are reused.
				case ThemeColor.CheckMenuBackground:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 && Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
					{
						return Color.FromArgb( 0xff, 0xc3, 0x6b );
					}
					return m_toolCheckedBackColor;

				case ThemeColor.CheckMenuBackgroundOver:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 && Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
					{
						return Color.FromArgb( 0xff, 0x82, 0x39 );
					}
					return m_toolOverBackColor;

				// Under Office2003 with a theme, the border reuses ToolBorderOver, so checked
				// items and hovered checked items share a border. Otherwise the checked-tool
				// border field applies.
				case ThemeColor.CheckMenuBorder:					
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 && Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
					{
						return this.GetThemeColor( Xceed.SmartUI.UIStyle.ThemeColor.ToolBorderOver );
					}
					return m_toolCheckedBorderColor;

				// Always the ToolBorderOver result, whatever the style.
				case ThemeColor.CheckMenuBorderOver:
					return this.GetThemeColor( Xceed.SmartUI.UIStyle.ThemeColor.ToolBorderOver );

				// For WindowsXP and ResourceAssembly, this case and the group, task and border
				// cases that follow read named entries through ReadColorFromResource. That method
				// yields Color.Empty when no resource manager can be built or when the entry is
				// absent or not a Color.
				case ThemeColor.ToolTextDown:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "ToolDown.ForeColor" );
					}
					return SystemColors.HighlightText;

				case ThemeColor.SpecialGroupText:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "SpecialGroupHeader.ForeColor" );
					}
					return SystemColors.HighlightText;

				case ThemeColor.NormalGroupText:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "NormalGroupHeader.ForeColor" );
					}
					return SystemColors.ControlText;

				case ThemeColor.SpecialGroupTask:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "SpecialGroupPanel.ForeColor" );
					}
					return SystemColors.WindowText;

				case ThemeColor.NormalGroupTask:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "NormalGroupPanel.ForeColor" );
					}
					return SystemColors.WindowText;

				case ThemeColor.SpecialGroupTextOver:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "SpecialGroupHeaderHover.ForeColor" );
					}
					return SystemColors.HighlightText;

				case ThemeColor.NormalGroupTextOver:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "NormalGroupHeaderHover.ForeColor" );
					}
					return SystemColors.ControlText;

				case ThemeColor.SpecialGroupTaskOver:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "SpecialGroupPanelHover.ForeColor" );
					}
					return SystemColors.WindowText;

				case ThemeColor.NormalGroupTaskOver:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "NormalGroupPanelHover.ForeColor" );
					}
					return SystemColors.WindowText;

				// The explorer task pane border follows the same resource rule; other styles use
				// the window color.
				case ThemeColor.ExplorerTaskPaneBorder:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.WindowsXP || this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.ResourceAssembly )
					{
						return this.ReadColorFromResource( "ExplorerTaskPane.BorderColor" );
					}
					return SystemColors.Window;

				// Only Office2003 gets a tinted background here; every other style uses the window
				// color.
				case ThemeColor.OfficeTaskPane:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
					{
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									return Color.FromArgb( 0xde, 0xef, 0xff );

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									return Color.FromArgb( 0xf7, 0xf3, 0xe7 );

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									return Color.FromArgb( 0xef, 0xef, 0xf7 );
							}
							return XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), 0.5 );
						}
						return XceedColor.Merge( SystemColors.Control, 0.5, SystemColors.Window );
					}
					return SystemColors.Window;

				case ThemeColor.OfficeTaskPaneGroup:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
					{
						return SystemColors.ControlText;
					}
					return SystemColors.WindowText;

				// ControlDark covers both Office2003 without a system theme and every other style.
				case ThemeColor.OfficeTaskPaneGroupUnderline:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
					{
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									return Color.FromArgb( 0x7b, 0xa6, 0xe7 );

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									return Color.FromArgb( 0xbd, 0xba, 0xb5 );

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									return Color.FromArgb( 0xa5, 0xa2, 0xbd );

								default:
									return this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" );
							}
						}
						return SystemColors.ControlDark;
					}
					return SystemColors.ControlDark;

				// Only the OliveGreen scheme of Office2003 with a theme differs; every other path
				// returns Color.Blue.
				case Xceed.SmartUI.UIStyle.ThemeColor.OfficeTaskPaneTask:
					if( this.m_uiStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 )
					{
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									return Color.FromArgb( 0, 60, 181 );

								default:
									return Color.Blue;
							}
						}
						return Color.Blue;
					}
					return Color.Blue;

				// The Silver scheme has its own fixed color and the other schemes share one.
				// Without a theme, the Window/Control blend weight is .29 for Office2003 and .36
				// for every other style.
				case ThemeColor.StatusBarPanelBorder:
					if( this.m_uiStyle == UIStyle.Office2003 )
					{
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									return Color.FromArgb( 0xef, 0xeb, 0xde );

								default:
									return Color.FromArgb( 0xd6, 0xd3, 0xd6 );
							}
						}
						return XceedColor.Merge( SystemColors.Window, .29f, SystemColors.Control );
					}
					return XceedColor.Merge( SystemColors.Window, .36f, SystemColors.Control );
			}

			// Reached only for ThemeColor values with no case above, so callers get Color.Empty
			// rather than an exception.
			return Color.Empty;
		}
		
		/// <summary>
		/// Disposes every non-null cached skin, resets the progress-bar margins, releases the
		/// resource manager's resources and empties the cache. The next SmartSkin or resource color
		/// call therefore runs InitResourceManager again and rebuilds skins. The color fields
		/// loaded by the constructor are left untouched.
		/// </summary>
		public void ClearSkins()
		{
			foreach( ThemePart skinKey in m_skins.Keys )
			{
				// SmartSkin is used here only to read the cached value. Every key is present, so
				// no skin is created and the table is not modified while its keys are enumerated.
				SmartSkin skinValue = this.SmartSkin( skinKey );

				// Null entries stored by Add for unknown skin types are skipped.
				if( skinValue != null )
					skinValue.Dispose();
			}

			m_progressBarContentMargins = Margins.Empty;

			if( m_resourceManager != null )
			{
				// ReleaseAllResources closes the manager's resource sets before the reference is
				// dropped; the skins built from them were disposed just above.
				m_resourceManager.ReleaseAllResources();
				m_resourceManager = null;
			}

			// The table is cleared only after the loop, since clearing first would leave nothing
			// to dispose.
			m_skins.Clear();
		}

		/// <summary>
		/// Sets m_resourceManager for the WindowsXP and ResourceAssembly styles and returns at once
		/// for any other style. With WindowsXP and an available system theme, it uses a resources
		/// file on disk and regenerates that file when needed. Otherwise it uses embedded
		/// resources, from this assembly or from the supplied resource assembly. It may leave the
		/// field null, which callers treat as having no resources.
		/// </summary>
		private void InitResourceManager()
		{
			if( this.m_uiStyle != UIStyle.WindowsXP && this.m_uiStyle != UIStyle.ResourceAssembly )
				return;

			// ResourceAssembly always takes the else branch, even when a system theme is
			// available.
			if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable && m_uiStyle == UIStyle.WindowsXP )
			{
				//
				//	Do a revision check of the existing resources file.
				//
				string resourceFileName = Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetResourcesFileName();
				// Becomes true when the file is missing, empty, or lacks a usable revision entry,
				// and then triggers SaveSystemTheme below.
				bool generate = false;

				// A zero-length name skips the disk path entirely and leaves m_resourceManager
				// null; the embedded-resource branch below is not tried in that case.
				if( resourceFileName.Length > 0 )
				{
					if( File.Exists( resourceFileName ) )
					{
						FileInfo resourceFileInfo = new FileInfo( resourceFileName );

						if( resourceFileInfo.Length == 0 )
						{
							//
							// An empty resources file is deleted and generated again.
							//

							try
							{
								// A zero-length file is removed and marked for regeneration. An
								// IOException during deletion is rethrown as a UIStyleException
								// that wraps it.
								File.Delete( resourceFileName );
								generate = true;
							}
							catch( IOException ex )
							{
								throw new UIStyleException( "An attempt was made to use " + resourceFileName + " while it is already in use.", ex );
							}
						}
						else
						{
							//
							//	Walk the items in search of the revision key.
							//

							using( ResourceReader resourceReader = new ResourceReader( resourceFileName ) )
							{
								IDictionaryEnumerator resourceEnumerator = resourceReader.GetEnumerator();

								// Regeneration is assumed until the "(Revision)" key is found with
								// a value of zero or more. A negative revision, or no such key,
								// keeps generate true. The using block closes the reader before
								// SaveSystemTheme may rewrite the file.
								generate = true;

								while( resourceEnumerator.MoveNext() )
								{
									// Reader keys are objects, so the key is type-checked before
									// the string comparison, and the value is then unboxed as an
									// int.
									if( ( resourceEnumerator.Key is string ) && ( ( string ) resourceEnumerator.Key == "(Revision)" ) )
									{
										if( ( int ) resourceEnumerator.Value < 0 )
										{
											break;
										}
										else
										{
											generate = false;
											break;
										}
									}
								}
							}
						}
					}
					else
					{
						// the file wasn't found at all.
						generate = true;
					}

					if( generate )
					{
						// The revision info indicated we need a refreshed resource file.
						Xceed.SmartUI.UIStyle.Win32.SystemTheme.SaveSystemTheme();
					}

					// Checked again because the file may still be missing after SaveSystemTheme;
					// in that case the method ends with m_resourceManager null.
					if( File.Exists( resourceFileName ) )
					{
						// The file-based manager takes a base name and a directory, so a path like
						// dir\theme.resources becomes base name theme in directory dir; null
						// selects the default ResourceSet type.
						m_resourceManager = ResourceManager.CreateFileBasedResourceManager( Path.GetFileNameWithoutExtension( resourceFileName ), Path.GetDirectoryName( resourceFileName ), null );
						return;
					}
				}
			}
			else if( m_resourceManager == null )
			{
				// Reached for WindowsXP without an available system theme and for
				// ResourceAssembly, and only while no manager exists yet. WindowsXP, or
				// ResourceAssembly with no assembly supplied, uses the resources embedded in this
				// assembly.
				if( m_uiStyle == UIStyle.WindowsXP || m_uiStyleResourceAssembly == null )
				{
					m_resourceManager = new ResourceManager( "Xceed.SmartUI.UIStyle.Resources", typeof( Theme ).Assembly );
				}
				else
				{
					string manifestName = string.Empty;
					// Each manifest ending in .resources is tried in order, with its name minus
					// the suffix as the base name, so Skins.Blue.resources gives Skins.Blue. The
					// first one that yields an ExplorerTaskPaneBackground object is kept; if none
					// does, the field ends null.
					foreach( string manifest in m_uiStyleResourceAssembly.GetManifestResourceNames() )
					{
						if( manifest.EndsWith( ".resources" ) )
						{
							manifestName = manifest.Substring( 0, manifest.Length - ".resources".Length );

							m_resourceManager = new ResourceManager( manifestName, m_uiStyleResourceAssembly );

							//try to get an object of one of the resources to check if the assembly contains the good resources
							if( m_resourceManager.GetObject( "ExplorerTaskPaneBackground", CultureInfo.InvariantCulture ) != null )
							{
								return;
							}
							
							// Discarded so that a manifest lacking the probe entry is not left in
							// place when the loop ends.
							m_resourceManager = null;
						}
					}
				}

				return;
			}
		}

		/// <summary>
		/// Applies the same probe as InitResourceManager: a manifest ending in .resources that
		/// yields an ExplorerTaskPaneBackground object. Nothing is stored. It returns true at the
		/// first match, and false when no manifest qualifies, including for an assembly with no
		/// manifest resources.
		/// </summary>
		public bool ValidateResourceAssembly( Assembly assembly )
		{
			string manifestName = string.Empty;
			ResourceManager resourceManager = null;
			
			foreach( string manifest in assembly.GetManifestResourceNames() )
			{
				if( manifest.EndsWith( ".resources" ) )
				{
					manifestName = manifest.Substring( 0, manifest.Length - ".resources".Length );

					resourceManager = new ResourceManager( manifestName, assembly );

					//try to get an object of one of the resources to check if the assembly contains the good resources
					if( resourceManager.GetObject( "ExplorerTaskPaneBackground", CultureInfo.InvariantCulture ) != null )
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Builds a skin in code for styles that have no resource manager. Office2003 covers
		/// RebarBackground, ToolBarBeam, the three tool states, ToolMixedDropDown, MenuStrip,
		/// MenuStripExtend and Chevron; it uses fixed per-scheme colors when a system theme is
		/// available and SystemColors blends otherwise. OfficeXP covers MenuStrip, MenuStripExtend
		/// and Chevron, and other styles only Chevron. A non-null result is cached; a null one is
		/// not, so that part is evaluated again on the next request.
		/// </summary>
		private SmartSkin AddNonWindowsXP( ThemePart themePart )
		{
			Color	color1 = Color.Empty;
			Color	color2 = Color.Empty;
			Color	color3 = Color.Empty;
			SmartSkin skin = null;

			if( this.m_uiStyle == UIStyle.Office2003 )
			{
				switch( themePart )
				{
					case ThemePart.RebarBackground:
						// With a theme, the break right after the skin is created skips the
						// no-theme fallback below; each Office2003 case follows this pattern.
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									color1 = Color.FromArgb( 0x9c, 190, 0xf7 );
									color2 = Color.FromArgb( 0xc6, 0xdb, 0xff );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									color1 = Color.FromArgb( 0xde, 0xdb, 0xa5 );
									color2 = Color.FromArgb( 0xf7, 0xf3, 0xe7 );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									color1 = Color.FromArgb( 0xd6, 0xd7, 0xe7 );
									color2 = Color.FromArgb( 0xf7, 0xf3, 0xf7 );
									break;

								default:
									color1 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .28f );
									color2 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .6f );
									break;
							}

							skin = new GradientSkin( color1, color2, GradientStyle.Horizontal );
							break;
						}

						// Without a system theme, the rebar gradient runs from Control to a
						// Window/Control blend.
						color1 = SystemColors.Control;
						color2 = XceedColor.Merge( SystemColors.Window, .8f, SystemColors.Control );

						skin = new GradientSkin( color1, color2, GradientStyle.Horizontal );
						break;

					// For schemes other than the three named ones, the third color passed to
					// RoundGradientSkin is derived by darkening color2.
					case ThemePart.ToolBarBeam:
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									color1 = Color.FromArgb( 0xe7, 0xef, 0xff );
									color2 = Color.FromArgb( 0x84, 0xae, 0xe7 );
									color3 = Color.FromArgb( 0x39, 0x61, 0x9c );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									color1 = Color.FromArgb( 0xff, 0xff, 0xef );
									color2 = Color.FromArgb( 0xbd, 0xc7, 0x94 );
									color3 = Color.FromArgb( 0x63, 130, 90 );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									color1 = Color.FromArgb( 0xff, 0xfb, 0xff );
									color2 = Color.FromArgb( 0x9c, 0x9e, 0xbd );
									color3 = Color.FromArgb( 0x7b, 0x7d, 0x94 );
									break;

								default:
									color1 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .83f );
									color2 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .07f );
									color3 = XceedColor.Dark( color2, .3f );
									break;
							}

							skin = new RoundGradientSkin( color1, color2, GradientStyle.Vertical, color3 );
							break;
						}

						color1 = SystemColors.Window;
						color2 = XceedColor.Merge( SystemColors.Window, .1f, SystemColors.Control );

						// In this no-theme path, color3 is still Color.Empty when it is passed to
						// RoundGradientSkin.
						skin = new RoundGradientSkin( color1, color2, GradientStyle.Vertical, color3 );
						break;

					// With a theme, the hover, pressed and checked states use fixed gradients that
					// do not depend on the color scheme. Without one, they fall back to borderless
					// solid fills taken from GetThemeColor.
					case ThemePart.ToolOver:
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							color1 = Color.FromArgb( 0xff, 0xf7, 0xce );
							color2 = Color.FromArgb( 0xff, 0xd7, 0x9c );

							skin = new GradientSkin( color1, color2, GradientStyle.Vertical );
							break;
						}

						color1 = this.GetThemeColor( ThemeColor.ToolBackgroundOver );

						skin = new SolidSkin( color1, color1, Borders.None );
						break;

					case ThemePart.ToolDown:
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							color1 = Color.FromArgb( 0xff, 0x92, 0x4a );
							color2 = Color.FromArgb( 0xff, 0xd3, 140 );

							skin = new GradientSkin( color1, color2, GradientStyle.Vertical );
							break;
						}

						color1 = this.GetThemeColor( ThemeColor.ToolBackgroundDown );

						skin = new SolidSkin( color1, color1, Borders.None );
						break;

					case ThemePart.ToolChecked:
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							color1 = Color.FromArgb( 0xff, 0xd7, 140 );
							color2 = Color.FromArgb( 0xff, 0xae, 0x52 );

							skin = new GradientSkin( color1, color2, GradientStyle.Vertical );
							break;
						}

						// CheckMenuBackground resolves to m_toolCheckedBackColor here, because its
						// fixed value requires a system theme and this is the no-theme path.
						color1 = this.GetThemeColor( ThemeColor.CheckMenuBackground );

						skin = new SolidSkin( color1, color1, Borders.None );
						break;

					case ThemePart.ToolMixedDropDown:
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									color1 = Color.FromArgb( 0xe7, 0xef, 0xff );
									color2 = Color.FromArgb( 0x94, 0xb6, 0xe7 );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									color1 = Color.FromArgb( 0xef, 0xef, 0xd6 );
									color2 = Color.FromArgb( 0xc6, 0xcf, 0x9c );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									color1 = Color.FromArgb( 0xe7, 0xeb, 0xf7 );
									color2 = Color.FromArgb( 0xbd, 0xba, 0xce );
									break;

								default:
									color1 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .83f );
									color2 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .19f );
									break;
							}

							skin = new GradientSkin( color1, color2, GradientStyle.Vertical );
							break;
						}

						color1 = XceedColor.Merge( SystemColors.Window, .87f, SystemColors.Control );
						color2 = XceedColor.Merge( SystemColors.Window, .6f, SystemColors.Control );

						skin = new GradientSkin( color1, color2, GradientStyle.Vertical );
						break;

					// MenuStrip uses the same two colors per scheme as the first two of
					// ToolBarBeam, but in a horizontal GradientSkin. ToolMixedDropDown and Chevron
					// likewise share one color set.
					case ThemePart.MenuStrip:
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									color1 = Color.FromArgb( 0xe7, 0xef, 0xff );
									color2 = Color.FromArgb( 0x84, 0xae, 0xe7 );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									color1 = Color.FromArgb( 0xff, 0xff, 0xef );
									color2 = Color.FromArgb( 0xbd, 0xc7, 0x94 );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									color1 = Color.FromArgb( 0xff, 0xfb, 0xff );
									color2 = Color.FromArgb( 0x9c, 0x9e, 0xbd );
									break;

								default:
									color1 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .83f );
									color2 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .07f );
									break;
							}

							skin = new GradientSkin( color1, color2, GradientStyle.Horizontal );
							break;
						}

						color1 = SystemColors.Window;
						color2 = XceedColor.Merge( SystemColors.Window, .1f, SystemColors.Control );

						skin = new GradientSkin( color1, color2, GradientStyle.Horizontal );
						break;

					case ThemePart.MenuStripExtend:
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									color1 = Color.FromArgb( 0xce, 0xdf, 0xf7 );
									color2 = Color.FromArgb( 0x7b, 0xa2, 0xde );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									color1 = Color.FromArgb( 0xe7, 0xe7, 0xd6 );
									color2 = Color.FromArgb( 0xa5, 0xb6, 0x7b );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									color1 = Color.FromArgb( 0xd6, 0xd7, 0xe7 );
									color2 = Color.FromArgb( 0x84, 0x7d, 0x9c );
									break;

								default:
									color1 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .65f );
									color2 = XceedColor.Dark( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .25 );
									break;
							}

							skin = new GradientSkin( color1, color2, GradientStyle.Horizontal );
							break;
						}

						color1 = XceedColor.Merge( SystemColors.Window, .6f, SystemColors.Control );
						color2 = SystemColors.Control;

						skin = new GradientSkin( color1, color2, GradientStyle.Horizontal );
						break;

					case ThemePart.Chevron:
						if( Xceed.SmartUI.UIStyle.Win32.SystemTheme.IsAvailable )
						{
							switch( Xceed.SmartUI.UIStyle.Win32.SystemTheme.GetCurrentColorScheme() )
							{
								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Blue:
									color1 = Color.FromArgb( 0xe7, 0xef, 0xff );
									color2 = Color.FromArgb( 0x94, 0xb6, 0xe7 );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.OliveGreen:
									color1 = Color.FromArgb( 0xef, 0xef, 0xd6 );
									color2 = Color.FromArgb( 0xc6, 0xcf, 0x9c );
									break;

								case Xceed.SmartUI.UIStyle.Win32.SystemTheme.ColorSchemes.Silver:
									color1 = Color.FromArgb( 0xe7, 0xeb, 0xf7 );
									color2 = Color.FromArgb( 0xbd, 0xba, 0xce );
									break;

								default:
									color1 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .83f );
									color2 = XceedColor.Light( this.ReadColorFromResource( "ExplorerTaskPaneBackground.Color1" ), .19f );
									break;
							}

							skin = new ChevronSkin( color1, color2 );
							break;
						}

						color1 = XceedColor.Merge( SystemColors.Window, .87f, SystemColors.Control );
						color2 = XceedColor.Merge( SystemColors.Window, .6f, SystemColors.Control );

						skin = new ChevronSkin( color1, color2 );
						break;
				}
			}
			else if( this.m_uiStyle == UIStyle.OfficeXP )
			{
				switch( themePart )
				{
					case ThemePart.MenuStrip:
						color1 = this.GetThemeColor( ThemeColor.MenuStrip );

						// OfficeXP menu strips are flat: the same field color is passed as both
						// the border and the fill.
						skin = new SolidSkin( color1, color1 );
						break;

					case ThemePart.MenuStripExtend:
						color1 = this.GetThemeColor( ThemeColor.MenuStripExtend );

						skin = new SolidSkin( color1, color1 );
						break;

					case ThemePart.Chevron:
						skin = new ChevronSkin();
						break;
				}
			}
			else
			{
				// Every style other than Office2003 and OfficeXP gets only a default chevron; any
				// other part returns null.
				if( themePart == ThemePart.Chevron )
				{
					skin = new ChevronSkin();
				}
			}

			// Only non-null skins are cached. SmartSkin checks the cache before calling Add, so
			// Hashtable.Add does not meet a duplicate key here.
			if( skin != null )
			{
				this.m_skins.Add( themePart, skin );
			}

			return skin;
		}

		/// <summary>
		/// Resolves a ThemePart to a skin from resources keyed by the part's enum name. The entry
		/// named after the part holds the skin type name. The suffixed entries .Image, .Margins,
		/// .Glyph, .Alignment, .GradientStyle, .Color1, .Color2, .BorderColor, .FillColor and
		/// .Borders hold settings as that type needs them. Styles with no resources are handed to
		/// AddNonWindowsXP; WindowsXP or ResourceAssembly without a usable manager returns null
		/// without caching anything.
		/// </summary>
		private SmartSkin Add( ThemePart themePart )
		{
			Bitmap image = null;
			Bitmap grayScale = null;
			string[] margin = null;
			Margins skinMargins = Margins.Empty;
			bool imageMirror = false;
			SmartSkin skin = null;
			ContentAlignment alignment;

			if( m_resourceManager == null )
			{
				InitResourceManager();

				if( m_resourceManager == null )
				{
					// Only styles other than WindowsXP and ResourceAssembly get code-built skins;
					// for those two, a missing manager means no skin at all.
					if( this.m_uiStyle != UIStyle.WindowsXP && m_uiStyle != UIStyle.ResourceAssembly )
					{
						return this.AddNonWindowsXP( themePart );
					}
					return null;
				}
			}

			//there is already a skin for this theme part, 
			//it's useless to compute the skin.
			if( m_skins.Contains( themePart ) )
			{
				return ( SmartSkin ) m_skins[ themePart ];
			}

			// The image is cloned, so the skin holds its own bitmap rather than the one the
			// resource manager returned. A part with no image entry leaves image null.
			object obj = m_resourceManager.GetObject( themePart.ToString() + ".Image", CultureInfo.InvariantCulture );

			if( obj != null )
				image = ( Bitmap ) ( ( Bitmap ) obj ).Clone();

			// Chevron always gets a default ChevronSkin, whatever its resource entries say.
			if( themePart == ThemePart.Chevron )
			{
				skin = new ChevronSkin();
			}
			else
			{
				// A missing type entry gives a null string, which matches no case and leaves skin
				// null; that null is then cached below.
				switch( m_resourceManager.GetString( themePart.ToString(), CultureInfo.InvariantCulture ) )
				{
					case "StretchImageSkin":
						// Margins are four comma-separated integers, for example "3,4,3,4" feeds
						// 3, 4, 3 and 4 to the Margins constructor in that order. Fewer than four
						// parts throws IndexOutOfRangeException, and a non-numeric part throws
						// FormatException.
						margin = m_resourceManager.GetString( themePart.ToString() + ".Margins", CultureInfo.InvariantCulture ).Split( new char[] { ',' } );

						skinMargins = new Margins(
							Convert.ToInt32( margin[ 0 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 1 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 2 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 3 ], CultureInfo.InvariantCulture ) );

						if( imageMirror == true )
						{
							image.RotateFlip( RotateFlipType.RotateNoneFlipX );
							skinMargins.Mirror();
						}

						skin = new StretchImageSkin( image, skinMargins );
						break;

					case "StretchImageGlyphSkin":
						// The glyph image is optional; without it, grayScale stays null and is
						// passed on as null.
						object chevronImage = m_resourceManager.GetObject( themePart.ToString() + ".Glyph", CultureInfo.InvariantCulture );

						if( chevronImage != null )
						{
							grayScale = ( Bitmap ) ( ( Bitmap ) chevronImage ).Clone();
						}

						margin = m_resourceManager.GetString( themePart.ToString() + ".Margins", CultureInfo.InvariantCulture ).Split( new char[] { ',' } );

						skinMargins = new Margins(
							Convert.ToInt32( margin[ 0 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 1 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 2 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 3 ], CultureInfo.InvariantCulture ) );

						if( imageMirror == true )
						{
							image.RotateFlip( RotateFlipType.RotateNoneFlipX );
							skinMargins.Mirror();
						}

						skin = new StretchImageGlyphSkin( image, skinMargins, grayScale );
						break;

					case "TileImageSkin":
						margin = m_resourceManager.GetString( themePart.ToString() + ".Margins", CultureInfo.InvariantCulture ).Split( new char[] { ',' } );

						skinMargins = new Margins(
							Convert.ToInt32( margin[ 0 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 1 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 2 ], CultureInfo.InvariantCulture ),
							Convert.ToInt32( margin[ 3 ], CultureInfo.InvariantCulture ) );

						if( imageMirror == true )
						{
							image.RotateFlip( RotateFlipType.RotateNoneFlipX );
							skinMargins.Mirror();
						}

						skin = new TileImageSkin( image, skinMargins );
						break;

					case "TrueSizeImageSkin":
						// The alignment entry must hold a boxed ContentAlignment, which this cast
						// unboxes.
						alignment = ( ContentAlignment ) m_resourceManager.GetObject( themePart.ToString() + ".Alignment", CultureInfo.InvariantCulture );

						if( imageMirror == true )
						{
							image.RotateFlip( RotateFlipType.RotateNoneFlipX );

							switch( alignment )
							{
								case ContentAlignment.BottomLeft:
									alignment = ContentAlignment.BottomRight;
									break;

								case ContentAlignment.BottomRight:
									alignment = ContentAlignment.BottomLeft;
									break;

								case ContentAlignment.MiddleLeft:
									alignment = ContentAlignment.MiddleRight;
									break;

								case ContentAlignment.MiddleRight:
									alignment = ContentAlignment.MiddleLeft;
									break;

								case ContentAlignment.TopLeft:
									alignment = ContentAlignment.TopRight;
									break;

								case ContentAlignment.TopRight:
									alignment = ContentAlignment.TopLeft;
									break;
							}
						}

						skin = new TrueImageSkin( image, alignment );
						break;

					case "GradientSkin":
						// Vertical is kept when the style entry is missing or names none of the
						// four styles.
						GradientStyle gradientStyle = GradientStyle.Vertical;

						switch( m_resourceManager.GetString( themePart.ToString() + ".GradientStyle", CultureInfo.InvariantCulture ) )
						{
							case "DiagonalDown":
								gradientStyle = GradientStyle.DiagonalDown;
								break;

							case "DiagonalUp":
								gradientStyle = GradientStyle.DiagonalUp;
								break;

							case "Horizontal":
								gradientStyle = GradientStyle.Horizontal;
								break;

							case "Vertical":
								gradientStyle = GradientStyle.Vertical;
								break;
						}

						// Both color entries must be boxed Color values; a missing entry makes the
						// unboxing cast throw a NullReferenceException.
						skin = new GradientSkin( ( Color ) m_resourceManager.GetObject( themePart.ToString() + ".Color1", CultureInfo.InvariantCulture ), ( Color ) m_resourceManager.GetObject( themePart.ToString() + ".Color2", CultureInfo.InvariantCulture ), gradientStyle );
						break;

					case "SolidSkin":
						// The border entry is parsed with Enum.Parse, which is case-sensitive in
						// this overload and throws ArgumentException for a name Borders does not
						// define.
						skin = new SolidSkin(
								( Color ) m_resourceManager.GetObject( themePart.ToString() + ".BorderColor", CultureInfo.InvariantCulture ),
								( Color ) m_resourceManager.GetObject( themePart.ToString() + ".FillColor", CultureInfo.InvariantCulture ),
								( Borders ) Enum.Parse( typeof( Borders ), m_resourceManager.GetString( themePart.ToString() + ".Borders", CultureInfo.InvariantCulture ) ) );
						break;

					case "None":
						// None yields an EmptySkin object, which callers can tell apart from the
						// null cached for unknown type names.
						skin = new EmptySkin();
						break;
				}
			}

			//store the skins by themepart to cache every skins
			//to speed up the theme engine.
			m_skins.Add( themePart, skin );

			return skin;
		}

		/// <summary>
		/// None returns null without touching the cache. A cached entry, possibly null, is returned
		/// as is. Anything else goes to Add, which builds the skin and usually caches it.
		/// </summary>
		public SmartSkin SmartSkin( ThemePart themePart )
		{
			if( themePart == ThemePart.None )
				return null;

			if( m_skins.Contains( themePart ) )
			{
				return ( SmartSkin ) m_skins[ themePart ];
			}
			return Add( themePart );
		}

		/// <summary>
		/// Reads ProgressBar.ContentMargins lazily. While the cached value is Empty, every get
		/// repeats the lookup, including the InitResourceManager call.
		/// </summary>
		public Margins ProgressBarContentMargins
		{
			get
			{
				if( m_progressBarContentMargins.IsEmpty )
				{
					if( m_resourceManager == null )
					{
						InitResourceManager();
					}

					// A manager exists only for the WindowsXP and ResourceAssembly styles, so
					// other styles always get Margins.Empty here.
					if( m_resourceManager != null )
					{
						string[] pbMargins = m_resourceManager.GetString( "ProgressBar.ContentMargins", CultureInfo.InvariantCulture ).Split( new char[] { ',' } );

						// only set the ContentMargins if the string is exactly 4 comma-separated integers.
						if( pbMargins.Length == 4 )
						{
							// For example "2,2,2,2" gives four parts and sets the margins, while
							// "2,2" gives two and leaves them Empty.
							m_progressBarContentMargins = new Margins(
								Convert.ToInt32( pbMargins[ 0 ], CultureInfo.InvariantCulture ),
								Convert.ToInt32( pbMargins[ 1 ], CultureInfo.InvariantCulture ),
								Convert.ToInt32( pbMargins[ 2 ], CultureInfo.InvariantCulture ),
								Convert.ToInt32( pbMargins[ 3 ], CultureInfo.InvariantCulture ) );
						}
					}
				}

				return m_progressBarContentMargins;
			}
		}

		/// <summary>
		/// Dispose only clears skins and resources. The instance can still serve requests
		/// afterwards, rebuilding them on demand.
		/// </summary>
		public void Dispose()
		{
			ClearSkins();
		}

		/// <summary>
		/// Derives the default palette from SystemColors, mostly by blending Highlight, Control or
		/// ControlDark with Window. Order matters: m_toolCheckedBackColor blends m_toolBarBackColor
		/// with checkColor, m_imageShadowColor darkens m_toolOverBackColor, and m_menuStripColor
		/// copies m_toolBarBackColor. Each of these must therefore come after the field it reads.
		/// </summary>
		private void LoadColors()
		{
			this.m_toolDownBorderColor = SystemColors.Highlight;
			this.m_toolCheckedBorderColor = SystemColors.Highlight;
			this.m_toolOverForeColor = SystemColors.MenuText;
			this.m_toolCheckedForeColor = SystemColors.MenuText;

			this.m_toolBarBackColor = XceedColor.Merge( SystemColors.Control, .84f, SystemColors.Window );
			this.m_toolSeparatorColor = XceedColor.Merge( SystemColors.ControlDark, .7f, SystemColors.Window );
			this.m_toolOverBackColor = XceedColor.Merge( SystemColors.Highlight, .3f, SystemColors.Window );
			this.m_toolDownBackColor = XceedColor.Merge( SystemColors.Highlight, .55f, SystemColors.Window );
			Color checkColor = XceedColor.Merge( SystemColors.Highlight, .2f, SystemColors.Window );

			this.m_toolCheckedBackColor = XceedColor.Merge( this.m_toolBarBackColor, .5, checkColor );
			this.m_imageShadowColor = XceedColor.Dark( this.m_toolOverBackColor, .3f );
			this.m_menuStripExtendColor = XceedColor.Dark( SystemColors.Control, .04f );
			this.m_menuBorderColor = SystemColors.ControlDark;
			this.m_tabStripBackColor = XceedColor.Merge( SystemColors.ControlLightLight, .7f, SystemColors.ControlLight );
			this.m_menuStripColor = this.m_toolBarBackColor;
		}

		/// <summary>
		/// Sets the palette for a named color theme from fixed values. The two border colors and
		/// two text colors are reset first because only the high-contrast cases override them. A
		/// value with no case, such as None, changes only those four fields and m_menuStripColor.
		/// </summary>
		private void LoadColorsForTheme( ColorThemes theme )
		{
			this.m_toolDownBorderColor = SystemColors.Highlight;
			this.m_toolCheckedBorderColor = SystemColors.Highlight;
			this.m_toolOverForeColor = SystemColors.ControlText;
			this.m_toolCheckedForeColor = SystemColors.ControlText;

			switch( theme )
			{
				case ColorThemes.Brick:
					this.m_toolBarBackColor = Color.FromArgb( 0xce, 0xcb, 0xb5 );
					this.m_toolSeparatorColor = Color.FromArgb( 0xad, 0xae, 0x94 );
					this.m_toolOverBackColor = Color.FromArgb( 0xe7, 0xe7, 0xde );
					this.m_toolDownBackColor = Color.FromArgb( 0xbd, 0xba, 0xa5 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xda, 0xd8, 0xc9 );
					this.m_imageShadowColor = Color.FromArgb( 0xad, 0xae, 0xa5 );
					this.m_menuStripExtendColor = Color.FromArgb( 0xbd, 0xba, 0x9c );
					this.m_menuBorderColor = Color.FromArgb( 0x73, 0x6d, 0x4a );
					this.m_tabStripBackColor = Color.FromArgb( 0xe5, 0xe2, 0xc3 );
					break;

				case ColorThemes.Desert:
					this.m_toolBarBackColor = Color.FromArgb( 0xde, 0xd7, 0xc6 );
					this.m_toolSeparatorColor = Color.FromArgb( 0xc6, 0xae, 0x94 );
					this.m_toolOverBackColor = Color.FromArgb( 0xa5, 0xc7, 0xc6 );
					this.m_toolDownBackColor = Color.FromArgb( 0x84, 0xc3, 0xc6 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xd6, 0xdf, 0xd6 );
					this.m_imageShadowColor = Color.FromArgb( 0x7b, 0x92, 0x94 );
					this.m_menuStripExtendColor = Color.FromArgb( 0xd6, 0xc7, 0xb5 );
					this.m_menuBorderColor = Color.FromArgb( 0x84, 0x71, 0x52 );
					this.m_tabStripBackColor = Color.FromArgb( 0xf8, 0xee, 0xda );
					break;

				case ColorThemes.Eggplant:
					this.m_toolBarBackColor = Color.FromArgb( 0xa5, 190, 0xb5 );
					this.m_toolSeparatorColor = Color.FromArgb( 0x84, 0xa2, 0x9c );
					this.m_toolOverBackColor = Color.FromArgb( 0xce, 0xdb, 0xd6 );
					this.m_toolDownBackColor = Color.FromArgb( 0xbd, 0xcf, 0xce );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xbd, 0xd3, 0xce );
					this.m_imageShadowColor = Color.FromArgb( 0x9c, 0xa2, 0xa5 );
					this.m_menuStripExtendColor = Color.FromArgb( 140, 170, 0xa5 );
					this.m_menuBorderColor = Color.FromArgb( 0x42, 0x65, 0x63 );
					this.m_tabStripBackColor = Color.FromArgb( 0xad, 0xd3, 0xca );
					break;

				// The high-contrast themes also replace the pressed and checked border colors;
				// HighContrastWhite further sets the hover and checked text to white.
				case ColorThemes.HighContrast1:
					this.m_toolBarBackColor = Color.Black;
					this.m_toolSeparatorColor = Color.FromArgb( 0x84, 130, 0x84 );
					this.m_toolOverBackColor = Color.FromArgb( 0, 130, 0 );
					this.m_toolDownBackColor = Color.FromArgb( 0, 130, 0 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0, 130, 0 );
					this.m_imageShadowColor = Color.FromArgb( 0x84, 130, 0x84 );
					this.m_menuStripExtendColor = Color.Black;
					this.m_menuBorderColor = Color.White;
					this.m_tabStripBackColor = Color.Black;
					this.m_toolDownBorderColor = Color.FromArgb( 0, 130, 0 );
					this.m_toolCheckedBorderColor = Color.White;
					break;

				case ColorThemes.HighContrast2:
					this.m_toolBarBackColor = Color.Black;
					this.m_toolSeparatorColor = Color.FromArgb( 90, 0x59, 90 );
					this.m_toolOverBackColor = Color.FromArgb( 0x39, 0x38, 0x73 );
					this.m_toolDownBackColor = Color.FromArgb( 0x18, 0x1c, 140 );
					this.m_toolCheckedBackColor = Color.Black;
					this.m_imageShadowColor = Color.FromArgb( 0x29, 40, 0x52 );
					this.m_menuStripExtendColor = Color.Black;
					this.m_menuBorderColor = Color.FromArgb( 0x63, 154, 0x63 );
					this.m_tabStripBackColor = Color.Black;
					break;

				case ColorThemes.HighContrastBlack:
					this.m_toolBarBackColor = Color.Black;
					this.m_toolSeparatorColor = Color.FromArgb( 0x84, 130, 0x84 );
					this.m_toolOverBackColor = Color.FromArgb( 0x84, 0, 0x84 );
					this.m_toolDownBackColor = Color.FromArgb( 0x84, 0, 0x84 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0x84, 0, 0x84 );
					this.m_imageShadowColor = Color.FromArgb( 0x84, 130, 0x84 );
					this.m_menuStripExtendColor = Color.Black;
					this.m_menuBorderColor = Color.White;
					this.m_tabStripBackColor = Color.Black;
					this.m_toolDownBorderColor = Color.FromArgb( 0x84, 0, 0x84 );
					this.m_toolCheckedBorderColor = Color.White;
					break;

				case ColorThemes.HighContrastWhite:
					this.m_toolBarBackColor = Color.White;
					this.m_toolSeparatorColor = Color.FromArgb( 0x84, 130, 0x84 );
					this.m_toolOverBackColor = Color.Black;
					this.m_toolDownBackColor = Color.Black;
					this.m_toolCheckedBackColor = Color.Black;
					this.m_imageShadowColor = Color.Black;
					this.m_menuStripExtendColor = Color.White;
					this.m_menuBorderColor = Color.Black;
					this.m_tabStripBackColor = Color.White;
					this.m_toolDownBorderColor = Color.Black;
					this.m_toolCheckedBorderColor = Color.Black;
					this.m_toolOverForeColor = Color.White;
					this.m_toolCheckedForeColor = Color.White;
					break;

				case ColorThemes.Lilac:
					this.m_toolBarBackColor = Color.FromArgb( 0xbd, 0xb6, 0xde );
					this.m_toolSeparatorColor = Color.FromArgb( 140, 130, 0xce );
					this.m_toolOverBackColor = Color.FromArgb( 0xd6, 0xd7, 0xef );
					this.m_toolDownBackColor = Color.FromArgb( 0xad, 0xa6, 0xd6 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xce, 0xcb, 0xe7 );
					this.m_imageShadowColor = Color.FromArgb( 0xa5, 0x9e, 0xb5 );
					this.m_menuStripExtendColor = Color.FromArgb( 0xa5, 0x9e, 0xd6 );
					this.m_menuBorderColor = Color.FromArgb( 0x4a, 60, 140 );
					this.m_tabStripBackColor = Color.FromArgb( 0xca, 0xc3, 0xfc );
					break;

				case ColorThemes.Maple:
					this.m_toolBarBackColor = Color.FromArgb( 0xea, 0xde, 0xbb );
					this.m_toolSeparatorColor = Color.FromArgb( 0xd6, 0xc3, 0x7b );
					this.m_toolOverBackColor = Color.White;
					this.m_toolDownBackColor = Color.FromArgb( 0xde, 0xcf, 0x9c );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xef, 0xe7, 0xce );
					this.m_imageShadowColor = Color.FromArgb( 0xbd, 190, 0xbd );
					this.m_menuStripExtendColor = Color.FromArgb( 0xe7, 0xd3, 0xa5 );
					this.m_menuBorderColor = Color.FromArgb( 0x9c, 0x86, 0x39 );
					this.m_tabStripBackColor = Color.FromArgb( 0xff, 0xef, 0xc0 );
					break;

				case ColorThemes.Marine:
					this.m_toolBarBackColor = Color.FromArgb( 0x94, 0xc7, 0xbd );
					this.m_toolSeparatorColor = Color.FromArgb( 0x6b, 170, 0xa5 );
					this.m_toolOverBackColor = Color.FromArgb( 140, 0x9e, 0xbd );
					this.m_toolDownBackColor = Color.FromArgb( 0x63, 0x71, 0xad );
					this.m_toolCheckedBackColor = Color.FromArgb( 0x9c, 0xbd, 0xc6 );
					this.m_imageShadowColor = Color.FromArgb( 0x6b, 0x75, 140 );
					this.m_menuStripExtendColor = Color.FromArgb( 0x84, 0xba, 0xb5 );
					this.m_menuBorderColor = Color.FromArgb( 0x39, 0x71, 0x6b );
					this.m_tabStripBackColor = Color.FromArgb( 0xa1, 0xe3, 0xda );
					break;

				case ColorThemes.Plum:
					this.m_toolBarBackColor = Color.FromArgb( 0xb5, 0xa2, 0x9c );
					this.m_toolSeparatorColor = Color.FromArgb( 0x94, 130, 0x7b );
					this.m_toolOverBackColor = Color.FromArgb( 0xa5, 0xc3, 0xbd );
					this.m_toolDownBackColor = Color.FromArgb( 0x6b, 170, 0xa5 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xad, 0xae, 0xad );
					this.m_imageShadowColor = Color.FromArgb( 0x7b, 0x90, 140 );
					this.m_menuStripExtendColor = Color.FromArgb( 0xa5, 0x92, 140 );
					this.m_menuBorderColor = Color.FromArgb( 0x63, 0x4d, 0x42 );
					this.m_tabStripBackColor = Color.FromArgb( 0xcb, 0xb8, 0xae );
					break;

				case ColorThemes.Plumpkin:
					this.m_toolBarBackColor = Color.FromArgb( 0xef, 0xdf, 0xad );
					this.m_toolSeparatorColor = Color.FromArgb( 0xe7, 190, 0x6b );
					this.m_toolOverBackColor = Color.FromArgb( 0xde, 0xb2, 0xde );
					this.m_toolDownBackColor = Color.FromArgb( 0xc6, 130, 0xc6 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xef, 0xd7, 0xce );
					this.m_imageShadowColor = Color.FromArgb( 0xa5, 0x86, 0xa5 );
					this.m_menuStripExtendColor = Color.FromArgb( 0xef, 0xd3, 0x94 );
					this.m_menuBorderColor = Color.FromArgb( 0xad, 0x86, 0x21 );
					this.m_tabStripBackColor = Color.FromArgb( 0xff, 230, 0xa9 );
					break;

				case ColorThemes.RainyDay:
					this.m_toolBarBackColor = Color.FromArgb( 0x94, 170, 0xbd );
					this.m_toolSeparatorColor = Color.FromArgb( 0x7b, 0x8e, 0x9c );
					this.m_toolOverBackColor = Color.FromArgb( 0xce, 0xd3, 0xde );
					this.m_toolDownBackColor = Color.FromArgb( 0xad, 0xba, 0xc6 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xbd, 0xc7, 0xd6 );
					this.m_imageShadowColor = Color.FromArgb( 0x94, 0x9e, 0xa5 );
					this.m_menuStripExtendColor = Color.FromArgb( 0x7b, 150, 0xad );
					this.m_menuBorderColor = Color.FromArgb( 0x39, 0x51, 0x63 );
					this.m_tabStripBackColor = Color.FromArgb( 0x9d, 0xb7, 0xd4 );
					break;

				case ColorThemes.RedWhiteBlue:
					this.m_toolBarBackColor = Color.FromArgb( 0xce, 0xcb, 0xce );
					this.m_toolSeparatorColor = Color.FromArgb( 0xa5, 0xa6, 0xa5 );
					this.m_toolOverBackColor = Color.FromArgb( 0xce, 170, 0xad );
					this.m_toolDownBackColor = Color.FromArgb( 0xc6, 130, 0x84 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xd6, 0xcb, 0xce );
					this.m_imageShadowColor = Color.FromArgb( 0x9c, 0x7d, 0x7b );
					this.m_menuStripExtendColor = Color.FromArgb( 0xbd, 0xba, 0xbd );
					this.m_menuBorderColor = Color.FromArgb( 0x63, 0x65, 0x63 );
					this.m_tabStripBackColor = Color.FromArgb( 0xe3, 0xe3, 0xe3 );
					break;

				case ColorThemes.Rose:
					this.m_toolBarBackColor = Color.FromArgb( 0xd6, 190, 0xc6 );
					this.m_toolSeparatorColor = Color.FromArgb( 0xbd, 0x92, 0x9c );
					this.m_toolOverBackColor = Color.FromArgb( 0xef, 0xdb, 0xde );
					this.m_toolDownBackColor = Color.FromArgb( 0xce, 170, 0xb5 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xe7, 0xcf, 0xd6 );
					this.m_imageShadowColor = Color.FromArgb( 0xad, 0xa6, 0xa5 );
					this.m_menuStripExtendColor = Color.FromArgb( 0xce, 0xa6, 0xb5 );
					this.m_menuBorderColor = Color.FromArgb( 0x7b, 0x4d, 90 );
					this.m_tabStripBackColor = Color.FromArgb( 0xf2, 0xcd, 0xd6 );
					break;

				case ColorThemes.Slate:
					this.m_toolBarBackColor = Color.FromArgb( 0xad, 0xc7, 0xd6 );
					this.m_toolSeparatorColor = Color.FromArgb( 140, 0xa6, 0xb5 );
					this.m_toolOverBackColor = Color.FromArgb( 0xd6, 0xdf, 0xe7 );
					this.m_toolDownBackColor = Color.FromArgb( 0x9c, 0xb2, 0xbd );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xc6, 0xd7, 0xde );
					this.m_imageShadowColor = Color.FromArgb( 0x9c, 0xa6, 0xad );
					this.m_menuStripExtendColor = Color.FromArgb( 0x94, 0xb2, 0xc6 );
					this.m_menuBorderColor = Color.FromArgb( 0x42, 0x65, 0x7b );
					this.m_tabStripBackColor = Color.FromArgb( 0xb9, 0xda, 0xeb );
					break;

				case ColorThemes.Spruce:
					this.m_toolBarBackColor = Color.FromArgb( 0xb5, 0xd3, 0xb5 );
					this.m_toolSeparatorColor = Color.FromArgb( 140, 0xb6, 0x94 );
					this.m_toolOverBackColor = Color.FromArgb( 0xde, 0xeb, 0xde );
					this.m_toolDownBackColor = Color.FromArgb( 0xa5, 190, 0xad );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xc6, 0xdf, 0xce );
					this.m_imageShadowColor = Color.FromArgb( 0xa5, 0xae, 0xa5 );
					this.m_menuStripExtendColor = Color.FromArgb( 0x9c, 0xc3, 0xa5 );
					this.m_menuBorderColor = Color.FromArgb( 0x42, 0x79, 0x52 );
					this.m_tabStripBackColor = Color.FromArgb( 190, 0xeb, 0xc7 );
					break;

				case ColorThemes.Storm:
					this.m_toolBarBackColor = Color.FromArgb( 0xce, 0xcb, 0xce );
					this.m_toolSeparatorColor = Color.FromArgb( 0xa5, 0xa5, 0xa5 );
					this.m_toolOverBackColor = Color.FromArgb( 0xce, 170, 0xce );
					this.m_toolDownBackColor = Color.FromArgb( 0xc6, 130, 0xc6 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xd6, 0xcb, 0xd6 );
					this.m_imageShadowColor = Color.FromArgb( 0x9c, 0x7d, 0x9c );
					this.m_menuStripExtendColor = Color.FromArgb( 0xbd, 0xba, 0xbd );
					this.m_menuBorderColor = Color.FromArgb( 0x63, 0x65, 0x63 );
					this.m_tabStripBackColor = Color.FromArgb( 0xe3, 0xe3, 0xe3 );
					break;

				case ColorThemes.Teal:
					this.m_toolBarBackColor = Color.FromArgb( 0xce, 0xcb, 0xce );
					this.m_toolSeparatorColor = Color.FromArgb( 0xa5, 0xa5, 0xa5 );
					this.m_toolOverBackColor = Color.FromArgb( 0xd6, 0xeb, 0xef );
					this.m_toolDownBackColor = Color.FromArgb( 0x84, 0xc3, 0xc6 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xce, 0xd7, 0xd6 );
					this.m_imageShadowColor = Color.FromArgb( 0x9c, 0xae, 0xad );
					this.m_menuStripExtendColor = Color.FromArgb( 0xbd, 0xba, 0xbd );
					this.m_menuBorderColor = Color.FromArgb( 0x63, 0x65, 0x63 );
					this.m_tabStripBackColor = Color.FromArgb( 0xe3, 0xe3, 0xe3 );
					break;

				case ColorThemes.Wheat:
					this.m_toolBarBackColor = Color.FromArgb( 0xe7, 0xe3, 0xb5 );
					this.m_toolSeparatorColor = Color.FromArgb( 0xc6, 0xc6, 0xc6 );
					this.m_toolOverBackColor = Color.FromArgb( 0xc6, 0xc7, 0xa5 );
					this.m_toolDownBackColor = Color.FromArgb( 0xc6, 0xc3, 0x84 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xe7, 0xe7, 0xc6 );
					this.m_imageShadowColor = Color.FromArgb( 0x94, 150, 0x7b );
					this.m_menuStripExtendColor = Color.FromArgb( 0xde, 0xdb, 0x94 );
					this.m_menuBorderColor = Color.FromArgb( 0x94, 150, 0x31 );
					this.m_tabStripBackColor = Color.FromArgb( 0xff, 0xff, 0xb7 );
					break;

				case ColorThemes.WindowsClassic:
					this.m_toolBarBackColor = Color.FromArgb( 0xce, 0xcb, 0xce );
					this.m_toolSeparatorColor = Color.FromArgb( 0xa5, 0xa6, 0xa5 );
					this.m_toolOverBackColor = Color.FromArgb( 0xad, 0xae, 0xd6 );
					this.m_toolDownBackColor = Color.FromArgb( 0x84, 130, 0xc6 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xce, 0xcf, 0xde );
					this.m_imageShadowColor = Color.FromArgb( 0x84, 130, 0x84 );
					this.m_menuStripExtendColor = Color.FromArgb( 0xbd, 0xba, 0xbd );
					this.m_menuBorderColor = Color.FromArgb( 0x63, 0x65, 0x63 );
					this.m_tabStripBackColor = Color.FromArgb( 0xe3, 0xe3, 0xe3 );
					break;

				case ColorThemes.WindowsStandard:
					this.m_toolBarBackColor = Color.FromArgb( 222, 0xdb, 0xd6 );
					this.m_toolSeparatorColor = Color.FromArgb( 0xa5, 0xa6, 0xa5 );
					this.m_toolOverBackColor = Color.FromArgb( 0xb5, 190, 0xd6 );
					this.m_toolDownBackColor = Color.FromArgb( 0x84, 0x92, 0xb5 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xd6, 0xd7, 0xde );
					this.m_imageShadowColor = Color.FromArgb( 0x8c, 0x8e, 0x9c );
					this.m_menuStripExtendColor = Color.FromArgb( 0xce, 0xcb, 0xc6 );
					this.m_menuBorderColor = Color.FromArgb( 0x63, 0x65, 0x63 );
					this.m_tabStripBackColor = Color.FromArgb( 0xf7, 0xf3, 0xe9 );
					break;

				case ColorThemes.XPOliveGreen:
					this.m_toolBarBackColor = Color.FromArgb( 0xef, 0xed, 0xde );
					this.m_toolSeparatorColor = Color.FromArgb( 0xc5, 0xc2, 0xb8 );
					this.m_toolOverBackColor = Color.FromArgb( 0xce, 0xd1, 0xc3 );
					this.m_toolDownBackColor = Color.FromArgb( 0xc9, 0xd0, 0xb8 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xea, 0xeb, 0xdf );
					this.m_imageShadowColor = Color.FromArgb( 0x9a, 0x9c, 0x92 );
					this.m_menuStripExtendColor = Color.FromArgb( 230, 0xe3, 210 );
					this.m_menuBorderColor = Color.FromArgb( 0x8a, 0x86, 0x7a );
					this.m_tabStripBackColor = Color.FromArgb( 0xff, 0xfb, 0xe9 );
					break;

				case ColorThemes.XPSilver:
					this.m_toolBarBackColor = Color.FromArgb( 0xe5, 0xe4, 0xe8 );
					this.m_toolSeparatorColor = Color.FromArgb( 0xba, 0xba, 0xbd );
					this.m_toolOverBackColor = Color.FromArgb( 0xc7, 0xc7, 0xca );
					this.m_toolDownBackColor = Color.FromArgb( 210, 0xd3, 0xd8 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xe9, 0xea, 0xed );
					this.m_imageShadowColor = Color.FromArgb( 0x95, 0x95, 0x97 );
					this.m_menuStripExtendColor = Color.FromArgb( 0xd9, 0xd8, 220 );
					this.m_menuBorderColor = Color.FromArgb( 0x7e, 0x7e, 0x81 );
					this.m_tabStripBackColor = Color.FromArgb( 0xfb, 0xfa, 0xff );
					break;

				case ColorThemes.XPStandard:
					this.m_toolBarBackColor = Color.FromArgb( 0xef, 0xed, 0xde );
					this.m_toolSeparatorColor = Color.FromArgb( 0xc5, 0xc2, 0xb8 );
					this.m_toolOverBackColor = Color.FromArgb( 0xc1, 210, 0xee );
					this.m_toolDownBackColor = Color.FromArgb( 0x98, 0xb5, 0xe2 );
					this.m_toolCheckedBackColor = Color.FromArgb( 0xe1, 230, 0xe8 );
					this.m_imageShadowColor = Color.FromArgb( 0x90, 0x9d, 0xb2 );
					this.m_menuStripExtendColor = Color.FromArgb( 230, 0xe3, 210 );
					this.m_menuBorderColor = Color.FromArgb( 0x8a, 0x86, 0x7a );
					this.m_tabStripBackColor = Color.FromArgb( 0xff, 0xfb, 0xe9 );
					break;
			}

			// Runs after the switch so the menu strip always matches whichever toolbar color the
			// theme set.
			this.m_menuStripColor = this.m_toolBarBackColor;
		}

		/// <summary>
		/// Picks the named theme whose reference Control and Highlight colors are closest to the
		/// current system colors, scored by ColorTheme.GetThemeDiffValue. For example, with Control
		/// at (0xc0,0xc0,0xc0) and Highlight at (0,0,0x80), WindowsClassic scores 0, Marine 64,
		/// Teal and Storm 128, and RedWhiteBlue 256, so WindowsClassic wins. Ties keep the earlier
		/// entry because the comparison is strict.
		/// </summary>
		private ColorThemes GetNearestTheme()
		{
			ArrayList them = new ArrayList();

			// Each entry gives the theme's reference Control color followed by its reference
			// Highlight color.
			them.Add( new ColorTheme( ColorThemes.Brick, Color.FromArgb( 0xc2, 0xbf, 0xa5 ), Color.FromArgb( 0x8d, 0x89, 0x61 ) ) );
			them.Add( new ColorTheme( ColorThemes.Desert, Color.FromArgb( 0xd5, 0xcc, 0xbb ), Color.FromArgb( 0, 0x80, 0x80 ) ) );
			them.Add( new ColorTheme( ColorThemes.Eggplant, Color.FromArgb( 0x90, 0xb0, 0xa8 ), Color.FromArgb( 0x58, 0x80, 0x78 ) ) );
			them.Add( new ColorTheme( ColorThemes.HighContrast1, Color.FromArgb( 0, 0, 0 ), Color.FromArgb( 0, 0x80, 0 ) ) );
			them.Add( new ColorTheme( ColorThemes.HighContrast2, Color.FromArgb( 0, 0, 0 ), Color.FromArgb( 0, 0, 0xff ) ) );
			them.Add( new ColorTheme( ColorThemes.HighContrastBlack, Color.FromArgb( 0, 0, 0 ), Color.FromArgb( 0x80, 0, 0x80 ) ) );
			them.Add( new ColorTheme( ColorThemes.HighContrastWhite, Color.FromArgb( 0xff, 0xff, 0xff ), Color.FromArgb( 0, 0, 0 ) ) );
			them.Add( new ColorTheme( ColorThemes.Lilac, Color.FromArgb( 0xae, 0xa8, 0xd9 ), Color.FromArgb( 90, 0x4e, 0xb1 ) ) );
			them.Add( new ColorTheme( ColorThemes.Maple, Color.FromArgb( 230, 0xd8, 0xae ), Color.FromArgb( 0xc6, 0xa6, 70 ) ) );
			them.Add( new ColorTheme( ColorThemes.Marine, Color.FromArgb( 0x88, 0xc0, 0xb8 ), Color.FromArgb( 0, 0, 0x80 ) ) );
			them.Add( new ColorTheme( ColorThemes.Plum, Color.FromArgb( 0xa8, 0x98, 0x90 ), Color.FromArgb( 0, 0x80, 0x80 ) ) );
			them.Add( new ColorTheme( ColorThemes.Plumpkin, Color.FromArgb( 0xec, 0xd5, 0x9d ), Color.FromArgb( 0x80, 0, 0x80 ) ) );
			them.Add( new ColorTheme( ColorThemes.RainyDay, Color.FromArgb( 0x83, 0x99, 0xb1 ), Color.FromArgb( 0x4f, 0x65, 0x7d ) ) );
			them.Add( new ColorTheme( ColorThemes.RedWhiteBlue, Color.FromArgb( 0xc0, 0xc0, 0xc0 ), Color.FromArgb( 0x80, 0, 0 ) ) );
			them.Add( new ColorTheme( ColorThemes.Rose, Color.FromArgb( 0xcf, 0xaf, 0xb7 ), Color.FromArgb( 0x9f, 0x60, 0x70 ) ) );
			them.Add( new ColorTheme( ColorThemes.Slate, Color.FromArgb( 0x9d, 0xb9, 200 ), Color.FromArgb( 0x55, 0x80, 0x97 ) ) );
			them.Add( new ColorTheme( ColorThemes.Spruce, Color.FromArgb( 0xa2, 200, 0xa9 ), Color.FromArgb( 0x59, 0x97, 100 ) ) );
			them.Add( new ColorTheme( ColorThemes.Storm, Color.FromArgb( 0xc0, 0xc0, 0xc0 ), Color.FromArgb( 0x80, 0, 0x80 ) ) );
			them.Add( new ColorTheme( ColorThemes.Teal, Color.FromArgb( 0xc0, 0xc0, 0xc0 ), Color.FromArgb( 0, 0x80, 0x80 ) ) );
			them.Add( new ColorTheme( ColorThemes.Wheat, Color.FromArgb( 0xde, 0xde, 160 ), Color.FromArgb( 0x80, 0x80, 0 ) ) );
			them.Add( new ColorTheme( ColorThemes.WindowsClassic, Color.FromArgb( 0xc0, 0xc0, 0xc0 ), Color.FromArgb( 0, 0, 0x80 ) ) );
			them.Add( new ColorTheme( ColorThemes.WindowsStandard, Color.FromArgb( 0xd4, 0xd0, 200 ), Color.FromArgb( 10, 0x24, 0x6a ) ) );
			them.Add( new ColorTheme( ColorThemes.XPOliveGreen, Color.FromArgb( 0xec, 0xe9, 0xd8 ), Color.FromArgb( 0x93, 160, 0x70 ) ) );
			them.Add( new ColorTheme( ColorThemes.XPSilver, Color.FromArgb( 0xe0, 0xdf, 0xe3 ), Color.FromArgb( 0xb2, 180, 0xbf ) ) );
			them.Add( new ColorTheme( ColorThemes.XPStandard, Color.FromArgb( 0xec, 0xe9, 0xd8 ), Color.FromArgb( 0x31, 0x6a, 0xc5 ) ) );

			// int.MaxValue exceeds any possible score, which is at most 6 × 255 = 1530, so the
			// first entry always replaces None.
			int minimumDifference = int.MaxValue;
			ColorThemes theme = ColorThemes.None;

			foreach( ColorTheme colorTheme in them )
			{
				// GetThemeDiffValue runs twice for each new best entry, and each call rereads
				// SystemColors.
				if( colorTheme.GetThemeDiffValue() < minimumDifference )
				{
					theme = colorTheme.ColorThemes;
					minimumDifference = colorTheme.GetThemeDiffValue();
				}
			}

			return theme;
		}


		/// <summary>
		/// Returns Color.Empty when no resource manager can be built for the style, when the entry
		/// is absent, or when it holds something other than a Color. A
		/// MissingManifestResourceException from the lookup is rethrown wrapped in a
		/// UIStyleException.
		/// </summary>
		private Color ReadColorFromResource( string colorName )
		{
			if( colorName == null )
				throw new ArgumentNullException( colorName );

			Color readColor = Color.Empty;

			if( m_resourceManager == null )
			{
				this.InitResourceManager();
			}

			if( m_resourceManager != null )
			{
				try
				{
					object readObject = m_resourceManager.GetObject( colorName, CultureInfo.InvariantCulture );

					if( readObject != null && readObject is Color )
					{
						readColor = (Color)readObject;
					}
				}
				catch( MissingManifestResourceException ex )
				{
					throw new UIStyleException( "The color manifest in the resource assembly was not found.", ex );
				}
			}

			return readColor;
		}

		/// <summary>
		/// Blends channel by channel and ignores alpha, so the three-argument Color.FromArgb always
		/// returns an opaque color.
		/// </summary>
		private Color MergeColor( Color firstColor, double firstWeight, Color secondColor )
		{
			return Color.FromArgb( MergeColor( firstColor.R, firstWeight, secondColor.R ),
									MergeColor( firstColor.G, firstWeight, secondColor.G ),
									MergeColor( firstColor.B, firstWeight, secondColor.B ) );
		}

		/// <summary>
		/// Weighted average rounded with Math.Round's default banker's rounding: 200 with weight .3
		/// against 100 gives 60 + 70 = 130, and an exact half such as 126.5 rounds to 126. A weight
		/// outside 0 to 1 can push the result outside 0 to 255, which Color.FromArgb rejects with
		/// an ArgumentException.
		/// </summary>
		private int MergeColor( int firstColor, double firstWeight, int secondColor )
		{
			return ( int ) Math.Round( firstColor * firstWeight + secondColor * ( 1.0 - firstWeight ) );
		}

		#region class ColorTheme
		/// <summary>
		/// Pairs a named theme with the reference Control and Highlight colors used to recognize
		/// it.
		/// </summary>
		internal class ColorTheme
		{
			private ColorThemes m_colorThemes;
			private Color m_controlColor = Color.Empty;
			private Color m_highlightColor = Color.Empty;

			internal ColorTheme( ColorThemes theme, Color control, Color highlight )
			{
				this.m_colorThemes = theme;
				this.m_controlColor = control;
				this.m_highlightColor = highlight;
			}

			/// <summary>
			/// Sum of the absolute per-channel differences between the reference colors and the
			/// live SystemColors.Control and SystemColors.Highlight. It ranges from 0 for an exact
			/// match up to 1530, and because SystemColors is read on every call, scores follow the
			/// current system settings.
			/// </summary>
			public int GetThemeDiffValue()
			{
				Color systemControlColor = SystemColors.Control;

				return Math.Abs( systemControlColor.R - m_controlColor.R ) + 
					Math.Abs( SystemColors.Control.G - m_controlColor.G ) + 
					Math.Abs( SystemColors.Control.B - m_controlColor.B ) + 
					Math.Abs( SystemColors.Highlight.R - m_highlightColor.R ) + 
					Math.Abs( SystemColors.Highlight.G - m_highlightColor.G ) + 
					Math.Abs( SystemColors.Highlight.B - m_highlightColor.B );
			}

			public ColorThemes ColorThemes
			{
				get
				{
					return this.m_colorThemes;
				}
			}
		}
		#endregion class ColorTheme

		#region enum InternalThemes
		/// <summary>
		/// None is the first member and serves as GetNearestTheme's initial value; every other
		/// member has a case in LoadColorsForTheme and an entry in GetNearestTheme's list.
		/// </summary>
		internal enum ColorThemes
		{
			None,
			Brick,
			Desert,
			Eggplant,
			HighContrast1,
			HighContrast2,
			HighContrastBlack,
			HighContrastWhite,
			Lilac,
			Maple,
			Marine,
			Plum,
			Plumpkin,
			RainyDay,
			RedWhiteBlue,
			Rose,
			Slate,
			Spruce,
			Storm,
			Teal,
			Wheat,
			WindowsClassic,
			WindowsStandard,
			XPOliveGreen,
			XPSilver,
			XPStandard,
		}
		#endregion enum InternalThemes
	}
}

/*
 * Reads and writes Windows registry settings. RegMan's static constructor works out a product code
 * from the executable name. It then picks a LocalMachine root: the Wow6432Node path is tried
 * first, and the 32-bit path is used instead when that key is missing or its Path value does not
 * point to the expected executable. It also picks the key under which colour schemes live, and
 * makes sure the per-user root under CurrentUser exists. Assigning ColorScheme loads three
 * PamScheme sets from LocalMachine, which ApplayColorScheme then paints onto a control tree.
 * RegStr and its subclasses each bind one named CurrentUser value: construction reads the value or
 * writes the default, and every Val set writes it back as text.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Fenleza.Common
{
    /// <summary>
    /// The constructor fills all four colours with the system control colour and all four fonts
    /// with the default font. GetColorScheme stops at the first failed read, so these defaults
    /// remain for every field after the failure.
    /// </summary>
    public class PamScheme
    {
        public PamScheme()
        {
            this.FixedColor = System.Drawing.SystemColors.Control;
            this.NormalColor = System.Drawing.SystemColors.Control;
            this.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.TitleColor = System.Drawing.SystemColors.Control;
            this.FixedFont = System.Drawing.SystemFonts.DefaultFont;
            this.NormalFont = System.Drawing.SystemFonts.DefaultFont;
            this.ReadOnlyFont = System.Drawing.SystemFonts.DefaultFont;
            this.TitleFont = System.Drawing.SystemFonts.DefaultFont;
        }

        public System.Drawing.Color FixedColor;
        public System.Drawing.Color NormalColor;
        public System.Drawing.Color ReadOnlyColor;
        public System.Drawing.Color TitleColor;
        public System.Drawing.Font FixedFont;
        public System.Drawing.Font NormalFont;
        public System.Drawing.Font ReadOnlyFont;
        public System.Drawing.Font TitleFont;
    }

    /// <summary>
    /// Registry Manager. Implements FarmStarLite registry structure and some ad hoc parameters.
    /// </summary>
    public static class RegMan
    {
        /// <summary>
        /// Product
        /// </summary>
        private static string _Product;

        /// <summary>
        /// Registry Root Folder(LocalMachine).
        /// </summary>
        private static string GlobalRootPath;
        /// <summary>
        /// Registry Root Folder(CurrentUser).
        /// </summary>
        public static string RegRootPath = @"SOFTWARE\Fenleza\SmartMachines";

        /// <summary>
        /// Your Application's install folder.
        /// </summary>
        private static string _AppFolder = "";

        /// <summary>
        /// PAM Desktop Tool install folder
        /// </summary>
        private static string _InstallFolder = "";

        /// <summary>
        /// Color scheme
        /// </summary>
        private static string _ColorScheme = "";
        /// <summary>
        /// LocalMachine path that is prefixed to "Schemes.High\&lt;scheme&gt;\&lt;part&gt;" when
        /// scheme values are read; it is set in the static constructor.
        /// </summary>
        private static string ColorSchemeKey;
        /// <summary>
        /// These three stay null until ColorScheme is assigned. ApplayColorScheme reads them only
        /// when ColorScheme is neither empty nor "Default".
        /// </summary>
        public static PamScheme FormColorScheme;
        public static PamScheme DialogColorScheme;
        public static PamScheme DBGridColorScheme;

        /// <summary>
        /// Constructor.
        /// </summary>
        static RegMan()
        {
            // Allocate current user key
            RegistryKey CurrentUserKey;
            // Creates the per-user root if it is absent, so that later writes which open it
            // writable (SetVal, RegStr) find it. The key is closed again at once.
            CurrentUserKey = Registry.CurrentUser.OpenSubKey(RegMan.RegRootPath);
            if (CurrentUserKey == null) {
                CurrentUserKey = Registry.CurrentUser.CreateSubKey(RegMan.RegRootPath);
            }
            if (CurrentUserKey != null) {
                CurrentUserKey.Close();
            }

            // Determine product type
            string AppName;

            // The executable file name is lowercased before it is compared, so the match ignores
            // case.
            AppName = Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower();
            if ( AppName == "farmstarlite" || AppName == "gpmapper" ) {
                _Product = "FSL";
            } else {
                _Product = "PAMFS";
            }

            // Determine global root
            switch ( _Product ) {
            case "FSL":
                string Key64 = @"SOFTWARE\Wow6432Node\Fenleza\FarmStarLite";
                string Key32 = @"SOFTWARE\Fenleza\FarmStarLite";

                // The Wow6432Node path is tried first; it must be assigned before GetGlobalVal
                // below, because that call reads from GlobalRootPath.
                GlobalRootPath = Key64;
                ColorSchemeKey = @"SOFTWARE\Wow6432Node\Fenleza\Pam";

                RegistryKey tKey;
                tKey = Registry.LocalMachine.OpenSubKey(GlobalRootPath);
                if ( tKey != null ) {
                    tKey.Close();
                }

                // Closing the key does not null the variable, so tKey is still null only when the
                // key was not found.
                if ( tKey == null ) {
                    GlobalRootPath = Key32;
                    ColorSchemeKey = @"SOFTWARE\Fenleza\PAM";
                } else {
                    string xName;
                    xName = (string) RegMan.GetGlobalVal("Path");
                    // The 64-bit key is kept only if its Path value names a folder that holds the
                    // expected executable; otherwise both the root and the scheme key fall back to
                    // their 32-bit paths.
                    if ( ! System.IO.File.Exists(xName + @"\FarmStarLite.exe") ) {
                        GlobalRootPath = Key32;
                        ColorSchemeKey = @"SOFTWARE\Fenleza\PAM";
                    }
                }
                break;

            case "PAMFS":

                string PamKey64 = @"SOFTWARE\Wow6432Node\Fenleza\Pam";
                string PamKey32 = @"SOFTWARE\Fenleza\PAM";

                GlobalRootPath = PamKey64;
                RegistryKey tPamKey;
                tPamKey = Registry.LocalMachine.OpenSubKey(GlobalRootPath);
                if ( tPamKey != null ) {
                    tPamKey.Close();
                }

                if ( tPamKey == null ) {
                    GlobalRootPath = PamKey32;
                } else {
                    string yName;
                    yName = (string) RegMan.GetGlobalVal("Path");
                    if ( ! System.IO.File.Exists( yName + @"\Pam.exe" ) ) {
                        GlobalRootPath = PamKey32;
                    }
                }
                // In this case colour schemes are read from the same root that was chosen for
                // global values.
                ColorSchemeKey = GlobalRootPath;
                break;

            // This case checks in the opposite order from the other two: the 32-bit path first,
            // then Wow6432Node.
            case "PAMCentral":

                // Validate Global Path
                GlobalRootPath = @"SOFTWARE\Fenleza\PAM";
                RegistryKey rKey;
                rKey = Registry.LocalMachine.OpenSubKey(GlobalRootPath);
                if ( rKey != null ) {
                    rKey.Close();
                }
                if ( rKey == null ) {
                    GlobalRootPath = @"SOFTWARE\Wow6432Node\Fenleza\Pam";
                }
                break;

            default:
                break;
            }

            // Application variables.
            _AppFolder = Path.GetDirectoryName(Application.ExecutablePath);
            // The install folder is the Program Files folder with a fixed subfolder appended.
            _InstallFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Fenleza\PDP";
            if (Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Length == 0) _InstallFolder = _AppFolder; // no Program Files (Mono on Linux): the program's own folder
        }

        /// <summary>
        /// Wrapper on the application product
        /// </summary>
        public static string Product
        {
            get
            {
                return _Product;
            }
        }

        /// <summary>
        /// Wrapper on the color scheme
        /// </summary>
        public static string ColorScheme
        {
            get { return _ColorScheme; }
            // Every assignment reloads all three schemes from the registry, even if the name has
            // not changed.
            set
            {
                _ColorScheme = value;
                FormColorScheme   = RegMan.GetColorScheme("Form");
                DialogColorScheme = RegMan.GetColorScheme("Dialog");
                DBGridColorScheme = RegMan.GetColorScheme("DBGrid");
            }
        }

		/// <summary>
		/// PAM Desktop Tool install folder.
		/// </summary>
		public static string InstallFolder
		{
			get
			{
				return _InstallFolder;
			}
		}

		/// <summary>
		/// Current app startup folder.
		/// </summary>
		public static string AppFolder
		{
			get
			{
				return _AppFolder;
			}
		}

		/// <summary>
		/// Current user name.
		/// </summary>
		public static string CurrentUserName
		{
			get
			{
				return SystemInformation.UserName;
			}
		}

        /// <summary>
        /// Check existance global subkey
        /// </summary>
        public static bool ExistsGlobal(string AKeyName)
        {
            // A subkey exists exactly when it can be opened; the opened handle is closed before
            // returning true.
            RegistryKey CurrentUserKey;
            CurrentUserKey = Registry.LocalMachine.OpenSubKey(RegMan.GlobalRootPath + "\\" + AKeyName);
            if (CurrentUserKey == null) {
                return false;
            }
            CurrentUserKey.Close();
            return true;
        }

        /// <summary>
        /// Check existance subkey
        /// </summary>
        public static bool Exists(string AKeyName)
        {
            RegistryKey CurrentUserKey;
            // Same check as ExistsGlobal, but under the per-user root in CurrentUser.
            CurrentUserKey = Registry.CurrentUser.OpenSubKey(RegMan.RegRootPath + "\\" + AKeyName);
            if (CurrentUserKey == null) {
                return false;
            }
            CurrentUserKey.Close();
            return true;
        }

        /// <summary>
        /// Read Data From Registry.
        /// </summary>
        public static object GetVal(string name)
        {
            RegistryKey CurrentUserKey;
            // Returns null when the root key is missing; GetValue also gives null for a missing
            // value name.
            CurrentUserKey = Registry.CurrentUser.OpenSubKey(RegMan.RegRootPath);
            if (CurrentUserKey != null) {
                using (CurrentUserKey) {
                    return CurrentUserKey.GetValue(name);
                }
            } else {
                return null;
            }
        }

        /// <summary>
        /// Read Opus Alias From Registry.
        /// </summary>
        public static string GetOpusAlias(string AnAlias)
		{
			// The lookup order depends on the product code. The second case tries LocalMachine,
			// then CurrentUser, then LocalMachine under Wow6432Node; the third case tries
			// CurrentUser, then the Wow6432Node path. With any other code the key stays null, a
			// message box shows the alias, and "" is returned. When a key is found, its Path value
			// is returned as a string.
			RegistryKey CurrentUserKey = null;
			switch ( _Product ) {

			case "PAMFS":
				CurrentUserKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Opus\DirectAccess\Configuration\Aliases\" + AnAlias);
				if ( CurrentUserKey == null ) {
					CurrentUserKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Opus\DirectAccess\Configuration\Aliases\" + AnAlias);
				}
				if ( CurrentUserKey == null ) {
					CurrentUserKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Opus\DirectAccess\Configuration\Aliases\" + AnAlias);
				}
				break;

			case "PAMCentral":
     			CurrentUserKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Opus\DirectAccess\Configuration\Aliases\" + AnAlias);
                if ( CurrentUserKey == null ) {
                    CurrentUserKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Opus\DirectAccess\Configuration\Aliases\" + AnAlias);
                }
                break;
			}

			if ( CurrentUserKey == null ) {
                MessageBox.Show(@"Invalid Opus Key: " + AnAlias);
				return "";
			} else {
                using (CurrentUserKey) {
                    return (string) CurrentUserKey.GetValue("Path");
                }
            }
        }

        /// <summary>
        /// Write Data to Registry.
        /// </summary>
        public static void SetVal(string name, object val)
        {
            RegistryKey CurrentUserKey;
            // The per-user root is opened writable. SetValue picks the registry kind from the
            // object's type; for example, a string is stored as text and an int as a DWORD.
            CurrentUserKey = Registry.CurrentUser.OpenSubKey(RegMan.RegRootPath, true);
            using (CurrentUserKey) {
                CurrentUserKey.SetValue(name, val);
            }
        }

        public static object GetGlobalVal(string name)
        {
            RegistryKey LocalMachineKey;
            // Reads a value straight from the global root that the static constructor chose.
            LocalMachineKey = Registry.LocalMachine.OpenSubKey(RegMan.GlobalRootPath);
            using (LocalMachineKey) {
                return LocalMachineKey.GetValue(name);
            }
        }

        /// <summary>
        /// Read value from a global subkey
        /// </summary>
        public static object GetGlobalVal(string subkey, string name)
        {
            // Same as the one-argument overload, but reads from a subkey under the global root.
            RegistryKey LocalMachineKey;
            LocalMachineKey = Registry.LocalMachine.OpenSubKey(RegMan.GlobalRootPath + @"\" + subkey);
            using (LocalMachineKey) {
                return LocalMachineKey.GetValue(name);
            }
        }

        /// <summary>
        /// Read value from a color scheme subkey
        /// </summary>
        private static object GetColorVal(string subkey, string name)
        {
            RegistryKey LocalMachineKey;
            // Reads from the colour-scheme key, which can differ from the global root in the first
            // product case.
            LocalMachineKey = Registry.LocalMachine.OpenSubKey(RegMan.ColorSchemeKey + @"\" + subkey);
            using (LocalMachineKey) {
                return LocalMachineKey.GetValue(name);
            }
        }

        /// <summary>
        /// Applay color scheme to control.
        /// </summary>
        public static void ApplayColorScheme(Control f)
        {
            // An empty scheme name or "Default" means the controls keep their designer colours.
            if ( RegMan.ColorScheme == "" || RegMan.ColorScheme == "Default" ) {
                return;
            }

            // The container's original back colour is saved before a form is recoloured, so
            // StatusStrips keep that original colour.
            Color FrameColor = f.BackColor;
            if ( f is Form ) {
                f.BackColor = RegMan.FormColorScheme.NormalColor;
            }

            string CtrlType;
            foreach(Control child in f.Controls) {
                // The switch matches the exact runtime type name, so a subclass of any listed
                // control matches no case. Only the ContainerControl check below still reaches
                // such subclasses.
                CtrlType = child.GetType().FullName;
                switch ( CtrlType )
                {
                case "System.Windows.Forms.Button":
                    child.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case "System.Windows.Forms.SplitContainer":
                    child.BackColor = RegMan.FormColorScheme.NormalColor;
                    break;
                case "System.Windows.Forms.TabPage":
                    child.BackColor = RegMan.DialogColorScheme.NormalColor;
                    // TabPage, TabControl and the panel-like cases recurse here because none of
                    // them derives from ContainerControl.
                    RegMan.ApplayColorScheme(child);
                    break;
                case "System.Windows.Forms.TabControl":
                    child.BackColor = RegMan.DialogColorScheme.NormalColor;
                    RegMan.ApplayColorScheme(child);
                    break;
                case "System.Windows.Forms.SplitterPanel":
                case "System.Windows.Forms.Panel":
                case "System.Windows.Forms.GroupBox":
                    child.BackColor = RegMan.DialogColorScheme.NormalColor;
                    RegMan.ApplayColorScheme(child);
                    break;
                case "System.Windows.Forms.ToolStrip":
                    child.BackColor = RegMan.FormColorScheme.NormalColor;
                    break;
                case "System.Windows.Forms.StatusStrip":
                    child.BackColor = FrameColor;
                    break;
                }

                // Forms, user controls and SplitContainer derive from ContainerControl and are
                // recursed here. For a SplitContainer, this pass then gives each of its
                // SplitterPanels the dialog colour.
                if ( child is ContainerControl ) {
                    RegMan.ApplayColorScheme(child as ContainerControl);
                }
            }
        }

        /// <summary>
        /// Create GBRG color from string
        /// </summary>
        private static Color ColorFromStr(string str)
        {
            // The text is a decimal integer: the low byte is red, the next is green, the third is
            // blue, and the high byte is ignored. For example, "255" gives red (255, 0, 0) and
            // "65280" gives green (0, 255, 0).
            int iCol = Convert.ToInt32(str);

            UInt32 u = (UInt32) iCol;
            byte r = (byte) u;
            byte g = (byte) (u >> 8);
            byte b = (byte) (u >> 16);

            return Color.FromArgb(r,g,b);
        }

        /// <summary>
        /// Create font from string
        /// </summary>
        private static Font FontFromStr(string str)
        {
            // The text is comma-separated, with the size in points first and the family name
            // second; for example, "9,<family>" gives a 9-point font of that family.
            CSVParser Args = new CSVParser(str, ",");

        	return new Font(Args[1], (float) Convert.ToDouble(Args[0]));
        }

        /// <summary>
        /// Create color scheme from registry.
        /// </summary>
        private static PamScheme GetColorScheme(string name)
        {
            // Reads eight values from ColorSchemeKey\Schemes.High\<ColorScheme>\<name>. A missing
            // key or value, or a badly formatted one, throws and ends the reading. Fields read
            // before that point keep their loaded values. For example, if NormalColor is missing,
            // FixedColor is loaded and the other seven keep their defaults.
            PamScheme Scheme = new PamScheme();

            try  {

                string StrVal;

                StrVal = (string) RegMan.GetColorVal(@"Schemes.High\" + RegMan.ColorScheme + @"\" + name, "FixedColor");
                Scheme.FixedColor = RegMan.ColorFromStr(StrVal);
                StrVal = (string) RegMan.GetColorVal(@"Schemes.High\" + RegMan.ColorScheme + @"\" + name, "NormalColor");
                Scheme.NormalColor = RegMan.ColorFromStr(StrVal);
                StrVal = (string) RegMan.GetColorVal(@"Schemes.High\" + RegMan.ColorScheme + @"\" + name, "ReadOnlyColor");
                Scheme.ReadOnlyColor = RegMan.ColorFromStr(StrVal);
                StrVal = (string) RegMan.GetColorVal(@"Schemes.High\" + RegMan.ColorScheme + @"\" + name, "TitleColor");
                Scheme.TitleColor = RegMan.ColorFromStr(StrVal);

                StrVal = (string) RegMan.GetColorVal(@"Schemes.High\" + RegMan.ColorScheme + @"\" + name, "FixedFont");
                Scheme.FixedFont = RegMan.FontFromStr(StrVal);
                StrVal = (string) RegMan.GetColorVal(@"Schemes.High\" + RegMan.ColorScheme + @"\" + name, "NormalFont");
                Scheme.NormalFont = RegMan.FontFromStr(StrVal);
                StrVal = (string) RegMan.GetColorVal(@"Schemes.High\" + RegMan.ColorScheme + @"\" + name, "ReadOnlyFont");
                Scheme.ReadOnlyFont = RegMan.FontFromStr(StrVal);
                StrVal = (string) RegMan.GetColorVal(@"Schemes.High\" + RegMan.ColorScheme + @"\" + name, "TitleFont");
                Scheme.TitleFont = RegMan.FontFromStr(StrVal);

            } catch {
            }

            return Scheme;
        }
    }

    /// <summary>
    /// One string variable stored in registry
    /// </summary>
    public class RegStr
    {
        /// <summary>
        /// Lets subclasses call Create themselves after turning their own default into text.
        /// </summary>
        protected RegStr()
        {}

        /// <summary>Variable Constructor. Read value from registry or write default value and create registry record</summary>
        public RegStr(string name, string defvalue)
        {
            Create(name, defvalue);
        }

        /// <summary>
        /// Implicit cast
        /// </summary>
        public static implicit operator string( RegStr str ) 
        {
            // Returns the cached text without reading the registry again.
            return str._Value;
        }

        /// <summary>
        /// Wrapper on str Value - almost explicit str cast to _Value
        /// </summary>
        public string Val
        {
            get
            {
                return _Value;
            }
            set
            {
                // The cached value is updated first, then written under the name that Create
                // recorded.
                _Value = value;
                Save();
            }
        }

        /// <summary>
        /// Step by step constructor
        /// </summary>
        protected void Create(string name, string defvalue)
        {
            try
            {
                RegistryKey CurrentUserKey;
                // A missing value is written with the default as a string and then used. An
                // existing value is cast to string. Any exception shows a message box and skips
                // the step that records the name.
                CurrentUserKey = Registry.CurrentUser.OpenSubKey(RegMan.RegRootPath, true);
                object tmp;
                tmp = CurrentUserKey.GetValue(name);
                if (tmp == null) {
                    CurrentUserKey.SetValue(name, defvalue, RegistryValueKind.String);
                    this._Value = defvalue;
                } else {
                    this._Value = (string)tmp;
                }
                // The name is recorded only after a successful read or write, and Save depends on
                // it.
                this._Name = name;
                CurrentUserKey.Close();

            }
            catch (Exception e)
            {
                MessageBox.Show("RegMan failed to access Registry Key " + name + "\r\n Message: "+ e.Message + "\r\n Stack trace: " + e.StackTrace) ;
            }
        }

        /// <summary>
        /// Save this._Value to Registry
        /// </summary>
        protected void Save()
        {
            RegistryKey CurrentUserKey;
            CurrentUserKey = Registry.CurrentUser.OpenSubKey(RegMan.RegRootPath, true);
            using (CurrentUserKey) {
                // Writes the cached text, so every subclass stores its value as a string.
                CurrentUserKey.SetValue(this._Name, this._Value);
            }
        }

        protected string _Name;
        protected string _Value;
    }

    /// <summary>
    /// Integer variable in registry
    /// </summary>
    public class RegInt : RegStr
    {
        public RegInt(string name, int defvalue)
        {
            // The integer is stored as its decimal text.
            Create(name, defvalue.ToString());
        }

        public static implicit operator int( RegInt i ) 
        {
            // The stored text is parsed back to an integer each time it is read.
            return Convert.ToInt32(i._Value);
        }

        /// <summary>
        /// Replaces the base string Val with an integer view of the same stored text.
        /// </summary>
        public int Val
        {
            get
            {
                return Convert.ToInt32(_Value);
            }
            set
            {
                _Value = value.ToString();
                Save();
            }
        }
    }

    /// <summary>
    /// Double variable in registry
    /// </summary>
    public class RegDouble : RegStr
    {
        public RegDouble(string name, double defvalue)
        {
            // The invariant culture keeps the stored text locale-independent; for example, 1.5 is
            // always stored as "1.5". Reads use the same culture.
            Create(name, defvalue.ToString(NumberFormatInfo.InvariantInfo));
        }
  
        public static implicit operator double( RegDouble d ) 
        {
            return Convert.ToDouble(d._Value, NumberFormatInfo.InvariantInfo);
        }

        public double Val
        {
            get
            {
                return Convert.ToDouble(_Value, NumberFormatInfo.InvariantInfo);
            }
            set
            {
                _Value = value.ToString(NumberFormatInfo.InvariantInfo);
                Save();
            }
        }
    }

    /// <summary>
    /// Color variable in registry
    /// </summary>
    public class RegColor : RegStr
    {
        public RegColor(string name, Color defvalue)
        {
            // Stored as the signed ARGB integer, with alpha kept; for example, opaque red is
            // stored as "-65536". This encoding differs from the one ColorFromStr reads.
            Create(name, defvalue.ToArgb().ToString());
        }

        public static implicit operator Color( RegColor c ) 
        {
            // Converts through Val, which parses the stored ARGB text again.
            return c.Val;
        }

        public Color Val
        {
            get
            {
                return Color.FromArgb(Convert.ToInt32(_Value));
            }
            set
            {
                _Value = value.ToArgb().ToString();
                Save();
            }
        }
    }
}

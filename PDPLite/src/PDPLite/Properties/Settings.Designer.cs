namespace PDPLite.Properties {
    
    
    // The user settings of PDP Lite: the client selected last (SelectClient saves it, RefreshClients
    // selects it again at start) and the folders last used to import ESRI shapefiles.
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastClient {
            get {
                return ((int)(this["LastClient"]));
            }
            set {
                this["LastClient"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastESRIImportPath {
            get {
                return ((string)(this["LastESRIImportPath"]));
            }
            set {
                this["LastESRIImportPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ESRIVRTLastPath {
            get {
                return ((string)(this["ESRIVRTLastPath"]));
            }
            set {
                this["ESRIVRTLastPath"] = value;
            }
        }
    }
}

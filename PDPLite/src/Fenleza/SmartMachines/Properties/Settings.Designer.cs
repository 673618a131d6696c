namespace Fenleza.SmartMachines.Properties {
    
    
    // The user settings of the Smart Machines core: the folder last chosen for an import
    // (SMImporter.BrowseCardPath reads it by name and saves it after a choice).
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastImportPath {
            get {
                return ((string)(this["LastImportPath"]));
            }
            set {
                this["LastImportPath"] = value;
            }
        }
    }
}

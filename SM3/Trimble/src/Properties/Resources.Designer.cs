namespace SM3.Trimble.Properties {
    // The texts of this plug-in, read from Properties/Resources.resx (named SM3.Trimble.Properties.Resources in the project).
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SM3.Trimble.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string STR_DATA_READ_ERROR {
            get { return ResourceManager.GetString("STR_DATA_READ_ERROR"); }
        }

        internal static string MSG_FILE_IGNORED {
            get { return ResourceManager.GetString("MSG_FILE_IGNORED"); }
        }
    }
}

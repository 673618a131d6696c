namespace SM3.GS2ESRI.Properties {
    // The texts of this plug-in, read from Properties/Resources.resx (named SM3.GS2ESRI.Properties.Resources in the project).
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SM3.GS2ESRI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string MSG_GARD_WRITE_FAILED {
            get { return ResourceManager.GetString("MSG_GARD_WRITE_FAILED"); }
        }

        internal static string STR_DEVICE_CARD_ERROR {
            get { return ResourceManager.GetString("STR_DEVICE_CARD_ERROR"); }
        }
    }
}

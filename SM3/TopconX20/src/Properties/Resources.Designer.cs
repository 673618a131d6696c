namespace SM3.TopconX20.Properties {
    // The texts of this plug-in, read from Properties/Resources.resx (named SM3.TopconX20.Properties.Resources in the project).
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SM3.TopconX20.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string MSG_MISSING_FILE {
            get { return ResourceManager.GetString("MSG_MISSING_FILE"); }
        }

        internal static string MSG_PLEASE_CHECK_FILE {
            get { return ResourceManager.GetString("MSG_PLEASE_CHECK_FILE"); }
        }

        internal static string STR_OPERATION {
            get { return ResourceManager.GetString("STR_OPERATION"); }
        }

        internal static string MSG_UNSUPP_OPERATION {
            get { return ResourceManager.GetString("MSG_UNSUPP_OPERATION"); }
        }

        internal static string STR_UNSUPPORTED_OPERATION {
            get { return ResourceManager.GetString("STR_UNSUPPORTED_OPERATION"); }
        }

        internal static string MSG_UNSUP_FORMAT_VER {
            get { return ResourceManager.GetString("MSG_UNSUP_FORMAT_VER"); }
        }

        internal static string MSG_TRY_TO_CONTINUE {
            get { return ResourceManager.GetString("MSG_TRY_TO_CONTINUE"); }
        }

        internal static string MSG_EMPTY_LOG {
            get { return ResourceManager.GetString("MSG_EMPTY_LOG"); }
        }

        internal static string STR_IMPORT_ERROR {
            get { return ResourceManager.GetString("STR_IMPORT_ERROR"); }
        }

        internal static string MSG_REOPEN_CARD {
            get { return ResourceManager.GetString("MSG_REOPEN_CARD"); }
        }

        internal static string STR_REOPEN_DEVICE_CARD {
            get { return ResourceManager.GetString("STR_REOPEN_DEVICE_CARD"); }
        }
    }
}

namespace Fenleza.MapJet.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenleza.MapJet.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Cancel {
            get {
                object obj = ResourceManager.GetObject("Cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MSG_2ND_CONSTR_POLY {
            get {
                return ResourceManager.GetString("MSG_2ND_CONSTR_POLY", resourceCulture);
            }
        }
        
        internal static string MSG_CONSTR_POLY_EXISTS {
            get {
                return ResourceManager.GetString("MSG_CONSTR_POLY_EXISTS", resourceCulture);
            }
        }
        
        internal static string STR_NOTHING_TO_UNDO {
            get {
                return ResourceManager.GetString("STR_NOTHING_TO_UNDO", resourceCulture);
            }
        }
        
        internal static string STR_PROBLEM {
            get {
                return ResourceManager.GetString("STR_PROBLEM", resourceCulture);
            }
        }
        
        internal static string TAG_CONSTRAINT_POLYGON {
            get {
                return ResourceManager.GetString("TAG_CONSTRAINT_POLYGON", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Trash {
            get {
                object obj = ResourceManager.GetObject("Trash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

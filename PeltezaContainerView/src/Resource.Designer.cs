namespace Pelteza.Container.View {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal  Resource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pelteza.Container.View.Resource", typeof(Resource).Assembly);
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
        
        internal static string ENSIGN_EXT {
            get {
                return ResourceManager.GetString("ENSIGN_EXT", resourceCulture);
            }
        }
        
        internal static string ERR_MSG_VERIFY {
            get {
                return ResourceManager.GetString("ERR_MSG_VERIFY", resourceCulture);
            }
        }
        
        internal static string ERROR_OPEN_CONTAINER {
            get {
                return ResourceManager.GetString("ERROR_OPEN_CONTAINER", resourceCulture);
            }
        }
        
        internal static string ERROR_PROCESS_RESTORE {
            get {
                return ResourceManager.GetString("ERROR_PROCESS_RESTORE", resourceCulture);
            }
        }
        
        internal static string ERROR_TITLE {
            get {
                return ResourceManager.GetString("ERROR_TITLE", resourceCulture);
            }
        }
        
        internal static string MSG_GET_CMS {
            get {
                return ResourceManager.GetString("MSG_GET_CMS", resourceCulture);
            }
        }
        
        internal static string MSG_TITLE {
            get {
                return ResourceManager.GetString("MSG_TITLE", resourceCulture);
            }
        }
        
        internal static string SIGN_EXT {
            get {
                return ResourceManager.GetString("SIGN_EXT", resourceCulture);
            }
        }
    }
}

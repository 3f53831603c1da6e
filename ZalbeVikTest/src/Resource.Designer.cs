namespace ZalbeVikTest {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZalbeVikTest.Resource", typeof(Resource).Assembly);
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
        
        internal static string MSG_CERT_TITLE {
            get {
                return ResourceManager.GetString("MSG_CERT_TITLE", resourceCulture);
            }
        }
        
        internal static string MSG_CMSCERT_MESSAGE {
            get {
                return ResourceManager.GetString("MSG_CMSCERT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string MSG_CMSCERT_TITLE {
            get {
                return ResourceManager.GetString("MSG_CMSCERT_TITLE", resourceCulture);
            }
        }
        
        internal static string MSG_SIGNCERT_ADD {
            get {
                return ResourceManager.GetString("MSG_SIGNCERT_ADD", resourceCulture);
            }
        }
        
        internal static string MSG_SIGNCERT_MESSAGE {
            get {
                return ResourceManager.GetString("MSG_SIGNCERT_MESSAGE", resourceCulture);
            }
        }
    }
}

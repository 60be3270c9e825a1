namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "12.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Resource", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string HeaderTitle {
            get {
                return ResourceManager.GetString("HeaderTitle", resourceCulture);
            }
        }
        
        internal static string lblAPI {
            get {
                return ResourceManager.GetString("lblAPI", resourceCulture);
            }
        }
        
        internal static string lblAPIHelp {
            get {
                return ResourceManager.GetString("lblAPIHelp", resourceCulture);
            }
        }
        
        internal static string lblCheckUnicodeSequence {
            get {
                return ResourceManager.GetString("lblCheckUnicodeSequence", resourceCulture);
            }
        }
        
        internal static string lblDocUnicodeSequenceChecker {
            get {
                return ResourceManager.GetString("lblDocUnicodeSequenceChecker", resourceCulture);
            }
        }
        
        internal static string lblDownloadFile {
            get {
                return ResourceManager.GetString("lblDownloadFile", resourceCulture);
            }
        }
        
        internal static string lblEnglish {
            get {
                return ResourceManager.GetString("lblEnglish", resourceCulture);
            }
        }
        
        internal static string lblHome {
            get {
                return ResourceManager.GetString("lblHome", resourceCulture);
            }
        }
        
        internal static string lblInput {
            get {
                return ResourceManager.GetString("lblInput", resourceCulture);
            }
        }
        
        internal static string lblOnlineUnicodeSequenceChecker {
            get {
                return ResourceManager.GetString("lblOnlineUnicodeSequenceChecker", resourceCulture);
            }
        }
        
        internal static string lblOutput {
            get {
                return ResourceManager.GetString("lblOutput", resourceCulture);
            }
        }
        
        internal static string lblPleaseSelect {
            get {
                return ResourceManager.GetString("lblPleaseSelect", resourceCulture);
            }
        }
        
        internal static string lblSinhala {
            get {
                return ResourceManager.GetString("lblSinhala", resourceCulture);
            }
        }
        
        internal static string lblTamil {
            get {
                return ResourceManager.GetString("lblTamil", resourceCulture);
            }
        }
        
        internal static string lblTools {
            get {
                return ResourceManager.GetString("lblTools", resourceCulture);
            }
        }
    }
}

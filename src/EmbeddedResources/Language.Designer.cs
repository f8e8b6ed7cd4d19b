namespace EmbeddedResources {
    using System;
    
    
    /// <summary>
    ///   The strings of the web pages (English only): the version and update texts of
    ///   HtmlParser.VersionAndUpdates and the StringHtml…/StringJavaScript… texts the pages' tags read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Language {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Language() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EmbeddedResources.Language", typeof(Language).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string VersionFree {
            get {
                return ResourceManager.GetString("VersionFree", resourceCulture);
            }
        }
        
        internal static string VersionNewQuickfix {
            get {
                return ResourceManager.GetString("VersionNewQuickfix", resourceCulture);
            }
        }
        
        internal static string VersionNewVersion {
            get {
                return ResourceManager.GetString("VersionNewVersion", resourceCulture);
            }
        }
        
        internal static string VersionNoUpdate {
            get {
                return ResourceManager.GetString("VersionNoUpdate", resourceCulture);
            }
        }
        
        internal static string VersionNotFree {
            get {
                return ResourceManager.GetString("VersionNotFree", resourceCulture);
            }
        }
    }
}

namespace Gardatra.Conto.DebitManagement {
    /// <summary>
    ///   Egy erősen típusos erőforrás-osztály, lokalizált szöveghez stb.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalText() {
        }
        
        /// <summary>
        ///   Visszaadja a gyorsítótárban tárolt ResourceManager példányt, amit ez az osztály használ.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gardatra.Conto.DebitManagement.LocalText", typeof(LocalText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Felülírja a jelenlegi szál CurrentUICulture tulajdonságát az összes
        ///   erőforrás-hozzárendelés során, amelyeket ez az erősen típusos erőforrásosztály használ.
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
        
        internal static string DataMustToGive {
            get {
                return ResourceManager.GetString("DataMustToGive", resourceCulture);
            }
        }
        
        internal static string ProjectNameNotFound {
            get {
                return ResourceManager.GetString("ProjectNameNotFound", resourceCulture);
            }
        }
        
        internal static string ProjectTypeRegistrar {
            get {
                return ResourceManager.GetString("ProjectTypeRegistrar", resourceCulture);
            }
        }
        
        internal static string ProjecTypeSales {
            get {
                return ResourceManager.GetString("ProjecTypeSales", resourceCulture);
            }
        }
    }
}

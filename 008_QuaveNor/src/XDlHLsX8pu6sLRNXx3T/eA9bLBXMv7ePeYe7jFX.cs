/*
 * Gives the assembly's code access to twenty-five strings in an embedded resource set, each looked
 * up by a fixed key through one shared ResourceManager. The ResourceManager property creates that
 * manager on first use from a base name and this type's assembly. Each TextNN accessor then asks
 * the manager for its own key, passing the culture stored in Culture. Setting Culture before a
 * call changes which localized variant every later lookup returns.
 */
namespace XDlHLsX8pu6sLRNXx3T {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class eA9bLBXMv7ePeYe7jFX {
        
        /// <summary>
        /// Cached manager shared by every accessor. It stays null until ResourceManager is first
        /// read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Shared by every lookup. While it is null, GetString resolves strings against the current
        /// thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Every member is static, so an instance carries no state.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal eA9bLBXMv7ePeYe7jFX() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // There is no lock here, so two threads arriving together may each build a
                // manager. Both are built from the same arguments, and whichever assignment lands
                // last is the one kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the name of the embedded resource in this assembly.
                    // Otherwise the first GetString call throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("XDlHLsX8pu6sLRNXx3T.eA9bLBXMv7ePeYe7jFX", typeof(eA9bLBXMv7ePeYe7jFX).Assembly);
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
            // The field is static, so a new value affects later lookups on every thread, not just
            // the caller's.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// If the key is missing from the resolved culture and from all of its fallbacks, GetString
        /// returns null rather than throwing.
        /// </summary>
        internal static string Text01() {
            return ResourceManager.GetString("D42bBni46h2", resourceCulture);
        }
        
        internal static string Text02() {
            return ResourceManager.GetString("dtEbB2zYfio", resourceCulture);
        }
        
        internal static string Text03() {
            return ResourceManager.GetString("Pg6bBbEBjIg", resourceCulture);
        }
        
        internal static string Text04() {
            return ResourceManager.GetString("9mDbBOOD3X6", resourceCulture);
        }
        
        internal static string Text05() {
            return ResourceManager.GetString("vlHbBhKy6pF", resourceCulture);
        }
        
        internal static string Text06() {
            return ResourceManager.GetString("DP9bBxm4lC5", resourceCulture);
        }
        
        internal static string Text07() {
            return ResourceManager.GetString("lIHbB29Cl7U", resourceCulture);
        }
        
        internal static string Text08() {
            return ResourceManager.GetString("Y0XbB6S20z3", resourceCulture);
        }
        
        internal static string Text09() {
            return ResourceManager.GetString("inRbBkMGoTT", resourceCulture);
        }
        
        internal static string Text10() {
            return ResourceManager.GetString("U5HbB3FyMav", resourceCulture);
        }
        
        internal static string Text11() {
            return ResourceManager.GetString("9ZqbBYo2rsf", resourceCulture);
        }
        
        internal static string Text12() {
            return ResourceManager.GetString("7Q7bBE3DRkm", resourceCulture);
        }
        
        internal static string Text13() {
            return ResourceManager.GetString("Cd8bBV4jopU", resourceCulture);
        }
        
        internal static string Text14() {
            return ResourceManager.GetString("4dHbBg3MHmY", resourceCulture);
        }
        
        internal static string Text15() {
            return ResourceManager.GetString("YlGbBq0v7UV", resourceCulture);
        }
        
        internal static string Text16() {
            return ResourceManager.GetString("l62bBa74fll", resourceCulture);
        }
        
        internal static string Text17() {
            return ResourceManager.GetString("9JGbB7HqtDb", resourceCulture);
        }
        
        internal static string Text18() {
            return ResourceManager.GetString("qhAb3wgYhxFjY", resourceCulture);
        }
        
        internal static string Text19() {
            return ResourceManager.GetString("aPbBOaM1XYd", resourceCulture);
        }
        
        internal static string Text20() {
            return ResourceManager.GetString("UyfbBvc5Oav", resourceCulture);
        }
        
        internal static string Text21() {
            return ResourceManager.GetString("GRybBl6iLvL", resourceCulture);
        }
        
        internal static string Text22() {
            return ResourceManager.GetString("imDbBvIAEop", resourceCulture);
        }
        
        internal static string Text23() {
            return ResourceManager.GetString("FI4bBszuUDW", resourceCulture);
        }

        internal static string Text24() {
            return ResourceManager.GetString("MDmbBx7kzfC", resourceCulture);
        }

        /// <summary>
        /// This accessor, like the others, queries the manager again on every call. No string is
        /// cached in this type, so a change to Culture takes effect on the next call.
        /// </summary>
        internal static string Text25() {
            return ResourceManager.GetString("EUibB06GY1B", resourceCulture);
        }
    }
}

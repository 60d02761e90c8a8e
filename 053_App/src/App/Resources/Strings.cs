/*
 * Exposes text stored in the assembly's embedded resources through static accessors. Each
 * GetTextNN method gets a resource key by passing its own fixed integer to KeyLookup.GCOHgdvUebr.
 * It then asks the shared ResourceManager for that key in the culture held by Culture. The manager
 * is built on first use and reused afterwards, and Culture can be set at any time to change what
 * later lookups return.
 */
using KeyLookup = YGMOdFY9wa1HCLlXoK.xAOU05TopqRLgbMUDM;

namespace App.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class Strings
    {
        /// <summary>
        /// Cached manager that stays null until the ResourceManager property is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every lookup; when it is null, GetString falls back to the thread's
        /// current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The class holds no instance state because every member is static, so this constructor
        /// has nothing to set up.
        /// </summary>
        internal Strings()
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Creates the manager only on the first read; each later read returns that same
                // instance.
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource name in the assembly that
                    // holds this class, or lookups throw MissingManifestResourceException.
                    // Satellite assemblies for other cultures are located from this same base
                    // name.
                    resourceMan = new global::System.Resources.ResourceManager("App.Resources.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // A new value takes effect for every accessor below from its next call; the thread's
            // own culture is left unchanged.
            set
            {
                resourceCulture = value;
            }
        }

        internal static string GetText01()
        {
            // The key is computed again on each call rather than stored. GetString returns null
            // when no resource has that key in the chosen culture or any of its fallbacks.
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75708), resourceCulture);
        }

        internal static string GetText02()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75726), resourceCulture);
        }

        internal static string GetText03()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75744), resourceCulture);
        }

        internal static string GetText04()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75762), resourceCulture);
        }

        internal static string GetText05()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75780), resourceCulture);
        }

        internal static string GetText06()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75798), resourceCulture);
        }

        internal static string GetText07()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75816), resourceCulture);
        }

        internal static string GetText08()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75834), resourceCulture);
        }

        internal static string GetText09()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75852), resourceCulture);
        }

        internal static string GetText10()
        {
            // resourceCulture is read at call time, so if Culture is changed between two calls,
            // those calls can return different text.
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75870), resourceCulture);
        }

        internal static string GetText11()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75888), resourceCulture);
        }

        internal static string GetText12()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75906), resourceCulture);
        }

        internal static string GetText13()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75924), resourceCulture);
        }

        internal static string GetText14()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75942), resourceCulture);
        }

        internal static string GetText15()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75960), resourceCulture);
        }

        internal static string GetText16()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75978), resourceCulture);
        }

        internal static string GetText17()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(75996), resourceCulture);
        }

        internal static string GetText18()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(76014), resourceCulture);
        }

        internal static string GetText19()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(76032), resourceCulture);
        }

        internal static string GetText20()
        {
            // Every accessor differs from the others only in the integer it passes, so two
            // accessors given equal integers would return the same string.
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(76050), resourceCulture);
        }

        internal static string GetText21()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(76068), resourceCulture);
        }

        internal static string GetText22()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(76086), resourceCulture);
        }

        internal static string GetText23()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(76104), resourceCulture);
        }

        internal static string GetText24()
        {
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(76122), resourceCulture);
        }

        internal static string GetText25()
        {
            // This is the last accessor, and it follows the same lookup path as the others: the
            // key comes from KeyLookup.GCOHgdvUebr and is resolved against the current
            // resourceCulture.
            return ResourceManager.GetString(KeyLookup.GCOHgdvUebr(76140), resourceCulture);
        }
    }
}

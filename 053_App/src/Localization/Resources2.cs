/*
 * Looks up localized strings from an embedded resource set through one lazily built
 * ResourceManager. Each LocalizedStringNN accessor passes a fixed integer to
 * ResourceKeyProvider.GetKey, then reads the returned name through the shared manager with the
 * culture held in resourceCulture. Setting Culture before reading changes the language of every
 * later lookup. Leaving it null lets the manager use the calling thread's current UI culture.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using Lookup;

namespace Localization;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
internal class Resources2 {

    /// <summary>
    /// Holds the manager once it is built. It stays null until ResourceManager is first read, so no
    /// resource loading happens when the type loads.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// Null until Culture is set. GetString treats a null culture as the thread's CurrentUICulture,
    /// so by default lookups follow the calling thread's UI culture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources2() {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            // Builds the manager only on the first read. Later reads return the same instance,
            // which keeps the resource sets it has already loaded.
            if (object.ReferenceEquals(resourceMan, null)) {
                // The base name must match the embedded resource's manifest name in this class's
                // assembly. If no resource set can be found, GetString throws
                // MissingManifestResourceException.
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Localization.Resources2", typeof(Resources2).Assembly);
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
            // The value is not checked. Assigning null restores the thread-culture default for
            // every accessor.
            resourceCulture = value;
        }
    }

    /// <summary>
    /// Turns a fixed number into a resource name through ResourceKeyProvider.GetKey and reads that
    /// name. GetString returns null when the name is absent from the resolved culture and all its
    /// fallbacks.
    /// </summary>
    internal static string LocalizedString01() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(66912), resourceCulture);
    }

    internal static string LocalizedString02() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(66930), resourceCulture);
    }

    internal static string LocalizedString03() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(66948), resourceCulture);
    }

    internal static string LocalizedString04() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(66966), resourceCulture);
    }

    internal static string LocalizedString05() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(66984), resourceCulture);
    }

    internal static string LocalizedString06() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67002), resourceCulture);
    }

    internal static string LocalizedString07() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67020), resourceCulture);
    }

    internal static string LocalizedString08() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67038), resourceCulture);
    }

    internal static string LocalizedString09() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67056), resourceCulture);
    }

    /// <summary>
    /// Like every accessor here, each call repeats the key lookup and reads resourceCulture at call
    /// time, so a change to Culture takes effect on the next call.
    /// </summary>
    internal static string LocalizedString10() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67074), resourceCulture);
    }

    internal static string LocalizedString11() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67092), resourceCulture);
    }

    internal static string LocalizedString12() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67110), resourceCulture);
    }

    internal static string LocalizedString13() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67128), resourceCulture);
    }

    internal static string LocalizedString14() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67146), resourceCulture);
    }

    internal static string LocalizedString15() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67164), resourceCulture);
    }

    internal static string LocalizedString16() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67182), resourceCulture);
    }

    internal static string LocalizedString17() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67200), resourceCulture);
    }

    internal static string LocalizedString18() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67218), resourceCulture);
    }

    internal static string LocalizedString19() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67236), resourceCulture);
    }

    internal static string LocalizedString20() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67254), resourceCulture);
    }

    internal static string LocalizedString21() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67272), resourceCulture);
    }

    internal static string LocalizedString22() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67290), resourceCulture);
    }

    internal static string LocalizedString23() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67308), resourceCulture);
    }

    internal static string LocalizedString24() {
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67326), resourceCulture);
    }

    internal static string LocalizedString25() {
        // Adding an accessor means choosing an integer that ResourceKeyProvider.GetKey turns into
        // a name present in the embedded resource set.
        return ResourceManager.GetString(ResourceKeyProvider.GetKey(67344), resourceCulture);
    }
}

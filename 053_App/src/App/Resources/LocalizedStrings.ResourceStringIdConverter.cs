/*
 * Each accessor passes its own fixed integer to ResourceIds.IdConverter.GetKey to get a resource
 * key. It then looks that key up through Manager, using the resourceCulture field shared with the
 * rest of the partial class.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {
        internal static string ResourceString1() {
            // The culture is read at call time, so changing resourceCulture affects later calls.
            return Manager.GetString(ResourceIds.IdConverter.GetKey(115720), resourceCulture);
        }

        internal static string ResourceString2() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(115736), resourceCulture);
        }

        internal static string ResourceString3() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(115752), resourceCulture);
        }

        internal static string ResourceString4() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(115768), resourceCulture);
        }

        internal static string ResourceString5() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(115784), resourceCulture);
        }

        internal static string ResourceString6() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(115800), resourceCulture);
        }
    }
}

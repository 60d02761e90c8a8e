/*
 * Exposes a set of localized text entries as parameterless static string accessors on the internal
 * LocalizedStrings class. Each accessor does the same two steps: it hands a fixed integer literal
 * to ResourceKeys.ResourceKeys.GetKey, then passes the returned name, together with the shared
 * resourceCulture field, to ResourceStore.GetString. No accessor keeps state of its own, caches a
 * result or catches an exception, so each call repeats both lookups and any failure reaches the
 * caller. The literals rise by 16 from one accessor to the next, from 115102 in the first of the
 * 74 accessors to 116270 in the last.
 */
using System.Runtime.CompilerServices;
using System.Resources;

namespace App.Resources
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class LocalizedStrings
    {
        /// <summary>
        /// As the first accessor, ResourceText00 carries the base literal 115102. Whatever
        /// ResourceStore.GetString yields for the resulting name, null included, is returned
        /// unchanged, because nothing stands between the lookup and the return.
        /// </summary>
        internal static string ResourceText00()
        {
            // The key is computed first and resourceCulture is read second, both at the moment of
            // the call. A later change to resourceCulture therefore alters what this accessor and
            // every other accessor here returns, with no reset step needed.
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115102), resourceCulture);
        }

        /// <summary>
        /// This second accessor passes 115118, which is the previous literal 115102 plus 16. The
        /// same increment links each neighbouring pair of accessors below.
        /// </summary>
        internal static string ResourceText014()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115118), resourceCulture);
        }

        internal static string ResourceText024()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115134), resourceCulture);
        }

        internal static string ResourceText033()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115150), resourceCulture);
        }

        internal static string ResourceText044()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115166), resourceCulture);
        }

        internal static string ResourceText055()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115182), resourceCulture);
        }

        /// <summary>
        /// The digits in a method's name play no part in the lookup; only the literal inside the
        /// body picks the entry. Renaming an accessor keeps the string it returns, while editing
        /// its literal changes it.
        /// </summary>
        internal static string ResourceText06()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115198), resourceCulture);
        }

        internal static string ResourceText073()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115214), resourceCulture);
        }

        internal static string ResourceText08()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115230), resourceCulture);
        }

        internal static string ResourceText092()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115246), resourceCulture);
        }

        /// <summary>
        /// ResourceText10 is the eleventh accessor, and 115102 + 10 × 16 = 115262 matches its
        /// literal. The same arithmetic gives any accessor's position from its literal alone:
        /// subtract 115102 and divide by 16.
        /// </summary>
        internal static string ResourceText10()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115262), resourceCulture);
        }

        internal static string ResourceText113()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115278), resourceCulture);
        }

        internal static string ResourceText12()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115294), resourceCulture);
        }

        internal static string ResourceText135()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115310), resourceCulture);
        }

        internal static string ResourceText143()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115326), resourceCulture);
        }

        internal static string ResourceText152()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115342), resourceCulture);
        }

        internal static string ResourceText163()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115358), resourceCulture);
        }

        /// <summary>
        /// Every literal in the file is distinct, so no two accessors pass the same value to
        /// GetKey. Giving two bodies the same literal would make both request the same key.
        /// </summary>
        internal static string ResourceText173()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115374), resourceCulture);
        }

        internal static string ResourceText185()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115390), resourceCulture);
        }

        internal static string ResourceText192()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115406), resourceCulture);
        }

        internal static string ResourceText20()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115422), resourceCulture);
        }

        internal static string ResourceText215()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115438), resourceCulture);
        }

        internal static string ResourceText22()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115454), resourceCulture);
        }

        internal static string ResourceText232()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115470), resourceCulture);
        }

        internal static string ResourceText243()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115486), resourceCulture);
        }

        /// <summary>
        /// These accessors are internal, so only code in the same assembly can call them. They take
        /// no arguments, so the only inputs to a lookup are the literal in the body and the current
        /// resourceCulture.
        /// </summary>
        internal static string ResourceText253()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115502), resourceCulture);
        }

        internal static string ResourceText263()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115518), resourceCulture);
        }

        internal static string ResourceText272()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115534), resourceCulture);
        }

        internal static string ResourceText282()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115550), resourceCulture);
        }

        internal static string ResourceText295()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115566), resourceCulture);
        }

        internal static string ResourceText303()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115582), resourceCulture);
        }

        internal static string ResourceText315()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115598), resourceCulture);
        }

        /// <summary>
        /// For ResourceText324, 115614 − 115102 = 512, and 512 / 16 = 32. That places it at index
        /// 32, the thirty-third accessor in the file.
        /// </summary>
        internal static string ResourceText324()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115614), resourceCulture);
        }

        internal static string ResourceText333()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115630), resourceCulture);
        }

        internal static string ResourceText342()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115646), resourceCulture);
        }

        internal static string ResourceText352()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115662), resourceCulture);
        }

        internal static string ResourceText362()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115678), resourceCulture);
        }

        internal static string ResourceText375()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115694), resourceCulture);
        }

        internal static string ResourceText382()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115710), resourceCulture);
        }

        internal static string ResourceText394()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115726), resourceCulture);
        }

        /// <summary>
        /// An exception raised inside GetKey or inside GetString propagates straight out of this
        /// accessor to its caller, since no accessor in the file wraps its lookup in a handler.
        /// </summary>
        internal static string ResourceText403()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115742), resourceCulture);
        }

        internal static string ResourceText415()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115758), resourceCulture);
        }

        internal static string ResourceText42()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115774), resourceCulture);
        }

        internal static string ResourceText432()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115790), resourceCulture);
        }

        internal static string ResourceText444()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115806), resourceCulture);
        }

        internal static string ResourceText454()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115822), resourceCulture);
        }

        internal static string ResourceText464()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115838), resourceCulture);
        }

        internal static string ResourceText472()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115854), resourceCulture);
        }

        internal static string ResourceText482()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115870), resourceCulture);
        }

        internal static string ResourceText493()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115886), resourceCulture);
        }

        /// <summary>
        /// ResourceText50 sits at index 50, the fifty-first accessor: 115102 + 50 × 16 = 115902,
        /// which matches its literal.
        /// </summary>
        internal static string ResourceText50()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115902), resourceCulture);
        }

        internal static string ResourceText513()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115918), resourceCulture);
        }

        internal static string ResourceText52()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115934), resourceCulture);
        }

        internal static string ResourceText535()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115950), resourceCulture);
        }

        internal static string ResourceText544()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115966), resourceCulture);
        }

        internal static string ResourceText553()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115982), resourceCulture);
        }

        internal static string ResourceText565()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(115998), resourceCulture);
        }

        /// <summary>
        /// ResourceText57 has a two-digit name among mostly three-digit ones. The literal sequence
        /// stays strictly increasing across the file whatever a name's digit count, so the names
        /// cannot be used to infer the literals.
        /// </summary>
        internal static string ResourceText57()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116014), resourceCulture);
        }

        internal static string ResourceText584()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116030), resourceCulture);
        }

        internal static string ResourceText594()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116046), resourceCulture);
        }

        internal static string ResourceText602()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116062), resourceCulture);
        }

        internal static string ResourceText61()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116078), resourceCulture);
        }

        /// <summary>
        /// No accessor calls or depends on another, so callers may invoke them in any order and any
        /// number of times. Each call is a complete lookup on its own.
        /// </summary>
        internal static string ResourceText62()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116094), resourceCulture);
        }

        internal static string ResourceText633()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116110), resourceCulture);
        }

        internal static string ResourceText64()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116126), resourceCulture);
        }

        internal static string ResourceText654()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116142), resourceCulture);
        }

        internal static string ResourceText663()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116158), resourceCulture);
        }

        internal static string ResourceText67()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116174), resourceCulture);
        }

        internal static string ResourceText68()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116190), resourceCulture);
        }

        internal static string ResourceText694()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116206), resourceCulture);
        }

        internal static string ResourceText704()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116222), resourceCulture);
        }

        internal static string ResourceText71()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116238), resourceCulture);
        }

        internal static string ResourceText723()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116254), resourceCulture);
        }

        /// <summary>
        /// As the last accessor, ResourceText733 passes 116270, which equals 115102 + 73 × 16. This
        /// confirms 74 accessors with an unbroken step of 16. A further accessor continuing that
        /// spacing would take 116286.
        /// </summary>
        internal static string ResourceText733()
        {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.GetKey(116270), resourceCulture);
        }
    }
}

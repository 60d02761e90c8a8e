/*
 * Exposes a set of parameterless static accessors on the partial Resources class, each returning
 * one localized string. Every accessor takes the same path: it passes a fixed hexadecimal argument
 * to ResourceKeys.KeyTable.Get, uses the string that call returns as the resource name, and asks
 * the shared ResourceManager for that name in the culture held by resourceCulture. The accessors
 * hold no state of their own and keep nothing between calls, so the culture and resources in
 * effect at the moment of the call decide the result. They can be called in any order and any
 * number of times.
 */
namespace a8Cj0DvH9F9syEV9mi
{
    using System.Runtime.CompilerServices;

    internal partial class Resources
    {
        /// <summary>
        /// The attributes are the same on every accessor in the file. NoInlining stops the JIT from
        /// folding the body into its callers, so each accessor stays a distinct frame in stack
        /// traces and profiler output. SpecialName sets the special-name flag in the method's
        /// metadata.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText001()
        {
            // The lookup runs in two steps. First, KeyTable.Get turns 0xDC84 into the resource
            // name. Then GetString resolves that name for resourceCulture. When resourceCulture is
            // null, GetString uses the calling thread's CurrentUICulture, so the same accessor can
            // return different text on different threads.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDC84), resourceCulture);
        }

        /// <summary>
        /// Accessors differ only in the argument they pass, and the numeric suffix in the method
        /// name plays no part in the lookup. Here 0xDC98 is the previous argument plus 0x14 (0xDC84
        /// + 0x14 = 0xDC98), the step used between most neighbours in this file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText027()
        {
            // If the name has no entry for the requested culture, GetString falls back through
            // parent cultures. For fr-FR it tries fr-FR, then fr, then the neutral resources, so a
            // partly translated culture still yields text.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDC98), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText035()
        {
            // When no culture in the fallback chain holds the name, GetString returns null rather
            // than throwing. Callers that format, concatenate or measure the result must be ready
            // for null.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDCAC), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText045()
        {
            // If no resource set can be found even for the neutral culture, GetString throws
            // MissingManifestResourceException instead of returning null. The exception passes
            // straight out of this accessor because nothing here catches it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDCC0), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText05()
        {
            // If the resource stored under the name is not a string, GetString throws
            // InvalidOperationException; the accessor does not convert other resource types to
            // text.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDCD4), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText066()
        {
            // GetString throws ArgumentNullException for a null name, so this accessor depends on
            // KeyTable.Get returning a non-null string for 0xDCE8.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDCE8), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText074()
        {
            // ResourceManager caches each resource set it loads, per culture. Only the first
            // lookup for a culture reads the resources; later calls on any accessor reuse the
            // loaded set.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDCFC), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText085()
        {
            // This method keeps no state between calls, and resourceCulture is read on every call.
            // Changing it, for example from null to a French culture, changes what the very next
            // call returns with no reset needed.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDD10), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText09()
        {
            // The arguments rise strictly from 0xDC84 at the top to 0xE218 at the bottom. No two
            // accessors pass the same value to KeyTable.Get.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDD24), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText105()
        {
            // 0xDD38 is reached by the usual 0x14 step from 0xDD24; the next accessor breaks that
            // pattern.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDD38), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText11()
        {
            // Here the step from the previous argument is 0x12, not 0x14: 0xDD38 + 0x12 = 0xDD4A.
            // The value is used exactly as written, so changing it to restore even spacing would
            // make this accessor fetch a different entry.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDD4A), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText126()
        {
            // The 0x14 step resumes here: 0xDD4A + 0x14 = 0xDD5E.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDD5E), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText136()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDD72), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText142()
        {
            // By default ResourceManager matches resource names case-sensitively. The exact casing
            // of the string KeyTable.Get returns therefore matters, unless IgnoreCase is set on
            // the manager.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDD86), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText155()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDD9A), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText16()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDDAE), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText172()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDDC2), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText185()
        {
            // Setting resourceCulture to CultureInfo.InvariantCulture makes GetString read the
            // neutral resources directly, without trying any culture-specific set first.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDDD6), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText19()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDDEA), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText204()
        {
            // Each call repeats both steps. A caller that needs the same text many times in a loop
            // can keep the returned string, which is immutable, as long as resourceCulture does
            // not change in the meantime.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDDFE), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText212()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDE12), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText22()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDE26), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText232()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDE3A), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText243()
        {
            // The 0x14 step holds without a break from 0xDD4A through 0xDF7A, so any accessor in
            // that run can be checked against its neighbour; here 0xDE3A + 0x14 = 0xDE4E.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDE4E), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText252()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDE62), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText263()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDE76), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText275()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDE8A), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText282()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDE9E), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText292()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDEB2), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText302()
        {
            // Only resourceCulture and, when it is null, CurrentUICulture affect the result.
            // CurrentCulture, which governs number and date formatting, plays no part in which
            // text is returned.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDEC6), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText31()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDEDA), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText322()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDEEE), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText33()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF02), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText343()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF16), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText35()
        {
            // These methods take no parameters, so a caller cannot choose a culture per call. To
            // get text in another culture it must change resourceCulture, and that change applies
            // to every accessor in the class at once.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF2A), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText362()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF3E), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText374()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF52), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText38()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF66), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText395()
        {
            // 0xDF7A ends the long 0x14 run; the next two accessors each step by 0x12 instead.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF7A), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText404()
        {
            // Second spacing break: 0xDF7A + 0x12 = 0xDF8C. The following accessor repeats it with
            // 0xDF8C + 0x12 = 0xDF9E.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF8C), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText415()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDF9E), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText423()
        {
            // The 0x14 step returns here: 0xDF9E + 0x14 = 0xDFB2.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDFB2), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText434()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDFC6), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText446()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDFDA), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText454()
        {
            // Another 0x12 step: 0xDFDA + 0x12 = 0xDFEC. The next argument, 0xE000, is again 0x14
            // higher.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xDFEC), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText463()
        {
            // The arguments cross from the 0xDFxx range into 0xE0xx here with no change in
            // spacing. The value is handed to KeyTable.Get as written, and nothing in this method
            // treats that boundary differently.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE000), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText473()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE014), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText483()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE028), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText49()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE03C), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText502()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE050), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText516()
        {
            // The accessor has no try block. Any exception raised by KeyTable.Get propagates
            // unchanged, before GetString is ever reached.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE064), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText526()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE078), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText533()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE08C), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText543()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE0A0), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText55()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE0B4), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText56()
        {
            // Accessors appear in ordinal string order of their names, and the arguments rise in
            // that same order. That is why LocalizedText05 sits between LocalizedText045 and
            // LocalizedText066, and LocalizedText55 is followed by LocalizedText56 here. Find an
            // accessor by its name, not by its position.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE0C8), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText572()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE0DC), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText582()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE0F0), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText596()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE104), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText605()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE118), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText614()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE12C), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText62()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE140), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText634()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE154), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText645()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE168), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText654()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE17C), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText66()
        {
            // LocalizedText66 and LocalizedText066 are separate accessors with different arguments
            // (0xE190 and 0xDCE8). Mixing them up returns a different string, not an error.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE190), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText674()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE1A4), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText682()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE1B8), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText692()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE1CC), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText702()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE1E0), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText715()
        {
            // The last spacing breaks fall here: 0xE1E0 + 0x12 = 0xE1F2, then 0xE1F2 + 0x12 =
            // 0xE204.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE1F2), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText722()
        {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE204), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
        internal static string LocalizedText736()
        {
            // This is the final accessor, and 0xE204 + 0x14 = 0xE218. A new accessor needs a value
            // that KeyTable.Get maps to a name present in the resources. Otherwise it returns null
            // at run time instead of failing at build time.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Get(0xE218), resourceCulture);
        }
    }
}

/*
 * Supplies 72 static accessors that take no arguments and each return one localized string. Every
 * accessor passes a fixed integer to ResourceKeys.KeyStore.GetKey and hands the resulting name to
 * the class-level ResourceManager.GetString, together with the class-level resourceCulture. All
 * accessors share that one ResourceManager and that one culture member, so changing
 * resourceCulture changes what every later call returns. No accessor calls another, and none
 * depends on call order. The integers rise strictly from the first accessor to the last, while the
 * numeric suffixes in the method names follow text order rather than the order of the integers.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {
        /// <summary>
        /// NoInlining stops the JIT from copying this body into callers, so each accessor stays a
        /// real call with its own stack frame. Every accessor here carries the attribute, and a new
        /// accessor only keeps that behavior if the attribute is copied along with the body.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText017() {
            // GetString searches resourceCulture first, then its parent cultures, then the neutral
            // resources, and returns the first entry it finds for the name from GetKey(60034). If
            // no level has that entry, it returns null, so callers must allow for a null result.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60034), resourceCulture);
        }

        /// <summary>
        /// This accessor's integer, 60058, is 24 above the previous accessor's 60034. The same step
        /// of 24 holds up to 60202, and after that the gaps vary.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText026() {
            // When resourceCulture is null, ResourceManager uses the calling thread's
            // CurrentUICulture instead. Two threads with different UI cultures can therefore get
            // different text from this same call.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60058), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText038() {
            // If the entry named through key 60082 holds a non-string object, GetString throws
            // InvalidOperationException instead of returning it.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60082), resourceCulture);
        }

        /// <summary>
        /// GetString rejects a null name with ArgumentNullException, so a null result from
        /// GetKey(60106) would surface here as that exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText045() {
            // When no usable resources exist, not even for the neutral culture, this call throws
            // MissingManifestResourceException. A single missing entry gives null instead.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60106), resourceCulture);
        }

        /// <summary>
        /// The suffix in the method name is not an input. Renaming LocalizedText056 leaves its key
        /// 60130 unchanged, and changing only the integer changes which string the method returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText056() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60130), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText067() {
            // An entry stored as an empty string comes back empty, not null. A null result means
            // the entry is absent, while an empty result means it is present but blank.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60154), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText077() {
            // Nothing is cached in these methods: each call runs GetKey and GetString again.
            // ResourceManager keeps the resource sets it has already loaded, so repeated calls
            // need not reload the resources.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60178), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText084() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60202), resourceCulture);
        }

        /// <summary>
        /// The step shrinks here. LocalizedText084 uses 60202 and this accessor uses 60220, 18
        /// apart. The next accessor, LocalizedText107, uses 60242, which is 22 further on.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText098() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60220), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText107() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60242), resourceCulture);
        }

        /// <summary>
        /// From 60242 to this accessor's 60260 the step is 18, and 18 stays the step up to 60728. A
        /// key therefore cannot be worked out from an accessor's position alone.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText116() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60260), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText125() {
            // As an example of fallback, with resourceCulture set to fr-CA, GetString tries fr-CA,
            // then fr, then the neutral resources, and returns the first level that has the entry.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60278), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText136() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60296), resourceCulture);
        }

        /// <summary>
        /// Being internal limits callers to this assembly. Being static means no instance exists,
        /// so the only state read is the shared ResourceManager and resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText142() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60314), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText154() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60332), resourceCulture);
        }

        /// <summary>
        /// LocalizedText16 sits between LocalizedText154 and LocalizedText172 because the suffixes
        /// are ordered as text. Its key 60350 still lies numerically between their keys, 60332 and
        /// 60368. The suffix 16 bears no relation to the key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText16() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60350), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText172() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60368), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText185() {
            // Every accessor reads resourceCulture at the moment it is called. If one thread
            // assigns that member while another is calling accessors, the second thread's results
            // can switch culture partway through a sequence of calls.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60386), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText193() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60404), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText205() {
            // Each integer appears in exactly one accessor in this file, and because they rise
            // strictly, no two accessors here pass the same value to GetKey.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60422), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText217() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60440), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText226() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60458), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText235() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60476), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText24() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60494), resourceCulture);
        }

        /// <summary>
        /// LocalizedText24 and LocalizedText25 have consecutive suffixes but use keys 60494 and
        /// 60512, 18 apart. Adjacent names do not mean adjacent keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText25() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60512), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText268() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60530), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText273() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60548), resourceCulture);
        }

        /// <summary>
        /// Text ordering shows again here: 28 sorts after 273 and before 294, and its key 60566
        /// likewise falls between their keys, 60548 and 60584.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText28() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60566), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText294() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60584), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText305() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60602), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText312() {
            // The integers ascend throughout the file, but nothing in these methods depends on
            // that order. A new accessor works wherever it is placed, provided it follows the same
            // attribute-plus-lookup pattern.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60620), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText322() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60638), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText336() {
            // GetString does no formatting. If the stored text contains composite-format
            // placeholders, they come back unfilled, and the caller must format them.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60656), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText345() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60674), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText35() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60692), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText367() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60710), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText376() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60728), resourceCulture);
        }

        /// <summary>
        /// The step here is 20, from 60728 to 60748, and it returns to 18 for the next accessor's
        /// 60766.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText385() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60748), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText392() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60766), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText404() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60784), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText41() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60802), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText422() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60820), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText435() {
            // From 60820 to this accessor's 60844 the step goes back to 24, after the run of 18s.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60844), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText446() {
            // The key jumps by 30, from 60844 to 60874, which is the widest gap between
            // neighboring accessors in this file. The next accessor, at 60898, is 24 further on.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60874), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText457() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60898), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText46() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60922), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText478() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60946), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText488() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60970), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText496() {
            // From 60970 to this accessor's 60998 the step is 28. Every later step is also 28, up
            // to 61586.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(60998), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText503() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61026), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText514() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61054), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText52() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61082), resourceCulture);
        }

        /// <summary>
        /// LocalizedText52 and LocalizedText53 are adjacent in name but use keys 61082 and 61110,
        /// 28 apart, following the run of 28s.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText53() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61110), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText545() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61138), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText556() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61166), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText567() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61194), resourceCulture);
        }

        /// <summary>
        /// There is no try or catch here. Any exception from GetKey or GetString passes straight to
        /// whoever called the accessor.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText576() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61222), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText587() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61250), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText598() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61278), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText607() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61306), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText617() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61334), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText627() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61362), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText637() {
            // Apart from what GetKey returns, the only things that change this result are
            // resourceCulture, the thread's UI culture when that member is null, and the resources
            // themselves.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61390), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText643() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61418), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText653() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61446), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText66() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61474), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText676() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61502), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText688() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61530), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText69() {
            // LocalizedText69 follows LocalizedText688 because of text ordering. Its key 61558
            // sits 28 above 61530 and 28 below the next accessor's 61586.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61558), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText707() {
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61586), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText716() {
            // The step drops back to 18 at the end: 61586 to this accessor's 61604, then 61622 for
            // the last accessor.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61604), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText72() {
            // The last accessor's 61622 is the highest integer here. The 72 accessors span 61622 −
            // 60034 = 1588 from first key to last.
            return ResourceManager.GetString(ResourceKeys.KeyStore.GetKey(61622), resourceCulture);
        }
    }
}

/*
 * Exposes parameterless static accessors on the partial LocalizedStrings class, each returning one
 * localized string. Each accessor passes its own fixed integer to
 * ResourceKeyProvider.KeyTable.GetKey to get a resource name. It then asks the class's
 * ResourceManager for that name under the shared resourceCulture value. No accessor keeps state of
 * its own, so each result depends only on that name, the value of resourceCulture at call time,
 * and the resources the manager can find. All of them are marked NoInlining, which keeps each one
 * a separate call at run time.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {

        /// <summary>
        /// NoInlining tells the JIT never to fold this body into a caller, so every lookup stays a
        /// distinct call frame with its own method identity, as with every accessor below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString012() {
            // The resource name comes from GetKey(54168), not from the method name; renaming the
            // method leaves the lookup unchanged, while changing the integer points it at a
            // different entry.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54168), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString02() {
            // ResourceManager.GetString returns null when neither the requested culture nor any
            // fallback culture holds an entry with the name GetKey(54188) yields, so callers may
            // receive null.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54188), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString032() {
            // If resourceCulture is null at call time, GetString looks up the name from
            // GetKey(54206) under the current thread's CurrentUICulture instead.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54206), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString04() {
            // Lookup falls back from a specific culture to its neutral parent and then to the
            // default resources, e.g. a request under fr-CA can be answered by fr or by the
            // default set.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54226), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString05() {
            // A null name from GetKey(54244) makes GetString throw ArgumentNullException rather
            // than return null.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54244), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString062() {
            // If the entry named by GetKey(54264) exists but holds a non-string object, GetString
            // throws InvalidOperationException.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54264), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString072() {
            // When no usable resource set can be located at all, GetString throws
            // MissingManifestResourceException; this accessor does not catch it, so the exception
            // reaches the caller.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54282), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString082() {
            // Nothing is cached here: each call repeats both GetKey(54302) and GetString, so
            // changing resourceCulture between two calls can yield two different strings.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54302), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString093() {
            // The argument 54320 appears in no other accessor in this file, so only this method
            // here requests that key.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54320), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString10() {
            // GetKey(54338) is evaluated first and its result is handed to GetString together with
            // resourceCulture; the two calls always run in that order.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54338), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString11() {
            // Returns whatever GetString yields for the name from GetKey(54358), including null
            // when the entry is absent in every culture searched.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54358), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString12() {
            // Under a null resourceCulture this lookup follows CurrentUICulture, so two threads
            // with different UI cultures can get different text from GetKey(54376).
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54376), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString133() {
            // The integer 54396 is the only input that selects the entry; keep it paired with this
            // method when reordering or moving accessors.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54396), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString142() {
            // An ArgumentNullException surfaces here if GetKey(54414) produces null, because
            // GetString rejects a null name.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54414), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString152() {
            // A resource named by GetKey(54434) that is stored as a non-string value makes this
            // call throw InvalidOperationException instead of returning it.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54434), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString162() {
            // Culture fallback applies: a request under de-AT for the GetKey(54452) name is
            // satisfied by de or the default resources if de-AT lacks it.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54452), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString17() {
            // No argument is taken; the culture used is read from resourceCulture each time this
            // runs, not captured once.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54472), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString18() {
            // Passes 54490 to GetKey; the returned name is looked up exactly as given, with no
            // trimming or case change done here.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54490), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString192() {
            // A null result from GetString for the GetKey(54510) name is passed straight back to
            // the caller without substitution.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54510), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString20() {
            // MissingManifestResourceException from GetString propagates out of this accessor when
            // the manager finds no resources to search.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54528), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString213() {
            // Because of NoInlining, this method still shows up as its own frame in stack traces
            // taken during the GetKey(54548) or GetString call.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54548), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString22() {
            // GetKey(54566) supplies the name; an entry with that name in a more specific culture
            // wins over the same name in the default resources.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54566), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString23() {
            // Each invocation performs a full lookup for the GetKey(54584) name; callers that need
            // the value repeatedly may call this accessor each time.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54584), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString24() {
            // When resourceCulture is set to a culture, that culture is used as the starting point
            // of fallback for the GetKey(54602) name.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54602), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString25() {
            // The integer 54620 is distinct from every other argument here, so editing it could
            // make this accessor collide with another one's key.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54620), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString26() {
            // Returns null, not an empty string, if the name from GetKey(54638) is missing
            // everywhere along the fallback chain.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54638), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString272() {
            // The name GetKey(54656) returns must be non-null or GetString throws
            // ArgumentNullException before any lookup happens.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54656), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString283() {
            // A non-string resource under the GetKey(54674) name causes InvalidOperationException;
            // use a string resource for this entry.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54674), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString29() {
            // Nothing in this body catches exceptions, so failures from GetKey(54692) or GetString
            // reach the caller unchanged.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54692), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString303() {
            // Output depends on resourceCulture at the instant of the call; setting it afterward
            // does not affect a string already returned.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54710), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString312() {
            // GetKey(54728) is called on every invocation, so any cost it has is paid each time
            // this accessor runs.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54728), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString32() {
            // Under a null resourceCulture the lookup for GetKey(54746) uses the calling thread's
            // CurrentUICulture.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54746), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString333() {
            // Fallback from a specific culture such as es-MX to es and then to the default set
            // applies to the GetKey(54764) name.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54764), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString34() {
            // Returns the GetString result for GetKey(54782) as is; an absent entry yields null.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54782), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString352() {
            // The argument 54796 selects this accessor's entry; it is the only value that differs
            // from its neighbours' bodies.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54796), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString36() {
            // A missing resource set produces MissingManifestResourceException from GetString for
            // the GetKey(54816) name rather than a null result.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54816), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString372() {
            // Holds no fields; the only shared inputs are the class's ResourceManager member and
            // resourceCulture.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54836), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString38() {
            // GetKey(54856) must return a name present in the resources for a non-null result.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54856), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString392() {
            // If the GetKey(54876) entry stores an object other than a string, this throws
            // InvalidOperationException.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54876), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString402() {
            // The call order is fixed: the key for 54896 is obtained first, then looked up under
            // resourceCulture.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54896), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString41() {
            // A null name from GetKey(54914) raises ArgumentNullException inside GetString.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54914), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString423() {
            // With resourceCulture null, the name from GetKey(54932) is resolved against
            // CurrentUICulture.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54932), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString432() {
            // Culture fallback means a request under pt-BR for this name may be answered by pt or
            // the default resources.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54950), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString44() {
            // No result is stored between calls; each call to this accessor asks GetKey(54968) and
            // GetString again.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54968), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString45() {
            // The integer 54986 appears only here in this file, so this is the single accessor for
            // that key.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(54986), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString463() {
            // Returns null when GetString finds no entry named by GetKey(55004) in any culture
            // searched.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55004), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString47() {
            // NoInlining keeps this call separate even when its caller is hot, so the
            // GetKey(55022) lookup is never merged into the caller's code.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55022), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString482() {
            // Exceptions from GetKey(55040) or GetString are not handled here and pass to the
            // caller.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55040), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString49() {
            // A non-string value under the GetKey(55058) name makes GetString throw
            // InvalidOperationException.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55058), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString502() {
            // The culture used is whatever resourceCulture holds when this line runs.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55076), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString51() {
            // A null key from GetKey(55094) causes ArgumentNullException from GetString.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55094), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString523() {
            // Fallback from a specific culture to its parent and then to the default set applies
            // when searching for the GetKey(55112) name.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55112), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString533() {
            // Returns null for a name from GetKey(55130) that no culture in the chain contains.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55130), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString54() {
            // Under a null resourceCulture, the thread's CurrentUICulture decides which
            // translation of the GetKey(55148) entry is returned.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55148), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString55() {
            // MissingManifestResourceException propagates if no resources are available for
            // GetString to search for the GetKey(55166) name.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55166), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString562() {
            // The argument 55184 alone determines the resource name; changing it retargets this
            // accessor.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55184), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString573() {
            // Each call repeats the lookup for GetKey(55202); nothing is remembered between calls.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55202), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString582() {
            // A stored non-string value under this name makes GetString throw
            // InvalidOperationException.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55220), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString59() {
            // GetKey(55238) is called before GetString; a failure in it stops the lookup from
            // running.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55238), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString602() {
            // A missing entry for the GetKey(55256) name yields null rather than an exception.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55256), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString613() {
            // The integer 55274 is not shared with any other accessor in this file.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55274), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString622() {
            // Under a null resourceCulture the GetKey(55292) entry follows CurrentUICulture.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55292), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString633() {
            // ArgumentNullException is raised if GetKey(55310) returns null.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55310), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString643() {
            // Culture fallback lets the default resources answer when no culture-specific entry
            // for GetKey(55328) exists.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55328), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString65() {
            // Returns whatever GetString gives for GetKey(55346), null included.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55346), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString663() {
            // Exceptions from the GetKey(55364) call or from GetString propagate unchanged.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55364), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString672() {
            // A non-string resource under this name throws InvalidOperationException.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55382), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString683() {
            // Reads resourceCulture at call time; later changes to it affect only later calls.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55400), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString692() {
            // A missing resource set raises MissingManifestResourceException here.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55418), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString703() {
            // The argument 55436 is this accessor's sole selector of its entry.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55436), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString713() {
            // Returns null when the GetKey(55454) name is absent in all cultures searched.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55454), LocalizedStrings.resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString723() {
            // With resourceCulture null, CurrentUICulture decides which culture's entry for
            // GetKey(55472) is returned.
            return LocalizedStrings.ResourceManager.GetString(global::ResourceKeyProvider.KeyTable.GetKey(55472), LocalizedStrings.resourceCulture);
        }
    }
}

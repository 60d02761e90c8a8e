/*
 * Provides parameterless static accessors, each returning the string that the class's Manager
 * gives for one fixed key literal together with the shared ResourceStrings.WurAVRwAuec value.
 * Every method has the same shape: it passes its own key and that shared member to
 * Manager.GetString and hands the result straight back, with no caching, checks, fallback or
 * exception handling. WurAVRwAuec is read anew on each call, so a change to it between calls can
 * change what later calls return. The key literal alone decides which entry a method asks for. The
 * methods share no other state and need no call order.
 */
namespace App.Resources2 {
    internal partial class ResourceStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from folding this body into its callers, so each call runs as a
        /// real call with its own stack frame. SpecialName sets the metadata specialname flag,
        /// which compilers and tools may read. Both attributes repeat on every method below and do
        /// not change any returned value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString012() {
            // Returns whatever Manager.GetString yields for key "VjTA5OrYHvq", null included,
            // unchanged. The digits in the method name play no part in the lookup.
            return Manager.GetString("VjTA5OrYHvq", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString02() {
            // WurAVRwAuec is read at this call, not captured once. Calling this before and after
            // that member changes can give two different strings for key "DQeA5jfOlGC".
            return Manager.GetString("DQeA5jfOlGC", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString03() {
            // Only the literal "notA5I5sXii" picks the entry. Editing it changes what is fetched,
            // while renaming the method affects only its callers.
            return Manager.GetString("notA5I5sXii", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString046() {
            // No cache sits in front of this lookup, so every call queries Manager again for
            // "eKeA5YUxjhX".
            return Manager.GetString("eKeA5YUxjhX", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString052() {
            // There is no try/catch, so any exception thrown by GetString for "JPiA5oRKZF5"
            // reaches the caller directly.
            return Manager.GetString("JPiA5oRKZF5", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString063() {
            // Static and argument-free, so it needs no instance. The key "gI3A5hfaYuL" and the
            // shared WurAVRwAuec value are its only inputs.
            return Manager.GetString("gI3A5hfaYuL", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString073() {
            // Passes the result through untouched: no trimming, formatting or null replacement is
            // applied to the entry for "UQYA5N85eSv".
            return Manager.GetString("UQYA5N85eSv", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString08() {
            // The name ends in 08 but the key is "BfUA5CmQ2Wk". The lookup goes only by the
            // literal, never by the suffix.
            return Manager.GetString("BfUA5CmQ2Wk", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString094() {
            // The same two inputs always lead to the same GetString call here. With key
            // "fqxA5Wlj1v9" fixed, only WurAVRwAuec can vary between calls.
            return Manager.GetString("fqxA5Wlj1v9", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString103() {
            // Because of NoInlining, a caller that reads this repeatedly makes one real call, and
            // one GetString call, each time for "cANAc5iXpbQ".
            return Manager.GetString("cANAc5iXpbQ", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString113() {
            // Whatever GetString returns for "cJPAcnfCW5x" is what the caller gets. Callers that
            // need a non-null string must check the result themselves.
            return Manager.GetString("cJPAcnfCW5x", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString12() {
            // The key "QK9AcAWCsvJ" is a compile-time constant, so this accessor cannot be pointed
            // at another entry without editing the literal.
            return Manager.GetString("QK9AcAWCsvJ", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString13() {
            // Mirrors the methods above with key "VW4Ac8aECSK". Nothing here depends on any
            // earlier accessor having been called.
            return Manager.GetString("VW4Ac8aECSK", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString145() {
            // Each call reads ResourceStrings.WurAVRwAuec before passing it on, so the value
            // current at call time applies to key "vygAcwLos1b".
            return Manager.GetString("vygAcwLos1b", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString155() {
            // For key "iYYAcaPqu91", any failure inside GetString is not caught or converted here.
            return Manager.GetString("iYYAcaPqu91", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString16() {
            // No parameters means no validation step. The only input the caller cannot see is the
            // shared WurAVRwAuec value.
            return Manager.GetString("LHZAc1ECHR3", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString174() {
            // The result for "kMeAcxZK47s" is not stored. Two calls in a row make two separate
            // lookups.
            return Manager.GetString("kMeAcxZK47s", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString183() {
            // The method name's suffix 183 does not appear in the key "RWKAc3vfLe6". Keep the
            // literal as the single link to the entry.
            return Manager.GetString("RWKAc3vfLe6", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString195() {
            // Returns GetString's value for "shXAcvyXCrh" unchanged, null included.
            return Manager.GetString("shXAcvyXCrh", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString206() {
            // Like the others, this depends on Manager and WurAVRwAuec being usable when it runs.
            // It does nothing to prepare them.
            return Manager.GetString("q0VAcLQDlSt", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString212() {
            // Key "LgCAc27SSfC" is fixed. Changing WurAVRwAuec is the only way to get a different
            // result without editing code.
            return Manager.GetString("LgCAc27SSfC", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString222() {
            // The body is a single expression, so the method has no side effects beyond what
            // GetString itself does for "YlpAcbxXBdE".
            return Manager.GetString("YlpAcbxXBdE", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString234() {
            // No fallback string is supplied. If the lookup for "ssuAcd2qlHL" yields nothing
            // usable, the caller receives that as is.
            return Manager.GetString("ssuAcd2qlHL", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString242() {
            // WurAVRwAuec is evaluated after the key literal and both go to GetString in that
            // argument order, key first.
            return Manager.GetString("PpBAcPP6Ie0", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString25() {
            // Thanks to NoInlining, this accessor stays a distinct frame in stack traces when
            // GetString throws for "MYFAc9RS5HF".
            return Manager.GetString("MYFAc9RS5HF", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString265() {
            // Only the literal "sKpAcZ49fRg" ties this method to its entry. Check for an existing
            // method with the same key before adding one.
            return Manager.GetString("sKpAcZ49fRg", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString273() {
            // No state is written here, so calls to this and the other accessors can run in any
            // order.
            return Manager.GetString("do0Ace39q8k", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString282() {
            // The value for "N9gAcu1guSI" is fetched at call time, never at type load, so a later
            // WurAVRwAuec value is honoured.
            return Manager.GetString("N9gAcu1guSI", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString293() {
            // Exceptions from the lookup of "VVcAcVA3NUq" propagate to the caller unchanged.
            return Manager.GetString("VVcAcVA3NUq", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString302() {
            // Same shape as every accessor here. Only the key "Oq1Acy4JoG8" differs.
            return Manager.GetString("Oq1Acy4JoG8", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString31() {
            // A caller holding on to the returned string keeps the value from this call's lookup.
            // Later changes to WurAVRwAuec do not touch it.
            return Manager.GetString("z3aActcEy4i", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString324() {
            // Uncached: repeated reads of "nfVAcOuNvXi" each go through Manager.
            return Manager.GetString("nfVAcOuNvXi", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString335() {
            // The key "kgvAcjrujKu" is passed exactly as written, with no prefix or suffix added
            // from the method name.
            return Manager.GetString("kgvAcjrujKu", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString34() {
            // Returns the entry for "JPdAcIWZKQO" without copying, formatting or checking it.
            return Manager.GetString("JPdAcIWZKQO", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString352() {
            // A null from GetString for "VINAcY0TlO1" is handed on, not replaced.
            return Manager.GetString("VINAcY0TlO1", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString364() {
            // WurAVRwAuec is read at this call, so the value current now applies to "t2cAcoXcFXt".
            return Manager.GetString("t2cAcoXcFXt", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString374() {
            // The method name's 374 plays no part in the lookup. "kEMAchTSPpH" alone selects the
            // entry.
            return Manager.GetString("kEMAchTSPpH", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString385() {
            // No try/catch around the lookup, so GetString failures for "PjCAcNd9mae" surface at
            // the call site.
            return Manager.GetString("PjCAcNd9mae", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString392() {
            // Independent of call order: nothing here reads or writes state beyond the two shared
            // members.
            return Manager.GetString("GLrAcCtI8Y0", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString403() {
            // Each call performs one GetString lookup for "hqGAcWteHNv", with nothing remembered
            // between calls.
            return Manager.GetString("hqGAcWteHNv", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString41() {
            // Editing "BcyAn5qoOTF" redirects this accessor and every caller of it at once.
            return Manager.GetString("BcyAn5qoOTF", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString42() {
            // Key "E5KAnnZWayj" is constant. The second argument is the only part that can differ
            // between calls.
            return Manager.GetString("E5KAnnZWayj", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString43() {
            // Passes GetString's result for "pJxAnA6Dgeg" straight to the caller.
            return Manager.GetString("pJxAnA6Dgeg", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString446() {
            // NoInlining keeps this as a real call, so a caller cannot have the lookup for
            // "yE3An8m83Ro" folded into its own code.
            return Manager.GetString("yE3An8m83Ro", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString454() {
            // The name suffix 454 does not feed the lookup. The literal "uXQAnwsddPe" does.
            return Manager.GetString("uXQAnwsddPe", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString465() {
            // Returns a fresh lookup each time. Nothing is kept in a field for "X0HAnafpq3Q".
            return Manager.GetString("X0HAnafpq3Q", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString474() {
            // Failures from Manager for "sKVAn1ZuhJ0" are not caught here.
            return Manager.GetString("sKVAn1ZuhJ0", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString483() {
            // A null result for "XUOAnxXNX79" reaches the caller unchanged.
            return Manager.GetString("XUOAnxXNX79", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString495() {
            // ResourceStrings.WurAVRwAuec is read as it stands at this moment for "ytEAn3SwjJR".
            return Manager.GetString("ytEAn3SwjJR", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString505() {
            // Same pattern again. The only distinguishing input is "oU9AnvtpEKp".
            return Manager.GetString("oU9AnvtpEKp", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString516() {
            // Static with no arguments: each caller gets the entry for "sn5AnLHdGcg" under the
            // current WurAVRwAuec.
            return Manager.GetString("sn5AnLHdGcg", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString52() {
            // No validation or fallback wraps the lookup for "MKGAn2GFuf5".
            return Manager.GetString("MKGAn2GFuf5", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString53() {
            // Changing the literal "l1EAnbpIDyA" changes the entry. Renaming the method breaks
            // only its callers.
            return Manager.GetString("l1EAnbpIDyA", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString54() {
            // Lookup for "zD9AndetYPM" runs on every call.
            return Manager.GetString("zD9AndetYPM", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString554() {
            // Exceptions thrown while fetching "TkqAnP1MmkF" propagate out of this method.
            return Manager.GetString("TkqAnP1MmkF", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString565() {
            // Returns the value for "u9fAn98by3f" unchanged, null included.
            return Manager.GetString("u9fAn98by3f", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString575() {
            // Suffix 575 and key "p6tAnZV2hET" are unrelated. Only the key matters.
            return Manager.GetString("p6tAnZV2hET", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString582() {
            // WurAVRwAuec is read per call, so "D4dAnekxVWs" is fetched with the value in effect
            // now.
            return Manager.GetString("D4dAnekxVWs", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString594() {
            // No stored copy: a second call repeats the GetString lookup for "TpDAnu8lGEy".
            return Manager.GetString("TpDAnu8lGEy", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString602() {
            // Uncaught failures from the lookup of "J4CAnVXioXp" go straight to the caller.
            return Manager.GetString("J4CAnVXioXp", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString61() {
            // Key "X62AnyN7ti6" is fixed, and the result is passed through as is.
            return Manager.GetString("X62AnyN7ti6", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString623() {
            // This accessor keeps no state, so calling it never affects the other accessors.
            return Manager.GetString("YKaAntTyMxC", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString634() {
            // The literal "qYQAnO85L8C" decides the entry. Keep it in step with the key Manager
            // expects.
            return Manager.GetString("qYQAnO85L8C", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString645() {
            // Returns GetString's value for "lg3AnjD2Vw4" with no post-processing.
            return Manager.GetString("lg3AnjD2Vw4", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString656() {
            // Each call re-reads WurAVRwAuec before looking up "tCWAnI9gDoO".
            return Manager.GetString("tCWAnI9gDoO", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString666() {
            // Any exception from GetString for "yk2AnY0GLpF" is not handled here.
            return Manager.GetString("yk2AnY0GLpF", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString672() {
            // Not cached: each read of "HQ5AnoQ32pv" costs one GetString call.
            return Manager.GetString("HQ5AnoQ32pv", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString683() {
            // Null from the lookup of "hHOAnhXWKxk" passes through unchanged.
            return Manager.GetString("hHOAnhXWKxk", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString693() {
            // Only the literal "WN4AnNXV8nK" links this method to its entry.
            return Manager.GetString("WN4AnNXV8nK", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString70() {
            // Same two inputs as the other accessors. The key "YMaAnCvRGFh" is what differs.
            return Manager.GetString("YMaAnCvRGFh", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString71() {
            // WurAVRwAuec is read at call time for "EjsAnW9yY0H", not frozen.
            return Manager.GetString("EjsAnW9yY0H", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString72() {
            // Failures while looking up "A1WAQ5Ib5hF" reach the caller unchanged.
            return Manager.GetString("A1WAQ5Ib5hF", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString735() {
            // Returns the value for "pPdAQnAy34U" as GetString gives it.
            return Manager.GetString("pPdAQnAy34U", ResourceStrings.WurAVRwAuec);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceString74() {
            // Like every accessor above, this makes one uncached GetString call, here for key
            // "F7WAQA22wQh", and returns its result without checks.
            return Manager.GetString("F7WAQA22wQh", ResourceStrings.WurAVRwAuec);
        }
    }
}

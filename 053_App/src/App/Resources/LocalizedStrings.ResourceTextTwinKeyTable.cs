/*
 * Provides 72 parameterless static accessors on LocalizedStrings, each returning one localized
 * string. Every accessor passes its own integer literal to ResourceKeyTable.KeyTable.Lookup and
 * hands the result, as the key, to Resources.GetString together with the shared resourceCulture
 * value. No state is kept here: each call repeats both the lookup and the fetch, so a change to
 * resourceCulture between calls shows in the next result. The accessors do not call one another,
 * can run in any order, and differ only in their name and literal.
 */
namespace App.Resources {
    
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// ResourceText01 passes 54358 to Lookup and returns what GetString yields for that key.
        /// NoInlining stops the JIT from copying this body into callers, so each call stays a
        /// separate call with its own stack frame.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText01() {
            // C# evaluates arguments left to right, so Lookup(54358) runs first, then
            // resourceCulture is read, and only then does GetString run with both; the culture
            // used is whatever resourceCulture holds at that moment.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54358), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText02 uses 54376. SpecialName sets the specialname flag on the method in
        /// metadata; removing it changes how the method is emitted, even though the body stays the
        /// same.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText02() {
            // Nothing is cached, so every call repeats both Lookup(54376) and the GetString fetch
            // instead of reusing an earlier result.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54376), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText03 differs from its neighbours only in the literal 54396; changing that
        /// number makes this accessor return the string for a different key with no other edit.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText03() {
            // Any exception thrown by Lookup or GetString reaches the caller, because no try block
            // wraps this call.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54396), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText04 passes 54414, and the string from GetString is returned as it is, with no
        /// trimming, formatting or fallback added here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText04() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54414), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText05 maps 54434 through Lookup to the key it fetches; it takes no arguments
        /// and, being static, needs no LocalizedStrings instance.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText05() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54434), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText06 uses 54452. If two accessors were given the same literal, they would
        /// fetch the same key and so return the same text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText06() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54452), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText07 fetches the key for 54472 under the resourceCulture value read at call
        /// time, so a culture change made before the call shows in its result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText07() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54472), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText08 passes 54490. Callers bind to the name ResourceText08, so renaming it
        /// breaks them, while the literal alone decides which text comes back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText08() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54490), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText09 gets its key from Lookup(54510) and then fetches it, following the same
        /// lookup-then-fetch path as every accessor here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText09() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54510), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText10 uses 54528; being NoInlining, it is never merged into the method that
        /// calls it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText10() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54528), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText11 passes 54548 to Lookup; swapping this literal with another accessor's
        /// swaps the two returned strings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText11() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54548), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText12 resolves 54566 to a key on each call, so two calls in a row do the lookup
        /// twice.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText12() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54566), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText13 uses 54584, and it keeps the specialname metadata flag like its siblings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText13() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54584), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText14 passes 54602; the culture argument is the shared resourceCulture, not
        /// anything supplied by the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText14() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54602), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText15 turns 54620 into a key through Lookup before GetString sees it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText15() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54620), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText16 uses 54638, and its result comes straight from GetString unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText16() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54638), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText17 passes 54656 to Lookup, and errors from either call propagate to the
        /// caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText17() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54656), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText18 resolves 54674 to a key at call time, with no stored copy of the text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText18() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54674), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText19 uses 54692; editing only this number redirects the accessor to another
        /// entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText19() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54692), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText20 passes 54710; the NoInlining attribute keeps it a distinct call site
        /// target.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText20() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54710), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText21 maps 54728 to its key, then fetches that key under resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText21() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54728), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText22 uses 54746, and it is static with no parameters, like every accessor in
        /// this file.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText22() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54746), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText23 passes 54764; Lookup is evaluated before resourceCulture is read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText23() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54764), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText24 resolves 54782 and returns the fetched string without change.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText24() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54782), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText25 uses 54796, and the text it returns depends only on this literal and on
        /// resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText25() {
            // Lookup(54796) produces the key, and GetString is given that key with the culture
            // read just afterwards.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54796), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText26 passes 54816, and repeated calls redo both steps.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText26() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54816), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText27 uses 54836; its specialname flag matches the other accessors.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText27() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54836), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText28 passes 54856 to Lookup, with no exception handling around it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText28() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54856), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText29 resolves 54876 to a key, then fetches it for the current resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText29() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54876), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText30 uses 54896; reusing this literal elsewhere would duplicate its text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText30() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54896), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText31 passes 54914, and its result is returned directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText31() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54914), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText32 maps 54932 through Lookup; because of NoInlining, it is not inlined into
        /// callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText32() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54932), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText33 uses 54950, and the culture is taken at call time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText33() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54950), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText34 passes 54968; nothing here caches the key or the string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText34() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54968), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText35 resolves 54986 through Lookup before fetching.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText35() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(54986), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText36 uses 55004, and changing the number alone retargets it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText36() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55004), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText37 passes 55022, and failures in the lookup or the fetch reach the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText37() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55022), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText38 maps 55040 to its key and returns GetString's value unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText38() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55040), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText39 uses 55058; it needs no instance and takes no arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText39() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55058), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText40 passes 55076, and the lookup runs before the culture read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText40() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55076), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText41 resolves 55094 each time it is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText41() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55094), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText42 uses 55112 and carries the same two attributes as the rest.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText42() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55112), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText43 passes 55130 and reads resourceCulture at call time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText43() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55130), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText44 maps 55148 through Lookup to the key it fetches.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText44() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55148), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText45 uses 55166; giving another accessor this literal would return the same
        /// text from both.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText45() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55166), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText46 passes 55184, and its result is not altered here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText46() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55184), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText47 resolves 55202, with no try block around the calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText47() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55202), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText48 uses 55220, and because of NoInlining it keeps its own frame.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText48() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55220), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText49 passes 55238 and repeats the lookup on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText49() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55238), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText50 maps 55256 to a key, then fetches that key under resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText50() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55256), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText51 uses 55274; editing this literal is the only change needed to point it
        /// elsewhere.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText51() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55274), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText52 passes 55292, and the culture comes from shared state, not from the
        /// caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText52() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55292), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText53 resolves 55310 before GetString runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText53() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55310), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText54 uses 55328 and returns the fetched string as is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText54() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55328), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText55 passes 55346, and exceptions from either step propagate.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText55() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55346), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText56 maps 55364 through Lookup without caching the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText56() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55364), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText57 uses 55382; swapping its literal with a neighbour's swaps their texts.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText57() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55382), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText58 passes 55400, and the culture is read after the lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText58() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55400), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText59 resolves 55418 and fetches that key for resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText59() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55418), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText60 uses 55436 and keeps the specialname flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText60() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55436), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText61 passes 55454, and its text follows resourceCulture at the moment of the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText61() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55454), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText62 maps 55472 to its key on every call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText62() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55472), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText63 uses 55490 and returns GetString's result directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText63() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55490), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText64 passes 55508 and has no error handling of its own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText64() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55508), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText65 resolves 55526 through Lookup and then fetches it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText65() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55526), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText66 uses 55544; NoInlining keeps it separate from its callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText66() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55544), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText67 passes 55562, and its result depends only on this literal and the
        /// culture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText67() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55562), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText68 maps 55580 to a key and fetches it each time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText68() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55580), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText69 uses 55598, and changing the literal retargets it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText69() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55598), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText70 passes 55616 and reads resourceCulture after the lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText70() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55616), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText71 resolves 55634 and returns the string unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText71() {
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55634), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText72, the last accessor, uses 55652 and follows the same lookup-then-fetch
        /// path as the others.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string ResourceText72() {
            // Lookup(55652) yields the key, and GetString fetches it for the resourceCulture value
            // current at this call.
            return Resources.GetString(ResourceKeyTable.KeyTable.Lookup(55652), resourceCulture);
        }
    }
}

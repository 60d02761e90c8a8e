/*
 * Exposes parameterless static accessors that each return one localized string, fetched again on
 * every call. Every accessor follows the same two-step path. It turns a fixed integer into a
 * resource key through Lookup.ResourceKeyProvider.GetKey. It then passes that key and the
 * class-level resourceCulture to Resources.GetString and returns the result unchanged. The
 * integers rise by 20 from one accessor to the next in declaration order, from 74444 to 75884, so
 * no two accessors here share an argument. These methods store nothing, so each call sees whatever
 * resourceCulture holds at that moment.
 */
namespace App.Resources
{
    using System.Runtime.CompilerServices;
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from folding this body into callers, so each accessor stays its
        /// own frame in stack traces and profiles. Without it those frames could vanish into the
        /// calling method. SpecialName sets the metadata flag that marks the member for special
        /// handling by the runtime or tools rather than as an ordinary method. Every accessor below
        /// carries this same pair of attributes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText012() {
            // Each call runs two steps: GetKey(74444) produces the key, then Resources.GetString
            // looks that key up with resourceCulture. The integer literal selects the entry, not
            // the method name, so renaming the method leaves the returned text alone while editing
            // the literal changes it. Nothing is kept between calls, so a second call repeats both
            // steps, and a change to resourceCulture in between is seen by that next call.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText022() {
            // Passes 74464, which is 74444 plus one step of 20, so this entry comes directly after
            // the first one in the key sequence.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74464), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText034() {
            // Passes 74484 (74444 + 2 × 20); GetKey runs again on every invocation because no key
            // is cached between calls.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74484), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText043() {
            // Passes 74504 (74444 + 3 × 20); whatever GetString returns, null included, goes back
            // to the caller with no fallback text.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74504), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText055() {
            // Passes 74524 (74444 + 4 × 20); an exception from GetKey or GetString is not caught
            // here and reaches the caller directly.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText06() {
            // Passes 74544 (74444 + 5 × 20), the value right after the preceding accessor's 74524.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74544), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText072() {
            // Passes 74564 (74444 + 6 × 20); the expression resourceCulture is evaluated at call
            // time, not captured when the class loads.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74564), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText08() {
            // Passes 74584 (74444 + 7 × 20); giving two accessors the same literal would make them
            // return the same text.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74584), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText095() {
            // Passes 74604 (74444 + 8 × 20); GetKey always finishes before GetString starts,
            // because its result is GetString's first argument.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74604), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText102() {
            // Passes 74624 (74444 + 9 × 20), keeping the step of 20 from the accessor above.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74624), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText113() {
            // Passes 74644 (74444 + 10 × 20); as with every accessor here, the method takes no
            // input that could alter the key.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74644), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText122() {
            // Passes 74664 (74444 + 11 × 20); the returned string is whatever GetString yields for
            // that key and culture.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74664), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText133() {
            // Passes 74684 (74444 + 12 × 20), twenty above the previous accessor's 74664.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74684), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText144() {
            // Passes 74704 (74444 + 13 × 20); any exception from the lookup propagates unchanged
            // to the caller.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74704), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText155() {
            // Passes 74724 (74444 + 14 × 20); the same two-step key-then-string path as the first
            // accessor.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74724), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText166() {
            // Passes 74744 (74444 + 15 × 20); calling this twice performs the full lookup twice.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74744), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText17() {
            // Passes 74764 (74444 + 16 × 20); a null result from GetString is returned as is.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74764), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText182() {
            // Passes 74784 (74444 + 17 × 20), the next value in the ascending sequence.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74784), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText194() {
            // Passes 74804 (74444 + 18 × 20); resourceCulture is read fresh on this call, as in
            // every accessor.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74804), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText204() {
            // Passes 74824 (74444 + 19 × 20); changing this literal would select a different entry
            // without any other edit.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74824), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText213() {
            // Passes 74844 (74444 + 20 × 20), twenty above the preceding 74824.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74844), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText225() {
            // Passes 74864 (74444 + 21 × 20); the method adds no formatting to the looked-up text.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74864), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText23() {
            // Passes 74884 (74444 + 22 × 20); GetKey is called first, then GetString with its
            // result.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74884), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText242() {
            // Passes 74904 (74444 + 23 × 20), continuing the fixed step of 20.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74904), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText254() {
            // Passes 74924 (74444 + 24 × 20); no caching here, so culture changes show up on the
            // next call.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74924), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText264() {
            // Passes 74944 (74444 + 25 × 20); errors from either call are left for the caller to
            // handle.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74944), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText274() {
            // Passes 74964 (74444 + 26 × 20), the value right after 74944.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74964), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText285() {
            // Passes 74984 (74444 + 27 × 20); the returned value comes straight from GetString.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(74984), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText294() {
            // Passes 75004 (74444 + 28 × 20), the first literal in the sequence above 75000.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75004), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText303() {
            // Passes 75024 (74444 + 29 × 20); same lookup path, one step further along.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75024), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText314() {
            // Passes 75044 (74444 + 30 × 20); the key is recomputed on every invocation.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75044), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText324() {
            // Passes 75064 (74444 + 31 × 20), twenty above the preceding 75044.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75064), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText333() {
            // Passes 75084 (74444 + 32 × 20); a null from GetString reaches the caller unchanged.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75084), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText342() {
            // Passes 75104 (74444 + 33 × 20), keeping the ascending order of the literals.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75104), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText354() {
            // Passes 75124 (74444 + 34 × 20); the culture used is the one current at this call.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75124), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText36() {
            // Passes 75144 (74444 + 35 × 20), which sits halfway through the class: 35 accessors
            // come before it and 37 after.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75144), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText374() {
            // Passes 75164 (74444 + 36 × 20); GetKey's result feeds GetString directly, with no
            // checks in between.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75164), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText383() {
            // Passes 75184 (74444 + 37 × 20), the next step in the sequence.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75184), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText393() {
            // Passes 75204 (74444 + 38 × 20); exceptions are not caught and propagate to the
            // caller.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75204), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText402() {
            // Passes 75224 (74444 + 39 × 20), twenty above 75204.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75224), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText413() {
            // Passes 75244 (74444 + 40 × 20); each call repeats both lookup steps.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75244), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText42() {
            // Passes 75264 (74444 + 41 × 20), continuing the step of 20.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75264), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText43() {
            // Passes 75284 (74444 + 42 × 20); the text is returned without trimming or formatting.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75284), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText444() {
            // Passes 75304 (74444 + 43 × 20); resourceCulture is evaluated anew for this call.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75304), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText452() {
            // Passes 75324 (74444 + 44 × 20), the value right after 75304.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75324), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText464() {
            // Passes 75344 (74444 + 45 × 20); reusing this literal elsewhere would duplicate this
            // entry's text.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75344), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText475() {
            // Passes 75364 (74444 + 46 × 20); same two-step path as every other accessor.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75364), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText483() {
            // Passes 75384 (74444 + 47 × 20), twenty above the preceding 75364.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75384), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText495() {
            // Passes 75404 (74444 + 48 × 20); GetString's result, null included, is returned
            // unchanged.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75404), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText503() {
            // Passes 75424 (74444 + 49 × 20), keeping the fixed step.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75424), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText512() {
            // Passes 75444 (74444 + 50 × 20), exactly 1000 above the first accessor's literal.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText523() {
            // Passes 75464 (74444 + 51 × 20); the key is fetched fresh on each call.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75464), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText53() {
            // Passes 75484 (74444 + 52 × 20), the next value in the sequence.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75484), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText542() {
            // Passes 75504 (74444 + 53 × 20); any exception from the lookup reaches the caller.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75504), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText552() {
            // Passes 75524 (74444 + 54 × 20), twenty above 75504.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText565() {
            // Passes 75544 (74444 + 55 × 20); the culture is read at call time.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75544), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText575() {
            // Passes 75564 (74444 + 56 × 20), continuing the ascending order.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75564), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText58() {
            // Passes 75584 (74444 + 57 × 20); no state is kept between calls.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75584), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText592() {
            // Passes 75604 (74444 + 58 × 20), twenty above the preceding 75584.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75604), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText604() {
            // Passes 75624 (74444 + 59 × 20); the looked-up text is returned as is.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75624), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText613() {
            // Passes 75644 (74444 + 60 × 20), the next step after 75624.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75644), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText62() {
            // Passes 75664 (74444 + 61 × 20); same key-then-string path.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75664), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText63() {
            // Passes 75684 (74444 + 62 × 20); a null result passes straight through.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75684), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText645() {
            // Passes 75704 (74444 + 63 × 20), continuing the step of 20.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75704), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText653() {
            // Passes 75724 (74444 + 64 × 20); each call performs the full lookup again.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75724), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText664() {
            // Passes 75744 (74444 + 65 × 20), twenty above 75724.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75744), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText672() {
            // Passes 75764 (74444 + 66 × 20); errors are not handled here.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75764), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText682() {
            // Passes 75784 (74444 + 67 × 20), the next value in the sequence.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75784), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText69() {
            // Passes 75804 (74444 + 68 × 20); resourceCulture is read fresh on this call.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75804), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText703() {
            // Passes 75824 (74444 + 69 × 20), keeping the fixed step.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75824), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText714() {
            // Passes 75844 (74444 + 70 × 20); same two-step lookup as above.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75844), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText722() {
            // Passes 75864 (74444 + 71 × 20), twenty above 75844.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75864), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedText733() {
            // Passes 75884 (74444 + 72 × 20), the largest literal in the class. An accessor added
            // after it that keeps the pattern would pass 75904.
            return Resources.GetString(global::Lookup.ResourceKeyProvider.GetKey(75884), resourceCulture);
        }
    }
}

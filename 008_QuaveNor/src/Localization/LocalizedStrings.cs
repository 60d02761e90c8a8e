/*
 * Supplies localized text through 71 parameterless static accessors that all work the same way.
 * Each one passes its own fixed integer to Blobs.KeyResolver.Resolve, then uses the returned value
 * as the resource name for ResourceLoader.GetString. The lookup runs under resourceCulture, and
 * its result is what the accessor returns. The integers start at 282782 and rise by exactly 20 per
 * accessor in file order, ending at 284182, so no two accessors share an argument. resourceCulture
 * is the only state the accessors share; nothing is cached, and they need no particular call
 * order.
 */
namespace Localization {
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// Accessor 1 of 71, holding the base argument 282782 from which every later argument is
        /// counted. NoInlining makes the JIT keep this as a separate call with its own stack frame
        /// instead of merging its body into callers. SpecialName only flags the method in metadata
        /// for tools that read it. Every accessor below carries the same pair of attributes, so a
        /// new accessor in the series keeps the set uniform only by copying both.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText013() {
            // C# evaluates arguments left to right, so Resolve runs before resourceCulture is
            // read. Nothing here catches exceptions, so a failure in Resolve or GetString
            // propagates to the caller. Whatever GetString returns, null included, is passed back
            // unchanged.
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282782), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 2: 282782 + 20 × 1 = 282802 is the key handed to Resolve, and its result names
        /// the resource to fetch.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText022() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282802), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 3: 282782 + 20 × 2 = 282822; both lookups run again on every call because no
        /// result is stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText034() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282822), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 4: 282782 + 20 × 3 = 282842; the text returned depends on resourceCulture at
        /// the moment of the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText042() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282842), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 5: 282782 + 20 × 4 = 282862; the argument differs from each other accessor's,
        /// so the resolved names can differ too.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText053() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282862), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 6: 282782 + 20 × 5 = 282882 goes to Resolve before the culture is read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText064() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282882), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 7: 282782 + 20 × 6 = 282902; a null from GetString is returned as is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText072() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282902), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 8: 282782 + 20 × 7 = 282922; exceptions from either lookup reach the caller
        /// unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText08() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282922), resourceCulture);
        }
        /// <summary>
        /// Accessor 9: 282782 + 20 × 8 = 282942; same two-step lookup with no cached state.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText094() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282942), resourceCulture);
        }
        /// <summary>
        /// Accessor 10: 282782 + 20 × 9 = 282962 is resolved, then fetched under resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText10() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282962), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 11: 282782 + 20 × 10 = 282982; changing resourceCulture between calls changes
        /// what this returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText112() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(282982), resourceCulture);
        }
        /// <summary>
        /// Accessor 12: 282782 + 20 × 11 = 283002, the first argument above 283000.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText122() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283002), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 13: 282782 + 20 × 12 = 283022; Resolve runs first, then GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText132() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283022), resourceCulture);
        }
        /// <summary>
        /// Accessor 14: 282782 + 20 × 13 = 283042; repeated calls repeat both lookups.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText143() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283042), resourceCulture);
        }
        /// <summary>
        /// Accessor 15: 282782 + 20 × 14 = 283062; the result comes straight from GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText152() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283062), resourceCulture);
        }
        /// <summary>
        /// Accessor 16: 282782 + 20 × 15 = 283082; no argument checks, since the accessor takes
        /// none.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText164() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283082), resourceCulture);
        }
        /// <summary>
        /// Accessor 17: 282782 + 20 × 16 = 283102 names the resource read under the current
        /// culture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText17() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283102), resourceCulture);
        }
        /// <summary>
        /// Accessor 18: 282782 + 20 × 17 = 283122; failures propagate because nothing is caught.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText183() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283122), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 19: 282782 + 20 × 18 = 283142; same attributes and body shape as the rest.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText193() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283142), resourceCulture);
        }
        /// <summary>
        /// Accessor 20: 282782 + 20 × 19 = 283162; output follows whatever resourceCulture holds
        /// when called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText203() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283162), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 21: 282782 + 20 × 20 = 283182, exactly 400 above the base argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText212() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283182), resourceCulture);
        }
        /// <summary>
        /// Accessor 22: 282782 + 20 × 21 = 283202; nothing is cached between calls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText223() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283202), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 23: 282782 + 20 × 22 = 283222; a null result passes through untouched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText23() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283222), resourceCulture);
        }
        /// <summary>
        /// Accessor 24: 282782 + 20 × 23 = 283242 is resolved, then looked up.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText244() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283242), resourceCulture);
        }
        /// <summary>
        /// Accessor 25: 282782 + 20 × 24 = 283262; both calls run each time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText253() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283262), resourceCulture);
        }
        /// <summary>
        /// Accessor 26: 282782 + 20 × 25 = 283282; Resolve's output becomes GetString's first
        /// argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText262() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283282), resourceCulture);
        }
        /// <summary>
        /// Accessor 27: 282782 + 20 × 26 = 283302; the culture is read after resolution.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText273() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283302), resourceCulture);
        }
        /// <summary>
        /// Accessor 28: 282782 + 20 × 27 = 283322; exceptions are not handled here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText28() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283322), resourceCulture);
        }
        /// <summary>
        /// Accessor 29: 282782 + 20 × 28 = 283342; same lookup chain as every sibling.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText292() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283342), resourceCulture);
        }
        /// <summary>
        /// Accessor 30: 282782 + 20 × 29 = 283362; the returned text tracks resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText30() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283362), resourceCulture);
        }
        /// <summary>
        /// Accessor 31: 282782 + 20 × 30 = 283382, 600 above the base argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText313() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283382), resourceCulture);
        }
        /// <summary>
        /// Accessor 32: 282782 + 20 × 31 = 283402; repeated lookups on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText323() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283402), resourceCulture);
        }
        /// <summary>
        /// Accessor 33: 282782 + 20 × 32 = 283422; GetString's result, null included, is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText334() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283422), resourceCulture);
        }
        /// <summary>
        /// Accessor 34: 282782 + 20 × 33 = 283442 feeds Resolve first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText342() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283442), resourceCulture);
        }
        /// <summary>
        /// Accessor 35: 282782 + 20 × 34 = 283462; any failure surfaces to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText352() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283462), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 36: 282782 + 20 × 35 = 283482; no state is written.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText362() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283482), resourceCulture);
        }
        /// <summary>
        /// Accessor 37: 282782 + 20 × 36 = 283502; the culture is read fresh on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText374() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283502), resourceCulture);
        }
        /// <summary>
        /// Accessor 38: 282782 + 20 × 37 = 283522; same NoInlining and SpecialName pair.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText383() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283522), resourceCulture);
        }
        /// <summary>
        /// Accessor 39: 282782 + 20 × 38 = 283542 selects the resource name via Resolve.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText392() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283542), resourceCulture);
        }
        /// <summary>
        /// Accessor 40: 282782 + 20 × 39 = 283562; both lookups are redone per call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText40() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283562), resourceCulture);
        }
        /// <summary>
        /// Accessor 41: 282782 + 20 × 40 = 283582, 800 above the base argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText41() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283582), resourceCulture);
        }
        /// <summary>
        /// Accessor 42: 282782 + 20 × 41 = 283602; the result comes unmodified from GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText423() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283602), resourceCulture);
        }
        /// <summary>
        /// Accessor 43: 282782 + 20 × 42 = 283622; exceptions propagate.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText43() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283622), resourceCulture);
        }
        /// <summary>
        /// Accessor 44: 282782 + 20 × 43 = 283642; the output depends on the current
        /// resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText443() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283642), resourceCulture);
        }
        /// <summary>
        /// Accessor 45: 282782 + 20 × 44 = 283662 is resolved before the culture read.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText452() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283662), resourceCulture);
        }
        /// <summary>
        /// Accessor 46: 282782 + 20 × 45 = 283682; no caching.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText46() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283682), resourceCulture);
        }
        /// <summary>
        /// Accessor 47: 282782 + 20 × 46 = 283702; null passes through.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText47() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283702), resourceCulture);
        }
        /// <summary>
        /// Accessor 48: 282782 + 20 × 47 = 283722; same two-call chain.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText482() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283722), resourceCulture);
        }
        /// <summary>
        /// Accessor 49: 282782 + 20 × 48 = 283742; failures reach the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText493() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283742), resourceCulture);
        }
        /// <summary>
        /// Accessor 50: 282782 + 20 × 49 = 283762; the culture read happens per call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText503() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283762), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 51: 282782 + 20 × 50 = 283782, 1000 above the base argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText513() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283782), resourceCulture);
        }
        /// <summary>
        /// Accessor 52: 282782 + 20 × 51 = 283802 names the resource fetched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText52() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283802), resourceCulture);
        }
        /// <summary>
        /// Accessor 53: 282782 + 20 × 52 = 283822; both lookups rerun each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText534() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283822), resourceCulture);
        }
        /// <summary>
        /// Accessor 54: 282782 + 20 × 53 = 283842; GetString's value is returned directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText54() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283842), resourceCulture);
        }
        /// <summary>
        /// Accessor 55: 282782 + 20 × 54 = 283862; nothing catches errors here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText55() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283862), resourceCulture);
        }
        /// <summary>
        /// Accessor 56: 282782 + 20 × 55 = 283882; result varies with resourceCulture.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText563() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283882), resourceCulture);
        }
        /// <summary>
        /// Accessor 57: 282782 + 20 × 56 = 283902; Resolve runs first.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText573() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283902), resourceCulture);
        }
        /// <summary>
        /// Accessor 58: 282782 + 20 × 57 = 283922; no stored result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText58() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283922), resourceCulture);
        }
        /// <summary>
        /// Accessor 59: 282782 + 20 × 58 = 283942; null is returned unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText59() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283942), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 60: 282782 + 20 × 59 = 283962; same attributes as its siblings.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText602() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283962), resourceCulture);
        }
        /// <summary>
        /// Accessor 61: 282782 + 20 × 60 = 283982, 1200 above the base argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText61() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(283982), resourceCulture);
        }
        /// <summary>
        /// Accessor 62: 282782 + 20 × 61 = 284002, the first argument above 284000.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText623() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284002), resourceCulture);
        }
        /// <summary>
        /// Accessor 63: 282782 + 20 × 62 = 284022; exceptions propagate.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText633() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284022), resourceCulture);
        }
        /// <summary>
        /// Accessor 64: 282782 + 20 × 63 = 284042; the culture in effect at call time decides the
        /// text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText64() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284042), resourceCulture);
        }
        /// <summary>
        /// Accessor 65: 282782 + 20 × 64 = 284062; lookups are repeated per call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText653() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284062), resourceCulture);
        }
        /// <summary>
        /// Accessor 66: 282782 + 20 × 65 = 284082 is passed to Resolve.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText663() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284082), resourceCulture);
        }
        /// <summary>
        /// Accessor 67: 282782 + 20 × 66 = 284102; GetString's result, null included, is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText67() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284102), resourceCulture);
        }
        /// <summary>
        /// Accessor 68: 282782 + 20 × 67 = 284122; same two-step chain.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText682() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284122), resourceCulture);
        }
        /// <summary>
        /// Accessor 69: 282782 + 20 × 68 = 284142, 1360 above the base argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText692() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284142), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 70: 282782 + 20 × 69 = 284162; failures are not caught.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText704() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284162), resourceCulture);
        }
        
        /// <summary>
        /// Accessor 71 and the last: 282782 + 20 × 70 = 284182, the highest argument in the series.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText713() {
            return ResourceLoader.GetString(Blobs.KeyResolver.Resolve(284182), resourceCulture);
        }
    }
}

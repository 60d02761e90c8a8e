/*
 * Exposes parameterless static accessors that each return one localized string. Each accessor
 * turns its own fixed integer id into a resource name through ResourceKeyProvider.KeyTable.GetKey,
 * then fetches that name from ResourceManager, passing YVS3T07Tinn as the second argument of
 * GetString. Every accessor shares the same static ResourceManager and YVS3T07Tinn, so a change to
 * either affects all of them at once. Nothing is cached here: each call repeats both the key
 * lookup and the string lookup. In declaration order the ids rise by exactly 16 from one accessor
 * to the next, and no two accessors use the same id.
 */
namespace App.Resources2 {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class ResourceStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from folding this accessor into its callers. The key and string
        /// lookups therefore run inside this method's own frame on every call, and the accessor
        /// stays a distinct entry in stack traces. Every accessor below carries the same attribute,
        /// so a new one added to the group needs it too to behave like the rest.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString013() {
            // The first accessor uses 102512, the lowest id in the group. Every later id is this
            // value plus 16 times the accessor's zero-based position, so the third accessor,
            // GetResourceString03, uses 102512 + 2 × 16 = 102544. The key goes straight from
            // GetKey to GetString with no check or fallback in between, and any exception from
            // either call reaches the caller uncaught.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102512), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString023() {
            // Only the literal passed to GetKey decides which string comes back; the digits in the
            // method name play no part in the lookup. Renaming GetResourceString023 keeps its
            // result, but changing 102528 fetches a different entry.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102528), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString03() {
            // Reordering these methods changes nothing at run time, because each one carries its
            // own literal id. The step of 16 is kept only by the literals themselves. An id placed
            // between two existing ones, such as 102550, would break the even step, and whether it
            // is usable depends on KeyTable alone.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102544), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString042() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102560), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString054() {
            // GetResourceString054 is fifth in order: 102512 + 4 × 16 = 102576, which matches its
            // literal. The suffix 054 does not give that position, so read the literal, not the
            // name, when matching an accessor to its id.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102576), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString063() {
            // YVS3T07Tinn is read on every call rather than held by the accessor. If it changes
            // between two calls here, the second call passes the new value to GetString, while the
            // key from 102592 stays the same.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102592), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString073() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102608), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString08() {
            // GetResourceString08 is eighth: 102624 = 102512 + 7 × 16. Two-digit suffixes such as
            // 08 follow the same id rule as three-digit ones, so the length of a suffix says
            // nothing about the id.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102624), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString09() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102640), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString10() {
            // GetResourceString10 is tenth: 102656 = 102512 + 9 × 16. The accessors need no call
            // order. This one returns the same string before or after any other, provided
            // ResourceManager, KeyTable and YVS3T07Tinn are unchanged.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102656), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString112() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102672), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString123() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102688), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString132() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102704), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString14() {
            // GetResourceString14 is fourteenth: 102720 = 102512 + 13 × 16. Each call does a fresh
            // GetKey and GetString, so a caller reading this string inside a loop pays for both
            // lookups on every pass unless it keeps the result itself.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102720), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString15() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102736), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString16() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102752), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString172() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102768), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString182() {
            // GetResourceString182 is eighteenth: 102784 = 102512 + 17 × 16. Since no two
            // accessors share an id, two accessors return the same text only if GetKey maps their
            // ids to the same name or the resources hold equal text under different names.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102784), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString19() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102800), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString203() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102816), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString213() {
            // GetResourceString213 is twenty-first: 102832 = 102512 + 20 × 16. The accessor takes
            // no arguments and keeps no state of its own. Concurrent callers therefore share only
            // ResourceManager, KeyTable and YVS3T07Tinn, and how those behave under concurrent use
            // decides what parallel calls see.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102832), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString223() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102848), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString232() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102864), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString242() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102880), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString252() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102896), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString263() {
            // GetResourceString263 is twenty-sixth: 102912 = 102512 + 25 × 16. GetString's value
            // is returned unchanged, with no trimming, formatting or substitution. Any
            // placeholders in the stored text are left for the caller to fill.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102912), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString274() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102928), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString283() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102944), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString293() {
            // To find the accessor for a given id, subtract 102512, divide by 16 and add one. For
            // 102960 that gives 448 / 16 = 28, plus one, so it belongs to GetResourceString293,
            // the twenty-ninth accessor.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102960), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString30() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102976), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString312() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(102992), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString32() {
            // GetResourceString32 is thirty-second: 103008 = 102512 + 31 × 16, the first id in the
            // group above 103000. Deleting an accessor leaves a gap in the sequence but shifts no
            // other accessor's id, because each literal is fixed.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103008), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString332() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103024), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString343() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103040), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString35() {
            // GetResourceString35 is thirty-fifth: 103056 = 102512 + 34 × 16. Being internal and
            // static, it can be called from within this assembly, or from assemblies it grants
            // access to, without creating a ResourceStrings instance.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103056), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString36() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103072), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString372() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103088), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString382() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103104), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString392() {
            // GetResourceString392 is thirty-ninth: 103120 = 102512 + 38 × 16. The integer goes to
            // GetKey with no range check here, so the valid ids are whatever KeyTable accepts.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103120), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString404() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103136), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString412() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103152), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString423() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103168), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString434() {
            // GetResourceString434 is forty-third: 103184 = 102512 + 42 × 16. The text follows
            // whatever YVS3T07Tinn holds at call time, so a copy cached by a caller can differ
            // from a fresh call after that value changes.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103184), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString44() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103200), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString452() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103216), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString463() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103232), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString47() {
            // GetResourceString47 is forty-seventh: 103248 = 102512 + 46 × 16. Changing a literal
            // to one already used by another accessor makes both return the same string. Keeping
            // every id distinct is what ties each accessor to its own entry.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103248), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString48() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103264), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString493() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103280), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString504() {
            // GetResourceString504 is fiftieth: 103296 = 102512 + 49 × 16, exactly 49 steps of 16
            // above the first id.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103296), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString513() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103312), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString522() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103328), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString532() {
            // GetResourceString532 is fifty-third: 103344 = 102512 + 52 × 16. Like the others, it
            // passes YVS3T07Tinn unchanged as GetString's second argument and does no lookup of
            // its own beyond GetKey.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103344), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString544() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103360), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString553() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103376), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString56() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103392), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString57() {
            // GetResourceString57 is fifty-seventh: 103408 = 102512 + 56 × 16. Its neighbours 56
            // and 58 sit 16 below and 16 above, at 103392 and 103424.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103408), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString58() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103424), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString593() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103440), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString60() {
            // GetResourceString60 is sixtieth: 103456 = 102512 + 59 × 16. Because the name is
            // resolved on each call, any change inside KeyTable shows up here on the next call
            // without touching this method.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103456), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString61() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103472), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString623() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103488), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString634() {
            // GetResourceString634 is sixty-third: 103504 = 102512 + 62 × 16. Its result passes to
            // the caller exactly as GetString returns it.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103504), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString642() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103520), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString652() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103536), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString662() {
            // GetResourceString662 is sixty-sixth: 103552 = 102512 + 65 × 16. It follows the same
            // two-step path as every accessor above it.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103552), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString672() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103568), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString682() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103584), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString694() {
            // GetResourceString694 is sixty-ninth: 103600 = 102512 + 68 × 16, the first id in the
            // group at or above 103600.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103600), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString702() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103616), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString712() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103632), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString723() {
            // GetResourceString723 is seventy-second: 103648 = 102512 + 71 × 16, one step below
            // the final accessor.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103648), YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetResourceString732() {
            // The last and highest id, 103664 = 102512 + 72 × 16, closes a run of 73 accessors. A
            // further accessor that kept the step of 16 would use 103680, provided KeyTable
            // accepts it.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(103664), YVS3T07Tinn);
        }
    }
}

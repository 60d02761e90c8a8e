/*
 * Looks up 72 localized strings, one per accessor method, from fixed integer codes. Each method
 * turns its own integer into a resource name through ResourceKeys.KeyTable.Decode, then passes
 * that name and the shared Resources.resourceCulture to ResourceManager.GetString and returns the
 * result unchanged. The integers start at 92018 and rise by 16 per method up to 93154, so
 * ResourceStringN passes 92018 + (N − 1) × 16. No method stores its result, so every call repeats
 * both the decode and the lookup, and a change to resourceCulture between calls shows up in the
 * next call's result. The methods share no other state and need no call order.
 */
namespace wMOFqeK0KhAobouu4x {
    internal partial class Resources {
        
        /// <summary>
        /// NoInliningAttribute tells the JIT compiler never to inline this method, so each accessor
        /// keeps its own stack frame and is entered as a real call. Every accessor in the class
        /// carries the same attribute, so a new accessor that follows the pattern should keep it
        /// too.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString01() {
            // ResourceString01 sets the base of the sequence at 92018. The resource name comes
            // only from Decode(92018), and the culture comes only from Resources.resourceCulture
            // as it is at the moment of the call. The method returns GetString's result without
            // checking it, so callers get whatever the lookup gives for that name and culture,
            // with no fallback or default text added here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92018), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString02() {
            // 92034 is 92018 + 1 × 16, the second step of the sequence. Editing this integer
            // changes which resource name Decode yields, so callers of ResourceString02 would
            // silently get a different string, because nothing here ties the integer to the method
            // name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92034), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString03() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92050), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString04() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92066), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString05() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92082), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString06() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92098), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString07() {
            // ResourceString07 passes 92114, which is 92018 + 6 × 16 = 92018 + 96, so the step of
            // 16 still holds at the seventh entry.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92114), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString08() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92130), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString09() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92146), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString10() {
            // ResourceString10 passes 92162, which is 92018 + 9 × 16 = 92018 + 144. Each method
            // hard-codes its own integer, so the sequence holds only as long as every literal is
            // kept in step by hand.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92162), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92178), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString12() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92194), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString13() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92210), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString14() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92226), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92242), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92258), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString17() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92274), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString18() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92290), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString19() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92306), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString20() {
            // ResourceString20 passes 92322, which is 92018 + 19 × 16 = 92018 + 304. The culture
            // argument is read fresh on each call, so two calls to this method can return text in
            // different languages if resourceCulture is reassigned between them.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92322), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString21() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92338), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString22() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92354), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString23() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92370), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92386), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString25() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92402), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString26() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92418), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString27() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92434), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString28() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92450), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString29() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92466), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString30() {
            // ResourceString30 passes 92482, which is 92018 + 29 × 16 = 92018 + 464. Like every
            // accessor here, it does no work beyond the decode and the lookup, so its cost is that
            // of those two calls each time.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92482), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92498), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString32() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92514), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString33() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92530), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString34() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92546), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString35() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92562), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92578), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92594), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString38() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92610), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString39() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92626), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString40() {
            // ResourceString40 passes 92642, which is 92018 + 39 × 16 = 92018 + 624. It follows
            // the same two-step path as the others: integer to name through Decode, then name and
            // culture to text through GetString.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92642), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString41() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92658), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString42() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92674), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString43() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92690), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString44() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92706), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString45() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92722), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString46() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92738), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString47() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92754), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString48() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92770), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92786), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString50() {
            // ResourceString50 passes 92802, which is 92018 + 49 × 16 = 92018 + 784. Keeping the
            // integers distinct matters because each method gets its identity only from its
            // literal, and two methods with the same literal would return the same string.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92802), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString51() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92818), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString52() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92834), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92850), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92866), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString55() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92882), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92898), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString57() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92914), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString58() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92930), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString59() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92946), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString60() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92962), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString61() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92978), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString62() {
            // ResourceString62 passes 92994, which is 92018 + 61 × 16 = 92018 + 976. This is the
            // last value below 93000 in the sequence.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(92994), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString63() {
            // ResourceString63 passes 93010, which is 92018 + 62 × 16 = 92018 + 992. It is the
            // first value above 93000, and the step of 16 continues across that boundary without a
            // gap.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93010), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93026), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93042), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString66() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93058), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString67() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93074), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString68() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93090), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString69() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93106), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString70() {
            // ResourceString70 passes 93122, which is 92018 + 69 × 16 = 92018 + 1104. All
            // accessors are static and internal, so they can be called from anywhere in the
            // assembly without an instance of Resources.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93122), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString71() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93138), Resources.resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString72() {
            // ResourceString72 is the last accessor and passes 93154, which is 92018 + 71 × 16 =
            // 92018 + 1136. A further accessor that followed the same step would pass 93170, which
            // is 93154 + 16. Like the other 71 methods, this one returns the lookup result
            // directly and keeps nothing between calls.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(93154), Resources.resourceCulture);
        }
    }
}

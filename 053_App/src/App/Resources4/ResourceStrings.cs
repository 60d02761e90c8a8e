/*
 * Provides 72 static accessors that each fetch one localized string: a method passes its own
 * integer literal to ResourceKeys.KeyTable.GetKey, hands the resulting key to Manager.GetString
 * together with resourceCulture, and returns what comes back. The methods keep no state of their
 * own and read Manager and resourceCulture at call time, so the culture in effect when a method
 * runs decides which translation it returns. No result is cached, so every call repeats both the
 * key lookup and the resource lookup. No accessor calls another, so they can be used in any order.
 */
namespace App.Resources4 {
    using System.Resources;
    using System.Runtime.CompilerServices;

    internal partial class ResourceStrings {
        
        /// <summary>
        /// NoInlining keeps the JIT from merging this body into its callers, so each accessor stays
        /// a separate frame in stack traces and profilers; SpecialName sets the specialname flag in
        /// the method's metadata. Every accessor below carries the same pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString013() {
            // C# evaluates arguments left to right, so GetKey runs before resourceCulture is read,
            // and both finish before GetString starts. 96508 is the lowest literal passed in this
            // class.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96508), resourceCulture);
        }
        
        /// <summary>
        /// GetResourceString024 and the later GetResourceString24 are distinct methods passing
        /// 96524 and 96876, so adding or dropping a leading zero at a call site selects a different
        /// string without any compile error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString024() {
            // Each literal sits exactly 16 above the one in the method declared before it: 96508,
            // 96524, 96540 and so on, up to 97644 in the last method.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96524), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString032() {
            // The same trap applies here: GetResourceString032 passes 96540, while
            // GetResourceString32 further down passes 97004.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96540), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString044() {
            // None of these methods catch anything, so an exception thrown by GetKey or by
            // GetString reaches the caller unchanged.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96556), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString054() {
            // The value from GetString is returned as is, null included; no fallback text is
            // substituted at this layer, so callers see exactly what the lookup produced.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96572), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString063() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96588), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString074() {
            // Editing only this literal redirects every caller of GetResourceString074 to another
            // resource while all call sites still compile, so after an edit the literal, not the
            // name, is what has to be checked.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96604), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString083() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96620), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString092() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96636), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString102() {
            // Counting methods from zero in declaration order, the one at position n passes 96508
            // + 16n; here n is 9, giving 96508 + 144 = 96652.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96652), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString11() {
            // Worked check of that rule: GetResourceString11 is at position 10, so its literal is
            // 96508 + 160 = 96668.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96668), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString122() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96684), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString133() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96700), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString143() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96716), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString15() {
            // resourceCulture is read on every call rather than captured once, so if it changes
            // between two calls to GetResourceString15 the two results can come from different
            // cultures.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96732), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString16() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96748), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString173() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96764), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString184() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96780), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString19() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96796), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString202() {
            // These methods are static and need no instance, so a caller writes
            // ResourceStrings.GetResourceString202(); being internal, they are not part of the
            // assembly's public surface.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96812), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString21() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96828), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString22() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96844), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString232() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96860), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString24() {
            // All 72 literals are distinct, but whether two of them yield the same key depends
            // only on how KeyTable.GetKey maps them.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96876), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString25() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96892), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString264() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96908), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString273() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96924), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString282() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96940), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString293() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96956), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString304() {
            // Because nothing is cached, a loop that calls GetResourceString304 repeats both
            // lookups on every pass; a caller that needs the same string repeatedly can keep the
            // returned value itself.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96972), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString314() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(96988), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString32() {
            // Position 31 from zero: 96508 + 16 × 31 = 96508 + 496 = 97004, the literal
            // GetResourceString32 passes.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97004), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString333() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97020), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString343() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97036), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString352() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97052), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString36() {
            // Nothing here writes a field or takes a lock, so concurrent calls interact only
            // through whatever Manager and GetKey do internally.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97068), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString373() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97084), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString383() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97100), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString394() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97116), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString404() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97132), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString412() {
            // Removing an accessor leaves a gap in the 16-step sequence but affects no other
            // method, since none reads another's literal or result.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97148), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString423() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97164), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString433() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97180), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString443() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97196), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString452() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97212), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString463() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97228), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString474() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97244), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString48() {
            // GetResourceString48 is at position 47: 96508 + 16 × 47 = 96508 + 752 = 97260.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97260), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString494() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97276), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString503() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97292), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString51() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97308), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString52() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97324), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString534() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97340), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString542() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97356), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString552() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97372), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString56() {
            // Name digits don't follow the literals: GetResourceString56 and GetResourceString573
            // are neighbours passing 97388 and 97404, so a key is found by reading the GetKey
            // argument, not by sorting names.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97388), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString573() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97404), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString582() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97420), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString592() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97436), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString604() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97452), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString613() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97468), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString62() {
            // The literal is the only thing that differs between these bodies; since Manager and
            // resourceCulture are shared, every accessor follows the same culture choice at any
            // given moment.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97484), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString633() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97500), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString643() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97516), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString652() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97532), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString66() {
            // GetResourceString66, 67 and 68 are consecutive and pass 97548, 97564 and 97580, each
            // 16 apart.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97548), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString67() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97564), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString68() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97580), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString693() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97596), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString702() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97612), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString712() {
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97628), resourceCulture);
        }

        /// <summary>
        /// Last and highest accessor, at position 71: 96508 + 16 × 71 = 96508 + 1136 = 97644.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName()]
        internal static string GetResourceString722() {
            // A further accessor in the same pattern would continue the sequence at 97660; whether
            // GetKey returns a usable key for it depends on KeyTable's contents.
            return Manager.GetString(ResourceKeys.KeyTable.GetKey(97644), resourceCulture);
        }
    }
}

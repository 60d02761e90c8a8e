/*
 * Exposes seventy-three parameterless static accessors, ResourceString01 through ResourceString73,
 * each returning the string that ResourceLookup.GetString gives for one fixed integer index. Every
 * accessor takes the same two-step path: it passes its index to ResourceKeys.KeyIndex.GetKey, then
 * hands that result and midYp5avZ0r to ResourceLookup.GetString and returns the outcome unchanged.
 * The methods keep no state and cache nothing, so each call repeats the lookup and the accessors
 * may be called in any order. The indices rise strictly from 255834 to 257150, stepping by 18 or
 * 20, so no two accessors share an index.
 */
namespace Localization2 {
    internal partial class LocalizedStrings2 {
        
        /// <summary>
        /// NoInlining stops the JIT from folding this accessor into its callers, so every call runs
        /// through this method's own frame. SpecialName sets the specialname flag on the method in
        /// metadata. Every accessor below carries the same pair of attributes, so removing them
        /// from one makes it differ from the rest.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString01() {
            // Index 255834 is the lowest in the sequence. GetKey's result becomes the first
            // argument to GetString and midYp5avZ0r the second; every accessor uses the same
            // argument order.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255834), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString02() {
            // Index 255852 sits 18 above ResourceString01's 255834, the usual spacing between
            // neighbouring accessors in this class.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255852), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString03() {
            // 255870 is again 18 above the previous accessor's index. The result goes straight
            // back to the caller without any check.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255870), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString04() {
            // 255888 continues the 18-step run. Whatever GetString returns, null or empty
            // included, is passed back as is, since nothing here tests it.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255888), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString05() {
            // 255906 is 18 above ResourceString04. Like its neighbours, this accessor keeps no
            // local state between calls.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255906), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString06() {
            // 255924 follows at the same 18 spacing, so ResourceString05 and ResourceString06
            // never pass GetKey the same index.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255924), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString07() {
            // 255942 keeps the spacing. Because the method is not inlined and caches nothing, each
            // call runs GetKey and GetString afresh.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255942), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString08() {
            // 255960 is 18 above the previous index. midYp5avZ0r is evaluated at call time and
            // passed on unchanged.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255960), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString09() {
            // This is ResourceString09's index, 18 above 255960. Exceptions thrown by GetKey or
            // GetString are not caught here and reach the caller.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255978), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString10() {
            // 255996 is 18 above 255978. The next accessor crosses into the 256000 range at 256014
            // with the same step.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(255996), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString11() {
            // 256014 is 18 above ResourceString10's 255996.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256014), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString12() {
            // 256032 keeps the 18 spacing. Changing this number alters only which index GetKey
            // receives in this method.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256032), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString13() {
            // 256050 follows ResourceString12 by 18.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256050), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString14() {
            // 256068 is again 18 up. No accessor depends on another's result, so the order of
            // calls between them does not matter.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256068), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString15() {
            // 256086 sits 18 above 256068.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256086), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString16() {
            // 256104 is 18 above ResourceString15. Like every accessor here, it takes no
            // arguments.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256104), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString17() {
            // 256122 continues the run of 18-step indices that started at 255834.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256122), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString18() {
            // 256140 is 18 above the prior index. 256140 minus 255834 is 306, which is 17 steps of
            // 18 from ResourceString01.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256140), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString19() {
            // 256158 is 18 up from ResourceString18.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256158), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString20() {
            // 256176 keeps the spacing. The result is returned in a single expression with no
            // intermediate variable.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256176), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString21() {
            // 256194 is 18 above 256176.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256194), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString22() {
            // 256212 is 18 above ResourceString21's index.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256212), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString23() {
            // 256230 ends the first unbroken 18-step run. From 255834 to here is 396, which is 22
            // steps of 18.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256230), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString24() {
            // 256250 is 20 above 256230, the first place where the spacing widens from 18 to 20.
            // The accessors before and after it are unaffected.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256250), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString25() {
            // 256268 returns to the 18 spacing, measured from ResourceString24's 256250.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256268), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString26() {
            // 256286 is 18 above the previous index.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256286), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString27() {
            // 256304 is 18 up. No accessor in this class reuses another's index.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256304), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString28() {
            // 256322 is 18 above ResourceString27.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256322), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString29() {
            // 256340 keeps the 18 step.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256340), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString30() {
            // 256358 is 18 above 256340. The method is static, so callers need no instance of
            // LocalizedStrings2.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256358), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString31() {
            // 256376 is 18 up from ResourceString30.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256376), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString32() {
            // 256394 continues the 18-step run.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256394), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString33() {
            // 256412 is 18 above 256394.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256412), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString34() {
            // 256430 is 18 up. The returned string is exactly what GetString produced, with no
            // formatting applied here.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256430), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString35() {
            // 256448 is 18 above ResourceString34.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256448), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString36() {
            // 256466 keeps the spacing.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256466), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString37() {
            // 256484 is 18 above 256466.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256484), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString38() {
            // 256502 is 18 up from ResourceString37.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256502), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString39() {
            // 256520 is 18 above 256502. Like the rest, this accessor is internal, so code outside
            // its assembly cannot call it unless granted friend access.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256520), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString40() {
            // 256538 is 18 above ResourceString39.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256538), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString41() {
            // 256556 keeps the 18 step.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256556), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString42() {
            // 256574 is 18 above 256556.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256574), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString43() {
            // 256592 is 18 up from ResourceString42.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256592), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString44() {
            // 256610 is 18 above 256592.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256610), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString45() {
            // 256628 continues the second 18-step run, which began at ResourceString24's 256250.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256628), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString46() {
            // 256646 is 18 above ResourceString45.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256646), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString47() {
            // 256664 is 18 up.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256664), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString48() {
            // 256682 is 18 above 256664.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256682), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString49() {
            // 256700 is 18 up from ResourceString48.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256700), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString50() {
            // 256718 is 18 above 256700.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256718), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString51() {
            // 256736 keeps the spacing.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256736), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString52() {
            // 256754 is 18 above ResourceString51.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256754), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString53() {
            // 256772 is 18 up.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256772), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString54() {
            // 256790 is 18 above 256772. Soon after this, the spacing starts to switch between 18
            // and 20.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256790), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString55() {
            // 256808 is 18 above 256790 and the last index of the long second run. 256808 minus
            // 256250 is 558, or 31 steps of 18.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256808), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString56() {
            // 256828 is 20 above 256808, the second widened step in the sequence.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256828), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString57() {
            // 256846 is 18 above 256828.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256846), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString58() {
            // 256866 is 20 above 256846, a third 20-step.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256866), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString59() {
            // 256884 drops back to an 18 step from 256866.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256884), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString60() {
            // 256904 is 20 above 256884.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256904), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString61() {
            // 256922 is 18 above 256904. From ResourceString55 on, the steps alternate 20 and 18
            // with a single exception further down.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256922), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString62() {
            // 256942 is 20 above 256922.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256942), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString63() {
            // 256960 is 18 up from ResourceString62.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256960), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString64() {
            // 256980 is 20 above 256960.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256980), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString65() {
            // 256998 is 18 above 256980.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(256998), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString66() {
            // 257016 is 18 above 256998. This is the one place after ResourceString55 where two 18
            // steps come in a row; otherwise the alternation of 20 and 18 holds to the end.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(257016), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString67() {
            // 257036 is 20 above 257016.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(257036), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString68() {
            // 257054 is 18 up from ResourceString67.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(257054), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString69() {
            // 257074 is 20 above 257054.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(257074), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString70() {
            // 257092 is 18 above 257074.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(257092), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString71() {
            // 257112 is 20 above 257092.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(257112), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString72() {
            // 257130 is 18 up from ResourceString71.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(257130), midYp5avZ0r));
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString73() {
            // 257150 closes the sequence, 20 above 257130 and 1316 above ResourceString01's
            // 255834. To keep every index distinct, a new accessor needs an index not already used
            // above.
            return (ResourceLookup.GetString(ResourceKeys.KeyIndex.GetKey(257150), midYp5avZ0r));
        }
    }
}

/*
 * Exposes 72 parameterless static accessors on the partial LocalizedStrings class, and each one
 * returns one localized string. Every accessor passes a fixed integer to
 * ResourceIds.KeyLookup.GetKey, takes the string that comes back as the resource name, and asks
 * the class's ResourceManager for that name under resourceCulture. ResourceManager and
 * resourceCulture are members of this partial class, and they are the only state the accessors
 * share. Nothing is cached. Every call repeats both the key lookup and the resource fetch, so a
 * change to resourceCulture shows up on the next call of any accessor.
 */
namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// The CA1811 suppression is read only by code analysis. It stops that rule from reporting
        /// this accessor when no caller is found, and it changes nothing at run time. The method is
        /// static and internal, so code in the same assembly calls it as
        /// LocalizedStrings.ResourceString01() without creating an instance.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString01() {
            // GetKey runs first, and its result becomes the name GetString searches for.
            // resourceCulture is read at the same moment, so a culture switch made before this
            // call is honoured. This accessor passes 258284, the lowest integer of the 72.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258284), resourceCulture);
        }
        
        /// <summary>
        /// The numeric suffix and the integer argument rise together. ResourceString02 passes
        /// 258302, which is 18 above ResourceString01's 258284, and the ascending order holds
        /// through ResourceString72, so the list is sorted by argument.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString02() {
            // No try or catch surrounds the call, so an exception thrown by GetKey or by GetString
            // reaches the code that asked for the string.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258302), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString03() {
            // 258320 is 258284 plus two steps of 18. The integer is handed to GetKey unchanged, so
            // editing it here changes which name is looked up, and the method name would then no
            // longer follow the argument order.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258320), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString04() {
            // Calling ResourceString04 twice runs GetKey and GetString twice. The two results can
            // differ if resourceCulture was reassigned between the calls.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258338), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString05() {
            // 258356 equals 258284 plus 4 × 18. That fixed step of 18 holds from ResourceString01
            // through ResourceString45.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258356), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString06() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258374), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString07() {
            // The string from GetString is returned as is. Any formatting, trimming or
            // substitution is left to the caller.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258392), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString08() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258410), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString09() {
            // ResourceString09 passes 258428, which is 258284 plus 8 × 18 = 144.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258428), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString10() {
            // All 72 accessors pass the same resourceCulture member, so one assignment to it
            // switches the culture for every accessor at once.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258446), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString11() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258464), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString12() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258482), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString13() {
            // 258500 is 258284 plus 12 × 18 = 216. The method's position in the list is one more
            // than the number of steps.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258500), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString14() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258518), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString15() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258536), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString16() {
            // ResourceString16 passes 258554, which is 258284 plus 15 × 18 = 270.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258554), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString17() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258572), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString18() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258590), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString19() {
            // 258608 equals 258284 plus 18 × 18 = 324.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258608), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString20() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258626), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString21() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258644), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString22() {
            // ResourceString22 passes 258662, which is 258284 plus 21 × 18 = 378.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258662), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString23() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258680), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString24() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258698), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString25() {
            // 258716 is 258284 plus 24 × 18 = 432. The argument is a compile-time constant, so the
            // key for this accessor can change only if GetKey maps 258716 differently.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258716), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString26() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258734), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString27() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258752), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString28() {
            // ResourceString28 passes 258770, which is 258284 plus 27 × 18 = 486.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258770), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString29() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258788), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString30() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258806), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString31() {
            // 258824 equals 258284 plus 30 × 18 = 540.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258824), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString32() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258842), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString33() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258860), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString34() {
            // ResourceString34 passes 258878, which is 258284 plus 33 × 18 = 594.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258878), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString35() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258896), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString36() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258914), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString37() {
            // 258932 is 258284 plus 36 × 18 = 648.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258932), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString38() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258950), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString39() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258968), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString40() {
            // ResourceString40 passes 258986, which is 258284 plus 39 × 18 = 702.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(258986), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString41() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259004), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString42() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259022), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString43() {
            // 259040 equals 258284 plus 42 × 18 = 756.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259040), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString44() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259058), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString45() {
            // ResourceString45 passes 259076, which is 258284 plus 44 × 18 = 792. It is the last
            // accessor in the run that steps by 18.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259076), resourceCulture);
        }
        
        /// <summary>
        /// The spacing changes here. 259090 is 14 above 259076, not 18, so the argument for another
        /// accessor cannot be found by extending an earlier step. Each value has to be copied
        /// exactly.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString46() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259090), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString47() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259104), resourceCulture);
        }
        
        /// <summary>
        /// 259118 is the third step of 14 in a row: 259076, 259090, 259104, 259118.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString48() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259118), resourceCulture);
        }
        
        /// <summary>
        /// The step returns to 18 here, since 259136 is 259118 plus 18. ResourceString50 follows
        /// with the same step.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString49() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259136), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString50() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259154), resourceCulture);
        }
        
        /// <summary>
        /// 259168 is 14 above ResourceString50's 259154. This is the only step of 14 after
        /// ResourceString48.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString51() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259168), resourceCulture);
        }
        
        /// <summary>
        /// Another change of spacing: 259188 is 20 above 259168. From here through ResourceString58
        /// each argument is 20 above the one before.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString52() {
            // Every integer in the list is different, so no two accessors pass GetKey the same
            // value. Whether the names it returns are also different is decided by GetKey alone.
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259188), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString53() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259208), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString54() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259228), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString55() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259248), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString56() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259268), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString57() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259288), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString58 passes 259308, which is 259188 plus 6 × 20 = 120.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString58() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259308), resourceCulture);
        }
        
        /// <summary>
        /// 259326 is only 18 above 259308, which breaks the run of 20 around it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString59() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259326), resourceCulture);
        }
        
        /// <summary>
        /// The step of 20 resumes here: 259346 is 259326 plus 20. It holds through
        /// ResourceString69.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString60() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259346), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString61() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259366), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString62() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259386), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString63() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259406), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString64() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259426), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString65 passes 259446, which is 259346 plus 5 × 20 = 100.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString65() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259446), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString66() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259466), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString67() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259486), resourceCulture);
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString68() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259506), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString69 passes 259526, which is 259346 plus 9 × 20 = 180. It is the last
        /// accessor in that run of 20.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString69() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259526), resourceCulture);
        }
        
        /// <summary>
        /// 259544 is 18 above 259526. This is the last step of 18 in the list.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString70() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259544), resourceCulture);
        }
        
        /// <summary>
        /// ResourceString71 passes 259564, 20 above 259544.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString71() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259564), resourceCulture);
        }
        
        /// <summary>
        /// 259584 is the highest argument. The 72 integers span 259584 − 258284 = 1300. An accessor
        /// added after this one keeps the list sorted only if its integer is greater than 259584.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal static string ResourceString72() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259584), resourceCulture);
        }
    }
}

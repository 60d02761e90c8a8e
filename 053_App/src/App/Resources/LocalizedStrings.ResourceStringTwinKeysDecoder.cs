/*
 * Fetches localized strings through 72 parameterless static accessors. Each one passes a fixed
 * integer literal to ResourceKeys.Decoder.GetKey, hands that result and the class-wide
 * resourceCulture to ResourceManager.GetString, and returns whatever the lookup yields. The data
 * path is literal to key to resource lookup to caller, with no caching, validation or fallback in
 * between, so every call repeats both steps. The accessors share only ResourceManager and
 * resourceCulture, which are read anew on each call. None depends on another, so they may be
 * called in any order.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from folding this body into its callers. Each accessor
        /// therefore stays a real call with its own frame, and GetKey runs inside it rather than at
        /// the call site. The same two attributes sit on every accessor in this class, so a copied
        /// accessor carries both unless one is removed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString012() {
            // The key is rebuilt from 53682 on every call and is never stored. The result goes
            // back unchecked, so a null from GetString reaches the caller unchanged, and nothing
            // here catches an exception from GetKey or GetString. For example, a call made before
            // resourceCulture changes and one made after it request the same key under two
            // different cultures.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53682), resourceCulture);
        }
        
        /// <summary>
        /// SpecialName marks each accessor as special-named in metadata, which the runtime and
        /// tools may treat differently from an ordinary method. It does not take part in the lookup
        /// itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString023() {
            // The literals climb strictly through the class: 53682 is followed here by 53706, a
            // step of 24. As a result, no two accessors pass the same value to GetKey. A new
            // literal equal to an existing one would send identical input into the key lookup.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53706), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString034() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53726), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString04() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53746), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString054() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53766), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString062() {
            // The gaps between neighbouring literals are uneven. 53706 to 53726 is 20, 53766 to
            // 53784 here is 18, and 53784 to 53800 is 16. Since no rule in this class derives one
            // literal from another, each must be kept exactly as written. Changing one digit gives
            // GetKey a different input, and the accessor then reads whatever entry that input
            // leads to, or none.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53784), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString074() {
            // 53800 opens a run that lasts through 54376 in ResourceString39, where each
            // accessor's literal is 18 above the one before. For example, 53800 + 18 = 53818 for
            // ResourceString083 and 53818 + 18 = 53836 for ResourceString093.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53800), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString083() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53818), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString093() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53836), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString104() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53854), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString113() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53872), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString123() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53890), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString133() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53908), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString142() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53926), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString15() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53944), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString16() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53962), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString17() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53980), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString182() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(53998), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString19() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54016), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString20() {
            // 54034 sits in the middle of the run of 18s: 54016 + 18 = 54034 and 54034 + 18 =
            // 54052. The values alone do not show whether the spacing matters to GetKey, so a
            // literal inserted between two neighbours would break the even steps here.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54034), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString21() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54052), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString223() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54070), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString23() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54088), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString24() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54106), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString254() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54124), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString263() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54142), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString272() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54160), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString283() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54178), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString292() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54196), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString30() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54214), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString31() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54232), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString324() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54250), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString332() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54268), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString343() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54286), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString354() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54304), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString36() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54322), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString372() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54340), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString383() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54358), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString39() {
            // 54376 closes the run of 18s, as 54358 + 18 = 54376.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54376), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString40() {
            // 54390 is only 14 above 54376, a break in the run of 18s; the next step, to 54408, is
            // 18 again.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54390), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString413() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54408), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString423() {
            // From 54408 the step grows to 24: 54432, 54456 and so on, each 24 higher, up to 54888
            // in ResourceString612. Keeping the strictly rising order means any literal placed
            // between two accessors in this span must lie strictly between their values.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54432), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString433() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54456), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString442() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54480), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString454() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54504), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString463() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54528), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString473() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54552), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString483() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54576), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString492() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54600), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString503() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54624), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString51() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54648), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString524() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54672), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString532() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54696), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString54() {
            // 54720 is 24 above ResourceString532's 54696 and 24 below ResourceString554's 54744,
            // which places it mid-way through the run of 24s.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54720), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString554() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54744), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString56() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54768), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString574() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54792), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString584() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54816), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString59() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54840), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString604() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54864), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString612() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54888), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString622() {
            // After 54888 the step drops back to 18, giving 54906, so the run of 24s ends with
            // ResourceString612.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54906), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString633() {
            // 54922 is 16 above 54906, the same small gap seen earlier between 53784 and 53800.
            // The step then returns to 18, giving 54940, 54958, 54976 and 54994.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54922), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString643() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54940), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString65() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54958), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString664() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54976), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString67() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(54994), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString68() {
            // 55008 is 14 above 54994, the second gap of 14 in the class; ResourceString69 steps
            // 18 further to 55026.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(55008), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString69() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(55026), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString703() {
            // 55050 is 24 above 55026, and the last two accessors keep that step: 55074, then
            // 55098.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(55050), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString714() {
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(55074), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string ResourceString724() {
            // 55098 is the largest literal here. Across all 72 accessors the literals span 53682
            // to 55098, a difference of 1416, with neighbouring gaps between 14 and 24. Like the
            // others, this accessor reads resourceCulture at call time and returns the lookup
            // result without a check.
            return ResourceManager.GetString(ResourceKeys.Decoder.GetKey(55098), resourceCulture);
        }
    }
}

/*
 * Fetches localized text through sixty-seven parameterless static accessors, each turning one
 * fixed integer into a resource key with Lookup.ResourceKeyProvider.GetKey and returning what
 * Resources.GetString finds for that key under resourceCulture. The accessors keep no state of
 * their own. All of them share the key provider, the Resources object and the resourceCulture
 * field, so whatever those hold at call time decides every result. No accessor calls another, and
 * none needs to run before any other.
 */
namespace App.Resources {
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining stops the JIT from copying this body into its callers, so every call actually
        /// enters this method. SpecialName flags the method name as special to tools that read the
        /// metadata. Every accessor in this class carries this same pair of attributes, so a new
        /// accessor written to match the others would carry both as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString001() {
            // The lookup runs in two steps on each call. First, GetKey turns the integer into the
            // key string. Then GetString reads the entry for that key in the culture that
            // resourceCulture holds at that moment. Nothing is cached here, so changing
            // resourceCulture between two calls changes which culture the second call asks for.
            // The integer argument is the only thing that sets this accessor apart from its
            // siblings, and editing it points the accessor at a different key.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46140), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString002() {
            // In this first run the arguments rise in steps of 18: 46140 for 001, 46158 for 002
            // and 46176 for 003, continuing to 46590 for 026. That spacing is only an observed
            // pattern in the values written here, and nothing in this class checks or relies on
            // it.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46158), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString003() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46176), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString004() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46194), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString005() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46212), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString006() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46230), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString007() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46248), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString008() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46266), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString009() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46284), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString010() {
            // No two accessors in this class pass the same integer, so each one reaches its own
            // key through GetKey. Copying an accessor without changing its argument would make two
            // methods read the same entry.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46302), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString011() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46320), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString012() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46338), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString013() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46356), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString014() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46374), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString015() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46392), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString016() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46410), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString017() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46428), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString018() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46446), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString019() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46464), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString020() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46482), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString021() {
            // The method number and the argument move together only inside a run. 021 passes
            // 46500, which is 360 past 46140 in 001, matching twenty steps of 18. That link
            // between name and value breaks at several later accessors.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46500), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString022() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46518), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString023() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46536), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString024() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46554), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString025() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46572), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString026() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46590), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString027() {
            // Here the argument jumps from 46590 in 026 to 71622, so method numbers do not follow
            // the order of the arguments. From 027 through 030 the step of 18 returns: 71622,
            // 71640, 71658, 71676.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(71622), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString028() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(71640), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString029() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(71658), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString030() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(71676), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString031() {
            // The argument jumps again, to 80284, and rises by 18 through 80374 in 036. Accessors
            // 064 to 067 continue this same range further down.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80284), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString032() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80302), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString033() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80320), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString034() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80338), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString035() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80356), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString036() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80374), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString037() {
            // The argument drops back to 46608, which is 18 past the 46590 used by 026. The first
            // range therefore picks up again here after the two higher ranges, and values from
            // separate ranges are interleaved across the method numbers.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46608), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString038() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46626), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString039() {
            // After 46626 in 038, the argument moves to 46950 and the gaps change. 039 through 042
            // step by 14 (46950, 46964, 46978, 46992), 043 and 044 step by 18 (47010, 47028), and
            // 045 steps by 14 to 47042. A fixed stride therefore cannot give the next value from
            // this point on.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46950), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString040() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46964), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString041() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46978), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString042() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(46992), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString043() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47010), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString044() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47028), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString045() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47042), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString046() {
            // From here the gaps are irregular: 47042 to 47182 is 140, then 47300, 47320, 47400,
            // 47618 and 47836. Each accessor's argument has to be read as written rather than
            // worked out from its neighbours.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47182), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString047() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47300), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString048() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47320), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString049() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47400), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString050() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47618), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString051() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(47836), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString052() {
            // The irregular run goes on with 48432 here and 48510 in 053, then 49028 in 054.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(48432), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString053() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(48510), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString054() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49028), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString055() {
            // 049046 and 049064 sit 18 apart after 049028. The gaps then widen to 40 (49104 in
            // 057) and 20 (49124 in 058), go back to 18 for 49142 and 49160, widen to 36 for
            // 49196, and return to 18 for 49214 and 49232.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49046), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString056() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49064), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString057() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49104), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString058() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49124), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString059() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49142), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString060() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49160), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString061() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49196), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString062() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49214), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString063() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(49232), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString064() {
            // The argument returns to the upper range at 80392, which is 18 past the 80374 used by
            // 036. It rises by 18 through 80446 in 067, so 031 to 036 and 064 to 067 together pass
            // one unbroken series, 80284 to 80446, split across two groups of method numbers.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80392), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString065() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80410), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString066() {
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80428), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        internal static string LocalizedString067() {
            // Last accessor in the class, passing 80446, the highest value in the upper range.
            // Like every accessor before it, its result depends only on GetKey for that integer,
            // the Resources lookup, and the culture in resourceCulture when it is called.
            return Resources.GetString(Lookup.ResourceKeyProvider.GetKey(80446), resourceCulture);
        }
    }
}

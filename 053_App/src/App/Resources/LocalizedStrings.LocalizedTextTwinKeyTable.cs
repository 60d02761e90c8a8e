/*
 * Returns localized strings through static, parameterless accessors that differ only in the
 * integer each one passes on. Every accessor hands its fixed integer to
 * ResourceKeys.KeyTable.GetKey. It then passes the key it gets back, together with the class's
 * resourceCulture, to ResourceManager.GetString and returns that result as is. No accessor caches
 * anything, so each call repeats both lookups and reads resourceCulture afresh. Across the 72
 * accessors the integers are all distinct and rise in the order the methods appear, from 65806 to
 * 67512.
 */
namespace App.Resources {

    internal partial class LocalizedStrings {
        /// <summary>
        /// NoInlining keeps the JIT from inlining the accessor into its callers. Each call
        /// therefore goes through this method's own frame, and the method shows under its own name
        /// in stack traces. The same attribute sits on every accessor in this part of the class,
        /// and an accessor added beside them behaves alike only if it carries the attribute too.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText016() {
            // Arguments are evaluated left to right, so GetKey(65806) runs before resourceCulture
            // is read and before GetString is called. If GetKey throws, GetString is never
            // reached, and with no try block here the exception goes straight to the caller.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(65806), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText025() {
            // The only difference from the accessor above is the argument: 65832 here against
            // 65806 there, a gap of 26. The key each method reads is fixed entirely by this
            // literal and not by the method's name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(65832), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText033() {
            // Changing resourceCulture between two calls changes what this line passes on the next
            // call, because the field is read at call time rather than captured once. A caller
            // that reads LocalizedText033 before and after such a change may get two different
            // strings.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(65858), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText042() {
            // GetString's result is returned directly, so whatever it yields for the key from
            // GetKey(65884) reaches the caller unchanged, with no default substituted here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(65884), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText055() {
            // The step between arguments drops from 26 to 24 here (65884 to 65908), and later gaps
            // of 20 also occur. The next argument cannot be worked out from a fixed stride, so
            // each accessor's literal has to be read directly.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(65908), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText063() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(65932), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText07() {
            // The number in a name does not track the argument. LocalizedText07 passes 65956,
            // which is larger than the 65932 of LocalizedText063 just above it, so finding an
            // accessor by the numeric value of its name can pick the wrong key.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(65956), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText083() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(65980), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText096() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66004), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText107() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66028), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText112() {
            // The method has no locals and no parameters and builds no state of its own. Calling
            // LocalizedText112 twice with resourceCulture unchanged repeats exactly the same two
            // calls, GetKey(66052) and then GetString with that key.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66052), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText124() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66076), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText137() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66100), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText144() {
            // The gap to the previous argument is 20 here (66100 to 66120) and 26 on the next
            // accessor (66120 to 66146), so neighbouring literals are not evenly spaced even
            // within a short run.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66120), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText156() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66146), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText166() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66166), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText17() {
            // LocalizedText17 passes 66190, which sits between the 66166 of LocalizedText166 and
            // the 66214 of LocalizedText183. This is another case where a short name falls apart
            // from the order of its argument.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66190), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText183() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66214), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText196() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66238), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText205() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66262), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText215() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66286), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText226() {
            // From 66166 through 66598 every step between neighbouring arguments is exactly 24, so
            // this accessor's 66310 lies inside an evenly spaced run that ends at
            // LocalizedText356.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66310), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText233() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66334), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText247() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66358), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText255() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66382), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText264() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66406), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText275() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66430), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText283() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66454), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText298() {
            // All 72 accessors share ResourceManager and resourceCulture. Any change to either one
            // affects every string returned by this part of the class at once, not only
            // LocalizedText298.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66478), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText303() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66502), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText313() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66526), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText320() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66550), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText335() {
            // For LocalizedText335, GetKey(66574) yields a key, resourceCulture is read, and
            // GetString(key, resourceCulture) supplies the return value. No other member is
            // touched, and the class keeps no record that the call took place.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66574), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText342() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66598), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText356() {
            // The step here is 26 (66598 to 66624), and the next one is 20 (66624 to 66644), so
            // the spacing changes twice within two accessors.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66624), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText366() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66644), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText377() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66668), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText38() {
            // LocalizedText38 passes 66694, which places it between LocalizedText377 and
            // LocalizedText395 by argument. As with LocalizedText07 and LocalizedText17, the short
            // name gives no clue to its position.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66694), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText395() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66718), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText402() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66742), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText410() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66766), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText426() {
            // Because the accessors are static and take no arguments, callers reach this one as
            // LocalizedStrings.LocalizedText426() from anywhere in the same assembly, the only
            // reach that internal allows.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66790), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText433() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66814), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText442() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66838), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText456() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66862), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText465() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66886), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText475() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66910), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText482() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66934), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText495() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66958), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText50() {
            // LocalizedText50 passes 66982. From 66694 up to 67366 the arguments advance by
            // exactly 24 at each step, 28 steps in all, so this entry sits inside that run.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(66982), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText513() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67006), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText523() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67030), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText530() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67054), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText546() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67078), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText555() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67102), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText56() {
            // LocalizedText56 (67126) and LocalizedText58 (67174) are two accessors apart, with
            // LocalizedText574 (67150) between them, yet their names differ by only 2. Names and
            // arguments do not follow each other.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67126), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText574() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67150), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText58() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67174), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText595() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67198), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText604() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67222), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText612() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67246), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText622() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67270), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText632() {
            // The key GetKey returns is used only as the first argument of GetString and is not
            // stored. If GetKey returned a different key for 67294 later, this accessor's result
            // would change between calls with no change here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67294), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText640() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67318), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText654() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67342), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText662() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67366), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText678() {
            // The step here is 26 (67366 to 67392), the last change of stride in this part. Every
            // later accessor advances by 24.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67392), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText683() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67416), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText695() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67440), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText70() {
            // LocalizedText70 passes 67464 and sits between LocalizedText695 and LocalizedText713.
            // It is the last short name here that falls out of numeric order with its neighbours.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67464), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText713() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67488), resourceCulture);}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText724() {
            // LocalizedText724 passes 67512, the largest argument in this part and 1706 above the
            // 65806 of LocalizedText016. Its path, GetKey and then GetString with resourceCulture,
            // is the same as that of every accessor above it.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(67512), resourceCulture);}
    }
}

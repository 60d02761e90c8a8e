/*
 * Exposes parameterless static accessors that each turn one fixed integer into a resource name
 * through ResourceKeys.KeyTable.GetKey, then look that name up with ResourceManager.GetString
 * under resourceCulture. The lookup object and the culture both come from members of the same
 * partial class, so every accessor uses whatever resourceCulture holds at the moment of the call.
 * The methods do not depend on one another and may be called in any order or repeatedly. Each call
 * invokes GetKey and GetString again, and any caching happens inside those calls.
 */
namespace Resources {
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;

    internal partial class LocalizedStrings {

        /// <summary>
        /// NoInlining stops the JIT from folding this one-line body into its callers, so the
        /// accessor remains a separate method with its own stack frame; every accessor in the class
        /// carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString012() {
            // The integer is the only thing that tells one accessor from another. GetKey(54120)
            // yields the name that is looked up, and the integers in this class rise from one
            // accessor to the next, so no two are equal; editing one would silently return a
            // different string.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54120), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString022() {
            // With the System.Resources lookup, a null resourceCulture means the current thread's
            // UI culture is used. A name missing from that culture's resources falls back through
            // its parent cultures to the neutral resources.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54138), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString032() {
            // When no resource set holds the name, GetString returns null rather than throwing,
            // and this accessor passes that null straight to the caller. A null name coming back
            // from GetKey would instead make GetString throw ArgumentNullException.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54158), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString043() {
            // The digits in an accessor's name do not follow its integer: this one passes 54176,
            // while LocalizedString08 below passes 54252. Find an entry by its argument, not by
            // its name.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54176), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString052() {
            // The name is fetched from GetKey on every call and not stored in a field, so any
            // change in what GetKey returns for 54196 takes effect on the next call.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54196), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString062() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54214), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString074() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54234), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString08() {
            // LocalizedString08 has one digit fewer than most of its neighbours. The name is only
            // an identifier, so callers must use it exactly as it is spelled here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54252), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString092() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54270), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString10() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54290), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54308), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString124() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54328), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString133() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54346), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString14() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54366), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString154() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54384), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString16() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54404), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString173() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54422), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString183() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54442), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString19() {
            // If neither the requested culture nor the neutral resources can be found at all,
            // GetString throws MissingManifestResourceException. Nothing here catches it, so the
            // exception passes straight out to the caller.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54460), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString202() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54480), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString21() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54498), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString222() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54516), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString232() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54534), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString24() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54552), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString253() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54570), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString262() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54588), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString27() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54606), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString284() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54624), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString293() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54642), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString302() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54660), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString31() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54678), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString32() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54696), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString332() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54714), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString344() {
            // Traced: LocalizedString344 calls GetKey(54728), hands the returned name and
            // resourceCulture to GetString, and returns that string unchanged, with no trimming,
            // formatting or null substitution.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54728), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString35() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54748), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString363() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54768), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString374() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54788), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString384() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54808), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString394() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54828), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString403() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54846), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString413() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54864), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString422() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54882), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString432() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54900), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString442() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54918), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString453() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54936), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString464() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54954), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString474() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54972), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString482() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(54990), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString494() {
            // To add an accessor, copy this shape with a new integer that GetKey maps to an
            // existing resource name. Reusing an integer already in the list would give two
            // accessors the same text.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55008), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString503() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55026), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString513() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55044), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString522() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55062), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString533() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55080), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55098), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString554() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55116), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString563() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55134), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString573() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55152), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString582() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55170), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString593() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55188), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString60() {
            // No string.Format is applied here, so placeholders such as {0} in the resource text
            // reach the caller untouched, and the caller must supply the arguments.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55206), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString612() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55224), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString624() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55242), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString632() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55260), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString64() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55278), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString654() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55296), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString662() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55314), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString672() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55332), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString683() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55350), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString693() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55368), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString702() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55386), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString712() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55404), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString722() {
            // Like the others, the last accessor returns whatever GetString yields for
            // GetKey(55422) under resourceCulture. Changing resourceCulture before the call
            // changes only which language's entry comes back, not which name is looked up.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(55422), resourceCulture);
        }
    }
}

/*
 * Provides seventy-one parameterless accessors that each return a string looked up through
 * ResourceAccessor.GetString. Each accessor first turns a fixed integer into a key with
 * ResourceKeys.KeyIndex.GetKey, then passes that key and the shared Y4wYj7bevlI value to
 * GetString, and returns its result unchanged. The integers start at 225628 and rise by 16 per
 * accessor, so accessor n passes 225628 + (n − 1) × 16. No state is kept in this file, so every
 * call repeats both lookups. NoInlining keeps each accessor as its own call instead of letting the
 * JIT merge it into callers.
 */
using System.Runtime.CompilerServices;

namespace Localization
{
    internal partial class LocalizedStrings2
    {
        /// <summary>
        /// NoInlining tells the JIT not to copy this body into callers, so LocalizedString001 stays
        /// a separate call frame and appears in stack traces under its own name. The attribute sits
        /// on every accessor here, so removing it from one makes that accessor behave differently
        /// from the rest in that respect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString001()
        {
            // C# evaluates arguments left to right, so GetKey(225628) finishes before Y4wYj7bevlI
            // is read and before GetString starts. Nothing here catches exceptions, so a failure
            // in either call reaches the caller. Whatever GetString returns, null or empty
            // included, is passed back as is.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225628), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString002()
        {
            // 225644 is 225628 + 16, the first step of the fixed spacing. Two accessors differ
            // only in this integer, so swapping the numbers of two methods silently swaps the
            // strings they return instead of raising any error.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225644), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString003()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225660), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString004()
        {
            // Accessor 004 passes 225628 + 3 × 16 = 225676. Checking a method's integer against
            // this formula quickly confirms that its numeric suffix and its key argument still
            // line up after edits or reordering.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225676), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString005()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225692), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString006()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225708), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString007()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225724), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString008()
        {
            // Each accessor is internal static, so code anywhere in the same assembly can call it
            // without an instance. Apart from its own integer literal, the only value it reads
            // from its surroundings is Y4wYj7bevlI.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225740), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString009()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225756), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString010()
        {
            // Accessor 010 passes 225628 + 9 × 16 = 225772. The ten-accessor gap from the first
            // method is 9 × 16 = 144, which matches the difference between this integer and
            // 225628.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225772), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString011()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225788), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString012()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225804), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString013()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225820), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString014()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225836), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString015()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225852), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString016()
        {
            // Nothing is cached in this file, so two calls in a row make two GetKey calls and two
            // GetString calls. Any reuse of earlier results depends on what those two methods do,
            // not on this accessor.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225868), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString017()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225884), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString018()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225900), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString019()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225916), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString020()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225932), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString021()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225948), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString022()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225964), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString023()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225980), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString024()
        {
            // Y4wYj7bevlI is the same argument in every accessor, so a change to that value
            // changes the outcome of all seventy-one lookups at once. Changing one integer
            // literal, by contrast, affects only the accessor that holds it.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(225996), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString025()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226012), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString026()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226028), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString027()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226044), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString028()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226060), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString029()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226076), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString030()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226092), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString031()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226108), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString032()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226124), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString033()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226140), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString034()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226156), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString035()
        {
            // Accessor 035 passes 225628 + 34 × 16 = 225628 + 544 = 226172, the same spacing that
            // holds in the first half of the file.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226172), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString036()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226188), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString037()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226204), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString038()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226220), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString039()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226236), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString040()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226252), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString041()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226268), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString042()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226284), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString043()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226300), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString044()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226316), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString045()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226332), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString046()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226348), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString047()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226364), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString048()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226380), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString049()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226396), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString050()
        {
            // Accessor 050 passes 225628 + 49 × 16 = 225628 + 784 = 226412. Integers keep rising
            // strictly with the method suffix, so no two accessors in this file pass the same
            // value to GetKey.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226412), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString051()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226428), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString052()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226444), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString053()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226460), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString054()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226476), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString055()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226492), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString056()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226508), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString057()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226524), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString058()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226540), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString059()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226556), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString060()
        {
            // Accessor 060 passes 225628 + 59 × 16 = 225628 + 944 = 226572. The gap to the next
            // accessor is again 16, so the spacing is unbroken at this point.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226572), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString061()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226588), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString062()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226604), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString063()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226620), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString064()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226636), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString065()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226652), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString066()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226668), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString067()
        {
            // Accessor 067 passes 225628 + 66 × 16 = 225628 + 1056 = 226684. The call shape is
            // identical to every other accessor, so any change to how GetString is called must be
            // repeated in all of them to keep them consistent.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226684), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString068()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226700), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString069()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226716), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString070()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226732), Y4wYj7bevlI);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedString071()
        {
            // Accessor 071 passes 225628 + 70 × 16 = 225628 + 1120 = 226748, the largest integer
            // in this file. The seventy-one accessors therefore cover 225628 through 226748 in
            // steps of 16, with the first and last values included.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(226748), Y4wYj7bevlI);
        }
    }
}

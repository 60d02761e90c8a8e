/*
 * Exposes a list of static accessors, each returning one localized string from the class's
 * ResourceManager. Every accessor passes a fixed integer to ResourceKeys.KeyMap.nC18NYGeWuj, uses
 * the value it returns as the resource name, and looks that name up with GetString under the
 * shared resourceCulture. The accessors keep no state of their own and never call one another, so
 * they can be called in any order from anywhere in the assembly. The only shared state they touch
 * is ResourceManager and resourceCulture, both read at the moment of each call.
 */
namespace App.Resources2
{
    using System.Resources;
    using System.Runtime.CompilerServices;

    internal partial class ResourceStrings
    {
        /// <summary>
        /// NoInlining tells the JIT never to copy this body into its callers, so the key lookup and
        /// the GetString call always run inside this method's own frame, and an exception raised by
        /// the lookup shows this method by name in its stack trace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89658()
        {
            // The result is built in two steps on every call: the integer goes through KeyMap to
            // produce the resource name, and GetString then resolves that name for
            // resourceCulture. Nothing is stored between calls, so the KeyMap call is repeated
            // each time; a caller that reads the same message in a tight loop can keep the
            // returned string itself.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89658), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89668()
        {
            // Each accessor passes the same integer that ends its own name, so Message89668 sends
            // 89668 and Message45236 sends 45236; checking every method in this list shows the
            // pairing holds throughout and that no two of them share an integer, which lets a
            // reader find the accessor for a given integer by name alone.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89668), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89678()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89678), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89688()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89688), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89698()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89698), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89708()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89708), resourceCulture);
        }

        /// <summary>
        /// Message45236 sits between Message89708 and Message89718, and the list mixes integers
        /// near forty-five and forty-six thousand with integers near eighty-nine thousand;
        /// declaration order has no effect on lookup, because each accessor is independent and
        /// resolves its key only when called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45236()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45236), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89718()
        {
            // GetString uses resourceCulture when it is non-null and the calling thread's
            // CurrentUICulture when it is null; either way it walks the parent-culture chain down
            // to the neutral resources, so a name present only in the neutral resources still
            // yields a string when a specific culture such as fr-CA is asked for.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89718), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89728()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89728), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89736()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89736), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89744()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89744), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89754()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89754), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89764()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89764), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89774()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89774), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89784()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89784), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89792()
        {
            // If the name from KeyMap exists in no resource set along that fallback chain,
            // GetString returns null rather than throwing, so callers that format, measure or
            // concatenate the result must be ready for null.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89792), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89800()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89800), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45244()
        {
            // GetString throws MissingManifestResourceException when no usable resource set,
            // neutral ones included, can be located, and InvalidOperationException when the value
            // stored under the name is not a string; neither is caught here, so both reach whoever
            // called this accessor.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45244), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45256()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45256), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45270()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45270), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45284()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45284), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45296()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45296), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45336()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45336), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45350()
        {
            // Because resourceCulture is read at call time and not captured, assigning it
            // elsewhere changes the language returned by every accessor in this list from the next
            // call onward, on every thread that shares the static field.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45350), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45392()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45392), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45448()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45448), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45602()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45602), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45686()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45686), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45700()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45700), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45714()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45714), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89808()
        {
            // ResourceManager caches each resource set once it has been loaded for a culture, so
            // only the first lookup for a culture pays the cost of reading the resources; later
            // calls through any accessor here reuse that set.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89808), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89816()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89816), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89836()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89836), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message89856()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(89856), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message45728()
        {
            // Message45728 follows Message89856, another switch between the two integer ranges;
            // the gaps between neighbouring integers also vary (10 from 89658 to 89668, 8 from
            // 89808 to 89816, 20 from 89816 to 89836, 360 from 45728 to 46088), so the integer for
            // a new accessor cannot be worked out from its neighbours.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(45728), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46088()
        {
            // If the value returned by KeyMap were null, GetString would throw
            // ArgumentNullException before any lookup; an integer that maps to a name absent from
            // the resources shows up only at run time, as a null string or one of the exceptions
            // above, since nothing here checks the integer at compile time.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46088), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46108()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46108), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46128()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46128), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46148()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46148), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46168()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46168), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46188()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46188), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46208()
        {
            // Adding an accessor means copying this pattern exactly: keep the NoInlining
            // attribute, keep the static internal signature so no instance is needed, and pass the
            // integer that matches the new method's name suffix.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46208), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46228()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46228), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46250()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46250), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46270()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46270), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46290()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46290), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46310()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46310), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46332()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46332), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46352()
        {
            // The method is internal, so renaming or removing it only affects code in this
            // assembly or in assemblies granted internal access; the compiler then reports every
            // caller that still uses the old name.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46352), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46372()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46372), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46392()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46392), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46412()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46412), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46432()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46432), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46452()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46452), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46486()
        {
            // The returned string is the raw resource text; any placeholders it contains are left
            // untouched by this accessor, so filling them with arguments, where needed, happens in
            // the caller.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46486), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46502()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46502), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46520()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46520), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46538()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46538), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46556()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46556), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46574()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46574), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46592()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46592), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46610()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46610), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46628()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46628), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46648()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46648), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46750()
        {
            // This accessor writes nothing itself, neither to ResourceManager nor to
            // resourceCulture, so calling it repeatedly or out of order does not change what any
            // other accessor in the list returns.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46750), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46768()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46768), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46786()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46786), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46802()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46802), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46822()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46822), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46840()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46840), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46858()
        {
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46858), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Message46876()
        {
            // Message46876 ends the list; like every accessor above it, it returns the text for
            // resourceCulture, returns null, or throws, depending only on what the resources hold
            // for the name KeyMap gives for 46876.
            return ResourceManager.GetString(ResourceKeys.KeyMap.nC18NYGeWuj(46876), resourceCulture);
        }
    }
}

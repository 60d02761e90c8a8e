/*
 * Supplies static accessors that each return one string from the class's ResourceManager under the
 * culture held in resourceCulture. Every accessor takes the same path: it passes its own fixed
 * integer to ResourceKeys.KeyTable.GHPY7u5jVTi, treats the string that call returns as the
 * resource name, and hands that name with resourceCulture to GetString, returning the result
 * unchanged. The accessors keep no state of their own and need no call order. ResourceManager and
 * resourceCulture are the only state they share, so a change to either reaches all of them at
 * once.
 */
namespace a8Cj0DvH9F9syEV9mi {
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class lm6nkyIausm59exdWK {
        
        /// <summary>
        /// NoInlining stops the JIT from folding this accessor into its caller, so each lookup
        /// stays a separate call and shows as its own frame in stack traces. Every accessor in the
        /// class carries the same attribute. Dropping it from one would let that one be inlined
        /// while the rest stay separate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText013() {
            // The integer 46984 goes to GHPY7u5jVTi, and the returned string is the resource name.
            // With a System.Resources.ResourceManager, a null resourceCulture makes GetString use
            // the current thread's UI culture. A name with no matching resource yields null rather
            // than an exception, so callers have to be ready for a null string.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(46984), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText024() {
            // Each accessor passes its own integer. The arguments rise in file order, from 46984
            // in the first accessor to 48462 in the last, and no value repeats, so no two
            // accessors ask GHPY7u5jVTi for the same argument.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47006), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText036() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47028), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText044() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47050), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText052() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47072), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText063() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47094), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText076() {
            // The resource name is computed at call time rather than written as a literal, so a
            // text search for a resource name will not find its accessor; search by accessor name
            // or by argument instead.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47116), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText086() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47138), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText096() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47160), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText102() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47182), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText114() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47204), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText122() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47226), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText132() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47248), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText145() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47270), resourceCulture);
        }
        
        /// <summary>
        /// Accessors are laid out in ordinal string order of their names, not numeric order, which
        /// is why LocalizedText15 sits between LocalizedText145 and LocalizedText163. A new
        /// accessor placed by that rule keeps name order and argument order aligned only if its
        /// argument also falls between those of its neighbours.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47292), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText163() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47314), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText173() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47336), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText183() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47358), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText193() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47380), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText205() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47402), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText215() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47424), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText223() {
            // The argument here is 47440, only 16 above the previous 47424, while every accessor
            // above steps by 22. From here on the gaps vary between 16 and 22, so no argument can
            // be worked out from its neighbour, and each must be kept exactly as written.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47440), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText23() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47460), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText242() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47480), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText253() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47500), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText264() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47520), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText273() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47540), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText28() {
            // When the culture in resourceCulture has no entry for the name, a
            // System.Resources.ResourceManager falls back through parent cultures to the neutral
            // resources before returning null. A missing translation therefore gives fallback text
            // rather than nothing.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47560), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText295() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47580), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText30() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47600), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText315() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47620), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText323() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47640), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText336() {
            // Nothing is cached here. Each call repeats both the GHPY7u5jVTi call and the
            // GetString lookup, so if resourceCulture changes between two calls, the same accessor
            // can return different text.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47658), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText34() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47678), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText352() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47698), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText36 follows LocalizedText352. It is a different accessor from
        /// LocalizedText036 near the top, which passes 47028 against 47720 here. The two names
        /// differ only by a leading zero, so check which one a caller uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText36() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47720), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText37() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47740), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText383() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47760), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText39() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47780), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText403() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47800), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText41() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47820), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText42() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47840), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText435() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47860), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText444() {
            // The accessor takes no parameters and returns the looked-up string as it is, with no
            // formatting or placeholder substitution, so any such work happens at the call site.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47880), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText453() {
            // resourceCulture is passed on every call instead of using the one-argument GetString
            // form. When that field is set, this lets the class fix a single culture for all
            // lookups, independent of the calling thread's UI culture.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47898), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText462() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47918), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText474() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47938), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText482() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47956), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText494() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47976), resourceCulture);
        }
        
        /// <summary>
        /// LocalizedText50 comes after LocalizedText494 and before LocalizedText515 for the same
        /// ordinal-order reason. Its argument 47994 likewise lies between theirs, 47976 and 48014.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText50() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(47994), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText515() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48014), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText522() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48032), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText536() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48050), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText545() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48066), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText552() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48084), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText562() {
            // From 48084 to 48106 the gap is back to 22 and stays there up to 48304, then drops to
            // 18. Gap sizes are never a rule this code depends on.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48106), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText575() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48128), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText585() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48150), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText592() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48172), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText606() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48194), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText616() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48216), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText624() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48238), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText633() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48260), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText642() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48282), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText653() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48304), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText665() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48322), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText676() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48342), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText686() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48362), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText695() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48380), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText706() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48400), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText71() {
            // LocalizedText71 again sits by ordinal name order, between LocalizedText706 and
            // LocalizedText724. Its argument 48420 falls between their 48400 and 48440.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48420), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText724() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48440), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LocalizedText733() {
            // This last accessor passes 48462, the highest argument in the class. Nothing in this
            // code checks that arguments ascend or stay distinct; that pattern holds only through
            // the values as written.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GHPY7u5jVTi(48462), resourceCulture);
        }
    }
}

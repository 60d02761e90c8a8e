/*
 * Supplies parameterless static accessors that each fetch one localized string. Each method passes
 * its own fixed integer to ResourceKeys.KeyDecoder.Decode, then hands the decoded name and the
 * class field resourceCulture to Manager.GetString, and returns that result unchanged. The methods
 * keep no state, call none of each other and take no arguments, so they can be called in any order
 * and any number of times. Each call repeats both the decode and the lookup, and nothing is
 * remembered between calls, so a change to resourceCulture shows up in the very next result.
 */
namespace Localization
{
    using System.Runtime.CompilerServices;

    internal partial class ResourceStrings
    {
        /// <summary>
        /// MethodImplOptions.NoInlining tells the runtime never to inline this method, so each call
        /// site really calls the accessor and it shows as its own frame in stack traces.
        /// SpecialName only sets a metadata flag and has no effect on the string that comes back.
        /// Every accessor in this class part carries this same pair of attributes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95286()
        {
            // The literal 95286 is the method's only input. Decode turns it into the lookup name,
            // and GetString looks that name up for resourceCulture as it stands at the moment of
            // the call. Because nothing is stored, two calls made under different cultures can
            // return different text.
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95286), resourceCulture);
        }

        /// <summary>
        /// In every accessor here, the digits in the method name equal the literal it passes, here
        /// 95296. Changing the name without the literal, or the literal without the name, leaves
        /// callers reaching a different entry from the one the name suggests.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95296()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95296), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95306()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95306), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95316()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95316), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95326()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95326), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95336()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95336), resourceCulture);
        }

        /// <summary>
        /// 71536 sits between 95336 and 95346. The order of declaration has no effect, because each
        /// accessor stands alone and none depends on its neighbours, so moving or reordering these
        /// methods does not change any result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71536()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71536), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95346()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95346), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95356()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95356), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95364()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95364), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95372()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95372), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95382()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95382), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95392()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95392), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95402()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95402), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95412()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95412), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95420()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95420), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95428()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95428), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71544()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71544), resourceCulture);
        }

        /// <summary>
        /// Being internal and static, the method can be called from code in the same assembly
        /// without an instance of ResourceStrings, while code in other assemblies normally cannot
        /// see it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString45816()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(45816), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString45830()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(45830), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71556()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71556), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71568()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71568), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString45888()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(45888), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString45902()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(45902), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString45958()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(45958), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString46014()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(46014), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString46390()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(46390), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString46474()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(46474), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString46524()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(46524), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString46538()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(46538), resourceCulture);
        }

        /// <summary>
        /// There are no argument checks and no exception handling. Anything Decode or GetString
        /// throws goes straight to the caller, and whatever GetString returns, including a null, is
        /// passed back as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95436()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95436), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95444()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95444), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95464()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95464), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString95484()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(95484), resourceCulture);
        }

        /// <summary>
        /// Each literal in this class part appears in exactly one accessor, so no two methods here
        /// ask for the same decoded key. Reusing a literal in a new accessor would make both
        /// methods request the same entry from Manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString46864()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(46864), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47468()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47468), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47488()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47488), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47508()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47508), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47528()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47528), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47548()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47548), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47568()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47568), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47588()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47588), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47608()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47608), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47630()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47630), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47650()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47650), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47670()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47670), resourceCulture);
        }

        /// <summary>
        /// The method holds no state of its own. If one thread changes resourceCulture while
        /// another calls this, the culture used depends only on when this line reads the field, and
        /// the read happens once per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71580()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71580), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71602()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71602), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71622()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71622), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71642()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71642), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71662()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71662), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71682()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71682), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString71702()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(71702), resourceCulture);
        }

        /// <summary>
        /// Each call costs one decode plus one lookup. A caller that needs the same text many times
        /// under one culture can keep the returned string rather than call again, since this method
        /// caches nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString47690()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(47690), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48212()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48212), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48254()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48254), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48292()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48292), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48330()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48330), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48368()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48368), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48406()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48406), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48444()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48444), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48482()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48482), resourceCulture);
        }

        /// <summary>
        /// The accessor returns the raw stored text without calling string.Format. Any placeholders
        /// in that text are left for the caller to fill in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48500()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48500), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48520()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48520), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48622()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48622), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48660()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48660), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48678()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48678), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48790()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48790), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48830()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48830), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48888()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48888), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48926()
        {
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48926), resourceCulture);
        }

        /// <summary>
        /// A new accessor fits this pattern when it copies this shape exactly: the same attribute
        /// pair, internal static string, a name that ends in the literal, and a single GetString
        /// call with resourceCulture as its second argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string ResourceString48964()
        {
            // Like every accessor above, this method adds nothing to the looked-up value: no
            // trimming, no fallback text and no formatting. The caller gets exactly what GetString
            // produced for the decoded 48964 key.
            return Manager.GetString(ResourceKeys.KeyDecoder.Decode(48964), resourceCulture);
        }
    }
}

/*
 * Provides 74 parameterless static accessors, each of which returns one string fetched through
 * StringManager.GetString. Every accessor takes the same two steps. It passes a fixed integer to
 * ResourceKeys.KeyMapper.YprYuTnY0IZ, then hands the value that comes back, together with
 * svmCwirmleg, to GetString and returns that result unchanged. None of them caches, checks or
 * formats anything, so each call repeats both the key mapping and the string fetch. The integer
 * arguments are all different from one another, and svmCwirmleg is the second argument shared by
 * every accessor.
 */
namespace App.Resources
{
    using System.Resources;
    using System.Runtime.CompilerServices;
    
    
    internal partial class StringResources
    {

        /// <summary>
        /// NoInlining stops the JIT from folding this body into callers, so each caller goes
        /// through the accessor itself. SpecialName sets the specialname metadata flag on the
        /// method. Every accessor below carries the same pair, so a new one matches the rest only
        /// if it has both. The key comes from YprYuTnY0IZ(84774) rather than from a literal, so
        /// renaming the method does not change which entry it reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText014()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84774), svmCwirmleg);

        /// <summary>
        /// Differs from LocalizedText014 only in its argument, 84794. The first seven accessors
        /// raise their argument by 20 each time, from 84774 through 84894.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText5A()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84794), svmCwirmleg);

        /// <summary>
        /// C# evaluates arguments left to right, so YprYuTnY0IZ(84814) runs before svmCwirmleg is
        /// read. If svmCwirmleg changes between two calls, the second call passes the new value
        /// with the same mapped key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText5B()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84814), svmCwirmleg);

        /// <summary>
        /// Nothing here handles an absent or empty entry. Whatever GetString returns for
        /// YprYuTnY0IZ(84834) reaches the caller as is, so any such check has to be made there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText044()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84834), svmCwirmleg);

        /// <summary>
        /// Name suffixes do not follow the arguments. LocalizedText05 passes 84854, while
        /// LocalizedText084 further down passes 51688, so the argument cannot be inferred from the
        /// method name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText05()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84854), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText063()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84874), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText5C()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84894), svmCwirmleg);

        /// <summary>
        /// The argument drops here from the 84894 of the previous accessor to 51688, and the next
        /// accessor uses 52016. Position in this file therefore says nothing about argument order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText084()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(51688), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText09()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52016), svmCwirmleg);

        /// <summary>
        /// From here the arguments mostly rise by 16 or 18. For example, this accessor uses 52032,
        /// LocalizedText112 uses 52050 and LocalizedText122 uses 52066. The distinct integer is the
        /// only thing that separates one accessor's lookup from another's, so a new accessor must
        /// not reuse a value already passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText102()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52032), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText112()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52050), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText122()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52066), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText13()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52084), svmCwirmleg);

        /// <summary>
        /// Writes no field, so concurrent callers share only svmCwirmleg and whatever YprYuTnY0IZ
        /// and GetString keep internally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText143()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52102), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText154()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52120), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText162()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52138), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText173()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52154), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText182()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52172), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText194()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52190), svmCwirmleg);

        /// <summary>
        /// The argument skips from 52190 in LocalizedText194 to 52226 here, a step of 36, and then
        /// returns to steps of 16 or 18 with 52242 in LocalizedText21.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText20()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52226), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText21()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52242), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText224()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52260), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText233()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52278), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText242()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52296), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText254()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52314), svmCwirmleg);

        /// <summary>
        /// Calling this in a loop repeats the mapping of 52332 and the GetString lookup on every
        /// pass. A caller that needs the text repeatedly can keep the returned string instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText26()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52332), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText27()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52350), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText5D()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52368), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText292()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52386), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText30()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52404), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText313()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52422), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText323()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52438), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText333()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52456), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText344()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52474), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText352()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52492), svmCwirmleg);

        /// <summary>
        /// Any exception raised by YprYuTnY0IZ(52510) or by GetString passes straight to the
        /// caller, because nothing in this accessor catches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText36()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52510), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText372()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52526), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText384()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52544), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText394()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52562), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText404()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52580), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText413()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52598), svmCwirmleg);

        /// <summary>
        /// LocalizedText413 passes 52598 and this accessor passes 52652, a step of 54.
        /// LocalizedText44 then jumps again, from 52668 to 52722.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText42()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52652), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText433()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52668), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText44()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52722), svmCwirmleg);

        /// <summary>
        /// Leaves the lower run and takes 84914, which is exactly 20 above the 84894 used by
        /// LocalizedText5C near the top.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText452()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84914), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText464()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52740), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText473()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52756), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText483()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52774), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText493()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52792), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText504()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52810), svmCwirmleg);

        /// <summary>
        /// 84932 here and 84950 in LocalizedText52 add 18 each to 84914. As a result, accessors
        /// drawing on the higher and lower ranges sit interleaved in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText512()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84932), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText52()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84950), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText532()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(52828), svmCwirmleg);

        /// <summary>
        /// 53180 follows the 52828 of LocalizedText532. The next three accessors each add 38,
        /// giving 53218, 53256 and 53294.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText542()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53180), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText552()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53218), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText562()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53256), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText572()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53294), svmCwirmleg);

        /// <summary>
        /// LocalizedText58 through LocalizedText63 use 84968 to 85058 in steps of 18.
        /// LocalizedText64 then goes back to the lower range with 53364.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText58()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84968), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText59()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(84986), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText602()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(85004), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText61()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(85022), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText622()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(85040), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText63()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(85058), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText64()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53364), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText653()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(85076), svmCwirmleg);

        /// <summary>
        /// 53582 follows 53364 from LocalizedText64, with LocalizedText653 and its 85076 between
        /// them. LocalizedText67 adds 34 to reach 53616, after which steps of 18 resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText66()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53582), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText67()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53616), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText684()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53634), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText693()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53652), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText702()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53670), svmCwirmleg);

        /// <summary>
        /// Takes 85094, the highest argument in this file, while its neighbours pass 53670 and
        /// 53688.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText712()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(85094), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText722()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53688), svmCwirmleg);

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText733()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53706), svmCwirmleg);

        /// <summary>
        /// Closes the class with 53724. An accessor added after it would need an integer that no
        /// accessor above already passes, since the argument is the only part that varies from
        /// method to method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static string LocalizedText74()
            => StringManager.GetString(ResourceKeys.KeyMapper.YprYuTnY0IZ(53724), svmCwirmleg);
    }
}

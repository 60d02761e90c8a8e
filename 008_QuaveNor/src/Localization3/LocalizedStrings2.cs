/*
 * Seventy-one parameterless static accessors each turn one fixed integer into a key through
 * ResourceKeys.KeyIndex.Lookup and return the string that ResourceStore.GetString yields for that
 * key together with kTAb2Ge9uHp. Data flows one way: the integer becomes a key, the key goes to
 * ResourceStore, and the string comes back to the caller unchanged. The methods keep no state of
 * their own and only read ResourceStore, ResourceKeys.KeyIndex and kTAb2Ge9uHp, so those must be
 * usable before the first call. No accessor depends on another having run, so they can be called
 * in any order and any number of times.
 */
using System.CodeDom.Compiler;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Localization3
{
    internal partial class LocalizedStrings2
    {
        /// <summary>
        /// NoInlining keeps each accessor as its own call frame: the JIT will not copy the lookup
        /// into the calling method, so the call stays visible under its own name in stack traces
        /// and to anything that inspects the calling method; every accessor below carries the same
        /// attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString01()
        {
            // Nothing is cached here: every call repeats the Lookup of 277534 and the GetString
            // fetch, and whatever GetString returns, including null if it yields one, reaches the
            // caller as is; an exception from either call is not caught and propagates to the
            // caller.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277534), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString02()
        {
            // The argument is 277552, which is 277534 plus 18; most neighbouring accessors in this
            // file differ by that same step of 18, though the runs break and interleave, as traced
            // below.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277552), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString03()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277570), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString04()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277588), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString05()
        {
            // ResourceString05 passes 216730, outside the 2775xx run its neighbours use (277588
            // before it, 277606 after it), so an accessor's integer cannot be worked out from its
            // method number and must be read from its own line.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(216730), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString06()
        {
            // The same kTAb2Ge9uHp value goes to every GetString call in the file, so all
            // seventy-one results are fetched with one shared argument and a change to it affects
            // every accessor at once.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277606), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString07()
        {
            // ResourceString07 starts a second run at 253898; the next accessor jumps by 34 to
            // 253932, and from there the run steps by 18 through 253986 at ResourceString11.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(253898), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString08()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(253932), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString09()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(253950), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString10()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(253968), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString11()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(253986), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString12()
        {
            // ResourceString12 returns to the first run with 277624, which is 18 above the 277606
            // used by ResourceString06, so the two runs interleave across the method numbers.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277624), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString13()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254004), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString14()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254022), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString15()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254040), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString16()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254058), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString17()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254076), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString18()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254094), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString19()
        {
            // ResourceString13 to ResourceString21 step by 18 from 254004 to 254148, so
            // ResourceString19 passes 254004 plus six steps, which gives 254112.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254112), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString20()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254130), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString21()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254148), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString22()
        {
            // ResourceString22 and ResourceString23 continue the first run with 277642 and 277660,
            // while ResourceString24 resumes the second at 254166, which is 18 past the 254148 of
            // ResourceString21.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277642), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString23()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277660), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString24()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254166), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString25()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254184), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString26()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254202), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString27()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254220), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString28()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254238), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString29()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254256), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString30()
        {
            // Two accessors passing the same integer would issue identical calls and so return
            // whatever the same lookup yields; when an accessor is added, its integer has to be
            // chosen by hand against the ones already listed.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254274), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString31()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254292), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString32()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254310), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString33()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254328), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString34()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254346), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString35()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254364), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString36()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254382), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString37()
        {
            // The run from ResourceString24 to ResourceString42 is unbroken: 254166 plus 18 for
            // each of the thirteen methods after ResourceString24 gives the 254400 passed here by
            // ResourceString37.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254400), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString38()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254418), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString39()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254436), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString40()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254454), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString41()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254472), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString42()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254490), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString43()
        {
            // From ResourceString43 to ResourceString52 the integers climb by 18 from 277678 to
            // 277840, which is nine steps across ten consecutive accessors in the first run.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277678), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString44()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277696), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString45()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277714), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString46()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277732), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString47()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277750), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString48()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277768), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString49()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277786), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString50()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277804), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString51()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277822), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString52()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277840), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString53()
        {
            // ResourceString53 passes 254526, which is 36 above the 254490 of ResourceString42, so
            // the second run skips one 18-step between the two methods.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254526), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString54()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277858), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString55()
        {
            // ResourceString55 passes 254540, only 14 above 254526; the same step of 14 appears
            // between 254792 and 254806 in ResourceString56 and ResourceString57.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254540), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString56()
        {
            // ResourceString56 jumps by 252 from the 254540 of ResourceString55 to 254792, after
            // which steps of 18 carry the run to 254878 at ResourceString61.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254792), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString57()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254806), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString58()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254824), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString59()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254842), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString60()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254860), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString61()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254878), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString62()
        {
            // ResourceString62 passes 277876, which is 18 past the 277858 of ResourceString54 and
            // the last integer of the first run; ResourceString63 then moves back down to 254932.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(277876), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString63()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254932), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString64()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254950), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString65()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254968), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString66()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(254986), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString67()
        {
            // Each accessor here is independent of its neighbours, so removing or reordering one
            // leaves the integers and results of the others unchanged.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(255004), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString68()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(255022), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString69()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(255040), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString70()
        {
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(255058), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResourceString71()
        {
            // The last accessor ends the final run at 255076, which is 254932 plus eight steps of
            // 18, so every accessor from ResourceString63 to ResourceString71 follows that step.
            return ResourceStore.GetString(ResourceKeys.KeyIndex.Lookup(255076), kTAb2Ge9uHp);
        }
    }
}

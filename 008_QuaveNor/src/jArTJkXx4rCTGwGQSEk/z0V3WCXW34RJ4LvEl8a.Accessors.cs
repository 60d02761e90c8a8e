using System.Runtime.CompilerServices;

namespace jArTJkXx4rCTGwGQSEk
{
    internal partial class z0V3WCXW34RJ4LvEl8a
    {
        /// <summary>
        /// NoInlining keeps each accessor its own call rather than letting the JIT fold the lookup
        /// into callers. Every method in this part follows the same shape, so a new entry should
        /// copy it exactly, attribute included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string kPhbxU63InB()
        {
            // The key is not stored here. jQN5T3xqjFP turns the integer into the resource key, and
            // GetString then looks that key up for the culture held in kTAb2Ge9uHp. Both calls run
            // on every access and nothing is cached in this class. Two accessors passing the same
            // integer would return the same entry.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255094), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UtJbxPFfd8l()
        {
            // The integer here is 18 above the previous accessor's. Most neighbouring accessors in
            // this part step by 18, but that spacing is not a rule the code enforces. A new
            // accessor needs an integer that jQN5T3xqjFP actually recognises, not simply the next
            // multiple.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255112), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string HIcbxTO9gTV()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255130), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string bGQbxoZqu2V()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255148), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MmZbxeAJB4r()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255166), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string kqcbxhBOafe()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255184), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DBVbxz9L02k()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255202), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ByGbm12OJ8d()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255220), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string H68bmfMRJuB()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255238), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ytEbmn3WlD5()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255256), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string t1jbmY1eZGK()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255274), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MpHbmNruQGI()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255292), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string iD9bmcqwj0R()
        {
            // The argument jumps by 36 here instead of 18, so the integer in between is not used
            // by any accessor shown in this part. Do not assume it is free to take.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255328), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CUYbmBb4bAO()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255346), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string a5DbmDdOro1()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255364), kTAb2Ge9uHp);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string VA6bm8j0YCu()
        {
            // Here the integers jump from 255364 to 255456. Accessors are not listed in integer
            // order with no gaps, so the position of a method in this file says nothing about
            // which entry it reads.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255456), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PxJbmgUPAF0()
        {
            // This argument comes from a second range starting at 277894, interleaved with the
            // 255xxx range. Moving or re-sorting methods cannot change which text each one
            // returns, because only the integer decides the key.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277894), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string C5Xbm7YOacC()
        {
            // This returns to the 255xxx range right after a 277xxx accessor. When adding or
            // editing an entry, check the integer itself rather than copying a neighbour's.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255474), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string kWrbm35iPyP()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277912), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string OvFbm6FNkDi()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255492), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string p55bmx8mooG()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277930), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ipfbmrWWlWl()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277948), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GcCbmOuV5J2()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277966), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MTYbmlVXU8y()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(277984), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string KwfbmyCt4CO()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278002), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string nLkbmvdAyBs()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278020), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string dRWbmiRgYib()
        {
            // The 277xxx run above (277930 to 278020) was consecutive in steps of 18. This method
            // picks the 255xxx sequence up again at 255510.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255510), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string XqZbmQtq8cC()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255528), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Q1ZbmKi0pbc()
        {
            // The gap from 255528 to 255582 skips two steps of 18.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255582), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string n6TbmkXgjCr()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255600), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string k64bmXw266q()
        {
            // The step from 255600 to 255636 skips one step of 18.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255636), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TR4bmUAFaMY()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255654), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string sicbmPRUynx()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255672), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string oVUbmTddfEI()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255690), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string C43bmoacdNt()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255708), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string fHAbme7dVZO()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255726), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string QK6bmhoOvVE()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255744), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Qlebmzlq2Ki()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255762), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GmLbr13QorW()
        {
            // The step from 255762 to 255798 skips one step of 18.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(255798), kTAb2Ge9uHp);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string miYbrfGiSjB()
        {
            // The argument jumps from 255798 to 256086, a large gap, before the next run of steps
            // of 18.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256086), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string l6mbrnpdtX7()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256104), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string b5nbrY9i1oL()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256122), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string p9ibrNsfZih()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256140), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string OeqbrcYRXSI()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256158), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string lshbrBG3N1c()
        {
            // This method and the next use the 277xxx range (278038, 278056) in the middle of the
            // 256xxx accessors.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278038), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BJ1brDZILvj()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278056), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string MKZbr8CZZRF()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256176), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string insbrgbO7eL()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256194), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string jZ6br7fFT8i()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256212), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string WdUbr3t7Qa6()
        {
            // The step from 256212 to 256250 is 38, not a multiple of 18. The integers are not
            // guaranteed to sit on any fixed grid.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256250), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string aYHbr6dhUif()
        {
            // Another pair from the 277xxx range (278074, 278092). These continue that range's own
            // steps of 18 from 278056.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278074), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ak6brxaKT7V()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(278092), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string kyAbrrQWUCV()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256268), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string kS1brONEt28()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256286), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string cXGbrlKqntv()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256304), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string wnNbryVQSkj()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256322), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string jaibrvLqPQQ()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256340), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string uwgbrig65jj()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256358), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string wxbbrQpTh7l()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256376), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string B9gbrKZk3Aq()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256394), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string jUabrkvd4Fu()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256412), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string yIgbrXVVRHp()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256430), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NaubrUpMs76()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256448), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string mCQbrPHWnKH()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256466), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string eF5brTtCgWV()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256484), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Xf9brorRW1K()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256502), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string KvJbreOObfX()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256520), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string sr6brhCaAn6()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256538), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SEebrzBlMaF()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256556), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BbWbj1xANnx()
        {
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256574), kTAb2Ge9uHp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string PfcbjfEK5ip()
        {
            // The last accessor jumps from 256574 to 256754.
            return GSZbAYkmdg9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(256754), kTAb2Ge9uHp);
        }
    }
}

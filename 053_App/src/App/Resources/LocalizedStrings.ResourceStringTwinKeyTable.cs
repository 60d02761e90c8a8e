/*
 * Fetches culture-specific strings through seventy-two parameterless static accessors, each doing
 * exactly one lookup: it passes a fixed integer to ResourceKeys.KeyTable.GetKey, uses the result
 * as the resource name, and asks ResourceManager for that name in resourceCulture. Nothing is
 * cached here, so every call repeats the lookup and reads resourceCulture at call time, and
 * changing that shared member changes what later calls return. The accessors do not depend on one
 * another and may be called in any order. Seventy-one of the integers rise from 114292 to 115410,
 * mostly in steps of 16, while ResourceString40 alone passes 69802.
 */
namespace App.Resources
{
    internal partial class LocalizedStrings
    {

        /// <summary>
        /// NoInlining stops the JIT from copying this body into its callers, so the accessor stays
        /// a distinct call with its own stack frame; every accessor in this file carries the same
        /// attribute and the same single-lookup shape.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString013()
        {
            // 114292 is the lowest integer passed in this file and starts the rising run; the next
            // accessor adds 16. Whatever GetString yields is handed back unchanged, with no
            // fallback or check here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114292), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString023()
        {
            // 114308 = 114292 + 16, the second step of the run.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114308), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString03()
        {
            // 114324 = 114292 + 2 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114324), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString04()
        {
            // 114340 = 114292 + 3 × 16; the accessors are laid out in the same order as their
            // integers.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114340), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString055()
        {
            // 114356 = 114340 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114356), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString06()
        {
            // 114372 = 114292 + 5 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114372), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString073()
        {
            // 114388 = 114372 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114388), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString085()
        {
            // 114404 = 114292 + 7 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114404), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString09()
        {
            // 114420 = 114292 + 8 × 16, since 114420 − 114292 = 128.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114420), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString105()
        {
            // 114436 = 114420 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114436), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString113()
        {
            // 114452 = 114292 + 10 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114452), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString12()
        {
            // 114468 = 114452 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114468), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString132()
        {
            // 114484 = 114292 + 12 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114484), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString14a()
        {
            // 114500 = 114484 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114500), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString153()
        {
            // 114516 = 114292 + 14 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114516), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString165()
        {
            // 114532 = 114516 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114532), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString172()
        {
            // 114548 = 114292 + 16 × 16, that is 114292 + 256.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114548), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString18()
        {
            // 114564 = 114548 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114564), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString194()
        {
            // 114580 = 114292 + 18 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114580), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString204()
        {
            // 114596 = 114292 + 19 × 16 = 114292 + 304, the last value reached in steps of 16 from
            // 114292; the twenty accessors so far each add 16 to the one before.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114596), resourceCulture);
        }

        /// <summary>
        /// Same attribute and lookup shape as above; only the integer handed to GetKey differs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString213()
        {
            // 114610 is 14 above the previous accessor's 114596, not 16; from here the run again
            // climbs by 16 per accessor.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114610), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString225()
        {
            // 114626 = 114610 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114626), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString23a()
        {
            // 114642 = 114610 + 2 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114642), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString243()
        {
            // 114658 = 114642 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114658), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString252()
        {
            // 114674 = 114610 + 4 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114674), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString26()
        {
            // 114690 = 114674 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114690), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString272()
        {
            // 114706 = 114610 + 6 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114706), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString284()
        {
            // 114722 = 114706 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114722), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString293()
        {
            // 114738 = 114610 + 8 × 16, since 114738 − 114610 = 128.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114738), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString304()
        {
            // 114754 = 114738 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114754), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString31()
        {
            // 114770 = 114610 + 10 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114770), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString323()
        {
            // 114786 = 114770 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114786), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString333()
        {
            // 114802 = 114610 + 12 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114802), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString345()
        {
            // 114818 = 114802 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114818), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString354()
        {
            // 114834 = 114610 + 14 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114834), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString36()
        {
            // 114850 = 114834 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114850), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString372()
        {
            // 114866 = 114610 + 16 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114866), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString382()
        {
            // 114882 = 114866 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114882), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString39()
        {
            // 114898 = 114610 + 18 × 16 = 114610 + 288; the next accessor does not continue from
            // here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114898), resourceCulture);
        }

        /// <summary>
        /// Same attribute and single lookup as the rest; only the integer below sets it apart.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString40()
        {
            // 69802 lies outside the rising sequence: it is 45096 below the previous accessor's
            // 114898, and the next accessor resumes at 114914. It is also the only integer in this
            // file below 114292, and no other accessor passes the same value.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(69802), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString41()
        {
            // 114914 = 114898 + 16, so the run picks up as if the previous accessor were not
            // there; it then climbs by 16 per accessor to the end of the file.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114914), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString424()
        {
            // 114930 = 114914 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114930), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString433()
        {
            // 114946 = 114914 + 2 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114946), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString443()
        {
            // 114962 = 114946 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114962), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString454()
        {
            // 114978 = 114914 + 4 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114978), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString463()
        {
            // 114994 = 114978 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(114994), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString472()
        {
            // 115010 = 114914 + 6 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115010), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString48()
        {
            // 115026 = 114914 + 7 × 16, since 115026 − 114914 = 112.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115026), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString495()
        {
            // 115042 = 115026 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115042), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString503()
        {
            // 115058 = 114914 + 9 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115058), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString513()
        {
            // 115074 = 115058 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115074), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString522()
        {
            // 115090 = 114914 + 11 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115090), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString532()
        {
            // 115106 = 115090 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115106), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString543()
        {
            // 115122 = 114914 + 13 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115122), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString55()
        {
            // 115138 = 114914 + 14 × 16, since 115138 − 114914 = 224.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115138), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString562()
        {
            // 115154 = 115138 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115154), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString574()
        {
            // 115170 = 114914 + 16 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115170), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString58()
        {
            // 115186 = 115170 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115186), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString59()
        {
            // 115202 = 114914 + 18 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115202), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString60a()
        {
            // 115218 = 115202 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115218), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString612()
        {
            // 115234 = 114914 + 20 × 16, that is 114914 + 320.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115234), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString622()
        {
            // 115250 = 115234 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115250), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString633()
        {
            // 115266 = 114914 + 22 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115266), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString644()
        {
            // 115282 = 115266 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115282), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString655()
        {
            // 115298 = 114914 + 24 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115298), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString665()
        {
            // 115314 = 115298 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115314), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString672()
        {
            // 115330 = 114914 + 26 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115330), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString682()
        {
            // 115346 = 115330 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115346), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString692()
        {
            // 115362 = 114914 + 28 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115362), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString70()
        {
            // 115378 = 115362 + 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115378), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString713()
        {
            // 115394 = 114914 + 30 × 16.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115394), resourceCulture);
        }

        /// <summary>
        /// Last accessor of the partial class, with the same attribute and lookup as every other
        /// one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceString72()
        {
            // 115410 = 114914 + 31 × 16 = 114914 + 496, the highest integer passed in this file.
            // Because the integers strictly rise apart from 69802, no two accessors hand GetKey
            // the same argument.
            return ResourceManager.GetString(ResourceKeys.KeyTable.GetKey(115410), resourceCulture);
        }
    }
}

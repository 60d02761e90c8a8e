/*
 * Provides seventy-two parameterless accessors on the partial LocalizedStrings class, each
 * returning one localized string fetched at call time. Every accessor passes its own fixed integer
 * to ResourceKeyProvider.KeyTable.jcA3KCC55vk, uses the result as the resource name for
 * ResourceManager.GetString, and supplies the shared resourceCulture as the culture. Nothing is
 * cached, so each call repeats both the key call and the lookup, and any change to resourceCulture
 * shows in the next result of every accessor. The accessors do not depend on one another and may
 * be called in any order.
 */
namespace App.Resources
{
    internal partial class LocalizedStrings {

        /// <summary>
        /// NoInlining stops the JIT from merging this accessor into its callers, so the key call
        /// and the lookup always run inside this method's own frame and the method appears by name
        /// in stack traces; every accessor below carries the same attribute, and dropping it would
        /// not alter the integer, name or culture passed to GetString.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText01() {
            // The integer literal is the only thing that tells one accessor from another; editing
            // it points the method at a different resource name while the method name stays the
            // same. This value starts an ascending run, 89578 to 89628, that continues through
            // ResourceText06.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89578), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText02() {
            // GetString throws ArgumentNullException when given a null name, so a null from
            // jcA3KCC55vk surfaces as that exception at this call rather than as a null result.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89588), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText03() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89598), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText04() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89608), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText05() {
            // No accessor catches anything, so an exception raised by jcA3KCC55vk, by evaluating
            // ResourceManager or by GetString reaches the caller unchanged; under the standard
            // contract a missing manifest resource surfaces as MissingManifestResourceException
            // from this call, not in the code that later reads the text.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89618), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText06() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89628), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText07() {
            // 45156 breaks the ascending run of its neighbours, which resumes with 89638 in
            // ResourceText08, so the literals do not follow the method numbering; moving or
            // renumbering an accessor must carry its literal with it, since no literal can be
            // worked out from the method's position.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45156), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText08() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89638), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText09() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89648), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText10() {
            // The step between consecutive literals is not fixed: 89648 to 89656 here is 8, where
            // the accessors before used steps of 10, so no literal in this file can be computed
            // from its neighbour by a constant stride.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89656), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText11() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89664), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText12() {
            // Under the standard GetString contract, a resource stored under this name as
            // something other than a string raises InvalidOperationException instead of being
            // converted, so the entry behind each accessor has to be a string for the method to
            // return at all.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89674), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText13() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89684), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText14() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89694), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText15() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89704), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText16() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89712), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText17() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89720), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText18() {
            // 45164 continues the second series that ResourceText07 began with 45156; from here
            // through ResourceText30 every literal comes from that series and rises, 45164 up to
            // 45634.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45164), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText19() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45176), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText20() {
            // Because results are not cached, calling an accessor inside a loop repeats the
            // jcA3KCC55vk call and the GetString lookup on every pass; a caller that needs the
            // same text many times can keep the returned string instead of calling again.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45190), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText21() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45204), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText22() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45216), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText23() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45256), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText24() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45270), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText25() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45312), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText26() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45368), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText27() {
            // 45522 is 154 above the 45368 used by ResourceText26, another uneven step; nothing in
            // this file suggests that an integer lying between two existing literals selects a
            // usable name, so a new accessor cannot take an interpolated value.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45522), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText28() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45606), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText29() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45620), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText30() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45634), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText31() {
            // 89728 picks up the first series right after the 89720 of ResourceText17, so the two
            // series interleave in blocks: ResourceText01 to 17 mix both, 18 to 30 use the lower
            // one, and 31 to 34 the upper one.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89728), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText32() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89736), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText33() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89756), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText34() {
            // 89776 is the largest literal in the file and closes the upper series; every accessor
            // after this one uses the lower series.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(89776), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText35() {
            // 45648 follows the 45634 of ResourceText30, so the lower series resumes exactly where
            // it paused and keeps rising through ResourceText72 without a repeat.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(45648), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText36() {
            // The step from 45648 to 46008 is 360, the widest between consecutive literals of the
            // lower series; from here the steps settle at 20 through ResourceText43.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46008), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText37() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46028), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText38() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46048), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText39() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46068), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText40() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46088), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText41() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46108), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText42() {
            // These accessors are static and keep no locals or fields of their own; the only
            // shared state they touch is resourceCulture and whatever ResourceManager and KeyTable
            // hold, so whether concurrent calls behave correctly rests entirely on those members.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46128), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText43() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46148), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText44() {
            // 46170 is 22 above the 46148 of ResourceText43, after a run of steps of 20, and the
            // following accessors go back to 20 through ResourceText47; an accessor's literal
            // therefore has to be read from its own line.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46170), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText45() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46190), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText46() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46210), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText47() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46230), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText48() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46252), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText49() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46272), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText50() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46292), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText51() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46312), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText52() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46332), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText53() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46352), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText54() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46372), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText55() {
            // 46406 is 34 above the 46372 of ResourceText54; after it the step shrinks to 16 and
            // then to 18, which holds from ResourceText57 through ResourceText63.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46406), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText56() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46422), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText57() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46440), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText58() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46458), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText59() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46476), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText60() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46494), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText61() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46512), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText62() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46530), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText63() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46548), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText64() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46568), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText65() {
            // 46670 sits 102 above the 46568 of ResourceText64, smaller only than the 360 before
            // ResourceText36 and the 154 before ResourceText27 among the lower series' steps.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46670), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText66() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46688), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText67() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46706), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText68() {
            // 46722 is 16 above the 46706 of ResourceText67, while the accessors on either side
            // step by 18 or 20, so even within this final stretch the spacing has no fixed stride.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46722), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText69() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46742), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText70() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46760), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText71() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46778), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText72() {
            // 46796 is the last and largest literal of the lower series; across the whole file
            // each of the seventy-two literals occurs once, so no two accessors request the same
            // name, and an added accessor reusing one of these values would return the same text
            // as an existing one.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.jcA3KCC55vk(46796), resourceCulture);
        }
    }
}

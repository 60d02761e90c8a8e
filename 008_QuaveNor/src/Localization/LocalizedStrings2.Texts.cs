/*
 * Exposes a set of parameterless static accessors, each of which fetches one localized string by
 * passing a computed key and the shared Y4wYj7bevlI value to ResourceAccessor.GetString. The key
 * for each method comes from ResourceKeys.KeyIndex.jQN5T3xqjFP applied to an integer literal. The
 * literals start at 234716 and rise by exactly 16 from one method to the next, ending at 235836.
 * The methods follow the ordinal text order of their names. No accessor keeps state, so each call
 * repeats the whole lookup and reads Y4wYj7bevlI at that moment.
 */
namespace Localization
{

    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings2
    {

        /// <summary>
        /// First in the list, position 0, so its literal is the base value 234716. Every later
        /// literal is 234716 plus 16 times the method's zero-based position in this file.
        /// </summary>
        internal static string LocalizedText017()
        {
            // Nothing is cached here: each call runs the literal through jQN5T3xqjFP again and
            // forwards the result with Y4wYj7bevlI. The string returned is whatever
            // ResourceAccessor.GetString yields for those arguments at that moment.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234716), Y4wYj7bevlI);
        }

        /// <summary>
        /// Position 1, so 234716 + 16 × 1 = 234732. LocalizedText02 comes after LocalizedText017
        /// because the names are ordered as text, and the character '1' sorts before '2'.
        /// </summary>
        internal static string LocalizedText02()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234732), Y4wYj7bevlI);
        }

        internal static string LocalizedText034()
        {
            // Each accessor is a single expression with no try/catch and no null check. Whatever
            // the two helpers throw or return therefore reaches the caller unchanged.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234748), Y4wYj7bevlI);
        }

        internal static string LocalizedText042()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234764), Y4wYj7bevlI);
        }

        internal static string LocalizedText055()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234780), Y4wYj7bevlI);
        }

        internal static string LocalizedText062()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234796), Y4wYj7bevlI);
        }

        internal static string LocalizedText072()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234812), Y4wYj7bevlI);
        }

        internal static string LocalizedText08()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234828), Y4wYj7bevlI);
        }

        internal static string LocalizedText09()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234844), Y4wYj7bevlI);
        }

        /// <summary>
        /// Tenth method, position 9: 234716 + 16 × 9 = 234860, which matches the literal used
        /// below. Because the ordering is by text, LocalizedText10 follows LocalizedText09 and
        /// comes before LocalizedText112.
        /// </summary>
        internal static string LocalizedText10()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234860), Y4wYj7bevlI);
        }

        internal static string LocalizedText112()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234876), Y4wYj7bevlI);
        }

        internal static string LocalizedText122()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234892), Y4wYj7bevlI);
        }

        internal static string LocalizedText13()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234908), Y4wYj7bevlI);
        }

        internal static string LocalizedText14()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234924), Y4wYj7bevlI);
        }

        internal static string LocalizedText152()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234940), Y4wYj7bevlI);
        }

        internal static string LocalizedText16()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234956), Y4wYj7bevlI);
        }

        internal static string LocalizedText172()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234972), Y4wYj7bevlI);
        }

        internal static string LocalizedText182()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(234988), Y4wYj7bevlI);
        }

        internal static string LocalizedText192()
        {
            // Here the literals cross from 234xxx to 235xxx. The step is still 16 (234988 + 16 =
            // 235004), so no value is skipped or repeated between neighbouring methods.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235004), Y4wYj7bevlI);
        }

        internal static string LocalizedText20()
        {
            // The literals must stay distinct. If two methods were given the same number, they
            // would hand identical arguments to jQN5T3xqjFP and GetString.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235020), Y4wYj7bevlI);
        }

        internal static string LocalizedText21()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235036), Y4wYj7bevlI);
        }

        internal static string LocalizedText22()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235052), Y4wYj7bevlI);
        }

        internal static string LocalizedText232()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235068), Y4wYj7bevlI);
        }

        internal static string LocalizedText24()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235084), Y4wYj7bevlI);
        }

        internal static string LocalizedText252()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235100), Y4wYj7bevlI);
        }

        internal static string LocalizedText262()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235116), Y4wYj7bevlI);
        }

        internal static string LocalizedText27()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235132), Y4wYj7bevlI);
        }

        internal static string LocalizedText282()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235148), Y4wYj7bevlI);
        }

        internal static string LocalizedText292()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235164), Y4wYj7bevlI);
        }

        internal static string LocalizedText302()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235180), Y4wYj7bevlI);
        }

        internal static string LocalizedText312()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235196), Y4wYj7bevlI);
        }

        internal static string LocalizedText322()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235212), Y4wYj7bevlI);
        }

        internal static string LocalizedText332()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235228), Y4wYj7bevlI);
        }

        internal static string LocalizedText342()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235244), Y4wYj7bevlI);
        }

        /// <summary>
        /// Position 34: 234716 + 16 × 34 = 234716 + 544 = 235260. This is a quick way to check that
        /// a literal in the middle of the list still fits the sequence.
        /// </summary>
        internal static string LocalizedText35()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235260), Y4wYj7bevlI);
        }

        internal static string LocalizedText362()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235276), Y4wYj7bevlI);
        }

        internal static string LocalizedText37()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235292), Y4wYj7bevlI);
        }

        internal static string LocalizedText38()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235308), Y4wYj7bevlI);
        }

        internal static string LocalizedText39()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235324), Y4wYj7bevlI);
        }

        internal static string LocalizedText402()
        {
            // Only the literals themselves keep the step-of-16 pattern. Nothing in this class
            // checks them, so a literal edited out of step still compiles and is simply passed
            // through as written.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235340), Y4wYj7bevlI);
        }

        internal static string LocalizedText412()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235356), Y4wYj7bevlI);
        }

        internal static string LocalizedText422()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235372), Y4wYj7bevlI);
        }

        internal static string LocalizedText43()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235388), Y4wYj7bevlI);
        }

        internal static string LocalizedText442()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235404), Y4wYj7bevlI);
        }

        internal static string LocalizedText452()
        {
            // The Y4wYj7bevlI argument is not computed per method; the same name is passed by
            // every accessor. Changing what it refers to therefore affects all of these lookups at
            // once.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235420), Y4wYj7bevlI);
        }

        internal static string LocalizedText462()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235436), Y4wYj7bevlI);
        }

        internal static string LocalizedText472()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235452), Y4wYj7bevlI);
        }

        internal static string LocalizedText48()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235468), Y4wYj7bevlI);
        }

        internal static string LocalizedText492()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235484), Y4wYj7bevlI);
        }

        internal static string LocalizedText502()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235500), Y4wYj7bevlI);
        }

        internal static string LocalizedText512()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235516), Y4wYj7bevlI);
        }

        internal static string LocalizedText52()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235532), Y4wYj7bevlI);
        }

        internal static string LocalizedText53()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235548), Y4wYj7bevlI);
        }

        internal static string LocalizedText542()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235564), Y4wYj7bevlI);
        }

        internal static string LocalizedText55()
        {
            // LocalizedText55 and LocalizedText055 are separate methods with separate literals,
            // 235580 here and 234780 earlier. The leading zero is part of the name, so callers
            // must pick the exact one they mean.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235580), Y4wYj7bevlI);
        }

        internal static string LocalizedText562()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235596), Y4wYj7bevlI);
        }

        internal static string LocalizedText572()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235612), Y4wYj7bevlI);
        }

        internal static string LocalizedText582()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235628), Y4wYj7bevlI);
        }

        internal static string LocalizedText592()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235644), Y4wYj7bevlI);
        }

        internal static string LocalizedText602()
        {
            // Position 59: 234716 + 16 × 59 = 234716 + 944 = 235660. Adding 16 to that gives
            // 235676, the literal in the next method.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235660), Y4wYj7bevlI);
        }

        internal static string LocalizedText61()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235676), Y4wYj7bevlI);
        }

        internal static string LocalizedText622()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235692), Y4wYj7bevlI);
        }

        internal static string LocalizedText632()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235708), Y4wYj7bevlI);
        }

        internal static string LocalizedText642()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235724), Y4wYj7bevlI);
        }

        internal static string LocalizedText652()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235740), Y4wYj7bevlI);
        }

        internal static string LocalizedText66()
        {
            // LocalizedText66 and LocalizedText67 have no trailing 2 while their neighbours do.
            // The sequence still advances by 16 across them (235740, 235756, 235772), so the
            // suffix does not affect the key arithmetic.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235756), Y4wYj7bevlI);
        }

        internal static string LocalizedText67()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235772), Y4wYj7bevlI);
        }

        internal static string LocalizedText682()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235788), Y4wYj7bevlI);
        }

        internal static string LocalizedText69()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235804), Y4wYj7bevlI);
        }

        internal static string LocalizedText702()
        {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235820), Y4wYj7bevlI);
        }

        /// <summary>
        /// Last accessor, position 70: 234716 + 16 × 70 = 234716 + 1120 = 235836. The list
        /// therefore holds 71 methods in all.
        /// </summary>
        internal static string LocalizedText71()
        {
            // This call follows the same route as every other accessor. Any value beyond 235836
            // would have to be written by hand, because no code here derives the literals.
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.jQN5T3xqjFP(235836), Y4wYj7bevlI);
        }
    }
}

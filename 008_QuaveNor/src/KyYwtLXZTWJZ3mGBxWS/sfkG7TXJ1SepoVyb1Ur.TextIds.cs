/*
 * Serves a fixed run of text entries through parameterless static methods, each returning one
 * string. Every accessor passes a hard-coded integer to
 * j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP to get a key. It then hands that key,
 * together with the shared member Y4wYj7bevlI, to dQX9tHtGpw9.GetString and returns what comes
 * back. The accessors hold no state of their own and never call each other, so they can be used in
 * any order. The number in each method name equals the integer it passes, and the integers rise in
 * steps of 16 from 240396 to 241516.
 */
namespace KyYwtLXZTWJZ3mGBxWS
{
    using System.Resources;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class sfkG7TXJ1SepoVyb1Ur {
        
        /// <summary>
        /// The integer 240396 is the only input that varies; jQN5T3xqjFP turns it into the first
        /// argument of GetString, and GetString's result is returned with no check or fallback, so
        /// whatever it yields for that key reaches the caller unchanged.
        /// </summary>
        internal static string Text240396() {
            // Both calls run on every invocation because nothing is cached in this method; a
            // caller that needs the same text many times can keep the returned string instead of
            // calling again.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240396), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Worked step: 240396 + 16 = 240412, and each later accessor adds another 16, so the
        /// accessor at zero-based position n passes 240396 + 16 × n.
        /// </summary>
        internal static string Text240412() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240412), Y4wYj7bevlI);
        }
        
        internal static string Text240428() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240428), Y4wYj7bevlI);
        }
        
        internal static string Text240444() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240444), Y4wYj7bevlI);
        }
        
        internal static string Text240460() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240460), Y4wYj7bevlI);
        }
        
        internal static string Text240476() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240476), Y4wYj7bevlI);
        }
        
        internal static string Text240492() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240492), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The digits in the method name and the literal argument have to be edited together,
        /// because the name is the only way a caller can tell which integer, and so which entry,
        /// the method reads.
        /// </summary>
        internal static string Text240508() {
            // No try/catch surrounds the lookup, so an exception thrown by jQN5T3xqjFP or by
            // GetString passes straight out to whoever called this accessor.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240508), Y4wYj7bevlI);
        }
        
        internal static string Text240524() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240524), Y4wYj7bevlI);
        }
        
        internal static string Text240540() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240540), Y4wYj7bevlI);
        }
        
        internal static string Text240556() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240556), Y4wYj7bevlI);
        }
        
        internal static string Text240572() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240572), Y4wYj7bevlI);
        }
        
        internal static string Text240588() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240588), Y4wYj7bevlI);
        }
        
        internal static string Text240604() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240604), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Position check: (240620 − 240396) / 16 = 224 / 16 = 14, so this is the fifteenth
        /// accessor in the run.
        /// </summary>
        internal static string Text240620() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240620), Y4wYj7bevlI);
        }
        
        internal static string Text240636() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240636), Y4wYj7bevlI);
        }
        
        internal static string Text240652() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240652), Y4wYj7bevlI);
        }
        
        internal static string Text240668() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240668), Y4wYj7bevlI);
        }
        
        internal static string Text240684() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240684), Y4wYj7bevlI);
        }
        
        internal static string Text240700() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240700), Y4wYj7bevlI);
        }
        
        internal static string Text240716() {
            // Y4wYj7bevlI is evaluated when the call is made, not captured in advance, so each
            // accessor uses whatever value that member holds at that moment.
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240716), Y4wYj7bevlI);
        }
        
        internal static string Text240732() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240732), Y4wYj7bevlI);
        }
        
        internal static string Text240748() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240748), Y4wYj7bevlI);
        }
        
        internal static string Text240764() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240764), Y4wYj7bevlI);
        }
        
        internal static string Text240780() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240780), Y4wYj7bevlI);
        }
        
        internal static string Text240796() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240796), Y4wYj7bevlI);
        }
        
        internal static string Text240812() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240812), Y4wYj7bevlI);
        }
        
        internal static string Text240828() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240828), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Being static and internal, the accessor needs no instance of the class and can be called
        /// from any type in the same assembly.
        /// </summary>
        internal static string Text240844() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240844), Y4wYj7bevlI);
        }
        
        internal static string Text240860() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240860), Y4wYj7bevlI);
        }
        
        internal static string Text240876() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240876), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// None of the accessors writes to a shared member, so calling one never changes the text
        /// another one returns.
        /// </summary>
        internal static string Text240892() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240892), Y4wYj7bevlI);
        }
        
        internal static string Text240908() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240908), Y4wYj7bevlI);
        }
        
        internal static string Text240924() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240924), Y4wYj7bevlI);
        }
        
        internal static string Text240940() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240940), Y4wYj7bevlI);
        }
        
        internal static string Text240956() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240956), Y4wYj7bevlI);
        }
        
        internal static string Text240972() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240972), Y4wYj7bevlI);
        }
        
        internal static string Text240988() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(240988), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Position check: (241004 − 240396) / 16 = 608 / 16 = 38. The run has no gaps because
        /// every accessor between the first and this one advances by exactly 16.
        /// </summary>
        internal static string Text241004() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241004), Y4wYj7bevlI);
        }
        
        internal static string Text241020() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241020), Y4wYj7bevlI);
        }
        
        internal static string Text241036() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241036), Y4wYj7bevlI);
        }
        
        internal static string Text241052() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241052), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Position check: (241068 − 240396) / 16 = 672 / 16 = 42, so this accessor is the
        /// forty-third.
        /// </summary>
        internal static string Text241068() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241068), Y4wYj7bevlI);
        }
        
        internal static string Text241084() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241084), Y4wYj7bevlI);
        }
        
        internal static string Text241100() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241100), Y4wYj7bevlI);
        }
        
        internal static string Text241116() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241116), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Removing an accessor affects only its own callers, since none of the others refers to
        /// it; each builds its key from its own literal.
        /// </summary>
        internal static string Text241132() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241132), Y4wYj7bevlI);
        }
        
        internal static string Text241148() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241148), Y4wYj7bevlI);
        }
        
        internal static string Text241164() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241164), Y4wYj7bevlI);
        }
        
        internal static string Text241180() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241180), Y4wYj7bevlI);
        }
        
        internal static string Text241196() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241196), Y4wYj7bevlI);
        }
        
        internal static string Text241212() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241212), Y4wYj7bevlI);
        }
        
        internal static string Text241228() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241228), Y4wYj7bevlI);
        }
        
        internal static string Text241244() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241244), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Between 240396 and 241260 lie (241260 − 240396) / 16 = 864 / 16 = 54 steps, so this is
        /// accessor 55 of the run.
        /// </summary>
        internal static string Text241260() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241260), Y4wYj7bevlI);
        }
        
        internal static string Text241276() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241276), Y4wYj7bevlI);
        }
        
        internal static string Text241292() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241292), Y4wYj7bevlI);
        }
        
        internal static string Text241308() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241308), Y4wYj7bevlI);
        }
        
        internal static string Text241324() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241324), Y4wYj7bevlI);
        }
        
        internal static string Text241340() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241340), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// With no parameters, the choice of entry is fixed by the literal written here; to read a
        /// different entry a caller must call a different method.
        /// </summary>
        internal static string Text241356() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241356), Y4wYj7bevlI);
        }
        
        internal static string Text241372() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241372), Y4wYj7bevlI);
        }
        
        internal static string Text241388() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241388), Y4wYj7bevlI);
        }
        
        internal static string Text241404() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241404), Y4wYj7bevlI);
        }
        
        internal static string Text241420() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241420), Y4wYj7bevlI);
        }
        
        internal static string Text241436() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241436), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Because the lookup result is returned directly, handling an unexpected or empty value is
        /// left to the caller, and this accessor supplies no default text.
        /// </summary>
        internal static string Text241452() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241452), Y4wYj7bevlI);
        }
        
        internal static string Text241468() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241468), Y4wYj7bevlI);
        }
        
        internal static string Text241484() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241484), Y4wYj7bevlI);
        }
        
        internal static string Text241500() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241500), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// Last accessor: (241516 − 240396) / 16 = 1120 / 16 = 70, which makes 71 accessors in
        /// total, from Text240396 through Text241516.
        /// </summary>
        internal static string Text241516() {
            return dQX9tHtGpw9.GetString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(241516), Y4wYj7bevlI);
        }
    }
}

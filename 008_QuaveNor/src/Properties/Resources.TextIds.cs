/*
 * Provides parameterless static accessors on the partial Resources class, each returning one
 * localized string from the class's ResourceManager. No accessor holds a literal resource name.
 * Each one passes a fixed integer to EncodedStrings.StringTable.Get, uses the string that call
 * returns as the resource key, and looks that key up with Y4wYj7bevlI as the culture argument. The
 * accessors keep no state of their own and need no call order among themselves. They differ only
 * in that integer, so every call runs the same path: integer, then key from the table, then
 * ResourceManager lookup.
 */
namespace QuaveNor.Properties {
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class Resources {
        
        /// <summary>
        /// NoInlining tells the JIT to keep this accessor as a real call instead of copying its
        /// body into each caller, so every call site goes through this method and its one table
        /// lookup. The same attribute sits on all 71 accessors here, from Text233580 to Text234700,
        /// and a new accessor in this pattern would carry it too.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233580() {
            // The key is fetched anew on every call rather than held in a field, so both the table
            // lookup and the ResourceManager search run each time. ResourceManager.GetString
            // returns null when no resource carries the key, so callers must allow a null result.
            // It throws ArgumentNullException if it is given a null key.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233580), Y4wYj7bevlI);
        }
        
        /// <summary>
        /// The integer in each method name matches the integer the method passes to the table. Here
        /// that is 233596, which is 233580 plus 16. The ids run from 233580 to 234700 in steps of
        /// 16, which gives (234700 - 233580) / 16 + 1 = 71 accessors.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233596() {
            // The second argument of ResourceManager.GetString is the culture to look in. When it
            // is null, the lookup uses the current thread's UI culture. When a culture has no
            // entry for the key, the search falls back through parent cultures to the neutral
            // resources before giving up.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233596), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233612() {
            // Y4wYj7bevlI is read when the call runs, so a change to it affects only later calls.
            // A string already returned to a caller keeps the text of the culture that was in
            // effect when it was fetched.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233612), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233628() {
            // The returned value is passed straight through with no check. A missing entry comes
            // back as null and no default text is put in its place, so any fallback wording has to
            // be supplied by the caller.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233628), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233644() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233644), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233660() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233660), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233676() {
            // Worked offset: Text233676 minus the first id is 233676 - 233580 = 96, and 96 / 16 =
            // 6. That places this method seventh in the run, and the same subtraction and division
            // locate any accessor by its name.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233676), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233692() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233692), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233708() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233708), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233724() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233724), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233740() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233740), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233756() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233756), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233772() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233772), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233788() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233788), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233804() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233804), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233820() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233820), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233836() {
            // When no resource set can be found for the requested culture or any fallback,
            // ResourceManager.GetString throws MissingManifestResourceException instead of
            // returning null. A caller that must not fail should catch that exception, as well as
            // checking for null.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233836), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233852() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233852), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233868() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233868), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233884() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233884), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233900() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233900), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233916() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233916), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233932() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233932), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233948() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233948), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233964() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233964), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233980() {
            // Renaming an accessor without changing its integer, or changing the integer without
            // renaming it, breaks the match between name and id that holds for every method here.
            // Nothing in the code checks that match, so the only safeguard is keeping the two in
            // step by hand.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233980), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text233996() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(233996), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234012() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234012), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234028() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234028), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234044() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234044), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234060() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234060), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234076() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234076), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234092() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234092), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234108() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234108), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234124() {
            // Worked offset: 234124 - 233580 = 544, and 544 / 16 = 34. Text234124 is therefore the
            // thirty-fifth accessor, which follows from the fixed step of 16 between neighbouring
            // ids.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234124), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234140() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234140), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234156() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234156), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234172() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234172), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234188() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234188), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234204() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234204), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234220() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234220), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234236() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234236), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234252() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234252), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234268() {
            // The method keeps no state, so concurrent callers share nothing here except
            // EncodedStrings.StringTable and the ResourceManager. Whether overlapping calls are
            // safe therefore depends only on those two.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234268), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234284() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234284), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234300() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234300), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234316() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234316), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234332() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234332), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234348() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234348), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234364() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234364), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234380() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234380), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234396() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234396), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234412() {
            // Worked offset: 234412 - 233580 = 832, and 832 / 16 = 52, so this is the fifty-third
            // accessor. An accessor added in this pattern must use an integer that
            // EncodedStrings.StringTable.Get resolves to a key that exists in the resources.
            // Otherwise the lookup ends in the null or exception cases described above.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234412), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234428() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234428), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234444() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234444), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234460() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234460), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234476() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234476), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234492() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234492), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234508() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234508), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234524() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234524), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234540() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234540), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234556() {
            // The result is typed string, so a resource that stores a non-string object under the
            // resolved key makes ResourceManager.GetString throw InvalidOperationException instead
            // of converting the value.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234556), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234572() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234572), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234588() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234588), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234604() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234604), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234620() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234620), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234636() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234636), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234652() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234652), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234668() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234668), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234684() {
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234684), Y4wYj7bevlI);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string Text234700() {
            // Text234700 closes the run: 233580 + 70 × 16 = 234700, the seventy-first id. An
            // accessor appended after it in the same pattern would take 234716 if the step of 16
            // is kept, and it needs a matching entry that the table and the resources can resolve.
            return ResourceManager.GetString(EncodedStrings.StringTable.Get(234700), Y4wYj7bevlI);
        }
    }
}

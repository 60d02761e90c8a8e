/*
 * Turns fixed integers into localized strings through a set of static accessors on
 * LocalizedStrings, one accessor per integer. Every accessor runs the same two-step path: its
 * literal goes to ResourceKeys.KeyTable.Lookup, and the value that comes back is used as the
 * resource name handed to ResourceManager.GetString together with resourceCulture. The accessors
 * keep no state of their own and share only those two class members, which they read at call time,
 * so the culture in effect at the moment of the call picks the language of the result. Nothing is
 * cached, so every call repeats both the table lookup and the resource lookup, and no accessor
 * depends on any other having run first.
 */
namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {

        /// <summary>
        /// ResourceText98164 takes no arguments and hard-codes 98164, so it always asks the table
        /// for the same entry. Its result can change only with what ResourceKeys.KeyTable returns
        /// for that number, the contents of the resources, and the current resourceCulture.
        /// NoInlining tells the JIT compiler never to copy this body into a caller, so each
        /// accessor stays a real call and shows up as its own frame in a stack trace taken while
        /// the lookup runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98164() {
            // The two calls must run in this order because the value Lookup returns is the name
            // GetString searches for. Trace: 98164 goes into Lookup, its result and
            // resourceCulture go into GetString, and whatever string GetString yields is returned
            // as is, with no trimming, formatting or null check in between.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98164), resourceCulture);
        }
        
        /// <summary>
        /// Each accessor's name carries the same number as the literal in its body, and the
        /// literals rise by 16 from one accessor to the next, from 98164 through 98180, 98196 and
        /// on to 99300, 72 accessors in all. Renaming an accessor does not change which entry it
        /// reads; only editing the literal does, so the two have to be kept in step by hand.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98180() {
            // Since resourceCulture is read on every call, calling ResourceText98180 before and
            // after that field changes can return two different strings. A string a caller stored
            // earlier is not refreshed when the culture changes, so the caller has to call the
            // accessor again.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98180), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98196() {
            // If ResourceManager is a System.Resources.ResourceManager, GetString behaves in three
            // ways here. When resourceCulture has no entry for the name, it falls back through
            // parent cultures to the neutral resources. When resourceCulture is null, it uses the
            // current UI culture. When no resource by that name exists at all, it returns null,
            // and that null is passed straight back to the caller of ResourceText98196.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98196), resourceCulture);
        }

        /// <summary>
        /// ResourceText98212 takes no lock and writes nothing, so whether concurrent calls behave
        /// correctly rests on Lookup and on the resource manager, not on this method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98212() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98212), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98228() {
            // No try/catch surrounds either call, so any exception thrown by Lookup or by
            // GetString reaches the caller of ResourceText98228 unchanged, and no fallback text is
            // produced in its place.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98228), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98244() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98244), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98260() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98260), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98276() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98276), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98292() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98292), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98308() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98308), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98324() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98324), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98340() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98340), resourceCulture);
        }
        
        /// <summary>
        /// Being internal, ResourceText98356 and its neighbours can be called only from code in the
        /// same assembly, unless that assembly grants another assembly access to its internals.
        /// Changing the literal here therefore only affects callers inside that boundary.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98356() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98356), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98372() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98372), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98388() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98388), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98404() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98404), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98420() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98420), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98436() {
            // ResourceKeys.KeyTable is reached through its type name in every accessor, so all of
            // them read one shared table. A change to what that table returns for 98436 changes
            // this accessor's result without any edit here.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98436), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98452() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98452), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98468() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98468), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98484() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98484), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98500() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98500), resourceCulture);
        }

        /// <summary>
        /// Because LocalizedStrings is partial, these static methods are merged with its other
        /// declarations at compile time into one class, which is how they can use ResourceManager
        /// and resourceCulture without qualification. A new accessor must not reuse a name like
        /// ResourceText98516 that already exists anywhere in that class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98516() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98516), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98532() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98532), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98548() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98548), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98564() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98564), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98580() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98580), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98596() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98596), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98612() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98612), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98628() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98628), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98644() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98644), resourceCulture);
        }
        
        /// <summary>
        /// Worked position: 98660 minus 98164 is 496, and 496 divided by 16 is 31, so
        /// ResourceText98660 is the 32nd accessor in this run. Following the same step, the next
        /// accessor reads 98676 and the previous one reads 98644.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98660() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98660), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98676() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98676), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98692() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98692), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98708() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98708), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98724() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98724), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98740() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98740), resourceCulture);
        }
        
        /// <summary>
        /// The attribute is applied method by method, so leaving it off one accessor would let the
        /// JIT inline only that accessor while the rest stay separate calls. The string returned is
        /// the same either way; only how the call appears at run time differs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98756() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98756), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98772() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98772), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98788() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98788), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98804() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98804), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98820() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98820), resourceCulture);
        }
        
        /// <summary>
        /// To add an accessor in this style, copy one whole block, attribute included, and change
        /// both the number in the name and the literal passed to Lookup. Leaving the literal as
        /// copied would make two accessors, such as ResourceText98836 and its copy, read the same
        /// entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98836() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98836), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98852() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98852), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98868() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98868), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98884() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98884), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98900() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98900), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText98916 has no parameters, so there is no input to validate here. Every call
        /// passes the same literal 98916, and any range or existence check on that number can
        /// happen only inside Lookup.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98916() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98916), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98932() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98932), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98948() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98948), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98964() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98964), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98980() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98980), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText98996() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(98996), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99012() {
            // Trace for a later entry: 99012 minus 98164 is 848, and 848 divided by 16 is 53,
            // placing ResourceText99012 54th. The call path is identical to the first accessor's;
            // only the literal handed to Lookup differs.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99012), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99028() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99028), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99044() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99044), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99060() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99060), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText99076 reads resourceCulture once per call and passes it along unchanged. It
        /// never sets the culture, so choosing the language is left entirely to whatever code
        /// assigns that field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99076() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99076), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99092() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99092), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99108() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99108), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99124() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99124), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99140() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99140), resourceCulture);
        }
        
        /// <summary>
        /// Each call to ResourceText99156 pays for one table lookup and one resource lookup. A
        /// caller that needs the same text many times under one culture can hold the returned
        /// string in a local, as long as it fetches the string again after resourceCulture changes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99156() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99156), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99172() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99172), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99188() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99188), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99204() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99204), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99220() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99220), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99236() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99236), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99252() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99252), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99268() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99268), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99284() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99284), resourceCulture);
        }
        
        /// <summary>
        /// ResourceText99300 closes the run: 99300 minus 98164 is 1136, which is 71 steps of 16,
        /// making it the 72nd accessor. An accessor following the same step would use 99316, and
        /// both its name and its literal must carry that number.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText99300() {
            // As in every accessor here, the result is whatever GetString returns for the name
            // Lookup gives for 99300 under resourceCulture. This method adds no default text of
            // its own when that result is null or empty.
            return ResourceManager.GetString(ResourceKeys.KeyTable.Lookup(99300), resourceCulture);
        }
    }
}

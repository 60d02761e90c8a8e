/*
 * Maps a fixed set of parameterless static accessors to localized strings. Each LoadString method
 * passes its own integer constant to ResourceKeyTable.KeyTable.OOrivrTI0b3, uses the returned
 * value as the resource name, and calls the class's Resources object with that name and
 * resourceCulture. The methods share no state of their own; their only shared inputs are Resources
 * and resourceCulture, which are read again on every call, so a culture change affects only
 * lookups made after it. No call order is needed among the methods, and nothing is cached, so each
 * call repeats both the key lookup and the resource lookup.
 */
namespace App.Resources
{
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
        
        /// <summary>
        /// NoInlining keeps each LoadString method a separate call that the JIT will not fold into
        /// its callers, and SpecialName sets the specialname flag in the method's metadata. Every
        /// accessor below carries the same pair of attributes, so a new accessor added to the set
        /// needs both to behave like its neighbours.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50452() {
            // The only thing that differs between accessors is this integer, and it always equals
            // the digits in the method name (50452 here). A reader can therefore find the accessor
            // for a given argument by its name, and renaming a method without changing its
            // argument, or the reverse, breaks that match. If Resources is a System.Resources
            // ResourceManager, GetString with a culture falls back through parent cultures and
            // returns null for a name it cannot find, so callers may get null.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50452), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50470() {
            // 50470 is 18 above the previous argument, 50452, but the next, 50486, is only 16
            // above this one. The arguments do not follow one fixed step, so a new argument cannot
            // be worked out from its neighbour.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50470), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50486() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50486), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50504() {
            // Across the file the 72 arguments are all even, rise strictly from 50452 to 51740,
            // and none repeats, so no two accessors pass the same value.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50504), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50522() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50522), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50540() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50540), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50558() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50558), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50574() {
            // 50574 is 16 above 50558, the second 16-step gap. Between it and the first one, at
            // 50486, there are four steps of 18.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50574), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50592() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50592), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50610() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50610), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50628() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50628), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50646() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50646), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50664() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50664), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50682() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50682), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50698() {
            // 50698 and 50732 are each 16 above the argument before them, and 50716 sits between
            // them, 18 above 50698.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50698), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50716() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50716), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50732() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50732), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50752() {
            // From here the step widens to 20: 50752, 50772, 50792, 50812, 50832 and 50852 each
            // sit 20 above the one before.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50752), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50772() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50772), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50792() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50792), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50812() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50812), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50832() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50832), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50852() {
            // Each call runs the key lookup and the resource lookup again. A caller that needs the
            // same string many times can keep the result itself, since nothing here stores it.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50852), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50870() {
            // At 50870 the step drops back to 18 and stays there for four accessors, through
            // 50924.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50870), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50888() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50888), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50906() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50906), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50924() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50924), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50938() {
            // 50938 is 50924 + 14, the first 14-step gap; the next argument, 50954, is 16 above
            // it.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50938), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50954() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50954), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50974() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50974), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString50994() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(50994), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51016() {
            // 51016 is 22 above 50994, the widest gap between neighbouring arguments in the file.
            // 50974 and 50994 before it, and 51036 and 51056 after it, are all 20-steps.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51016), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51036() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51036), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51056() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51056), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51074() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51074), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51092() {
            // If resourceCulture is null and Resources is a ResourceManager, GetString uses the
            // current thread's UI culture instead. Setting resourceCulture therefore pins every
            // accessor here to one culture at once.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51092), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51110() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51110), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51128() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51128), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51146() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51146), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51160() {
            // 51160 repeats the 14 gap, at 51146 + 14, after the run of 18-steps that starts at
            // 51074 and passes 51092, 51110 and 51128.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51160), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51180() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51180), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51200() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51200), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51220() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51220), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51238() {
            // 51238 ends a run of 20-steps (51180, 51200, 51220) with a step of 18, and 51254
            // follows 16 later.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51238), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51254() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51254), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51272() {
            // From 51272 on, every argument down to the last, 51740, is exactly 18 above the one
            // before: 26 equal steps in a row.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51272), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51290() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51290), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51308() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51308), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51326() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51326), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51344() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51344), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51362() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51362), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51380() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51380), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51398() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51398), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51416() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51416), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51434() {
            // Like every accessor, this one is static and takes no arguments, so it can be called
            // without an instance. Its only inputs are the constant 51434 and the value
            // resourceCulture holds at the moment of the call.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51434), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51452() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51452), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51470() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51470), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51488() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51488), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51506() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51506), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51524() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51524), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51542() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51542), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51560() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51560), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51578() {
            // No accessor catches anything. An exception thrown by the key lookup or by GetString,
            // such as one for a missing resource set, reaches the caller unchanged, and no partial
            // or default string is returned in its place.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51578), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51596() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51596), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51614() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51614), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51632() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51632), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51650() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51650), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51668() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51668), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51686() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51686), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51704() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51704), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51722() {
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51722), resourceCulture);
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadString51740() {
            // This is the last and highest argument, 51740. A new accessor appended after it keeps
            // the ascending order only if its argument is above 51740.
            return Resources.GetString(ResourceKeyTable.KeyTable.OOrivrTI0b3(51740), resourceCulture);
        }
    }
}

/*
 * Turns a fixed set of integers into localized strings through static lookup methods on the
 * internal partial class LocalizedStrings. Each of the 72 methods, LoadString01 through
 * LoadString72, passes its own constant to ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ, uses the
 * string that call returns as a resource name, and asks ResourceManager.GetString for that name in
 * resourceCulture, returning the answer unchanged. The methods keep no state of their own and do
 * not call one another. The only state they share is the ResourceManager member and the
 * resourceCulture field, which every one of them reads on each call. Because nothing is cached in
 * these methods, they can be called in any order and any number of times, and each call repeats
 * both the key computation and the lookup.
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
        /// NoInlining tells the runtime not to fold this method's body into its callers, so the key
        /// computation and lookup always run as a separate call to LoadString01.
        /// SpecialNameAttribute sets the specialname flag in the method's metadata. Every
        /// LoadString method in this class carries the same two attributes in the same form, so a
        /// method added alongside them that should match the others needs both as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString01() {
            // The key is never written out as text here. The constant 49418 goes to H1JfYykalvJ,
            // and whatever string comes back is the resource name handed to GetString together
            // with resourceCulture. That constant is the only thing tying LoadString01 to a
            // particular entry. Editing it makes every caller of this method read a different
            // string with no compile error, while renaming or reordering the method changes
            // nothing about which entry it reads.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49418), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString02() {
            // The constant here is 49440, which is 49418 + 22. The same difference of 22 separates
            // each method's constant from the one before it from LoadString01 up to LoadString25,
            // but that pattern does not hold later in the class, so a constant cannot be worked
            // out from a method's number.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49440), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString03() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49462), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString04() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49484), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString05() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49506), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString06() {
            // resourceCulture is read at the moment of the call and is not captured anywhere in
            // this method. If it is changed between two calls to LoadString06, the second call
            // looks up the same key for the new culture and can return a different translation.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49528), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString07() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49550), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString08() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49572), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString09() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49594), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString10() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49616), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString11() {
            // Nothing checks what GetString returns before it is passed back: there is no null
            // test, no default text and no trimming. A caller therefore gets exactly the lookup's
            // result, including null if GetString reports that no entry exists for the key, and
            // must handle that case itself.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49638), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString12() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49660), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString13() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49682), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString14() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49704), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString15() {
            // There is no try/catch around either call. An exception thrown while computing the
            // key or while reading the resource leaves LoadString15 directly and reaches the
            // caller, and the same holds for every other LoadString method here.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49726), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString16() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49748), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString17() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49770), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString18() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49792), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString19() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49814), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString20() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49836), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString21() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49858), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString22() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49880), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString23() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49902), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString24() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49924), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString25() {
            // 49946 is the last constant in the first run of equal steps: 49418 + 24 × 22 = 49946,
            // matching the 24 steps from LoadString01 to LoadString25.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49946), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString26() {
            // Here the step falls to 16 (49962 − 49946). From LoadString26 to the end, the gaps
            // between neighbouring constants vary between 16 and 22. Any new method's constant
            // therefore has to be the exact value that selects the wanted entry, not a number
            // interpolated from the methods beside it.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49962), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString27() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(49980), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString28() {
            // 50000 here and 50020 in LoadString29 each follow the previous constant by 20, after
            // gaps of 16 and 18 just before. The widths in this irregular stretch do not settle
            // into a simple alternation either.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50000), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString29() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50020), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString30() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50038), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString31() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50058), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString32() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50076), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString33() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50096), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString34() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50114), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString35() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50134), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString36() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50152), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString37() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50170), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString38() {
            // 50186 is 16 above LoadString37's 50170. This is the second of the two places where
            // the gap shrinks to its smallest value of 16.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50186), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString39() {
            // A second run of equal steps of 22 starts from 50204 here and lasts through
            // LoadString49: 50204 + 10 × 22 = 50424.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50204), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString40() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50226), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString41() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50248), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString42() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50270), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString43() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50292), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString44() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50314), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString45() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50336), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString46() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50358), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString47() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50380), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString48() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50402), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString49() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50424), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString50() {
            // After that run the step drops back to 20: 50444 − 50424 = 20.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50444), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString51() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50464), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString52() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50484), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString53() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50504), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString54() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50524), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString55() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50544), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString56() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50562), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString57() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50582), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString58() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50600), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString59() {
            // Each method reads only its own constant. Deleting or changing one LoadString method
            // leaves the keys of all the others untouched, and only code that calls that
            // particular method is affected.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50620), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString60() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50640), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString61() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50658), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString62() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50678), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString63() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50698), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString64() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50716), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString65() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50736), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString66() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50754), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString67() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50774), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString68() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50792), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString69() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50812), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString70() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50830), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString71() {
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50850), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LoadString72() {
            // 50868 is the largest constant in the class. Checked one by one, the 72 constants
            // rise strictly from 49418 in LoadString01 to this value with no value repeated, so no
            // two methods here pass H1JfYykalvJ the same argument.
            return ResourceManager.GetString(ResourceKeys.VYu4v2DfqCqUiDmweI.H1JfYykalvJ(50868), resourceCulture);
        }
    }
}

namespace Localization {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings2 {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText001() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242668), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText002() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242684), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText003() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242700), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText004() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242716), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText005() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242732), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText006() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242748), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText007() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242764), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText008() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242780), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText009() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242796), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText010() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242812), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText011() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242828), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText012() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242844), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText013() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242860), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText014() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242876), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText015() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242892), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText016() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242908), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText0172() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242924), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText018() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242940), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText019() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242956), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText020() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242972), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText021() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(242988), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText0222() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243004), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText023() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243020), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText024() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243036), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText025() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243052), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText026() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243068), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText027() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243084), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText028() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243100), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText029() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243116), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText030() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243132), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText031() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243148), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText032() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243164), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText033() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243180), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText034A() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243196), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText035() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243212), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText036A() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243228), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText037() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243244), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText038() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243260), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText039() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243276), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText040() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243292), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText041() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243308), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText0422() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243324), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText043() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243340), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText044A() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243356), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText045() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243372), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText046() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243388), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText047() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243404), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText048() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243420), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText049() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243436), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText050() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243452), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText051() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243468), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText052() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243484), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText053() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243500), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText054() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243516), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText0552() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243532), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText056() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243548), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText057() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243564), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText058() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243580), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText059() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243596), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText060() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243612), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText061() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243628), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText062A() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243644), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText063() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243660), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText064() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243676), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText065() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243692), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText066() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243708), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText067A() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243724), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText068() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243740), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText069() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243756), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText070() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243772), Y4wYj7bevlI);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        internal static string LocalizedText071() {
            return ResourceAccessor.GetString(ResourceKeys.KeyIndex.GetKey(243788), Y4wYj7bevlI);
        }
    }
}

namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
        
        internal static string ResourceText001() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(102890), resourceCulture);
        }
        
        internal static string ResourceText002() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(102906), resourceCulture);
        }
        
        internal static string ResourceText003() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(102922), resourceCulture);
        }
        
        internal static string ResourceText004() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(102938), resourceCulture);
        }
        
        internal static string ResourceText005() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(102954), resourceCulture);
        }
        
        internal static string ResourceText006() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(102970), resourceCulture);
        }
        
        internal static string ResourceText007() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(102986), resourceCulture);
        }
        
        internal static string ResourceText008() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103002), resourceCulture);
        }
        
        internal static string ResourceText009() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103018), resourceCulture);
        }
        
        internal static string ResourceText010() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103034), resourceCulture);
        }
        
        internal static string ResourceText011() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103050), resourceCulture);
        }
        
        internal static string ResourceText012() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103066), resourceCulture);
        }
        
        internal static string ResourceText0132() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103082), resourceCulture);
        }
        
        internal static string ResourceText014() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103098), resourceCulture);
        }
        
        internal static string ResourceText015() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103114), resourceCulture);
        }
        
        internal static string ResourceText016() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103130), resourceCulture);
        }
        
        internal static string ResourceText017() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103146), resourceCulture);
        }
        
        internal static string ResourceText018() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103162), resourceCulture);
        }
        
        internal static string ResourceText019() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103178), resourceCulture);
        }
        
        internal static string ResourceText020() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103194), resourceCulture);
        }
        
        internal static string ResourceText021() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103210), resourceCulture);
        }
        
        internal static string ResourceText0222() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103226), resourceCulture);
        }
        
        internal static string ResourceText023() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103242), resourceCulture);
        }
        
        internal static string ResourceText024() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103258), resourceCulture);
        }
        
        internal static string ResourceText025() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103274), resourceCulture);
        }
        
        internal static string ResourceText026() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103290), resourceCulture);
        }
        
        internal static string ResourceText027() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103306), resourceCulture);
        }
        
        internal static string ResourceText028() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103322), resourceCulture);
        }
        
        internal static string ResourceText029() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103338), resourceCulture);
        }
        
        internal static string ResourceText030() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103354), resourceCulture);
        }
        
        internal static string ResourceText031() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103370), resourceCulture);
        }
        
        internal static string ResourceText0322() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103386), resourceCulture);
        }
        
        internal static string ResourceText033() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103402), resourceCulture);
        }
        
        internal static string ResourceText0342() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103418), resourceCulture);
        }
        
        internal static string ResourceText035() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103434), resourceCulture);
        }
        
        internal static string ResourceText036() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103450), resourceCulture);
        }
        
        internal static string ResourceText037() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103466), resourceCulture);
        }
        
        internal static string ResourceText038() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103482), resourceCulture);
        }
        
        internal static string ResourceText039() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103498), resourceCulture);
        }
        
        internal static string ResourceText040() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103514), resourceCulture);
        }
        
        internal static string ResourceText041() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103530), resourceCulture);
        }
        
        internal static string ResourceText0422() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103546), resourceCulture);
        }
        
        internal static string ResourceText043() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103562), resourceCulture);
        }
        
        internal static string ResourceText044() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103578), resourceCulture);
        }
        
        internal static string ResourceText045() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103594), resourceCulture);
        }
        
        internal static string ResourceText046() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103610), resourceCulture);
        }
        
        internal static string ResourceText047() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103626), resourceCulture);
        }
        
        internal static string ResourceText048() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103642), resourceCulture);
        }
        
        internal static string ResourceText049() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103658), resourceCulture);
        }
        
        internal static string ResourceText050() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103674), resourceCulture);
        }
        
        internal static string ResourceText051() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103690), resourceCulture);
        }
        
        internal static string ResourceText052() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103706), resourceCulture);
        }
        
        internal static string ResourceText053() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103722), resourceCulture);
        }
        
        internal static string ResourceText054() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103738), resourceCulture);
        }
        
        internal static string ResourceText0552() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103754), resourceCulture);
        }
        
        internal static string ResourceText056() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103770), resourceCulture);
        }
        
        internal static string ResourceText057() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103786), resourceCulture);
        }
        
        internal static string ResourceText058() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103802), resourceCulture);
        }
        
        internal static string ResourceText059() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103818), resourceCulture);
        }
        
        internal static string ResourceText060() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103834), resourceCulture);
        }
        
        internal static string ResourceText061() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103850), resourceCulture);
        }
        
        internal static string ResourceText062() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103866), resourceCulture);
        }
        
        internal static string ResourceText063() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103882), resourceCulture);
        }
        
        internal static string ResourceText0642() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103898), resourceCulture);
        }
        
        internal static string ResourceText065() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103914), resourceCulture);
        }
        
        internal static string ResourceText066() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103930), resourceCulture);
        }
        
        internal static string ResourceText0672() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103946), resourceCulture);
        }
        
        internal static string ResourceText0682() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103962), resourceCulture);
        }
        
        internal static string ResourceText069() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103978), resourceCulture);
        }
        
        internal static string ResourceText070() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(103994), resourceCulture);
        }
        
        internal static string ResourceText071() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(104010), resourceCulture);
        }
        
        internal static string ResourceText072() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(104026), resourceCulture);
        }
        
        internal static string ResourceText073() {
            return Manager.GetString(ResourceIds.IdConverter.GetKey(104042), resourceCulture);
        }
    }
}

namespace LocalizedStrings {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings2 {
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText012() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285804), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText02() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285824), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText03() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285844), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText04() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285864), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText05() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285884), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText062() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285904), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText07() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285924), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText08() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285944), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText09() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285964), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText10() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(285984), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText112() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286004), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText122() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286024), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText132() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286044), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText142() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286064), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText152() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286084), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText162() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286104), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText172() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286124), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText18() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286144), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText19() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286164), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText202() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286184), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText212() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286204), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText222() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286224), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText23() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286244), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText242() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286264), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText252() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286284), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText262() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286304), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText27() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286324), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText282() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286344), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText29() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286364), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText30() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286384), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText312() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286404), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText322() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286424), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText33() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286444), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText342() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286464), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText352() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286484), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText36() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286504), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText37() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286524), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText382() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286544), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText39() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286564), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText40() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286584), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText412() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286604), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText42() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286624), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText43() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286644), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText44() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286664), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText45() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(248026), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText46() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(248040), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText47() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(248054), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText482() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(248068), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText492() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286684), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText502() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286706), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText512() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(270906), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText52() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286716), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText53() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286726), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText542() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286746), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText552() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286766), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText562() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286786), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText572() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286806), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText582() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286826), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText59() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286846), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText602() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286866), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText612() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286886), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText62() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286906), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText632() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286926), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText64() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286946), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText65() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286966), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText66() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(286986), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText672() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(287006), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText682() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(287026), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText69() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(287046), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText702() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(287066), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText712() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(287086), resourceCulture);
        }
        
        /// <summary>
        ///   查找本地化字符串。
        /// </summary>
        internal static string LocalizedText72() {
            return ResourceManager.GetString(ResourceKeys.KeyIndex.GetKey(287106), resourceCulture);
        }
    }
}

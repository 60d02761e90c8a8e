namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
        
        internal static string LocalizedText012() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253154), resourceCulture);
        }
        
        internal static string LocalizedText024() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253172), resourceCulture);
        }
        
        internal static string LocalizedText03() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253188), resourceCulture);
        }
        
        internal static string LocalizedText04() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253206), resourceCulture);
        }
        
        internal static string LocalizedText05() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253224), resourceCulture);
        }
        
        internal static string LocalizedText063() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253242), resourceCulture);
        }
        
        internal static string LocalizedText07() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253260), resourceCulture);
        }
        
        internal static string LocalizedText08() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253276), resourceCulture);
        }
        
        internal static string LocalizedText092() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253294), resourceCulture);
        }
        
        internal static string LocalizedText102() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253312), resourceCulture);
        }
        
        internal static string LocalizedText113() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253330), resourceCulture);
        }
        
        internal static string LocalizedText123() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253348), resourceCulture);
        }
        
        internal static string LocalizedText134() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253366), resourceCulture);
        }
        
        internal static string LocalizedText144() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253384), resourceCulture);
        }
        
        internal static string LocalizedText153() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253400), resourceCulture);
        }
        
        internal static string LocalizedText163() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253418), resourceCulture);
        }
        
        internal static string LocalizedText173() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253434), resourceCulture);
        }
        
        internal static string LocalizedText18() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253454), resourceCulture);
        }
        
        internal static string LocalizedText19() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253474), resourceCulture);
        }
        
        internal static string LocalizedText203() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253494), resourceCulture);
        }
        
        internal static string LocalizedText214() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253514), resourceCulture);
        }
        
        internal static string LocalizedText223() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253534), resourceCulture);
        }
        
        internal static string LocalizedText234() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253554), resourceCulture);
        }
        
        internal static string LocalizedText24() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253572), resourceCulture);
        }
        
        internal static string LocalizedText252() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253590), resourceCulture);
        }
        
        internal static string LocalizedText26() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253608), resourceCulture);
        }
        
        internal static string LocalizedText272() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(216608), resourceCulture);
        }
        
        internal static string LocalizedText282() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253626), resourceCulture);
        }
        
        internal static string LocalizedText294() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253642), resourceCulture);
        }
        
        internal static string LocalizedText302() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253662), resourceCulture);
        }
        
        internal static string LocalizedText312() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253682), resourceCulture);
        }
        
        internal static string LocalizedText32() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253704), resourceCulture);
        }
        
        internal static string LocalizedText333() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253724), resourceCulture);
        }
        
        internal static string LocalizedText342() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253744), resourceCulture);
        }
        
        internal static string LocalizedText352() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253762), resourceCulture);
        }
        
        internal static string LocalizedText362() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253780), resourceCulture);
        }
        
        internal static string LocalizedText372() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253798), resourceCulture);
        }
        
        internal static string LocalizedText383() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253816), resourceCulture);
        }
        
        internal static string LocalizedText393() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(216666), resourceCulture);
        }
        
        internal static string LocalizedText402() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(216680), resourceCulture);
        }
        
        internal static string LocalizedText41() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(216700), resourceCulture);
        }
        
        internal static string LocalizedText422() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(216720), resourceCulture);
        }
        
        internal static string LocalizedText433() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253834), resourceCulture);
        }
        
        internal static string LocalizedText44() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253852), resourceCulture);
        }
        
        internal static string LocalizedText453() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253868), resourceCulture);
        }
        
        internal static string LocalizedText462() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253886), resourceCulture);
        }
        
        internal static string LocalizedText474() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253904), resourceCulture);
        }
        
        internal static string LocalizedText482() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253922), resourceCulture);
        }
        
        internal static string LocalizedText494() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253940), resourceCulture);
        }
        
        internal static string LocalizedText503() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253958), resourceCulture);
        }
        
        internal static string LocalizedText513() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253976), resourceCulture);
        }
        
        internal static string LocalizedText52() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(253994), resourceCulture);
        }
        
        internal static string LocalizedText532() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254012), resourceCulture);
        }
        
        internal static string LocalizedText542() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254030), resourceCulture);
        }
        
        internal static string LocalizedText553() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254048), resourceCulture);
        }
        
        internal static string LocalizedText56() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254066), resourceCulture);
        }
        
        internal static string LocalizedText573() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254084), resourceCulture);
        }
        
        internal static string LocalizedText584() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254102), resourceCulture);
        }
        
        internal static string LocalizedText593() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254120), resourceCulture);
        }
        
        internal static string LocalizedText60() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254138), resourceCulture);
        }
        
        internal static string LocalizedText61() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254156), resourceCulture);
        }
        
        internal static string LocalizedText624() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254174), resourceCulture);
        }
        
        internal static string LocalizedText632() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254192), resourceCulture);
        }
        
        internal static string LocalizedText644() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254210), resourceCulture);
        }
        
        internal static string LocalizedText654() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254228), resourceCulture);
        }
        
        internal static string LocalizedText663() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254246), resourceCulture);
        }
        
        internal static string LocalizedText67() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254264), resourceCulture);
        }
        
        internal static string LocalizedText684() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254282), resourceCulture);
        }
        
        internal static string LocalizedText694() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254300), resourceCulture);
        }
        
        internal static string LocalizedText702() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254318), resourceCulture);
        }
        
        internal static string LocalizedText71() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254336), resourceCulture);
        }
        
        internal static string LocalizedText72() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(254354), resourceCulture);
        }
    }
}

namespace App.Resources {
    /// <summary>
    ///   强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
        
        internal static string ResourceString01() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101620), resourceCulture);
        }
        
        internal static string ResourceString02() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101636), resourceCulture);
        }
        
        internal static string ResourceString035() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101652), resourceCulture);
        }
        
        internal static string ResourceString045() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101668), resourceCulture);
        }
        
        internal static string ResourceString05() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101684), resourceCulture);
        }
        
        internal static string ResourceString064() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101700), resourceCulture);
        }
        
        internal static string ResourceString074() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101716), resourceCulture);
        }
        
        internal static string ResourceString08() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101732), resourceCulture);
        }
        
        internal static string ResourceString092() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101748), resourceCulture);
        }
        
        internal static string ResourceString102() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101764), resourceCulture);
        }
        
        internal static string ResourceString11() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101780), resourceCulture);
        }
        
        internal static string ResourceString125() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101796), resourceCulture);
        }
        
        internal static string ResourceString133() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101812), resourceCulture);
        }
        
        internal static string ResourceString144() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101828), resourceCulture);
        }
        
        internal static string ResourceString15() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101844), resourceCulture);
        }
        
        internal static string ResourceString164() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101860), resourceCulture);
        }
        
        internal static string ResourceString174() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101876), resourceCulture);
        }
        
        internal static string ResourceString183() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101892), resourceCulture);
        }
        
        internal static string ResourceString19() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101908), resourceCulture);
        }
        
        internal static string ResourceString205() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101924), resourceCulture);
        }
        
        internal static string ResourceString215() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101940), resourceCulture);
        }
        
        internal static string ResourceString223() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101956), resourceCulture);
        }
        
        internal static string ResourceString234() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101972), resourceCulture);
        }
        
        internal static string ResourceString242() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(101988), resourceCulture);
        }
        
        internal static string ResourceString255() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102004), resourceCulture);
        }
        
        internal static string ResourceString264() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102020), resourceCulture);
        }
        
        internal static string ResourceString273() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102036), resourceCulture);
        }
        
        internal static string ResourceString283() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102052), resourceCulture);
        }
        
        internal static string ResourceString294() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102068), resourceCulture);
        }
        
        internal static string ResourceString303() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102084), resourceCulture);
        }
        
        internal static string ResourceString313() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102100), resourceCulture);
        }
        
        internal static string ResourceString324() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102116), resourceCulture);
        }
        
        internal static string ResourceString332() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102132), resourceCulture);
        }
        
        internal static string ResourceString344() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102148), resourceCulture);
        }
        
        internal static string ResourceString353() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102164), resourceCulture);
        }
        
        internal static string ResourceString364() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102180), resourceCulture);
        }
        
        internal static string ResourceString375() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102196), resourceCulture);
        }
        
        internal static string ResourceString384() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102212), resourceCulture);
        }
        
        internal static string ResourceString395() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102228), resourceCulture);
        }
        
        internal static string ResourceString402() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102244), resourceCulture);
        }
        
        internal static string ResourceString415() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102260), resourceCulture);
        }
        
        internal static string ResourceString423() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102276), resourceCulture);
        }
        
        internal static string ResourceString434() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102292), resourceCulture);
        }
        
        internal static string ResourceString44() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102308), resourceCulture);
        }
        
        internal static string ResourceString453() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102324), resourceCulture);
        }
        
        internal static string ResourceString465() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102340), resourceCulture);
        }
        
        internal static string ResourceString475() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102356), resourceCulture);
        }
        
        internal static string ResourceString482() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102372), resourceCulture);
        }
        
        internal static string ResourceString49() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102388), resourceCulture);
        }
        
        internal static string ResourceString504() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102404), resourceCulture);
        }
        
        internal static string ResourceString514() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102420), resourceCulture);
        }
        
        internal static string ResourceString524() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102436), resourceCulture);
        }
        
        internal static string ResourceString53() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102452), resourceCulture);
        }
        
        internal static string ResourceString54() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102468), resourceCulture);
        }
        
        internal static string ResourceString553() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102484), resourceCulture);
        }
        
        internal static string ResourceString56() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102500), resourceCulture);
        }
        
        internal static string ResourceString572() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102516), resourceCulture);
        }
        
        internal static string ResourceString583() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102532), resourceCulture);
        }
        
        internal static string ResourceString593() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102548), resourceCulture);
        }
        
        internal static string ResourceString60() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102564), resourceCulture);
        }
        
        internal static string ResourceString613() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102580), resourceCulture);
        }
        
        internal static string ResourceString624() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102596), resourceCulture);
        }
        
        internal static string ResourceString635() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102612), resourceCulture);
        }
        
        internal static string ResourceString642() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102628), resourceCulture);
        }
        
        internal static string ResourceString65() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102644), resourceCulture);
        }
        
        internal static string ResourceString664() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102660), resourceCulture);
        }
        
        internal static string ResourceString674() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102676), resourceCulture);
        }
        
        internal static string ResourceString68() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102692), resourceCulture);
        }
        
        internal static string ResourceString694() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102708), resourceCulture);
        }
        
        internal static string ResourceString702() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102724), resourceCulture);
        }
        
        internal static string ResourceString712() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102740), resourceCulture);
        }
        
        internal static string ResourceString723() {
            return ResourceManager.GetString(ResourceKeys.KeyTable.Decode(102756), resourceCulture);
        }
    }
}

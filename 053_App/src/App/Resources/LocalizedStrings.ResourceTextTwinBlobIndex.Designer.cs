#pragma warning disable 1591
namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
        
        internal static string ResourceText01() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77070), resourceCulture);
        }
        
        internal static string ResourceText02() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77084), resourceCulture);
        }
        
        internal static string ResourceText032() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77098), resourceCulture);
        }
        
        internal static string ResourceText04() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77112), resourceCulture);
        }
        
        internal static string ResourceText053() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77126), resourceCulture);
        }
        
        internal static string ResourceText062() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77140), resourceCulture);
        }
        
        internal static string ResourceText07() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77154), resourceCulture);
        }
        
        internal static string ResourceText08() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77168), resourceCulture);
        }
        
        internal static string ResourceText093() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(67790), resourceCulture);
        }
        
        internal static string ResourceText102() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44448), resourceCulture);
        }
        
        internal static string ResourceText113() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44474), resourceCulture);
        }
        
        internal static string ResourceText122() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44488), resourceCulture);
        }
        
        internal static string ResourceText132() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44500), resourceCulture);
        }
        
        internal static string ResourceText142() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77182), resourceCulture);
        }
        
        internal static string ResourceText15() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77194), resourceCulture);
        }
        
        internal static string ResourceText162() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77206), resourceCulture);
        }
        
        internal static string ResourceText17() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44512), resourceCulture);
        }
        
        internal static string ResourceText182() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44526), resourceCulture);
        }
        
        internal static string ResourceText193() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44540), resourceCulture);
        }
        
        internal static string ResourceText203() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44554), resourceCulture);
        }
        
        internal static string ResourceText21() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44568), resourceCulture);
        }
        
        internal static string ResourceText22() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44582), resourceCulture);
        }
        
        internal static string ResourceText233() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44596), resourceCulture);
        }
        
        internal static string ResourceText24() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44610), resourceCulture);
        }
        
        internal static string ResourceText253() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44624), resourceCulture);
        }
        
        internal static string ResourceText262() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44638), resourceCulture);
        }
        
        internal static string ResourceText27() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44652), resourceCulture);
        }
        
        internal static string ResourceText28() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44666), resourceCulture);
        }
        
        internal static string ResourceText29() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44680), resourceCulture);
        }
        
        internal static string ResourceText302() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44694), resourceCulture);
        }
        
        internal static string ResourceText31() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44722), resourceCulture);
        }
        
        internal static string ResourceText323() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44736), resourceCulture);
        }
        
        internal static string ResourceText333() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44750), resourceCulture);
        }
        
        internal static string ResourceText34() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44764), resourceCulture);
        }
        
        internal static string ResourceText352() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44778), resourceCulture);
        }
        
        internal static string ResourceText36() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44792), resourceCulture);
        }
        
        internal static string ResourceText37() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44806), resourceCulture);
        }
        
        internal static string ResourceText38() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44820), resourceCulture);
        }
        
        internal static string ResourceText39() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44834), resourceCulture);
        }
        
        internal static string ResourceText403() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44848), resourceCulture);
        }
        
        internal static string ResourceText412() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44862), resourceCulture);
        }
        
        internal static string ResourceText42() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44876), resourceCulture);
        }
        
        internal static string ResourceText432() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44890), resourceCulture);
        }
        
        internal static string ResourceText443() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44904), resourceCulture);
        }
        
        internal static string ResourceText453() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(44932), resourceCulture);
        }
        
        internal static string ResourceText46() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77218), resourceCulture);
        }
        
        internal static string ResourceText472() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77240), resourceCulture);
        }
        
        internal static string ResourceText482() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77262), resourceCulture);
        }
        
        internal static string ResourceText492() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77284), resourceCulture);
        }
        
        internal static string ResourceText502() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45212), resourceCulture);
        }
        
        internal static string ResourceText513() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45232), resourceCulture);
        }
        
        internal static string ResourceText522() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45252), resourceCulture);
        }
        
        internal static string ResourceText532() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45292), resourceCulture);
        }
        
        internal static string ResourceText54() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45392), resourceCulture);
        }
        
        internal static string ResourceText552() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45412), resourceCulture);
        }
        
        internal static string ResourceText563() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45454), resourceCulture);
        }
        
        internal static string ResourceText57() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45656), resourceCulture);
        }
        
        internal static string ResourceText582() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77306), resourceCulture);
        }
        
        internal static string ResourceText593() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45672), resourceCulture);
        }
        
        internal static string ResourceText602() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77324), resourceCulture);
        }
        
        internal static string ResourceText612() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77342), resourceCulture);
        }
        
        internal static string ResourceText62() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77360), resourceCulture);
        }
        
        internal static string ResourceText633() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77378), resourceCulture);
        }
        
        internal static string ResourceText642() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77396), resourceCulture);
        }
        
        internal static string ResourceText65() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(77414), resourceCulture);
        }
        
        internal static string ResourceText66() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45690), resourceCulture);
        }
        
        internal static string ResourceText672() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45724), resourceCulture);
        }
        
        internal static string ResourceText68() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45742), resourceCulture);
        }
        
        internal static string ResourceText693() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45760), resourceCulture);
        }
        
        internal static string ResourceText702() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45778), resourceCulture);
        }
        
        internal static string ResourceText712() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45796), resourceCulture);
        }
        
        internal static string ResourceText722() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45814), resourceCulture);
        }
        
        internal static string ResourceText73() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(45954), resourceCulture);
        }
    }
}
#pragma warning restore 1591

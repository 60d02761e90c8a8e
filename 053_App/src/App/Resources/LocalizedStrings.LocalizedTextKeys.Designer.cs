namespace App.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText012() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117470), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText027() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117486), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText038() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117502), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText046() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117518), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText057() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117534), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText06() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117550), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText078() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117566), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText084() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117582), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText093() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117598), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText10() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117614), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText118() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117630), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText123() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117646), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText139() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117662), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText146() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117678), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText15() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117694), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText162() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117710), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText17() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117726), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText1810() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117742), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText195() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117758), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText209() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117774), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText217() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117790), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText223() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117806), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText233() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117822), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText249() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117838), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText25() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117854), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText266() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117870), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText273() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117886), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText289() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117902), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText298() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117918), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText305() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117934), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText316() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117950), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText329() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117966), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText335() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117982), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText347() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(117998), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText357() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118014), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText36() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118030), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText37() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118046), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText385() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118062), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText395() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118078), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText40() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118094), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText415() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118110), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText429() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118126), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText437() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118142), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText443() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118158), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText457() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118174), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText46() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118190), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText474() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118206), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText48() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118222), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText498() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118238), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText504() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118254), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText51() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118270), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText522() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118286), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText532() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118302), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText543() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118318), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText552() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118334), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText569() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118350), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText573() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118366), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText582() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118382), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText59() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118398), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText604() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118414), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText61() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118430), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText622() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118446), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText633() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118462), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText645() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118478), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText6510() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118494), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText6610() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118510), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText679() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118526), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText687() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118542), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText694() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118558), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText706() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118574), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText719() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118590), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText728() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118606), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText733() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118622), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText743() {
            return ResourceStore.GetString(ResourceKeys.ResourceKeys.Lookup(118638), resourceCulture);
        }
    }
    
}

namespace App.Resources {
    /// <summary>
    ///  一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class LocalizedStrings {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259604() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259604), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259624() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259624), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259644() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259644), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259664() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259664), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259684() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259684), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259704() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259704), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259724() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259724), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259744() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259744), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259762() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259762), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259782() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259782), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259802() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259802), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259822() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259822), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259842() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259842), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259862() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259862), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259882() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259882), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259902() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259902), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259922() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259922), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259942() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259942), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259962() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259962), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText259980() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(259980), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260000() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260000), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260020() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260020), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260040() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260040), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260060() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260060), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260080() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260080), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260100() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260100), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260120() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260120), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260140() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260140), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260160() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260160), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260180() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260180), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260200() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260200), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260220() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260220), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260240() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260240), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260260() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260260), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260280() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260280), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260300() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260300), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260320() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260320), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260340() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260340), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260360() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260360), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260380() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260380), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260400() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260400), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260420() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260420), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260440() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260440), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260460() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260460), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260480() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260480), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260500() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260500), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260520() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260520), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260540() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260540), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260558() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260558), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260576() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260576), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260596() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260596), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260616() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260616), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260636() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260636), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260654() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260654), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260674() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260674), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260694() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260694), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260714() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260714), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260734() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260734), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260754() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260754), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260774() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260774), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260794() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260794), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260814() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260814), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260834() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260834), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260854() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260854), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260874() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260874), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260894() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260894), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260914() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260914), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260934() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260934), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260954() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260954), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260974() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260974), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText260994() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(260994), resourceCulture);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResourceText261014() {
            return ResourceManager.GetString(ResourceIds.KeyLookup.GetKey(261014), resourceCulture);
        }
    }
}

namespace a8Cj0DvH9F9syEV9mi {
    internal partial class Loc {
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText012() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(57900), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText023() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(57920), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText034() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(57938), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText04() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(57956), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText055() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(57974), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText065() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(57992), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText072() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(58010), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText084() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(58028), resourceCulture);
        }
        
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedText095() {
            return ResourceManager.GetString(global::ResourceKeys.KeyTable.GHPY7u5jVTi(58046), resourceCulture);
        }
    }
}

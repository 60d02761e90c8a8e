namespace App.Resources2 {
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class ResourceStrings {
        
        internal static string ResourceText84016() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84016), resourceCulture);
        }
        
        internal static string ResourceText84036() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84036), resourceCulture);
        }
        
        internal static string ResourceText84056() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84056), resourceCulture);
        }
        
        internal static string ResourceText84076() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84076), resourceCulture);
        }
        
        internal static string ResourceText84096() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84096), resourceCulture);
        }
        
        internal static string ResourceText84116() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84116), resourceCulture);
        }
        
        internal static string ResourceText84136() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84136), resourceCulture);
        }
        
        internal static string ResourceText84156() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84156), resourceCulture);
        }
        
        internal static string ResourceText84176() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84176), resourceCulture);
        }
        
        internal static string ResourceText84196() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84196), resourceCulture);
        }
        
        internal static string ResourceText84216() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84216), resourceCulture);
        }
        
        internal static string ResourceText84236() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84236), resourceCulture);
        }
        
        internal static string ResourceText84256() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84256), resourceCulture);
        }
        
        internal static string ResourceText84276() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84276), resourceCulture);
        }
        
        internal static string ResourceText84296() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84296), resourceCulture);
        }
        
        internal static string ResourceText84316() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84316), resourceCulture);
        }
        
        internal static string ResourceText84336() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84336), resourceCulture);
        }
        
        internal static string ResourceText84356() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84356), resourceCulture);
        }
        
        internal static string ResourceText84376() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84376), resourceCulture);
        }
        
        internal static string ResourceText84396() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84396), resourceCulture);
        }
        
        internal static string ResourceText84416() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84416), resourceCulture);
        }
        
        internal static string ResourceText84436() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84436), resourceCulture);
        }
        
        internal static string ResourceText84456() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84456), resourceCulture);
        }
        
        internal static string ResourceText84476() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84476), resourceCulture);
        }
        
        internal static string ResourceText84496() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84496), resourceCulture);
        }
        
        internal static string ResourceText84516() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84516), resourceCulture);
        }
        
        internal static string ResourceText84536() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84536), resourceCulture);
        }
        
        internal static string ResourceText84556() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84556), resourceCulture);
        }
        
        internal static string ResourceText84576() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84576), resourceCulture);
        }
        
        internal static string ResourceText84596() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84596), resourceCulture);
        }
        
        internal static string ResourceText84616() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84616), resourceCulture);
        }
        
        internal static string ResourceText84636() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84636), resourceCulture);
        }
        
        internal static string ResourceText84656() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84656), resourceCulture);
        }
        
        internal static string ResourceText84676() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84676), resourceCulture);
        }
        
        internal static string ResourceText84696() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84696), resourceCulture);
        }
        
        internal static string ResourceText84716() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84716), resourceCulture);
        }
        
        internal static string ResourceText84736() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84736), resourceCulture);
        }
        
        internal static string ResourceText84756() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84756), resourceCulture);
        }
        
        internal static string ResourceText84776() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84776), resourceCulture);
        }
        
        internal static string ResourceText84796() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84796), resourceCulture);
        }
        
        internal static string ResourceText84816() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84816), resourceCulture);
        }
        
        internal static string ResourceText84836() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84836), resourceCulture);
        }
        
        internal static string ResourceText84856() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84856), resourceCulture);
        }
        
        internal static string ResourceText84876() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84876), resourceCulture);
        }
        
        internal static string ResourceText84896() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84896), resourceCulture);
        }
        
        internal static string ResourceText84916() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84916), resourceCulture);
        }
        
        internal static string ResourceText84936() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84936), resourceCulture);
        }
        
        internal static string ResourceText84956() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84956), resourceCulture);
        }
        
        internal static string ResourceText84976() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84976), resourceCulture);
        }
        
        internal static string ResourceText84996() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(84996), resourceCulture);
        }
        
        internal static string ResourceText85016() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85016), resourceCulture);
        }
        
        internal static string ResourceText85036() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85036), resourceCulture);
        }
        
        internal static string ResourceText85056() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85056), resourceCulture);
        }
        
        internal static string ResourceText85076() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85076), resourceCulture);
        }
        
        internal static string ResourceText85096() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85096), resourceCulture);
        }
        
        internal static string ResourceText85116() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85116), resourceCulture);
        }
        
        internal static string ResourceText85136() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85136), resourceCulture);
        }
        
        internal static string ResourceText85156() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85156), resourceCulture);
        }
        
        internal static string ResourceText85176() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85176), resourceCulture);
        }
        
        internal static string ResourceText85196() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85196), resourceCulture);
        }
        
        internal static string ResourceText85216() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85216), resourceCulture);
        }
        
        internal static string ResourceText85236() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85236), resourceCulture);
        }
        
        internal static string ResourceText85256() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85256), resourceCulture);
        }
        
        internal static string ResourceText85276() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85276), resourceCulture);
        }
        
        internal static string ResourceText85296() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85296), resourceCulture);
        }
        
        internal static string ResourceText85316() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85316), resourceCulture);
        }
        
        internal static string ResourceText85336() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85336), resourceCulture);
        }
        
        internal static string ResourceText85356() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85356), resourceCulture);
        }
        
        internal static string ResourceText85376() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85376), resourceCulture);
        }
        
        internal static string ResourceText85396() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85396), resourceCulture);
        }
        
        internal static string ResourceText85416() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85416), resourceCulture);
        }
        
        internal static string ResourceText85436() {
            return ResourceManager.GetString(ResourceKeys.KeyMap.GetKey(85436), resourceCulture);
        }
    }
}

/*
 * Four static accessors each fetch one localized string: a number is turned into a resource key by
 * the key table, and that key is looked up through the shared resource manager under the shared
 * culture field.
 */
namespace App.Resources {
    using System.Runtime.CompilerServices;

    internal partial class LocalizedStrings {
        
        // 注意: 此类是自动生成的。
        // 要添加或移除某个成员，请修改 .ResX 文件，然后重新运行 ResGen。
        // (以 /str 作为命令选项)，或重新生成 VS 项目。

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadFirstText() {
            // The key is resolved again on every call, because nothing is cached here.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89904), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadSecondText() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89922), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadThirdText() {
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89940), resourceCulture);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LoadFourthText() {
            // This uses the same lookup as the other three, and only the number passed differs.
            return ResourceManager.GetString(ResourceKeyProvider.KeyTable.GetKey(89958), resourceCulture);
        }
    }
}

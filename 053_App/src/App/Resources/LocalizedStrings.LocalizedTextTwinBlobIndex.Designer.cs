namespace App.Resources {
    using System.Runtime.CompilerServices;
    using System.Resources;
    using System.CodeDom.Compiler;
    
    
    internal partial class LocalizedStrings {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText01() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81358), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText02() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81378), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText033() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81396), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText043() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81416), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText05() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81434), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText062() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81452), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText07() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81470), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText08() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81488), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText09() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81506), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText103() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81524), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText112() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81542), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText12() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81560), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText133() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81580), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText143() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81598), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText153() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81618), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText163() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(55788), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText17() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81636), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText182() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81654), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText192() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81672), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText20() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81690), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText21() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81708), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText222() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81726), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText23() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81744), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText242() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81762), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText25() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81780), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText263() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81798), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText27() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81816), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText282() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81834), resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static string LocalizedText29() {
            return ResourceManager.GetString(ResourceData.BlobIndex.WM6C167rMxj(81852), resourceCulture);
        }
    }
}

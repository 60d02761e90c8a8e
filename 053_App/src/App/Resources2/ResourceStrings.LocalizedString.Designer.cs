#pragma warning disable 1591

namespace App.Resources2 {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class ResourceStrings {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString013() {
            return ResourceManager.GetString("ASCIIName", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString024() {
            return ResourceManager.GetString("ASCIIName2", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString034() {
            return ResourceManager.GetString("ASCIIName3", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString042() {
            return ResourceManager.GetString("ts", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString054() {
            return ResourceManager.GetString("ProductName", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString062() {
            return ResourceManager.GetString("ProductPackage", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString072() {
            return ResourceManager.GetString("ProductMadeFor", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString084() {
            return ResourceManager.GetString("PostalCode", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString092() {
            return ResourceManager.GetString("Culture", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString102() {
            return ResourceManager.GetString("MatchingOS", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString113() {
            return ResourceManager.GetString("AppSiteUrl", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString124() {
            return ResourceManager.GetString("AppAppName", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString13() {
            return ResourceManager.GetString("AppWebForms", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString144() {
            return ResourceManager.GetString("WxIsQrcodeOpenApi", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString153() {
            return ResourceManager.GetString("WxwebName", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString16() {
            return ResourceManager.GetString("PCQRCodeType", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString17() {
            return ResourceManager.GetString("Language", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString18() {
            return ResourceManager.GetString("Des", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString192() {
            return ResourceManager.GetString("Ybns", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString204() {
            return ResourceManager.GetString("Author", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString212() {
            return ResourceManager.GetString("Media", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString223() {
            return ResourceManager.GetString("AndroidPackage", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString232() {
            return ResourceManager.GetString("androidOrderHtml", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString245() {
            return ResourceManager.GetString("AuthorEmail", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString25() {
            return ResourceManager.GetString("snjd", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString262() {
            return ResourceManager.GetString("androidDevicesMgr", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString27() {
            return ResourceManager.GetString("androidSms", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString285() {
            return ResourceManager.GetString("bvob", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString292() {
            return ResourceManager.GetString("androidOIIS", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString303() {
            return ResourceManager.GetString("AndroidURI", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString312() {
            return ResourceManager.GetString("BundleId", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString323() {
            return ResourceManager.GetString("AppsToPayAppOpen", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString332() {
            return ResourceManager.GetString("WXCompany", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString344() {
            return ResourceManager.GetString("AndroidPayPackage", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString354() {
            return ResourceManager.GetString("androidWebBrowserMgr", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString362() {
            return ResourceManager.GetString("key", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString37() {
            return ResourceManager.GetString("PayAccount", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString382() {
            return ResourceManager.GetString("iOSPackage", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString392() {
            return ResourceManager.GetString("hadq", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString405() {
            return ResourceManager.GetString("iOSBundleID", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString414() {
            return ResourceManager.GetString("iOSSms", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString424() {
            return ResourceManager.GetString("iOSOrderHtml", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString433() {
            return ResourceManager.GetString("iOSScheme", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString443() {
            return ResourceManager.GetString("iOSIdsType", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString455() {
            return ResourceManager.GetString("iOSWebBrowserMgr", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString462() {
            return ResourceManager.GetString("iOSAppId", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString473() {
            return ResourceManager.GetString("iOSDevicesMgr", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString485() {
            return ResourceManager.GetString("webUrl", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString494() {
            return ResourceManager.GetString("PayScene", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString502() {
            return ResourceManager.GetString("EntName", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString513() {
            return ResourceManager.GetString("PlatformCheckHtml", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString52() {
            return ResourceManager.GetString("WxPay", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString53() {
            return ResourceManager.GetString("PosPay", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString545() {
            return ResourceManager.GetString("PosType", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString55() {
            return ResourceManager.GetString("iosVoiceBroadcast", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString564() {
            return ResourceManager.GetString("iOSOpenFacings", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString573() {
            return ResourceManager.GetString("iOSOpenRefresh", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString585() {
            return ResourceManager.GetString("iOSOpenToAppMall", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString593() {
            return ResourceManager.GetString("iOSOpenScan", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString602() {
            return ResourceManager.GetString("iOSMallScan", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString614() {
            return ResourceManager.GetString("iOSMallRefresh", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString623() {
            return ResourceManager.GetString("iOSMallFacings", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString633() {
            return ResourceManager.GetString("iOSPlanScan", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString645() {
            return ResourceManager.GetString("iOSPlanRefresh", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString654() {
            return ResourceManager.GetString("iOSPlanOpenNative", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString66() {
            return ResourceManager.GetString("iOSPlanFacings", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString674() {
            return ResourceManager.GetString("iOSSubmitScan", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString682() {
            return ResourceManager.GetString("iOSSubmitRefresh", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString69() {
            return ResourceManager.GetString("iOSSubmitFacings", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString703() {
            return ResourceManager.GetString("iOSToExchangeScan", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString713() {
            return ResourceManager.GetString("iOSToExchangeRefresh", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString723() {
            return ResourceManager.GetString("iOSToExchangeFacings", YVS3T07Tinn);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LocalizedString733() {
            return ResourceManager.GetString("iOSToInvestigateScan", YVS3T07Tinn);
        }
    }
}

#pragma warning restore 1591

using System.Collections.Generic;

namespace QuaveNor.Ali.Feed
{
    // The feed routes the Feed classes post to. The code names only the entries; each route is written
    // in the form of the routes written out in Feed/TemplateCreative.cs (GlobalVariable.AliApi +
    // "/feed/creative/add"): the feed host, "/feed/", the object, and the name of the call as the entry
    // gives it.

    /// <summary>The feed API host (Config.ApiFeedUrl).</summary>
    internal static class GlobalVariable
    {
        internal static string AliApi => Config.ApiFeedUrl;
    }

    /// <summary>The ad group (AdGroup) and audience package (Audience) routes.</summary>
    internal static class API
    {
        internal static string AddAdGroup_UrlWithoutSchema => GlobalVariable.AliApi + "/feed/adgroup/addAdGroup";
        internal static string DeleteAdGroup_UrlWithoutSchema => GlobalVariable.AliApi + "/feed/adgroup/deleteAdGroup";
        internal static string GetAdGroupByAdGroupId_UrlWithoutSchema => GlobalVariable.AliApi + "/feed/adgroup/getAdGroupByAdGroupId";
        internal static string GetAllAdGroupID_UrlWithoutSchema => GlobalVariable.AliApi + "/feed/adgroup/getAllAdGroupID";
        internal static string GetAllAdGroup_UrlWithoutSchema => GlobalVariable.AliApi + "/feed/adgroup/getAllAdGroup";
        internal static string Paused_UrlWithoutSchema => GlobalVariable.AliApi + "/feed/adgroup/paused";
        internal static string UpdateAdGroup_UrlWithoutSchema => GlobalVariable.AliApi + "/feed/adgroup/updateAdGroup";
        internal static string Feed_AddPackage => GlobalVariable.AliApi + "/feed/audience/addPackage";
        internal static string Feed_DeletePackage => GlobalVariable.AliApi + "/feed/audience/deletePackage";
        internal static string Feed_GetAllPackage => GlobalVariable.AliApi + "/feed/audience/getAllPackage";
        internal static string Feed_GetAllPackageId => GlobalVariable.AliApi + "/feed/audience/getAllPackageId";
        internal static string Feed_GetDedicatedRecommendedCrowdGroupList => GlobalVariable.AliApi + "/feed/audience/getDedicatedRecommendedCrowdGroupList";
        internal static string Feed_GetDedicatedRecommendedCrowdList => GlobalVariable.AliApi + "/feed/audience/getDedicatedRecommendedCrowdList";
        internal static string Feed_GetPackageByPackageId => GlobalVariable.AliApi + "/feed/audience/getPackageByPackageId";
        internal static string Feed_GetSelectionRecommendedCrowdGroupList => GlobalVariable.AliApi + "/feed/audience/getSelectionRecommendedCrowdGroupList";
        internal static string Feed_GetSelectionRecommendedCrowdList => GlobalVariable.AliApi + "/feed/audience/getSelectionRecommendedCrowdList";
        internal static string Feed_PushPackage => GlobalVariable.AliApi + "/feed/audience/pushPackage";
        internal static string Feed_QueryPackage => GlobalVariable.AliApi + "/feed/audience/queryPackage";
        internal static string Feed_UpdatePackage => GlobalVariable.AliApi + "/feed/audience/updatePackage";
        internal static string Feed_UploadKeywordsFile => GlobalVariable.AliApi + "/feed/audience/uploadKeywordsFile";
        internal static string Feed_UploadNumberFile => GlobalVariable.AliApi + "/feed/audience/uploadNumberFile";
    }

    /// <summary>The campaign routes (Campaign).</summary>
    internal static class AliConst
    {
        internal static string AddCampaign => GlobalVariable.AliApi + "/feed/campaign/addCampaign";
        internal static string DeleteCampaign => GlobalVariable.AliApi + "/feed/campaign/deleteCampaign";
        internal static string GetCampaignByAdGroupId => GlobalVariable.AliApi + "/feed/campaign/getCampaignByAdGroupId";
        internal static string GetCampaignByCampaignId => GlobalVariable.AliApi + "/feed/campaign/getCampaignByCampaignId";
        internal static string GetCampaignIdByAdGroupId => GlobalVariable.AliApi + "/feed/campaign/getCampaignIdByAdGroupId";
        internal static string UpdateAge => GlobalVariable.AliApi + "/feed/campaign/updateAge";
        internal static string UpdateAudience => GlobalVariable.AliApi + "/feed/campaign/updateAudience";
        internal static string UpdateBid => GlobalVariable.AliApi + "/feed/campaign/updateBid";
        internal static string UpdateBidByPercentage => GlobalVariable.AliApi + "/feed/campaign/updateBidByPercentage";
        internal static string UpdateBudget => GlobalVariable.AliApi + "/feed/campaign/updateBudget";
        internal static string UpdateCampaign => GlobalVariable.AliApi + "/feed/campaign/updateCampaign";
        internal static string UpdateConvertfilter => GlobalVariable.AliApi + "/feed/campaign/updateConvertfilter";
        internal static string UpdateDateAndPeriod => GlobalVariable.AliApi + "/feed/campaign/updateDateAndPeriod";
        internal static string UpdateGender => GlobalVariable.AliApi + "/feed/campaign/updateGender";
        internal static string UpdateIntelli => GlobalVariable.AliApi + "/feed/campaign/updateIntelli";
        internal static string UpdateNetworkEnv => GlobalVariable.AliApi + "/feed/campaign/updateNetworkEnv";
        internal static string UpdatePaused => GlobalVariable.AliApi + "/feed/campaign/updatePaused";
        internal static string UpdatePlatform => GlobalVariable.AliApi + "/feed/campaign/updatePlatform";
        internal static string UpdateRegion => GlobalVariable.AliApi + "/feed/campaign/updateRegion";
    }

    /// <summary>The goods order routes (GoodsOrder).</summary>
    internal static class Api
    {
        internal static string GetAllOrder => GlobalVariable.AliApi + "/feed/goodsOrder/getAllOrder";
        internal static string GetAllOrderId => GlobalVariable.AliApi + "/feed/goodsOrder/getAllOrderId";
        internal static string GetOrderByOrderId => GlobalVariable.AliApi + "/feed/goodsOrder/getOrderByOrderId";
    }

    /// <summary>The sign-in host (OAuth) and the product route (Product).</summary>
    internal static class StaticConfig
    {
        internal static string 主机 => GlobalVariable.AliApi;
        internal static string API_PRODUCT_UPDATE_PRODUCT_ON_OR_OFFLINE => GlobalVariable.AliApi + "/feed/product/updateProductOnOrOffline";
    }

    /// <summary>The conversion and SDK calls of AdConvert, looked up by name.</summary>
    internal enum _Aliv3MethodNames
    {
        addAdconvert,
        listAdconvert,
        addSdk,
        listSdk,
    }

    internal static class AliApi
    {
        internal static Dictionary<_Aliv3MethodNames, string> MethodNames => new Dictionary<_Aliv3MethodNames, string>
        {
            { _Aliv3MethodNames.addAdconvert, GlobalVariable.AliApi + "/feed/adconvert/add" },
            { _Aliv3MethodNames.listAdconvert, GlobalVariable.AliApi + "/feed/adconvert/list" },
            { _Aliv3MethodNames.addSdk, GlobalVariable.AliApi + "/feed/sdk/add" },
            { _Aliv3MethodNames.listSdk, GlobalVariable.AliApi + "/feed/sdk/list" },
        };
    }

    /// <summary>The report routes (Report).</summary>
    public partial class Report
    {
        private static string Api_Ad_CampaignGetReport => GlobalVariable.AliApi + "/feed/report/campaignGetReport";
        private static string Api_Ad_AdGroupGetReport => GlobalVariable.AliApi + "/feed/report/adGroupGetReport";
        private static string Api_Ad_CreativeGetReport => GlobalVariable.AliApi + "/feed/report/creativeGetReport";
        private static string Api_Ad_AudienceGetReport => GlobalVariable.AliApi + "/feed/report/audienceGetReport";
        private static string Api_Ad_AppGetReport => GlobalVariable.AliApi + "/feed/report/appGetReport";
        private static string Api_Ad_OcpcpaidGetReport => GlobalVariable.AliApi + "/feed/report/ocpcpaidGetReport";
        private static string Api_Ad_OcpcpayGetReport => GlobalVariable.AliApi + "/feed/report/ocpcpayGetReport";
        private static string Api_OcpcpayAccount_GetReport => GlobalVariable.AliApi + "/feed/ocpcpayAccount/getReport";
        private static string Api_OpenApi_Ali_Feed_Report_Account => GlobalVariable.AliApi + "/openapi/feed/report/account";
        private static string Api_OpenApi_Ali_Feed_Report_GetFile => GlobalVariable.AliApi + "/openapi/feed/report/getFile";
        private static string Api_OpenApi_Ali_Feed_Report_DownloadFile => GlobalVariable.AliApi + "/openapi/feed/report/downloadFile";
        private static string Api_OpenApi_Vympc_GetReport => GlobalVariable.AliApi + "/openapi/vympc/getReport";
    }
}

namespace QuaveNor.Ali.SEM
{
    /// <summary>
    /// The SEM template creative and file routes (SEM/TemplateCreative, SEM/File), made the same way
    /// on the SEM host (Config.ApiSemUrl).
    /// </summary>
    internal static class WebUrl
    {
        internal static string TemplateCreative_AddCreative => Config.ApiSemUrl + "/sem/templateCreative/addCreative";
        internal static string TemplateCreative_DeleteCreative => Config.ApiSemUrl + "/sem/templateCreative/deleteCreative";
        internal static string TemplateCreative_GetAndroidApps => Config.ApiSemUrl + "/sem/templateCreative/getAndroidApps";
        internal static string TemplateCreative_GetCreativeByAdgroupIds => Config.ApiSemUrl + "/sem/templateCreative/getCreativeByAdgroupIds";
        internal static string TemplateCreative_GetCreativeByCreativeIds => Config.ApiSemUrl + "/sem/templateCreative/getCreativeByCreativeIds";
        internal static string TemplateCreative_GetCreativeIdByAdgroupIds => Config.ApiSemUrl + "/sem/templateCreative/getCreativeIdByAdgroupIds";
        internal static string TemplateCreative_GetCreativeTemplates => Config.ApiSemUrl + "/sem/templateCreative/getCreativeTemplates";
        internal static string TemplateCreative_GetIosAppByAppId => Config.ApiSemUrl + "/sem/templateCreative/getIosAppByAppId";
        internal static string TemplateCreative_GetLogos => Config.ApiSemUrl + "/sem/templateCreative/getLogos";
        internal static string TemplateCreative_GetPhones => Config.ApiSemUrl + "/sem/templateCreative/getPhones";
        internal static string TemplateCreative_UpdateCreative => Config.ApiSemUrl + "/sem/templateCreative/updateCreative";
        internal static string TemplateCreative_UploadImageFiles => Config.ApiSemUrl + "/sem/templateCreative/uploadImageFiles";
    }

    internal static class OpenApi
    {
        internal static string File_Download => Config.ApiSemUrl + "/sem/file/download";
    }
}

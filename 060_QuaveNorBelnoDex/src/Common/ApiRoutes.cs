namespace QuaveNor.BelnoDex
{
    // The service routes the request classes post to. The code names only the entries; each route is
    // written in the form of the routes spelt out in Prilarix.SDKV3.BelnoDex.cs (Account:
    // "SERVICE_API/account-service/GetAccount"): "SERVICE_API/", the service the entry's prefix
    // names, and the call as the entry names it. They are placeholders: no address of the service is
    // known (see Common/ApiURL.cs).
    /// <summary>The conversion tracking (AdConvert) routes.</summary>
    internal static class Enums
    {
        internal static readonly string AdConvert_AddAdconvert = "SERVICE_API/adconvert-service/AddAdconvert";
        internal static readonly string AdConvert_AddSdk = "SERVICE_API/adconvert-service/AddSdk";
        internal static readonly string AdConvert_ListAdconvert = "SERVICE_API/adconvert-service/ListAdconvert";
        internal static readonly string AdConvert_ListSdk = "SERVICE_API/adconvert-service/ListSdk";
    }

    /// <summary>The report routes (Report).</summary>
    internal static class Uri
    {
        internal static readonly string RepDownloadFile = "SERVICE_API/report-service/DownloadFile";
        internal static readonly string RepGetAdGroupReport = "SERVICE_API/report-service/GetAdGroupReport";
        internal static readonly string RepGetAppReport = "SERVICE_API/report-service/GetAppReport";
        internal static readonly string RepGetAudienceReport = "SERVICE_API/report-service/GetAudienceReport";
        internal static readonly string RepGetAutoTargetingOpenedReport = "SERVICE_API/report-service/GetAutoTargetingOpenedReport";
        internal static readonly string RepGetAutoTargetingSuggestOpenReport = "SERVICE_API/report-service/GetAutoTargetingSuggestOpenReport";
        internal static readonly string RepGetCampaignReport = "SERVICE_API/report-service/GetCampaignReport";
        internal static readonly string RepGetComponentReport = "SERVICE_API/report-service/GetComponentReport";
        internal static readonly string RepGetCreativeReport = "SERVICE_API/report-service/GetCreativeReport";
        internal static readonly string RepGetFile = "SERVICE_API/report-service/GetFile";
        internal static readonly string RepGetInvalidClick = "SERVICE_API/report-service/GetInvalidClick";
        internal static readonly string RepGetKeywordReport = "SERVICE_API/report-service/GetKeywordReport";
        internal static readonly string RepGetOcpcPaid = "SERVICE_API/report-service/GetOcpcPaid";
        internal static readonly string RepGetOcpcPay = "SERVICE_API/report-service/GetOcpcPay";
        internal static readonly string RepGetOcpcPayAccount = "SERVICE_API/report-service/GetOcpcPayAccount";
        internal static readonly string RepGetQueryReport = "SERVICE_API/report-service/GetQueryReport";
        internal static readonly string RepGetRegionReport = "SERVICE_API/report-service/GetRegionReport";
        internal static readonly string RepGetReport = "SERVICE_API/report-service/GetReport";
        internal static readonly string RepGetVideoReport = "SERVICE_API/report-service/GetVideoReport";
    }

    /// <summary>The material centre routes (Material).</summary>
    internal static class BelnoDexUrlParam
    {
        internal static readonly string SdkdMaterialCopyVideo = "SERVICE_API/material-service/CopyVideo";
        internal static readonly string SdkdMaterialDeleteImage = "SERVICE_API/material-service/DeleteImage";
        internal static readonly string SdkdMaterialDeleteLogo = "SERVICE_API/material-service/DeleteLogo";
        internal static readonly string SdkdMaterialDeleteVideo = "SERVICE_API/material-service/DeleteVideo";
        internal static readonly string SdkdMaterialGetAdConvert = "SERVICE_API/material-service/GetAdConvert";
        internal static readonly string SdkdMaterialGetAllAndroidApps = "SERVICE_API/material-service/GetAllAndroidApps";
        internal static readonly string SdkdMaterialGetAllTargetingPackage = "SERVICE_API/material-service/GetAllTargetingPackage";
        internal static readonly string SdkdMaterialGetAndroidApps = "SERVICE_API/material-service/GetAndroidApps";
        internal static readonly string SdkdMaterialGetAppCategory = "SERVICE_API/material-service/GetAppCategory";
        internal static readonly string SdkdMaterialGetConvertType = "SERVICE_API/material-service/GetConvertType";
        internal static readonly string SdkdMaterialGetCounty = "SERVICE_API/material-service/GetCounty";
        internal static readonly string SdkdMaterialGetCreativeIndustry = "SERVICE_API/material-service/GetCreativeIndustry";
        internal static readonly string SdkdMaterialGetImage = "SERVICE_API/material-service/GetImage";
        internal static readonly string SdkdMaterialGetIndustry = "SERVICE_API/material-service/GetIndustry";
        internal static readonly string SdkdMaterialGetInterest = "SERVICE_API/material-service/GetInterest";
        internal static readonly string SdkdMaterialGetIosAppByAppId = "SERVICE_API/material-service/GetIosAppByAppId";
        internal static readonly string SdkdMaterialGetLogo = "SERVICE_API/material-service/GetLogo";
        internal static readonly string SdkdMaterialGetPhones = "SERVICE_API/material-service/GetPhones";
        internal static readonly string SdkdMaterialGetProvince = "SERVICE_API/material-service/GetProvince";
        internal static readonly string SdkdMaterialGetSite = "SERVICE_API/material-service/GetSite";
        internal static readonly string SdkdMaterialGetVideo = "SERVICE_API/material-service/GetVideo";
        internal static readonly string SdkdMaterialGetVideoCovers = "SERVICE_API/material-service/GetVideoCovers";
        internal static readonly string SdkdMaterialGetVideoFristCover = "SERVICE_API/material-service/GetVideoFristCover";
        internal static readonly string SdkdMaterialGetWordPackage = "SERVICE_API/material-service/GetWordPackage";
        internal static readonly string SdkdMaterialModifyVideoName = "SERVICE_API/material-service/ModifyVideoName";
        internal static readonly string SdkdMaterialRecommend = "SERVICE_API/material-service/Recommend";
        internal static readonly string SdkdMaterialUploadImage = "SERVICE_API/material-service/UploadImage";
        internal static readonly string SdkdMaterialUploadImageFile = "SERVICE_API/material-service/UploadImageFile";
        internal static readonly string SdkdMaterialUploadImages = "SERVICE_API/material-service/UploadImages";
        internal static readonly string SdkdMaterialUploadLogo = "SERVICE_API/material-service/UploadLogo";
        internal static readonly string SdkdMaterialUploadLogoFile = "SERVICE_API/material-service/UploadLogoFile";
        internal static readonly string SdkdMaterialUploadVideo = "SERVICE_API/material-service/UploadVideo";
    }

    /// <summary>The passport (OAuth) and tool (Rank) routes. The token route ends where the query
    /// string that OAuth appends to it begins.</summary>
    internal static class COMMON
    {
        internal static readonly string _tga_passport_auth_token = "SERVICE_API/passport/auth/token?";
        internal static readonly string _tga_toolget_adRankInfo = "SERVICE_API/tool-service/GetAdRankInfo";
    }

    /// <summary>Constant values the request classes send.</summary>
    internal static class Str
    {
        internal static class Constant
        {
            /// <summary>The budget value for "no limit" (Account.AccountInfoType.budget holds either a
            /// number or "none").</summary>
            internal const string UNLIMITED = "none";
        }
    }

    /// <summary>The promotion component routes: each request class of Component posts to the entry
    /// named after it with "Model".</summary>
    public partial class Component
    {
        internal static readonly string AddComponentModel = "SERVICE_API/component-service/AddComponent";
        internal static readonly string DeleteComponentModel = "SERVICE_API/component-service/DeleteComponent";
        internal static readonly string GetComponentByComponentIdsModel = "SERVICE_API/component-service/GetComponentByComponentIds";
        internal static readonly string GetComponentIdByAdgroupIdsModel = "SERVICE_API/component-service/GetComponentIdByAdgroupIds";
        internal static readonly string GetComponentIdByCampaignIdsModel = "SERVICE_API/component-service/GetComponentIdByCampaignIds";
        internal static readonly string GetComponentSwitchByCampaignIdsModel = "SERVICE_API/component-service/GetComponentSwitchByCampaignIds";
        internal static readonly string GetComponentTemplatesModel = "SERVICE_API/component-service/GetComponentTemplates";
        internal static readonly string UpdateComponentModel = "SERVICE_API/component-service/UpdateComponent";
        internal static readonly string UpdateComponentSwitchByCampaignIdsModel = "SERVICE_API/component-service/UpdateComponentSwitchByCampaignIds";
    }

    /// <summary>HTTP header values the request classes send (OAuth).</summary>
    internal static class HTTP
    {
        internal const string CONTENTTYPE_JSON = "application/json";
    }
}

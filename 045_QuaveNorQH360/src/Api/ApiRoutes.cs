namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// The keyword routes that KeywordService posts to. The code names only the constants; each
    /// route is the object and the name of the service method that posts to it, in the form of the
    /// routes written out in the other services ("creative/getIdListByGroupId").
    /// </summary>
    internal static class SdkApi
    {
        internal const string keywordAddUrl = "keyword/add";
        internal const string keywordUpdateUrl = "keyword/update";
        internal const string keywordDeleteByIdListUrl = "keyword/deleteByIdList";
        internal const string keywordGetIdListByGroupIdUrl = "keyword/getIdListByGroupId";
        internal const string keywordGetInfoByIdListUrl = "keyword/getInfoByIdList";
        internal const string keywordGetChangedIdListUrl = "keyword/getChangedIdList";
    }

    /// <summary>
    /// The phone sub-link routes that MobileService posts to, made the same way as SdkApi.
    /// </summary>
    internal static class UrlPath
    {
        internal const string MobileSublinkPhonBulkAdd = "mobileSublink/addPhone";
        internal const string MobileSublinkPhonBulkUpdate = "mobileSublink/updatePhone";
        internal const string MobileSublinkPhoneGetPhoneInfByGroupIdList = "mobileSublink/getPhoneInfoByGroupIdList";
        internal const string MobileSublinkPhoneGetPhoneInfByIdList = "mobileSublink/getPhoneInfoByIdList";
        internal const string MobileSublinkPhoneDeleteByIdList = "mobileSublink/deletePhoneByIdList";
    }
}

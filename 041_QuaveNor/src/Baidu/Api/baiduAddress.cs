namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// Service paths that the services put in front of a method name, in the form AccountService
    /// writes in full ("/json/sms/service/{Service}/{method}").
    /// </summary>
    internal static class baiduAddress
    {
        internal const string CampaignService = "/json/sms/service/CampaignService";
        // IndustryUrlService's calls
        internal const string IndustryUrlService = "/json/sms/service/IndustryUrlService";
    }
}

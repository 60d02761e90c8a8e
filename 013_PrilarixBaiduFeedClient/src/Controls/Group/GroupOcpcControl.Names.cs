namespace QuaveNor
{
    /// <summary>
    /// Written for 013 GroupOcpcControl, which opens the account's conversion page as
    /// HttpConstants.Page_BaiduStudio_Convert + accountId.
    /// </summary>
    internal static class HttpConstants
    {
        // A choice: the feed toolbox page that 042 CampaignFeedService names; the account id is appended.
        internal const string Page_BaiduStudio_Convert = "https://fengchao.baidu.com/nirvana/main.html#/toolbox/system?device=feed&userid=";
    }
}

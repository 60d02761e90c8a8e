namespace Prilarix.TouTiao.Client.SmartAdd
{
    /// <summary>
    /// The SmartAdd resource texts 065 SmartAddIdeaTagItem reads, which no part holds: the idea tag's
    /// name prefix and the industry picker's title (values are a choice).
    /// </summary>
    internal static class SmartAdds
    {
        internal static string v_SmallTitle => "创意标签";

        internal static string v_IndustryID => "创意分类";
    }
}

namespace QuaveNor.Tencent
{
    using System.Runtime.CompilerServices;

#pragma warning disable 1591, 0436, 0162, 0219
#pragma warning restore 1591, 0436, 0162, 0219

    public class serviceBaisc
    {
        /// <summary>
        /// The URL template that ApiUtil.MyDoService fills: the path goes after the Config.ApiHost
        /// setting, then {0} takes the token, {1} the timestamp and {2} the nonce. It ends in "&amp;"
        /// so that a query string param such as "account_id=1" follows it directly.
        /// </summary>
        internal static string GetUrl(string path)
        {
            return Config.ApiHost.TrimEnd('/') + "/" + path.TrimStart('/') + "?access_token={0}&timestamp={1}&nonce={2}&";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string BuildPagedQuery(string accessToken, string startDate)
        {
            // endDate, page and page_size are fixed. For token abc and startDate S this gives
            // access_token=abc&startDate=S&endDate=1&pageInfo.page=1&pageInfo.page_size=50. The
            // values are not URL-escaped.
            return @"access_token=" + string.Format(@"{0}&startDate={1}&endDate={2}&pageInfo.page={3}&pageInfo.page_size={4}", accessToken, startDate, @"1", @"1", @"50");
        }
    }
}

/*
 * Holds the remote API base addresses, the endpoint paths built from them and a per-minute request
 * count.
 */
namespace Prilarix.Login.V3.Sogou
{
    public class Config
    {
        public const string SogouHost = "https://xuriapi.p4p.sogou.com";
        public const string ApiHost = "https://xuriapi.p4p.sogou.com/api/v2/";
        internal static readonly string ServiceUrl = ApiHost + "account/account_report/";
        internal static string AccessKey = ApiHost + "content/";

        /// <summary>
        /// 1分钟内请求的次数
        /// </summary>
        public static int APICountPerminute = 7;
    }
}

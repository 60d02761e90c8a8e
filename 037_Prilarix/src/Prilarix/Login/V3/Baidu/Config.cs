/*
 * Holds Baidu API base URLs as string constants for SMS, the SMS service, feed, feed v1 and
 * Tongji; it only stores addresses and builds no requests.
 */
namespace Prilarix.Login.V3.Baidu
{
    public class Config
    {
        public const string ApiSmsUrl = "https://api.baidu.com/json/sms/";

        /// <summary>
        /// 信息流
        /// </summary>
        public const string ApiFeedUrl = "https://api.baidu.com/json/feed/";

        public const string ApiSmsUrlService = "https://api.baidu.com/json/sms/service/";
        public const string ApiFeedUrlV1 = "https://api.baidu.com/json/feed/v1/";
        public const string ApiTongjiUrl = "https://api.baidu.com/json/tongji/v1";

    }
}

/*
 * Holds the base address used for version 2 open API requests.
 */
using Sdk.Endpoints;

namespace Prilarix.Login.V3.Toutiao
{
    public class Config
    {
        // 巨量引擎API请求地址
        public const string ApiRequestUrlv2 = "https://ad.oceanengine.com/open_api/2/";
    }
}

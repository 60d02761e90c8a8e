using System.Net;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Feed
{
    /// <summary>
    /// 请求配置文件
    /// </summary>
    public partial class Config
    {
        /// <summary>
        /// 请求超时时间 默认30秒
        /// </summary>
        public static int TimeOut = 1000 * 30;

        /// <summary>
        /// 是否使用系统代理
        /// </summary>
        public static bool IsSysProxy = false;

        /// <summary>
        /// 系统代理
        /// </summary>
        public static IWebProxy Proxy = null;

        /// <summary>
        /// 接口地址（以 / 结尾，服务名和方法名接在其后）
        /// </summary>
        public static string ApiHost = "https://api.baidu.com/json/feed/v1/";
    }
}

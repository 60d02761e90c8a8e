using System;
using System.Net;

namespace QuaveNor.QH360
{
    public class Config
    {
        /// <summary>
        /// Static settings are shared by every client in the process; changing them affects all
        /// later requests.
        /// </summary>
        public static string ApiKey { get; set; } = "YOUR_API_KEY";

        public static string ApiSecretID { get; set; } = "YOUR_API_SECRET";

        public static string AppId { get; set; } = "YOUR_APP_ID";

        /// <summary>
        /// Request timeout in milliseconds, 60000 being one minute.
        /// </summary>
        public static int TimeOut = 60000;

        /// <summary>
        /// The scheme and host that serviceBaisc.BuildUrl puts in front of every service path.
        /// </summary>
        public static string ApiHost { get; set; } = "https://api.e.360.cn";

        /// <summary>
        /// 是否用系统代理
        /// </summary>
        public static bool IsSysProxy = false;
        /// <summary>
        /// 代理地址
        /// </summary>
        public static IWebProxy Proxy = null;
        /// <summary>
        /// access token出错
        /// <para>参数1:https 状态码</para>
        /// <para>参数2:错误码e.g.104 </para>
        /// <para>参数3:0-未缓存,1-已刷新,2-用户已失效</para>
        /// </summary>
        public static Func<int, long, long, string> VailTokenError { get; set; }
    }
}

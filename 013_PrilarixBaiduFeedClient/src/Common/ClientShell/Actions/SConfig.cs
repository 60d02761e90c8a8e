/*
 * Plain data holders. HandleUpdateSession fills ResSession from JSON, and MUserCache receives the
 * user name and ids from StartupHandler's client_user start parameter.
 */
namespace Prilarix.Baidu.Feed.Client.Common.ClientShell.Actions
{
    public class ResSession
    {
        /// <summary>
        /// 请求检验
        /// </summary>
        public string Accesstoken { get; set; }
        /// <summary>
        /// 允许访问的
        /// </summary>
        public string SessionID { get; set; }


    }
}

namespace Prilarix.Baidu.Feed.Client.Common.ClientShell
{
    /// <summary>
    /// 用户缓存账户参数
    /// </summary>
    public class MUserCache
    {
        public long Uid { get; set; }
        public int UMid { get; set; }
        public string UName { get; set; }

    }
}

using QuaveNor;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Web;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// 返回的AM控件的Token类型
    /// </summary>
    public enum EAMToken
    {
        /// <summary>
        /// 不使用AM控件
        /// </summary>
        None = 0,
        /// <summary>
        /// 返回Token码
        /// </summary>
        Token = 1,
        /// <summary>
        /// 返回AccessToken
        /// </summary>
        AccessToken = 2,
        /// <summary>
        /// 快速登录
        /// </summary>
        Logon = 3,
        /// <summary>
        /// 快速登录并返回AccessToken
        /// </summary>
        LogonAccessToken = 4,
        /// <summary>
        /// 返回 slctrack 和 ac_pvid 来追踪广告被点击的来源。
        /// </summary>
        /// <remarks>
        /// 使用方式及更多信息参考 alimama/, 返回 slctrack 和 ac_pvid 来追踪广告被点击的来源。
        /// </remarks>
        AesTracking = 5
    };
}

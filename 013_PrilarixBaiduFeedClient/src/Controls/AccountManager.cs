using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Written from its caller (LeftGuideTree's add-account button), in the form the other clients
    /// use: it opens the authorisation page for Baidu feed accounts; the account itself comes back
    /// through the shell's AddAcc event.
    /// </summary>
    internal static class AccountManager
    {
        /// <summary>
        /// 添加账户（百度信息流授权）
        /// </summary>
        internal static bool ShowAddAccount()
        {
            return WebLoginManager.ConfirmAuthShow(QuaveNor.Ellanix.V4.Auth.GetWebLoginSkipUrl(QuaveNor.EPlatform.BaiduFeed), EPlatform.BaiduFeed);
        }
    }
}

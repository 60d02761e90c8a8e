/*
 * Declares two data holders for the login flow and nothing else. RequestResult bundles an integer
 * state, an HTML body and an absolute URI. MAuthAccountResponse extends MAuthResultFalure with the
 * account fields described on each property.
 */
using log4net;
using System.Web;
using Prilarix.Control;
using static QuaveNor.Ellanix.Auth;
using Prilarix.SDKV3.Ellanix;
using Prilarix.Login.V3.BelnoDex.Model;
using System.Windows;

namespace Prilarix.Login.V3.BelnoDex
{
    /// <summary>
    /// Has no logic; callers set and read all three properties directly.
    /// </summary>
    public class RequestResult
    {
        public int State { get; set; }

        public string Html { get; set; }

        public string AbsoluteUri { get; set; }
    }

    /// <summary>
    /// Inherits whatever MAuthResultFalure defines and adds only the properties below. AccRole uses
    /// the numeric codes listed on it.
    /// </summary>
    public class MAuthAccountResponse : MAuthResultFalure
    {
        /// <summary>
        /// 终端角色 1-教师；2-学生；3-家长
        /// </summary>
        public int AccRole { get; set; }

        /// <summary>
        /// 渠道APPKey，登录时回传，用于建立渠道和用户的唯一标识
        /// </summary>
        public string APPKey { get; set; }

        /// <summary>
        /// 账户token
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// 账户id，外部cms对应的用户账户id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 家长id
        /// </summary>
        public long ParentId { get; set; }

        /// <summary>
        /// 登录的账户名（展示用）
        /// </summary>
        public string AccountName { get; set; }
    }
}

using System;

namespace Prilarix.Login.V3
{
    /// <summary> 登录账户请求对象 </summary>
    public class MLoginAccountRequest
    {
        /// <summary>
        /// CanChangeAccount defaults to true; IsReLogin and the other fields start at their type
        /// defaults.
        /// </summary>
        public MLoginAccountRequest()
        {
            this.CanChangeAccount = true;
        }

        /// <summary> 登录的角色类型 </summary>
        public ELogonAccountRole AccRole { get; set; }

        public long AccountId { get; set; }

        /// <summary> 登录名 </summary>
        public String LoginName { get; set; }

        /// <summary> 登录密码 </summary>
        public String LoginPassword { get; set; }

        public string AccessToken { get; set; }

        /// <summary> 是否可以切换账户 </summary>
        public bool CanChangeAccount { get; set; }

        /// <summary> 是否为重连 </summary>
        public bool IsReLogin { get; set; }

        public object Tag { get; set; }
        public string OauthUrl { get; set; }
        public string AppKey { get; set; }

        /// <summary>
        /// This is a public field with no default, so it stays null unless the caller sets it.
        /// </summary>
        public Func<MLoginAccountResponse, LoginResult> LoginedCallback;
    }
}

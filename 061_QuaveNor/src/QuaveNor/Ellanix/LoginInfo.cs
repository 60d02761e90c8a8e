using System;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// One platform account's sign-in data, built by Auth.GetLoginInfo from the cached account
    /// token and handed to Login, the per-platform token handlers and User.ResetToken.
    /// </summary>
    [Serializable]
    public class LoginInfo
    {
        /// <summary>平台</summary>
        public EPlatform Plat { get; set; }

        /// <summary>账户ID</summary>
        public long AccountId { get; set; }

        /// <summary>账户名</summary>
        public string UserName { get; set; }

        /// <summary>密码</summary>
        public string Password { get; set; }

        /// <summary>令牌</summary>
        public string Token { get; set; }

        /// <summary>1: 代理商下的账户</summary>
        public int AccRole { get; set; }

        /// <summary>代理商ID</summary>
        public long ParId { get; set; }

        /// <summary>代理商名称</summary>
        public string ParName { get; set; }

        public string AppKey { get; set; }

        public int AR { get; set; }

        public string APK { get; set; }
    }
}

/*
 * Holds the user name, password and tokens of a Baidu login as settable strings, and builds its
 * string form and hash code from them.
 */
using System;

namespace Prilarix.Login.V3.Baidu.Api
{
    /// <summary>
    /// 百度登录的认证实体
    /// </summary>
    public class AuthBaidu
    {
        //用户名
        public string UserName { get; set; }
        //密码
        public string Password { get; set; }
        //token
        public string Token { get; set; }
        public string Target { get; set; }
        public string AccessToken { get; set; }

        public string SessionToken { get; set; }

        public override string ToString()
        {
            // Null parts join as empty text, so UserName "a", Password "b", Token "c" and a null
            // SessionToken give "a(bc".
            return UserName + "(" + Password + Token + SessionToken;
        }
        /// <summary>
        /// The hash follows the ToString text, while Equals keeps the inherited reference
        /// comparison.
        /// </summary>
        public override int GetHashCode() => ToString()?.GetHashCode() ?? 0;
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
    }


}

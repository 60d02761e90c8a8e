/*
 * Carries an account id, user name, password and access token together as the parameters this API
 * layer needs.
 */
using System.Web;

namespace Prilarix.Login.V3.Tencent.Api
{
    public class AuthTencent
    {
        #region 访问必须参数
        public long AccountId { get; set; }
        /// <summary>
        /// 账号名称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 帐户密码
        /// </summary>
        public string Password { get; set; }
        public string AccessToken { get; set; }
        #endregion
    }
}

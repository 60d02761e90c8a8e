/*
 * Holds one account's credentials and access token, and `GetAuth` wraps them in an `AuthHeader`
 * whose form depends on `ParId`.
 */
using Prilarix.Common;

namespace QuaveNor.Lanmenia
{
    public class AuthHuichuan : Interface.IAuth
    {
        public EAuthStatus State { get; set; }
        public long ParId { get; set; }
        public long AccountId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string AccessToken { get; set; }

        #region IAuth 成员

        public object GetAuth()
        {
            // A positive `ParId` builds the short header without `Password`.
            if (ParId > 0)
            {
                return new AuthHeader(AccountId, AccessToken, Username);
            }

            return new AuthHeader(AccountId, Username, Password, AccessToken, "");
        }
        #endregion
    }
}

/*
 * Holds one Sogou account's credentials and login state, and GetAuth builds a fresh AuthHeader
 * from them on every call.
 */
using QuaveNor.Interface;
using QuaveNor.Sogou.Api;

namespace QuaveNor.Sogou
{
    public class AuthSogou : IAuth
    {
        public EAuthStatus State { get; set; }

        public long AccountId { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
        /// <summary>
        /// Kept as a plain int and cast to the ETokenType enum only when the header is built.
        /// </summary>
        public int ETokenType { get; set; }

        public object GetAuth()
        {
            return new AuthHeader(AccountId, Username, Password, (ETokenType)ETokenType);
        }
    }
}

/*
 * Holds one Tencent account's login data; GetAuth packs its account id and access token into the
 * header API calls use.
 */
using QuaveNor.Interface;

namespace QuaveNor.Tencent
{
    public class AuthTencent : IAuth
    {
        public EAuthStatus State { get; set; }
        public long AccountId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public string AccessToken { get; set; }

        public object GetAuth()
        {
            return new AuthHeader(AccountId, AccessToken);
        }
    }
}

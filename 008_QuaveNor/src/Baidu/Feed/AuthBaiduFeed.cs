/*
 * Holds one account's credentials and, through GetAuth, packs them into a header object for
 * requests.
 */
namespace QuaveNor.Baidu.Feed
{
    public class AuthBaiduFeed : QuaveNor.Interface.IAuth
    {
        public QuaveNor.EAuthStatus State { get; set; }
        public string Username { get; set; } = null;
        public string Password { get; set; } = null;
        public string Token { get; set; } = null;
        public string Target { get; set; }
        public string AccessToken { get; set; }
        public string SessionToken { get; set; }
        public object GetAuth()
        {
            // A fresh AuthHeader is built on every call from the current values, and State is not
            // copied into it.
            return (new AuthHeader()
            {
                Username = this.Username,
                Password = this.Password,
                Token = this.Token,
                Target = this.Target,
                AccessToken = this.AccessToken,
                SessionToken = this.SessionToken
            });
        }
    }
}

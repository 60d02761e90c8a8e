/*
 * Holds the token, and optionally the account id, that ApiUtil formats into URLs, passes to the
 * refresh callback and overwrites.
 */
namespace QuaveNor.Tencent
{
    public class AuthHeader
    {
        public AuthHeader(long accountId, string aToken)
        {
            this.accountId = accountId;
            AccessToken = aToken;
        }
        public AuthHeader(string aToken)
        {
            AccessToken = aToken;
        }
        public long accountId { get; set; }
        public string AccessToken { get; set; }
    }
}

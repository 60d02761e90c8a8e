namespace QuaveNor.Kuaishou
{
    public class Base
    {
        public static AuthHeader getAuthHeader(long accid)
        {
            // The header also carries the account id as accountId. It is null when no token is
            // stored.
            var token = Prilarix.Data.User.GetAccountToken((int)EPlatform.KuaiShou, accid);
            if (token == null) return null;
            return new AuthHeader
            {
                accessToken = token.AToken,
                accountId = accid
            };
        }
    }
}

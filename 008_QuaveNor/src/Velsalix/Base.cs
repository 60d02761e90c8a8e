/*
 * Builds the Velsalix request header from the AToken stored under platform id 3 for the account,
 * with a constant ClientTarget. It returns null when nothing is stored.
 */
using Prilarix.Data;

namespace QuaveNor.Velsalix
{
    public class Base
    {
        /// <summary>
        /// 获取请求头
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        internal static AuthHeader GetAuthHeader(long accountId)
        {
            var token = QuaveNor.Ellanix.User.GetAccountToken(3, accountId);
            if (token == null) return null;
            return new AuthHeader()
            {
                ClientTarget = "YOUR_CLIENT_TARGET",
                Token = token.AToken
            };
        }
    }
}

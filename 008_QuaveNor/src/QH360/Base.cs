/*
 * Builds the Qh360 request header from the AToken stored under platform id 1 for the account. It
 * returns null when nothing is stored, so callers must check before use.
 */
using Prilarix.Data;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 基类
    /// </summary>
    public class Base
    {
        /// <summary>
        /// 获取访问头
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        internal static AuthHeader GetAuthHeader(long accountId)
        {
            var token = QuaveNor.Ellanix.User.GetAccountToken(1, accountId);
            if (token == null) return null;
            return new AuthHeader()
            {
                accessToken = token.AToken
            };
        }
    }
}

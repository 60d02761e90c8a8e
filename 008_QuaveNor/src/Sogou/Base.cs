/*
 * Builds a Sogou AuthHeader from the account's stored login name and password rather than its
 * token, with the requested token type. It returns null when no token record exists for the
 * account.
 */
using Prilarix.Common;
using Prilarix.Data;

namespace QuaveNor.Sogou
{
    /// <summary>
    /// 基類
    /// </summary>
    public class Base
    {
        /// <summary>
        /// 获取访问头部
        /// </summary>
        /// <param name="accountId">账户id</param>
        /// <param name="tokenType"></param>
        internal static AuthHeader GetAuthHeader(long accountId, ETokenType tokenType = default(ETokenType))
        {
            QuaveNor.Ellanix.Model.MAccountTokenItem dbitem = QuaveNor.Ellanix.User.GetAccountToken((int)EPlatform.Sogou, accountId);
            if (dbitem == null) return null;

            return new AuthHeader(accountId, dbitem.LoginName, dbitem.LoginPwd, tokenType);
        }
    }
}

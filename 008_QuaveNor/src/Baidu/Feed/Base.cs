/*
 * Builds request and response headers for BaiduFeed calls. CreateAuthHeader turns the stored
 * account token into an AuthHeader, or returns null when no account exists; CreateDefaultResHeader
 * builds the failed response whose message says the account was not found. getIndex locates the
 * database index for the account.
 */
using Prilarix.Data;
using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;

namespace QuaveNor.Baidu.Feed
{
    public class Base
    {
        #region 公共

        internal static AuthHeader CreateAuthHeader(long accountId)
        {
            //获取账户
            MAccountTokenItem xMAccount = Prilarix.Data.User.GetAccountToken((int)EPlatform.BaiduFeed, accountId);
            if (xMAccount == null)
            {
                // Returns null instead of a header, so callers must check before sending.
                return null;
            }

            //获取凭证(推广API授权)
            var authHeader = new AuthHeader()
            {
                Username = xMAccount.AccName,
                Password = xMAccount.LoginPwd,
                Token = QuaveNor.BaiduTokenManager.BaiduToken
            };
            return authHeader;
        }

        internal static ResHeader CreateDefaultResHeader()
        {
            return CreateResHeader(-1, "找不到对应的账户信息");
        }

        internal static ResHeader CreateResHeader(int id, string message)
        {
             var resHeader = new ResHeader();
            // The one failure entry repeats the message that desc also carries.
            resHeader.failures = new ResFailure[] { new ResFailure() { code = id, fleave = message } };
            resHeader.status = 0;
            resHeader.desc = message;
            return resHeader;
        }

        protected static Prilarix.Data.V3.DBIndex getIndex(long accountId)
        {
            // The user ids come from the current user cache, so the index depends on who is signed
            // in.
            return Prilarix.Data.Feed.GetIndex(Prilarix.Data.User.GetUserCache().UmainId, Prilarix.Data.User.GetUserCache().UserId, (int)EPlatform.BaiduFeed, accountId);
        }

        #endregion
    }
}

/*
 * Looks up stored account credentials to build an AuthHeader, and fetches an account's DBIndex
 * using the cached user's main and user ids.
 */
using Prilarix.Data;

namespace QuaveNor.Lanmenia
{
    public class Base
    {
        public static AuthHeader getAuthHeader(long accid) 
        {
            QuaveNor.Ellanix.Model.MAccountTokenItem model = Prilarix.Data.User.GetAccountToken(8, accid);
            // With no stored token for the account, callers get null instead of a header.
            if (model == null)
                return null;
            
            return new AuthHeader(accid, model.AccName, model.LoginPwd, model.AToken, "");
        }

        #region 索引相关

        /// <summary>
        /// 获取指定主平台主用户给定创意的推广账户索引
        /// </summary>
        /// <param name="accountId">账户编号</param>
        /// <returns></returns>
        protected static Prilarix.Data.V3.DBIndex getIndex(long accountId)
        {
            // Both ids come from the current user cache.
            return Prilarix.Data.Feed.GetIndex(Prilarix.Data.User.GetUserCache().UmainId, Prilarix.Data.User.GetUserCache().UserId, 8, accountId);
        }

        #endregion
    }
}

/*
 * Tencent helpers that pass code 4. One builds an auth header from the stored account token, or
 * returns null if none exists. The other looks up the feed index for the cached user and account.
 */
using Prilarix.Data;
using QuaveNor.Ellanix;
using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent
{
    public class Base
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AuthHeader GetAuthHeader(long accountId)
        {
			QuaveNor.Ellanix.Model.MAccountTokenItem ma = Prilarix.Data.User.GetAccountToken(4, accountId);
            if (ma == null)
                return null;

            return new AuthHeader(accountId, ma.AToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Prilarix.Data.V3.DBIndex getIndex(long accountId)
        {
            return Prilarix.Data.Feed.GetIndex(Prilarix.Data.User.GetUserCache().UmainId, Prilarix.Data.User.GetUserCache().UserId, 4, accountId);
        }
    }
}

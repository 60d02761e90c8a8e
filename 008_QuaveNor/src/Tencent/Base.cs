using Prilarix.Data;
using QuaveNor.Ellanix;
using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent
{
    /// <summary>
    /// Same helpers as the other platform base, keyed on platform code 4.
    /// </summary>
    public class Base
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AuthHeader GetAuthHeader(long accountId)
        {
			// Platform code 4 must match the one used in getIndex below.
			MAccountTokenItem ma = User.GetAccountToken(4, accountId);
            if (ma == null)
                return null;

            return new AuthHeader(accountId, ma.AToken);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static DBIndex getIndex(long accountId)
        {
            return Feed.GetIndex(User.UmainId, User.UserId, 4, accountId);
        }
    }
}

/*
 * Toutiao counterparts of the same helpers, passing code 6 and taking the token from
 * QuaveNor.Ellanix.User. EvaluateStatus adds a way to reduce a batch of per-item results to one
 * status.
 */
using Prilarix.Data;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao
{
    public class Base
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AuthHeader GetAuthHeader(long accountId)
		{
			var ma = QuaveNor.Ellanix.User.GetAccountToken(6, accountId);

            if (ma == null)
                return null;
            else
                return new AuthHeader(accountId, ma.AToken);

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Prilarix.Data.Status EvaluateStatus(List<Result.Data> results, int expectedCount)
        {

            if (results == null)
                return Status.error;

            // Items with code 0 count as successes. A null list or no successes gives error,
            // exactly expectedCount gives success, and any other count gives partial. For example,
            // 3 of 5 is partial, and so are 6 successes against 5 expected.
            List<Result.Data> list = results.FindAll(item => item.code == 0);

            if (list == null || list.Count == 0)
                return Status.error;

            if (list.Count == expectedCount)
                return Status.success;
            else
                return Status.partial;

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static Prilarix.Data.V3.DBIndex getIndex(long accountId)
        {
            return Prilarix.Data.Feed.GetIndex(Prilarix.Data.User.GetUserCache().UmainId, Prilarix.Data.User.GetUserCache().UserId, 6, accountId);
        }
    }
}

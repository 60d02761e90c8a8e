/*
 * Decides whether a video material may be delivered into an account. CanDeliverVideo first
 * requires both ids to resolve to the same non-empty company name, then rejects the video if its
 * MD5 already exists in the target account. Company names come from the local Account table on the
 * database that DBKeyHelper.GetDBIndex picks from the id. When no row is found, they come from
 * QuaveNor.Feed.Lanmenia.Account.Info instead.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Common
{
    internal class AccountMaterialHelper
    {
        static ConcurrentDictionary<long, long> m_UserIdCache = new ConcurrentDictionary<long, long>();
        /// <summary>
        /// 两个账户的公司名称是否相等
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool IsSameCompany(long a, long b)
        {
            string aCompanyNameFrom = GetCompanyName(a);
            string aCompanyNameTo = GetCompanyName(b);

            if (aCompanyNameFrom != "" && aCompanyNameTo != "" && aCompanyNameFrom == aCompanyNameTo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static long GetUserId(long a)
        {
            var aQuery = Prilarix.Data.V3.HuiChuan.Account.Select(Prilarix.Data.V3.HuiChuan.Account.UserId);
            aQuery.WhereBuilder = Prilarix.Data.V3.HuiChuan.Account.AccountId == a;
            // The database index is derived from the account id itself, so every query for the
            // same id reads from the same database.
            var aValue = aQuery.ExecuteScalar(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(a));
            // A null scalar means no local row, and only then is the remote account info
            // consulted.
            if (aValue == null)
            {
                var aResult = QuaveNor.Feed.Lanmenia.Account.Info(a);
                if (aResult.Data != null)
                {
                    return aResult.Data.UserId.GetValueOrDefault();
                }
            }

            return Prilarix.Common.MyConvert.ToLong(aValue, 0L);
        }

        /// <summary>
        /// 获取账户的公司名称
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private static string GetCompanyName(long a)
        {
            var aQuery = Prilarix.Data.V3.HuiChuan.Account.Select(Prilarix.Data.V3.HuiChuan.Account.CompanyName);
            aQuery.WhereBuilder = Prilarix.Data.V3.HuiChuan.Account.AccountId == a;
            var aValue = aQuery.ExecuteScalar(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(a));
            // Only a missing row triggers the remote lookup; a row that is found is used as it
            // stands, even when its name is empty.
            if (aValue == null)
            {
                var aResult = QuaveNor.Feed.Lanmenia.Account.Info(a);
                if (aResult?.Data != null)
                {
                    return aResult.Data.CompanyName ?? "";
                }
            }

            // A null result from both sources becomes "", which IsSameCompany treats as an unknown
            // company.
            return aValue?.ToString() ?? "";
        }

        /// <summary>
        /// 素材当前账户中是否存在相同视频
        /// </summary>
        /// <param name="aHostUserId"></param>
        /// <param name="aAcountId"></param>
        /// <param name="aVid"></param>
        /// <returns></returns>
        public static bool IsExistSameVideo(long aHostUserId, long aAcountId, long aVid)
        {
            // Only the first MD5 detail returned for the video is checked; a null response or an
            // empty list leaves aMD5s null and the method answers false.
            var aMD5s = QuaveNor.Feed.Lanmenia.Material.GetVideoMd5Detail(QuaveNor.Auth.GetAuth(Prilarix.Common.EPlatform.HuiChuan, aHostUserId), aVid)?.FirstOrDefault();
            if (aMD5s == null)
            {
                return false;
            }

            // The matching account id, account name and title come back through out parameters,
            // but only the boolean result is used here.
            if (Prilarix.HuiChuan.Client.Common.MaterialStyleHelper.IsExistVideoByMd5(aAcountId, aMD5s.Md5, out long? aResultAcountId, out string aAcountName, out string aTitle))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 可调用去投放素材
        /// </summary>
        /// <param name="aHostUserId"></param>
        /// <param name="aAcountId"></param>
        /// <param name="aVid"></param>
        /// <returns></returns>
        public static bool CanDeliverVideo(long aHostUserId, long aAcountId, long aVid)
        {
            // The company check runs first, so the MD5 lookup and its remote calls happen only
            // when both ids share a company name.
            if (!IsSameCompany(aHostUserId, aAcountId))
            {
                return false;
            }
            else
            {
                return !IsExistSameVideo(aHostUserId, aAcountId, aVid);
            }
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using DBKeyHelper = Prilarix.Baidu.Feed.DBKeyHelper;

namespace Prilarix.Data.V3
{
    public partial class BaiduFeed
    {
        /// <summary>
        /// Written from its callers (013 ModuleCopyGroup): a copy carries crowd and targeting
        /// packages across accounts by name; these read the names of an account's ids and the id
        /// that bears the same name in another account.
        /// </summary>
        public static class IDMapping
        {
            /// <summary> The names of the account's crowd packages with these ids. </summary>
            public static List<string> IdsTransform(long accountId, List<long> ids)
            {
                var command = MaterialBfCrowdPackage.Select(MaterialBfCrowdPackage.GroupName);
                command.WhereBuilder = MaterialBfCrowdPackage.GroupId == ids.ToArray();
                var rows = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, accountId))?.Read();
                return rows == null ? new List<string>() : rows.Select(row => row[MaterialBfCrowdPackage.GroupName].ToString()).ToList();
            }

            /// <summary> The id of the target account's crowd package named as the source's; null when none. </summary>
            public static string TarIdTransform(long sourceAccountId, long targetAccountId, string id)
            {
                var names = IdsTransform(sourceAccountId, new List<long> { Prilarix.Common.MyConvert.ToLong(id, 0L) });
                if (names.Count == 0)
                {
                    return null;
                }
                var command = MaterialBfCrowdPackage.Select(MaterialBfCrowdPackage.GroupId);
                command.WhereBuilder = MaterialBfCrowdPackage.GroupName == names[0];
                return command.ExecuteScalar(DBKeyHelper.GetTableIndex(9, targetAccountId))?.ToString();
            }

            /// <summary> The name of the account's targeting package with this id; null when none. </summary>
            public static string QueryNameUseIdKey(long accountId, long atpFeedId) => Prilarix.Baidu.Feed.Client.CommonFunction.GetAudiencePackageName(accountId, atpFeedId);
        }
    }
}

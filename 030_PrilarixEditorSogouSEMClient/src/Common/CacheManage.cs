// The account settings AccountControl reads before an edit, which it names CacheManage and no file
// held: written from its callers, on the Sogou account table (029 BAccount.GetAccountReader), where
// the region target and the excluded IPs stand as JSON lists.
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public static class CacheManage
    {
        public static RegionEditModel GetRegions(long aAccId)
        {
            RegionEditModel model = new RegionEditModel();
            var reader = BAccount.GetAccountReader(aAccId, Prilarix.Data.V3.Sem.Account.RegionType, Prilarix.Data.V3.Sem.Account.RegionTarget);
            if (reader != null)
            {
                model.rtype = MyConvert.ToInt(reader.Value[Prilarix.Data.V3.Sem.Account.RegionType]);
                model.regions = MyJson.Deserialize<List<int>>((string)reader.Value[Prilarix.Data.V3.Sem.Account.RegionTarget])?.ToArray();
            }
            return model;
        }

        public static List<string> GetIPExclude(long aAccId)
        {
            var reader = BAccount.GetAccountReader(aAccId, Prilarix.Data.V3.Sem.Account.ExcludeIp);
            List<string> ips = reader == null ? null : MyJson.Deserialize<List<string>>((string)reader.Value[Prilarix.Data.V3.Sem.Account.ExcludeIp]);
            return ips ?? new List<string>();
        }
    }
}

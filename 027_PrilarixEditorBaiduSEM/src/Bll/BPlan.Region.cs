// BPlan's two region reads, which 028 Target Region calls (the rest of BPlan.PriceRegion waits on gaps of its own).
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BPlan
    {
        /// <summary>
        /// 编辑地区系数
        /// </summary>
        public static Dictionary<string, double> EditeRegionFactor(SearchIndex acc, GetExSelectedModel _model)
        {
            // Factors from all the selected plans are merged. When plans disagree on a region
            // code, the first value read is kept.
            Dictionary<string, double> Regionprice = new Dictionary<string, double>();
            var command = Prilarix.Data.V3.Sem.PlanEditor.Select(Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor);
            command.WhereBuilder = BTag.GetExWhere(acc.Index.ID, Prilarix.Data.V3.Sem.PlanEditor.PlanId, _model);
            command.ExecuteDataReader(acc.Index, (r) =>
            {
                // Plans with no stored factor are skipped. A stored value is a JSON object whose
                // "regionPriceFactor" member maps region codes to factors.
                if (r[Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor] != DBNull.Value)
                {
                    var regionObject = MyJson.DeserializeObject<Newtonsoft.Json.Linq.JObject>(r[Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor].ToString());
                    var region = MyJson.Deserialize<Dictionary<string, double>>(regionObject["regionPriceFactor"]);
                    foreach (var _item in region)
                    {
                        if (!Regionprice.ContainsKey(_item.Key))
                        {
                            Regionprice.Add(_item.Key, _item.Value);
                        }
                    }
                }
                return true;
            }, 10000, true);
            return Regionprice;
        }

        /// <summary>
        /// 获取账户的推广地域
        /// </summary>
        public static int[] AcccountRegionCode(long accId)
        {
            DBIndex Index = DBKeyHelper.GetTableIndex(0, accId);
            Command command = Prilarix.Data.V3.Sem.Account.Select(Prilarix.Data.V3.Sem.Account.RegionTarget);
            command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.Sem.Account.AccountId == accId);
            // Returns null when the account row or its region value is missing. Otherwise the
            // stored JSON is read as an array of region codes.
            object value = command.ExecuteScalar(Index);
            if (value != null)
            {
                return MyJson.Deserialize<int[]>(value);
            }
            return null;
        }
    }
}

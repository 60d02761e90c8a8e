using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    // GetSameExWord, moved word for word from BPlan.PriceRegion.cs so that ModuleNegativeNew can use it.
    public partial class BPlan
    {
        #region 关键词相同

        /// <summary>
        /// 获取选中数据计划里关键词为前提的重复计划
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="_model"></param>
        /// <returns></returns>
        public static List<string> GetSameExWord(long accId, GetExSelectedModel _model)
        {
            try
            {
                var command = Prilarix.Data.V3.Sem.PlanEditor.Select(Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords);
                command.InnerJoin(Prilarix.Data.V3.Sem.PlanList, new ColumnPair(Prilarix.Data.V3.Sem.PlanList.PlanId, Prilarix.Data.V3.Sem.PlanEditor.PlanId));
                command.WhereBuilder = BTag.GetExWhere(accId, Prilarix.Data.V3.Sem.PlanEditor.PlanId, _model);
                DBIndex Index = DBKeyHelper.GetTableIndex(0, accId);
                List<string> _SameExWords = null;
                // The callback returns false after the first row, so only the first matching
                // plan's exact negative words are returned. The result is null if no row matches
                // and an empty list if that plan has none.
                command.ExecuteDataReader(Index, (r) =>
                {

                    _SameExWords = MyJson.Deserialize<List<string>>(r[Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords], new List<string>());

                    return false;
                }, 10000, true);
                return _SameExWords;
            }
            catch (Exception e)
            {
                LogHelper.Info.Error(DateTime.Now + "\r\n", e);
                // Errors are logged and null is returned, just as when nothing matches.
                return null;
            }
        }

        #endregion

    }
}

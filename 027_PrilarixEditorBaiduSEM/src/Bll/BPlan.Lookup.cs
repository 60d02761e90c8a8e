using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// BPlan.PriceRegion's GetPlanEditItem and BPlan.SameWords's SelectSingePlan, moved here word for word: BatchCheckParent
    /// and AccountExport look plans up by them while BPlan.PriceRegion and BPlan.SameWords are out of the build.
    /// </summary>
    public partial class BPlan
    {
        /// <summary>
        /// 获取计划编辑数据
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="repeat"></param>
        /// <param name="sqlColumns"></param>
        /// <returns></returns>
        internal static DataReaderItem? GetPlanEditItem(DBIndex Index, long repeat, List<SqlColumn> sqlColumns = null)
        {
            // PlanId, LocalStatus and Tag are always read. Any requested columns are appended
            // after them.
            var Columns = new List<SqlColumn> { Prilarix.Data.V3.Sem.PlanEditor.PlanId, Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, Prilarix.Data.V3.Sem.PlanEditor.Tag };
            if (sqlColumns != null)
            {
                Columns.AddRange(sqlColumns);
            }
            var ds = Prilarix.Data.V3.Sem.PlanEditor.Select(Columns.ToArray());
            ds.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.Sem.PlanEditor.Repeat == repeat);
            var r = ds.ExecuteDataReader(Index);
            // Returns null when no plan has this repeat value. When several do, only the first row
            // read is returned.
            if (r == null || r.Count == 0)
            {
                return null;
            }
            return r.Read().First();
        }

        public static DataReaderItem? SelectSingePlan(long accId, long aPlanId, List<SqlColumn> Columns, EPlatform aType = EPlatform.Baidu)
        {
            var index = DBKeyHelper.GetTableIndex((int)aType, accId);
            // Works on a copy, so the caller's column list is not changed by adding PlanId.
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(Columns);
            columns.Add(Sem.PlanEditor.PlanId);
            var cmd = Sem.PlanEditor.Select(columns.ToArray());
            cmd.WhereBuilder = Sem.PlanEditor.PlanId == aPlanId;
            var dataReader = cmd.ExecuteDataReader(index);
            if (dataReader != null && dataReader.Read().Count() > 0)
            {
                foreach (var item in dataReader.Read())
                {
                    return item;
                }
            }
            return null;
        }
    }
}

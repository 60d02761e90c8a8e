using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// BPlan.3's GetPlanEditItem, moved here word for word: BatchCheckParent looks plans up by it while
    /// BPlan.3 is out of the build.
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
    }
}

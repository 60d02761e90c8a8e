using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // Moved word for word from BPlan.BidDelete.cs (which stays out): FindRepeatPlanRow is called by BBatchWorkData and the HuiChuan imports.
    public partial class BPlan
    {
        /// <summary>
        /// Returns the first plan in the group whose Repeat value matches. It returns null when
        /// nothing matches. If no columns are given, DefaultColumns is used.
        /// </summary>
        internal static DataReaderItem? FindRepeatPlanRow(DBIndex Index, long ParanetId, long Repeat, List<SqlColumn> columns = null)
        {
            List<SqlColumn> list = columns ?? DefaultColumns;
            Command command = PlanEditor.Select(list.ToArray());
            command.WhereBuilder = (PlanEditor.Repeat == (Value)Repeat);
            command.WhereBuilder.And(PlanList.GroupId == (Value)ParanetId);
            command.InnerJoin(PlanList, new ColumnPair[] { new ColumnPair(PlanEditor.PlanId, PlanList.PlanId) });
            command.InnerJoin(GroupEditor, new ColumnPair[] { new ColumnPair(PlanList.GroupId, GroupEditor.GroupId) });
            DataReader dataReader = command.ExecuteDataReader(Index);
            if (dataReader == null || dataReader.Count == 0)
            {
                return null;
            }
            return dataReader.Read().First();
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary> A check of one read row before a batch edit changes it (BGroup.EditRatio). </summary>
    public delegate bool EditRatioValid(DataReaderItem item);

    /// <summary>
    /// The column list and select BGroup.4's batch edits read the chosen groups with, written from
    /// their callers as BGroup.GetExSelectedCommand is: the group id, plan id and local status each
    /// row is written back with, filtered by BTag.GetExWhere to the groups chosen.
    /// </summary>
    public partial class BGroup
    {
        internal static readonly List<SqlColumn> vuFjqHigIZ = new List<SqlColumn>
        {
            Sem.GroupEditor.GroupId,
            Sem.GroupEditor.PlanId,
            Sem.GroupEditor.LocalStatus
        };

        /// <summary> The edit's columns with the ones its rows read (the plan's bid preference picks the ratio column). </summary>
        private static Command GetDownloadSelect(List<SqlColumn> aColumns, long acc, GetExSelectedModel par)
        {
            var columns = new List<SqlColumn>(vuFjqHigIZ);
            foreach (var column in aColumns.Concat(new SqlColumn[] { Sem.GroupEditor.PriceRatio, Sem.GroupEditor.PcPriceRatio, Sem.PlanEditor.BidPrefer }))
            {
                if (!columns.Any(c => c.Name == column.Name)) columns.Add(column);
            }
            var command = Sem.GroupEditor.Select(columns.ToArray());
            command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupList.GroupId, Sem.GroupEditor.GroupId));
            command.InnerJoin(Sem.PlanList, new ColumnPair(Sem.PlanList.PlanId, Sem.GroupList.PlanId));
            command.InnerJoin(Sem.PlanEditor, new ColumnPair(Sem.PlanEditor.PlanId, Sem.PlanList.PlanId));
            command.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, par);
            return command;
        }
    }
}

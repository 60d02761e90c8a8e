using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The selects BPlan's batch edits read the chosen plans with, written from their callers, as
    /// BGroup.GetExSelectedCommand and BKeyword.GetExJoinCommand are: the columns the edit changes,
    /// with the plan id, name, local status and tag each row is written back with, filtered by
    /// BTag.GetExWhere to the plans chosen (or all but those excepted).
    /// </summary>
    public partial class BPlan
    {
        private static Command ExWhereHelper(GetExSelectedModel aModel, List<SqlColumn> aColumns, long aAccId)
        {
            var command = Sem.PlanEditor.Select(MyConv(aColumns).ToArray());
            command.WhereBuilder = BTag.GetExWhere(aAccId, Sem.PlanEditor.PlanId, aModel);
            return command;
        }

        private static Command GetExCommand(GetExSelectedModel aModel, List<SqlColumn> aColumns, long aAccId) => ExWhereHelper(aModel, aColumns, aAccId);

        /// <summary> The edit's columns and the plan columns every batch edit reads back. </summary>
        private static List<SqlColumn> MyConv(List<SqlColumn> aColumns)
        {
            var columns = new List<SqlColumn>(aColumns ?? new List<SqlColumn>());
            foreach (Column column in new[] { Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.LocalStatus, Sem.PlanEditor.Tag })
            {
                if (!columns.Any(c => c.Name == column.Name)) columns.Add(column);
            }
            return columns;
        }
    }
}

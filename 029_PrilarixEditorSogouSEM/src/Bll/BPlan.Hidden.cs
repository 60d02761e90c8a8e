// The members BPlan.PriceRegion calls and no file held, written from their callers: the columns
// every plan edit reads first (the id and name it reports, the local status it rewrites), the lock
// of the shared progress count (a key as in ReportKeys.cs), and the read of the selected plans.
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BPlan
    {
        private static readonly List<SqlColumn> fileds_needRead = new List<SqlColumn> { Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.LocalStatus };

        internal static readonly string o_progress = nameof(o_progress);

        private static Command GetSelectCommandByRegions(GetExSelectedModel aModel, List<SqlColumn> aColumns, long accId)
        {
            Command command = Sem.PlanEditor.Select(aColumns.ToArray());
            command.WhereBuilder = BTag.GetExWhere(accId, Sem.PlanEditor.PlanId, aModel);
            return command;
        }
    }
}

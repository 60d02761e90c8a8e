// Hidden members of BCrownList that BCrownList.AddParameter.cs reads and no file holds (declared under those names).
using Prilarix.Data.V3;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownList
    {
        /// <summary> The lock AddParameter takes around its read-add-set of the shared progress value. </summary>
        private static readonly object kCFikFOcQ4 = new object();

        /// <summary> The fixed report columns GetAllReportCol starts from. Value chosen: the row's id and its plan and group ids. </summary>
        private static readonly List<SqlColumn> OwniRTBTJI = new List<SqlColumn> { Sem.CrownListEditor.Id, Sem.CrownListEditor.PlanId, Sem.CrownListEditor.AdgroupId };
    }
}

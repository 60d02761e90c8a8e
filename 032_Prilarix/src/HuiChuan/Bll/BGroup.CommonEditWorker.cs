using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // CommonEditWorker's fields, moved word for word from BGroup.CopyWorkers.cs (Bll.BGroup's worker reads them;
    // .CopyWorkers's copy and cut workers wait on BPlan.CopyPlansToGroup/MovePlansToGroup/MigratePlanGroup).
    public partial class BGroup
    {
        private sealed partial class CommonEditWorker
        {
            public Progress aProgress;
            public Prilarix.ExControl.WordCommonEditModel wordCommonEditModel;
            public List<Command> _Commands;
            public DBIndex _Index;
            public int proGressCount;
        }
    }
}

using System.Collections.Concurrent;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        private sealed partial class BatchScope
        {
            /// <summary>
            /// State for a plan delete pass (ApplyPlanChanges in BPlan.ApplyChanges.cs): the progress reporter,
            /// the database index, the lock over the shared count, the count of deleted plans and the
            /// group ids of the plans read. Laid out as DeletePlanExState in BPlan.ApplyChanges.cs.
            /// </summary>
            public Progress aProgress;
            public DBIndex _Index;
            public object _Lock;
            public int _Count;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}

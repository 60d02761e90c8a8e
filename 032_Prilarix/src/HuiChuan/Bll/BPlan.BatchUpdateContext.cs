using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BPlan
    {
        private sealed partial class BatchUpdateContext
        {
            /// <summary>
            /// State for an objective bulk-edit pass (SyncObjective in BPlan.ObjectiveSync.cs): the account and
            /// its database index, the edited column and value, the progress reporter, the success
            /// count, the pending update commands and the plan ids involved. Laid out as the state
            /// of NegativeWordsEditState in BPlan.CutJobs.cs.
            /// </summary>
            public long AccountId;
            public DBIndex _Index;
            public Column aColumn;
            public object aValue;
            public Progress aProgress;
            public int _SuccessCount;
            public List<Command> _UpdateCommands;
            public ConcurrentBag<long> planids;
            public int _progresscount;
        }
    }
}

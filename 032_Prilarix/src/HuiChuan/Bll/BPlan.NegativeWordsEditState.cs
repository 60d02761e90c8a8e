using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BPlan
    {
        private sealed partial class NegativeWordsEditState
        {
            /// <summary>
            /// State for a negative-word edit pass: the progress reporter, a success count, the
            /// pending update commands, the index they run against and the plan ids involved.
            /// </summary>
            public Progress aProgress;
            public int _SuccessCount;
            public MNegativeWords words;
            public List<Command> _UpdateCommands;
            public DBIndex _Index;
            public ConcurrentBag<long> planids;
            public int _progresscount;
        }
    }
}

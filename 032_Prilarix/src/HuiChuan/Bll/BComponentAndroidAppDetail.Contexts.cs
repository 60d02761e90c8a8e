using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The state holders that BComponentAndroidAppDetail.cs's Copy and Paste create, written from their callers
    /// there: the account filter of the copy text, and the paste targets with the per-source workers that the
    /// parallel chunks run. A copy chunk runs BatchFuZhi, a cut chunk DeleteBatch (BComponentAndroidAppDetail.BatchCopy).
    /// </summary>
    public partial class BComponentAndroidAppDetail
    {
        private sealed class AccountFilter
        {
            public long AccountId;

            internal bool IsAccountMatch(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        private sealed class CopyTargetContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public DBIndex _TargetIndex;
            public Command _SelectCommand;
        }

        private sealed class ComponentCopier
        {
            public CopyTargetContext TargetContext;
            public long _SourceAccount;
            public DBIndex _SourceIndex;

            internal void CopyComponents(List<long> ids)
            {
                BatchFuZhi(TargetContext._TargetIndex, _SourceIndex, TargetContext.aProgress, TargetContext.aTargetAccount, ids);
            }
        }

        private sealed class PasteCutContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public DBIndex _TargetIndex;
            public Command _SelectCommand;
        }

        private sealed class ComponentSyncer
        {
            public PasteCutContext TargetContext;
            public long _SourceAccount;
            public DBIndex _SourceIndex;

            internal void SyncComponents(List<long> ids)
            {
                DeleteBatch(TargetContext._TargetIndex, _SourceIndex, ids, TargetContext.aProgress);
            }
        }
    }
}

using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The missing half of CopyTagsContext (BSEMSeniorIosDetail.9): the state that its ApplyIdeaChanges
    /// reads, and the static ApplyIdeaChanges in the form ProcessTargetPlans (BSEMSeniorIosDetail.4) calls.
    /// </summary>
    public partial class BSEMSeniorIosDetail
    {
        /// <summary>What one ProcessTargetPlans run shares across its source plans.</summary>
        private sealed class ProcessTargetPlansJob
        {
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
            public Command _SelectCommand;
            public Progress _Progress;
        }

        private sealed partial class CopyTagsContext
        {
            public ProcessTargetPlansJob Job;
            public DBIndex _SourceIndex;
            /// <summary>The source plan id whose ideas are handled (passed on as the source account).</summary>
            public long item;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
        }

        private static void ApplyIdeaChanges(List<long> ids, long aTargetAcc, Dictionary<long, List<long>> targetPlans, DBIndex _TargetIndex, Command _SelectCommand,
            DBIndex _SourceIndex, long item, List<long> _DeleteAddId, List<long> _UpdateId, List<Parameters> _UpdateTags, Progress _Progress)
        {
            new CopyTagsContext
            {
                Job = new ProcessTargetPlansJob { aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = _TargetIndex, _SelectCommand = _SelectCommand, _Progress = _Progress },
                _SourceIndex = _SourceIndex,
                item = item,
                _DeleteAddId = _DeleteAddId,
                _UpdateId = _UpdateId,
                _UpdateTags = _UpdateTags,
            }.ApplyIdeaChanges(ids);
        }
    }
}

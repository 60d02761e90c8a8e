/*
 * Handles group-editor rows for one plan, one row per call: every row clears that group's plan
 * data, and rows with a nonzero editor tag also queue the group id for deletion (tag 1) or update
 * (any other value). Queued ids go to ApplyGroupChanges in batches once the combined count exceeds
 * AppConfig.LargeTaskCount. A false return means the progress report failed or the progress was
 * cancelled.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Schema = Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BGroup
    {
        private sealed class PlanItemProcessor
        {
            public Progress aProgress;
            public long PlanId;
            /// <summary>
            /// Adds up the values that ApplyGroupChanges returns for each batch.
            /// </summary>
            public int _SuccessCount;
            public int progressCount;
            /// <summary>
            /// Passed by ref to ApplyGroupChanges, so the list may be replaced after a batch.
            /// </summary>
            public List<long> _needDeleteIds;
            public List<long> _updateIds;
            public DBIndex _Index;

            internal bool ProcessItem(DataReaderItem item)
            {
                Interlocked.Increment(ref progressCount);
                if (!BTag.Report(aProgress, ProgressTitle, ref progressCount, 10000))
                {
                    return false;
                }
                // Tag 0 only clears the group and is never queued.
                if ((int)item[Schema.HuiChuan.GroupEditor.EditorTag] == 0)
                {
                    BPlan.ClearPlanGroup(PlanId, (long)item[Schema.HuiChuan.GroupEditor.GroupId], aProgress);
                    return true;
                }
                long groupId = (long)item[Schema.HuiChuan.GroupEditor.GroupId];
                if ((int)item[Schema.HuiChuan.GroupEditor.EditorTag] == 1)
                {
                    _needDeleteIds.Add(groupId);
                }
                else
                {
                    _updateIds.Add(groupId);
                }
                BPlan.ClearPlanGroup(PlanId, groupId, aProgress);
                // With a limit of 500, the 501st queued id triggers a batch.
                if (_needDeleteIds.Count + _updateIds.Count > AppConfig.LargeTaskCount)
                {
                    _SuccessCount += ApplyGroupChanges(_Index, ref _updateIds, ref _needDeleteIds);
                }
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                return true;
            }
        }
    }
}

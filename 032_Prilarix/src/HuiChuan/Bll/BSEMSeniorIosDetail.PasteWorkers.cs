using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorIosDetail
    {
        /// <summary>What one ProcessTargetPlans run (BSEMSeniorIosDetail.PlanPaste) shares across its source plans.</summary>
        private sealed class ProcessTargetPlansJob
        {
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
            public Command _SelectCommand;
            public Prilarix.Common.Progress _Progress;
        }

        /// <summary>ApplyIdeaChanges in the form ProcessTargetPlans (BSEMSeniorIosDetail.PlanPaste) calls it.</summary>
        private static void ApplyIdeaChanges(List<long> ids, long aTargetAcc, Dictionary<long, List<long>> targetPlans, DBIndex _TargetIndex, Command _SelectCommand,
            DBIndex _SourceIndex, long item, List<long> _DeleteAddId, List<long> _UpdateId, List<Parameters> _UpdateTags, Prilarix.Common.Progress _Progress)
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

        private sealed partial class CopyTagsContext
        {
            public ProcessTargetPlansJob Job;
            public DBIndex _SourceIndex;
            /// <summary>The source plan id whose ideas are handled (passed on as the source account).</summary>
            public long item;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;

            /// <summary>
            /// Rebuilds paste commands for the ideas in ids and runs them on the target in one
            /// batch. Rows tagged New are queued in _DeleteAddId; all other rows are queued in
            /// _UpdateId with a Delete tag filter.
            /// </summary>
            internal void ApplyIdeaChanges(List<long> ids)
            {
                Job._SelectCommand.WhereBuilder = SEMSeniorIosDetailEditor.IdeaId == ids.ToArray();
                DataReader reader = Job._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> _Commands = new List<Command>();
                List<long> deleteAddId = new List<long>(), updateId = new List<long>();
                List<Parameters> updateTags = new List<Parameters>();
                foreach (DataReaderItem e in reader.Read())
                {
                    if (null != Job._Progress && Job._Progress.IsCancel)
                    {
                        // Cancelling returns before ExCommand; the batch's ids are not handed on,
                        // so no source row is removed without its copy.
                        return;
                    }
                    if ((int)e[SEMSeniorIosDetailEditor.EditorTag] == (int)ETagType.New)
                    {
                        deleteAddId.Add((long)e[IdeaList.IdeaId]);
                    }
                    else
                    {
                        updateId.Add((long)e[IdeaList.IdeaId]);
                        updateTags.Add((Parameters)SemSeniorIosDetails.SemIosDetailQueries.BuildTagFilter(e, ETagType.Delete));
                    }
                    BuildPasteCommands(Job.aTargetAcc, item, e, Job.targetPlans, _Commands, Job._Progress);
                }
                // The last argument is the command count divided by three, using integer division:
                // 9 commands give 3, and 2 commands give 0.
                // The batch's ids go to the source cleanup only once its copies are written
                // (ExCommand runs nothing once cancelled, -1 on a failure).
                if (!BCommandHelper.ExCommandWritten(Job._TargetIndex, _Commands, Job._Progress, AppendCommandLabel, _Commands.Count / 3))
                {
                    return;
                }
                lock (_DeleteAddId)
                {
                    _DeleteAddId.AddRange(deleteAddId);
                    _UpdateId.AddRange(updateId);
                    _UpdateTags.AddRange(updateTags);
                }
            }
        }

        private sealed class ColumnFilter
        {
            public string ValidColumn;

            internal bool IsValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool MatchesValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}

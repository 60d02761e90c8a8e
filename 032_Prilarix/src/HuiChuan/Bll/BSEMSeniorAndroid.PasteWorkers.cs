/*
 * Nested helpers of BSEMSeniorAndroid that process batches of idea ids against database indexes.
 * DeleteEditorTags reads editor rows and sorts them by tag. Delete-tagged ideas are removed from
 * the idea tables, and other non-Add rows are rewritten from the joined SEMSeniorAndroid data in
 * batches. Tags are then cleared. CopyBatch and PlanSyncWorker read editor rows from a source
 * index and send insert commands to a target index, using context objects that hold the target
 * account, plan map and progress. PlanSyncWorker also fills caller-supplied id lists, and
 * ColumnFilter supplies column-name predicates.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System.Runtime.CompilerServices;
using log4net;
using AdIdeaData;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroid
    {
        private sealed partial class DeleteContext2
        {
            internal void DeleteEditorTags(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;

                Command _SelectCommand = SEMSeniorAndroidEditor.Select(SEMSeniorAndroidEditor.IdeaId, SEMSeniorAndroidEditor.EditorTag);
                // With null or empty ids no filter is set, so every editor row is read.
                if (ids != null && ids.Count > 0)
                {
                    _SelectCommand.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ids.ToArray();
                }
                DataReader _Reader = _SelectCommand.ExecuteDataReader(_Index);

                // The left join of IdeaList onto SEMSeniorAndroid is built here but only runs when
                // some ids need updating.
                Command _Select = IdeaList.Select(ExtraColumns.ToArray());
                _Select.LeftJoin(SEMSeniorAndroid, new ColumnPair(IdeaList.IdeaId, SEMSeniorAndroid.IdeaId));

                List<long> _IntersectionAdd = new List<long>();
                List<long> _UpdateId = new List<long>();
                foreach (DataReaderItem item in _Reader.Read())
                {
                    // Cancelling returns at once, so nothing is deleted or updated and the final
                    // tag deletion is skipped.
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // Add-tagged rows only count as one processed step; no delete or update is
                    // issued for them.
                    if ((int)item[SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Add)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, ReportFormat);
                    }
                    else if ((int)item[SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Delete)
                    {
                        _IntersectionAdd.Add((long)item[SEMSeniorAndroidEditor.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)item[SEMSeniorAndroidEditor.IdeaId]);
                    }
                }

                if (_IntersectionAdd.Count > 0)
                {
                    //需要删除的数据
                    int _EffectRow = IdeaRepository.DeleteIdeasByIds(_Index, _IntersectionAdd);
                    // A zero or negative count only logs an error. BSEMIdeaList is still deleted,
                    // and the count, possibly zero, is still added to progress and to
                    // _SuccessCount.
                    if (_EffectRow <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    BSEMIdeaList.Delete(_Index, _IntersectionAdd);
                    BCommandHelper.ReportProgress(aProgress, _EffectRow, ReportFormat);
                    _SuccessCount += _EffectRow;
                }

                if (_UpdateId.Count > 0)
                {
                    _Select.WhereBuilder = SEMSeniorAndroid.IdeaId == _UpdateId.ToArray();
                    DataReader _UpdateReader = _Select.ExecuteDataReader(_Index);

                    List<Command> _UpdateCommands = new List<Command>();
                    foreach (DataReaderItem item in _UpdateReader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        Command _Update = IdeaRepository.CreateUpdateIdeaCommand(item, (long)item[SEMSeniorAndroid.IdeaId]);
                        _UpdateCommands.Add(_Update);
                        // Batches are flushed once they exceed LargeTaskCount. For example, with a
                        // limit of 500 the flush happens at 501 commands. Clearing the list
                        // afterwards stops executed commands from being sent again.
                        if (_UpdateCommands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, ReportFormat);
                            _UpdateCommands.Clear();
                        }
                    }
                    // Sends the remainder that never reached the batch limit.
                    if (_UpdateCommands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, ReportFormat);
                    }
                }
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorAndroid, true);
            }
        }

        /// <summary>
        /// State shared by CopyBatch instances: progress, target account, plan map per key and the
        /// target index that receives inserts.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        private sealed class CopyBatch
        {
            public long item;
            public DBIndex _SourceIndex;
            public CopyContext Context;

            internal void CopyIdeas(List<long> ids)
            {
                Command _Editor = SEMSeniorAndroidEditor.Select(IdeaColumns.ToArray());
                _Editor.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ids.ToArray();

                DataReader _Reader = _Editor.ExecuteDataReader(_SourceIndex);
                List<Command> _Acs = new List<Command>();
                foreach (DataReaderItem row in _Reader.Read())
                {
                    // A cancel here returns before ExCommand, so none of the commands gathered for
                    // this batch run.
                    if (Context._Progress != null && Context._Progress.IsCancel)
                        return;

                    // Appends this row's insert commands to _Acs for the target account, using the
                    // batch's item value and the plan map.
                    InsertSeniorAndroidCommands(Context.aTargetAcc, item, row, Context.targetPlans, _Acs, Context._Progress);
                }
                // The final argument is a third of the command count. For example, 30 commands
                // pass 10.
                BCommandHelper.ExCommand(Context._TargetIndex, _Acs, Context._Progress, CommandTag, _Acs.Count / 3);
            }
        }

        /// <summary>
        /// Like CopyContext, but it also carries the editor select command that PlanSyncWorker
        /// reuses.
        /// </summary>
        private sealed class SeniorAndroidSyncContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class PlanSyncWorker
        {
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public SeniorAndroidSyncContext Context;

            internal void UpdateIdeas(List<long> ids)
            {
                // Replaces any filter left on the context's shared command by an earlier call.
                Context._SelectCommand.WhereBuilder = SEMSeniorAndroidEditor.IdeaId == ids.ToArray();
                DataReader _Reader = Context._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> _Acs = new List<Command>();
                foreach (DataReaderItem row in _Reader.Read())
                {
                    if (Context._Progress != null && Context._Progress.IsCancel)
                        return;

                    // Delete-tagged rows only record their id. Every other row records its id plus
                    // tag parameters built with ETagType.Delete. Every row, whatever its tag,
                    // still gets insert commands.
                    if ((int)row[SEMSeniorAndroidEditor.EditorTag] == (int)ETagType.Delete)
                    {
                        _DeleteAddId.Add((long)row[IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)row[IdeaList.IdeaId]);
                        _UpdateTags.Add(IdeaRepository.BuildTagParametersFromRow(row, ETagType.Delete));
                    }
                    InsertSeniorAndroidCommands(Context.aTargetAcc, item, row, Context.targetPlans, _Acs, Context._Progress);
                }
                BCommandHelper.ExCommand(Context._TargetIndex, _Acs, Context._Progress, CommandTag, _Acs.Count / 3);
            }
        }

        /// <summary>
        /// Holds one column name so its methods can serve as predicates over LocalStatusModel. Both
        /// methods use ordinal, case-sensitive string equality.
        /// </summary>
        private sealed class ColumnFilter
        {
            public string ValidColumn;

            internal bool MatchesColumnName(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool MatchesColumnNameCheck(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}

/*
 * Nested worker and context classes of BSEMSubChain that apply edits, deletions, copies and cuts
 * to sub-chain ideas in batches of idea ids. Each processing method reads the editor rows for its
 * id list and decides per row which commands to build. It collects them in a list, executes them
 * through BCommandHelper.ExCommand whenever the list grows past AppConfig.LargeTaskCount, and
 * executes them once more at the end. The caller supplies state through public fields: progress,
 * account, database index, models and output collections such as the plan-id bag. Progress
 * cancellation is checked before the query and again on every row. Several small holder classes
 * supply name-matching predicates for columns, parameters and local-status entries.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

using Diagnostics;
using SemSeniorEditorQueries;

using BCommandHelper = Prilarix.HuiChuan.Common.BCommandHelper;
using Tables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSubChain
    {
        private sealed partial class WordEditWorker
        {
            /// <summary>
            /// Reads idea and count columns for the given ids. For each row that ApplyInsertEdits
            /// accepts (it fills paras), records the plan id. It then either builds insert commands
            /// when the model asks for a backup, or builds an in-place update through IdeaWordEdit.
            /// </summary>
            internal void ProcessWordEdits(List<long> list)
            {
                // Cancelling before the query skips the database read entirely.
                if (aProgress != null && aProgress.IsCancel) return;

                // Both variables refer to the same editor table, typed two ways: one exposes
                // IdeaId, the other LocalStatus, EditorTag and Title.
                SEMSeniorTable subChainTable = Tables.SEMSeniorSubChainEditor;
                SEMSeniorEditorTable editorTable = Tables.SEMSeniorSubChainEditor;

                var columns = new List<SqlColumn>();
                columns.AddRange(ideaColumns);
                columns.AddRange(ColumnsCounts);

                var reader = SemSeniorEditorCommands.SelectReader(_Index, columns.ToArray(),
                    (WhereBuilder)(subChainTable.IdeaId == list.ToArray()));

                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    // A cancel inside the loop returns without executing the commands collected
                    // since the last flush.
                    if (aProgress != null && aProgress.IsCancel) return;

                    var paras = new ParameterArray();
                    var status = (string)item[editorTable.LocalStatus];
                    if (ApplyInsertEdits(AccountId, status, item, wordInsertEditModel, ref paras))
                    {
                        var planId = (long)item[Tables.IdeaList.PlanId];
                        var groupId = (long)item[Tables.IdeaList.GroupId];
                        _ParentIds.Add(planId);

                        // The name is resolved from the stored title, the edit parameters and the
                        // IdeaList.Title column, and is passed on to the backup insert.
                        string name = ResolveColumnParameter((string)item[Tables.SEMSeniorSubChainEditor.Title], paras, Tables.IdeaList.Title);
                        var url = "";
                        // The operation value is derived from the row's local status together with
                        // the edit parameters, and is passed to both branches.
                        string op = ResolveParameterValue(status, paras);

                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, paras, item, name, url, op);
                        }
                        else
                        {
                            // Rows that were never tagged (None) are written with an Update tag
                            // and handled as updates. Rows already tagged, for example Add, keep
                            // their tag. So a None row ends with EditorTag = Update in paras and
                            // eTagType = Update.
                            var eTagType = (ETagType)(int)item[editorTable.EditorTag];
                            if ((int)item[editorTable.EditorTag] == (int)ETagType.None)
                            {
                                paras.Add(editorTable.EditorTag, (int?)ETagType.Update, false);
                                eTagType = ETagType.Update;
                            }

                            // The title read before the edit is handed to the helper alongside the
                            // new parameters.
                            var oldTitle = (string)item[Tables.SEMSeniorSubChainEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[subChainTable.IdeaId], item, paras, eTagType
                                , op, SemSeniorEditorCommands.BuildUpdateById, SemSeniorEditorCommands.InsertTagFromReader, oldTitle);
                        }

                        // Flushes once the list exceeds the configured size. The last argument is
                        // a third of the count, so 300 pending commands pass 100.
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }

                // Final flush for the remainder; it is called even when no row produced a command.
                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
            }
        }

        /// <summary>
        /// State for URL edits, populated by the caller before ProcessUrlEdits runs. _ParentIds
        /// collects the plan id of each edited row.
        /// </summary>
        private sealed class UrlEditState
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Follows the same read, filter and flush flow as the word edit, but uses the caller's
            /// _Columns, ApplyUrlEdits and IdeaUrlEdit. It has no backup branch, so every accepted
            /// row becomes an update.
            /// </summary>
            internal void ProcessUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) return;

                SEMSeniorTable subChainTable = Tables.SEMSeniorSubChainEditor;
                SEMSeniorEditorTable editorTable = Tables.SEMSeniorSubChainEditor;

                var reader = SemSeniorEditorCommands.SelectReader(_Index, _Columns.ToArray(),
                    (WhereBuilder)(subChainTable.IdeaId == list.ToArray()));

                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    var paras = new ParameterArray();
                    var status = (string)item[editorTable.LocalStatus];
                    if (ApplyUrlEdits(AccountId, status, item, aModel, ref paras))
                    {
                        var planId = (long)item[Tables.IdeaList.PlanId];
                        var groupId = (long)item[Tables.IdeaList.GroupId];
                        _ParentIds.Add(planId);

                        string op = ResolveParameterValue(status, paras);

                        var eTagType = (ETagType)(int)item[editorTable.EditorTag];
                        if ((int)item[editorTable.EditorTag] == (int)ETagType.None)
                        {
                            paras.Add(editorTable.EditorTag, (int?)ETagType.Update, false);
                            eTagType = ETagType.Update;
                        }

                        BCommandHelper.IdeaUrlEdit(commands, (long)item[subChainTable.IdeaId], item, paras, eTagType
                            , op, SemSeniorEditorCommands.BuildUpdateById, SemSeniorEditorCommands.InsertTagFromReader);

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // Here the last argument is half the command count, e.g. 300 commands
                            // pass 150.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                }

                BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 2);
            }
        }

        /// <summary>
        /// Predicate holder: matches a SqlColumn whose Name equals the held column's Name, with a
        /// case-sensitive ordinal comparison.
        /// </summary>
        private sealed class ColumnHolder
        {
            public SqlColumn item;

            internal bool MatchesColumnName(SqlColumn a)
            {
                return a.Name.Equals(item.Name);
            }
        }

        /// <summary>
        /// Predicate holder: matches a Parameter whose column Name equals the held Column's Name.
        /// </summary>
        private sealed class ColumnParamHolder
        {
            public Column aColumn;

            internal bool MatchesTargetColumn(Parameter a)
            {
                return a.Column.Name.Equals(aColumn.Name);
            }
        }

        /// <summary>
        /// Predicate holder: matches parameters that target the same column name as the held
        /// parameter.
        /// </summary>
        private sealed class ParameterColumnMatcher
        {
            public Parameter para;

            internal bool MatchesParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// Same column-name comparison as ParameterColumnMatcher, kept under a separate holder.
        /// </summary>
        private sealed class ParameterBuildHolder
        {
            public Parameter para;

            internal bool FiltersParameterColumn(Parameter a)
            {
                return a.Column.Name.Equals(para.Column.Name);
            }
        }

        /// <summary>
        /// State for deletion. _SuccessCount accumulates across calls the number of editor rows
        /// removed outright.
        /// </summary>
        private sealed class RestoreContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            /// <summary>
            /// 删除本地子链数据：本地新增的直接删除，其余转为提交删除
            /// </summary>
            internal void DeleteSubChains(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) return;

                SEMSeniorTable editorIdTable = Tables.SEMSeniorSubChainEditor;
                SEMSeniorEditorTable editorTable = Tables.SEMSeniorSubChainEditor;
                SEMSeniorTable subChainTable = Tables.SEMSeniorSubChain;

                // Only IdeaId and EditorTag are needed to decide how each row is deleted. With
                // null or empty ids no filter is set, so every editor row is selected.
                var command = ((Table)Tables.SEMSeniorSubChainEditor).Select(new SqlColumn[] { editorIdTable.IdeaId, editorTable.EditorTag });
                if (ids != null && ids.Count > 0)
                    command.WhereBuilder = (WhereBuilder)(editorIdTable.IdeaId == ids.ToArray());

                var reader = command.ExecuteDataReader(_Index);

                // Prepared up front, it joins IdeaList to SEMSeniorSubChain on IdeaId. It is
                // filtered and executed only when some rows need a submitted deletion.
                var command2 = ((Table)Tables.IdeaList).Select(TagColumns.ToArray());
                command2.LeftJoin((Table)Tables.SEMSeniorSubChain, new ColumnPair[] { new ColumnPair(Tables.IdeaList.IdeaId, subChainTable.IdeaId) });

                var cidList = new List<long>();
                var iidList = new List<long>();
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;

                    // Untagged rows count as failures and are not deleted. Add rows go to cidList
                    // for direct removal. Every other tag goes to iidList and is turned into an
                    // update command.
                    if ((int)item[editorTable.EditorTag] == (int)ETagType.None)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, FailedStatus);
                    }
                    else if ((int)item[editorTable.EditorTag] == (int)ETagType.Add)
                    {
                        cidList.Add((long)item[editorIdTable.IdeaId]);
                    }
                    else
                    {
                        iidList.Add((long)item[editorIdTable.IdeaId]);
                    }
                }

                if (cidList.Count > 0)// 本地新增的，直接删除关联数据
                {
                    // eCount is the number of editor rows deleted. An error is logged when it is
                    // zero or less, but the IdeaList rows are still deleted and eCount is still
                    // reported and added.
                    int eCount = SemSeniorEditorCommands.DeleteByIds(_Index, cidList);
                    if (eCount <= 0)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    BSEMIdeaList.Delete(_Index, cidList);

                    BCommandHelper.ReportProgress(aProgress, eCount, FailedStatus);
                    _SuccessCount += eCount;
                }

                if (iidList.Count > 0)
                {
                    // The filter uses the joined sub-chain table's IdeaId, so only ideas present
                    // in both tables produce update commands.
                    command2.WhereBuilder = (WhereBuilder)(subChainTable.IdeaId == iidList.ToArray());
                    var ereader = command2.ExecuteDataReader(_Index);

                    var commands = new List<Command>();
                    foreach (var ditem in ereader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;

                        var command3 = SemSeniorEditorCommands.BuildUpdateCommand(ditem, (long)ditem[subChainTable.IdeaId]);
                        commands.Add(command3);

                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            // This overload is called without the count argument used by the edit
                            // workers.
                            BCommandHelper.ExCommand(_Index, commands, aProgress, FailedStatus);
                            commands.Clear();
                        }
                    }

                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, FailedStatus);
                    }
                }

                // Tags are removed for the original ids list after both branches. It is reached
                // only if no cancel occurred.
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSubChain, true);
            }
        }

        /// <summary>
        /// Shared target-side settings for copying: progress, target account, target plan map and
        /// target database index.
        /// </summary>
        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        private sealed class CopySourceContext
        {
            public DBIndex _SourceIndex;
            public CopyContext CopyContext;

            /// <summary>
            /// Reads idea columns from the source index and builds insert commands for the target
            /// account. All commands run once against the target index after the loop, with no
            /// intermediate flush.
            /// </summary>
            internal void CopySubChains(List<long> ids)
            {
                SEMSeniorTable editorIdTable = Tables.SEMSeniorSubChainEditor;

                var command = ((Table)Tables.SEMSeniorSubChainEditor).Select(ideaColumns.ToArray());
                command.WhereBuilder = (WhereBuilder)(editorIdTable.IdeaId == ids.ToArray());
                var reader = command.ExecuteDataReader(_SourceIndex);

                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (CopyContext._Progress != null && CopyContext._Progress.IsCancel) return;

                    InsertSubChainIdeas(CopyContext.aTargetAcc, item, CopyContext.targetPlans, commands, CopyContext._Progress);
                }

                BCommandHelper.ExCommand(CopyContext._TargetIndex, commands, CopyContext._Progress, CompletedStatus, commands.Count / 3);
            }
        }

        /// <summary>
        /// Shared target-side settings for cutting. _SelectCommand is reused, and its WhereBuilder
        /// is replaced on every SyncSubChains call.
        /// </summary>
        private sealed class CutContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutSourceContext
        {
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;
            public CutContext SyncContext;

            /// <summary>
            /// Copies each selected source row into the target, like CopySubChains. It also sorts
            /// source ids into _DeleteAddId (Add-tagged rows) and _UpdateId, with matching
            /// Delete-tag parameters in _UpdateTags. These lists are only appended to here, and
            /// nothing is changed in the source index.
            /// </summary>
            internal void SyncSubChains(List<long> ids)
            {
                SEMSeniorTable editorIdTable = Tables.SEMSeniorSubChainEditor;
                SEMSeniorEditorTable editorTable = Tables.SEMSeniorSubChainEditor;

                SyncContext._SelectCommand.WhereBuilder = (WhereBuilder)(editorIdTable.IdeaId == ids.ToArray());
                var reader = SyncContext._SelectCommand.ExecuteDataReader(_SourceIndex);

                var commands = new List<Command>();
                foreach (var item in reader.Read())
                {
                    if (SyncContext._Progress != null && SyncContext._Progress.IsCancel) return;

                    if ((int)item[editorTable.EditorTag] == (int)ETagType.Add)
                    {
                        // The id is read through IdeaList.IdeaId, so the caller's select command
                        // must return that column as well as EditorTag.
                        _DeleteAddId.Add((long)item[Tables.IdeaList.IdeaId]);
                    }
                    else
                    {
                        _UpdateId.Add((long)item[Tables.IdeaList.IdeaId]);
                        // _UpdateId and _UpdateTags are appended together, so entry i of each
                        // refers to the same idea.
                        _UpdateTags.Add((Parameters)SemSeniorEditorCommands.BuildTagFilterParameters(item, ETagType.Delete));
                    }

                    InsertSubChainIdeas(SyncContext.aTargetAcc, item, SyncContext.targetPlans, commands, SyncContext._Progress);
                }

                BCommandHelper.ExCommand(SyncContext._TargetIndex, commands, SyncContext._Progress, CompletedStatus, commands.Count / 3);
            }
        }

        /// <summary>
        /// Predicate holder matching LocalStatusModel entries whose ColumnName equals ValidColumn.
        /// Both methods perform the same ordinal string comparison.
        /// </summary>
        private sealed class ColumnValueFilter
        {
            public string ValidColumn;

            internal bool MatchesValidColumn(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }

            internal bool MatchesValidColumnAlt(LocalStatusModel e)
            {
                return e.ColumnName == ValidColumn;
            }
        }
    }
}

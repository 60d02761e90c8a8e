// The per-batch state classes that BSEMSeniorPopularBooth hands to Parallel.ForEach for restore
// (ResotreSEMSeniorPopularBooth), paste (CopyPlans/CutPlans) and the batch insert-word and URL edits
// (WordEditInsert/UrlEdit). The files held only their callers; the bodies follow the family's own
// workers in BSEMSeniorPopularBooth.EditWorkers.cs and the matching workers of the built BSEMSeniorGoodsHologram.Workers.cs.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using DataTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPopularBooth
    {
        private sealed partial class IdeaWordUpdateContext
        {
            /// <summary>
            /// Inserts words into the titles of one batch of records, as WordCommonEditState.EditWords does
            /// for the common edit.
            /// </summary>
            internal void ApplyIdeaWordEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BoothColumns);
                columns.AddRange(CommonColumns);
                DataReader dataReader = IdeaBoothQueries.SelectReader(_Index, columns.ToArray(), (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == list.ToArray()));
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray editor = new ParameterArray();
                    string localStatus = (string)item[DataTables.SEMSeniorPopularBoothEditor.LocalStatus];
                    if (ApplyWordInsertEdit(AccountId, localStatus, item, wordInsertEditModel, ref editor))
                    {
                        _ParentIds.Add((long)item[DataTables.IdeaList.PlanId]);
                        string title = GetColumnParameterValue((string)item[DataTables.SEMSeniorPopularBoothEditor.Title], editor, DataTables.IdeaList.Title);
                        string status = FindParameterValue(localStatus, editor);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commands, editor, item, title, "", status);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag];
                            if ((int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag] == 0)
                            {
                                editor.Add(DataTables.SEMSeniorPopularBoothEditor.EditorTag, (int?)(int)ETagType.Update, false);
                                tag = ETagType.Update;
                            }
                            string oldTitle = (string)item[DataTables.SEMSeniorPopularBoothEditor.Title];
                            BCommandHelper.IdeaWordEdit(commands, (long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId], item, editor, tag, status,
                                new Func<long, ParameterArray, Command>(IdeaBoothQueries.CreateUpdateById),
                                new Func<long, DataReaderItem, ETagType, string, Command>(IdeaBoothQueries.CreateTagInsert),
                                oldTitle);
                        }
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 3);
            }
        }

        /// <summary>
        /// Applies a URL edit to one batch of records; _Columns is the merged column list UrlEdit builds.
        /// </summary>
        private sealed class IdeaUrlUpdateContext
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public List<SqlColumn> _Columns;
            public DBIndex _Index;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyIdeaUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                DataReader dataReader = IdeaBoothQueries.SelectReader(_Index, _Columns.ToArray(), (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == list.ToArray()));
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray editor = new ParameterArray();
                    string localStatus = (string)item[DataTables.SEMSeniorPopularBoothEditor.LocalStatus];
                    if (ApplyUrlEdit(AccountId, localStatus, item, aModel, ref editor))
                    {
                        _ParentIds.Add((long)item[DataTables.IdeaList.PlanId]);
                        string status = FindParameterValue(localStatus, editor);
                        ETagType tag = (ETagType)(int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag];
                        if ((int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag] == 0)
                        {
                            editor.Add(DataTables.SEMSeniorPopularBoothEditor.EditorTag, (int?)(int)ETagType.Update, false);
                            tag = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(commands, (long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId], item, editor, tag, status,
                            new Func<long, ParameterArray, Command>(IdeaBoothQueries.CreateUpdateById),
                            new Func<long, DataReaderItem, ETagType, string, Command>(IdeaBoothQueries.CreateTagInsert));
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 2);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultMessage, commands.Count / 2);
            }
        }

        /// <summary>
        /// Restores one batch of records: locally added ones are removed, edited ones get the synced
        /// values back, and their tags are cleared. _SuccessCount counts the removed rows.
        /// </summary>
        private sealed class IdeaDeleteContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            internal void DeleteIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                Command command = DataTables.SEMSeniorPopularBoothEditor.Select(DataTables.SEMSeniorPopularBoothEditor.IdeaId, DataTables.SEMSeniorPopularBoothEditor.EditorTag);
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray());
                }
                List<long> deleteIds = new List<long>();
                List<long> updateIds = new List<long>();
                foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    int tag = (int)item[DataTables.SEMSeniorPopularBoothEditor.EditorTag];
                    if (tag == 0)
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, DefaultTitle);
                    }
                    else if (tag == (int)ETagType.Add)
                    {
                        deleteIds.Add((long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId]);
                    }
                    else
                    {
                        updateIds.Add((long)item[DataTables.SEMSeniorPopularBoothEditor.IdeaId]);
                    }
                }
                if (deleteIds.Count > 0)
                {
                    int count = IdeaBoothQueries.DeleteBoothsByIds(_Index, deleteIds);
                    if (count <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
                    }
                    BSEMIdeaList.Delete(_Index, deleteIds);
                    BCommandHelper.ReportProgress(aProgress, count, DefaultTitle);
                    System.Threading.Interlocked.Add(ref _SuccessCount, count);
                }
                if (updateIds.Count > 0)
                {
                    Command joinCommand = DataTables.IdeaList.Select(IdeaListColumns.ToArray());
                    joinCommand.LeftJoin(DataTables.SEMSeniorPopularBooth, new ColumnPair(DataTables.IdeaList.IdeaId, DataTables.SEMSeniorPopularBooth.IdeaId));
                    joinCommand.WhereBuilder = (WhereBuilder)(DataTables.SEMSeniorPopularBooth.IdeaId == updateIds.ToArray());
                    List<Command> commands = new List<Command>();
                    foreach (DataReaderItem item in joinCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        commands.Add(IdeaBoothQueries.CreateUpdateFromReader(item, (long)item[DataTables.SEMSeniorPopularBooth.IdeaId]));
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultTitle, null);
                            commands.Clear();
                        }
                    }
                    if (commands.Count > 0)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, DefaultTitle, null);
                    }
                }
                BTag.DeleteTag(_Index, ids, ELocalMateriayType.SEMSeniorPopularBooth, true, null);
            }
        }

        private sealed class CopyContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Pastes one batch of records of the source account (item) into the target plans.
        /// </summary>
        private sealed class CopyIdeaContext
        {
            public CopyContext CopyContext;
            public long item;
            public DBIndex _SourceIndex;

            internal void CopyIdeasToTarget(List<long> ids)
            {
                Command command = IdeaBoothQueries.SelectBoothsJoinIdeas(BoothColumns);
                command.WhereBuilder = (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray());
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem row in command.ExecuteDataReader(_SourceIndex).Read())
                {
                    if (CopyContext._Progress != null && CopyContext._Progress.IsCancel) { return; }
                    BuildPasteCommands(CopyContext.aTargetAcc, item, row, CopyContext.targetPlans, commands, CopyContext._Progress);
                }
                BCommandHelper.ExCommand(CopyContext._TargetIndex, commands, CopyContext._Progress, DefaultSeparator, commands.Count / 3);
            }
        }

        private sealed class CutContext
        {
            public Progress _Progress;
            public long aTargetAcc;
            public Dictionary<long, List<long>> targetPlans;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        /// <summary>
        /// Pastes one batch of a source account's records into the target and sorts the source rows:
        /// locally added ones are deleted afterwards, the others are tagged Delete.
        /// </summary>
        private sealed class CutItemContext
        {
            public CutContext SelectContext;
            public long item;
            public DBIndex _SourceIndex;
            public List<long> _DeleteAddId;
            public List<long> _UpdateId;
            public List<Parameters> _UpdateTags;

            internal void SyncTags(List<long> ids)
            {
                SelectContext._SelectCommand.WhereBuilder = (WhereBuilder)(DataTables.SEMSeniorPopularBoothEditor.IdeaId == ids.ToArray());
                List<Command> commands = new List<Command>();
                List<long> deleteAddId = new List<long>(), updateId = new List<long>();
                List<Parameters> updateTags = new List<Parameters>();
                foreach (DataReaderItem row in SelectContext._SelectCommand.ExecuteDataReader(_SourceIndex).Read())
                {
                    if (SelectContext._Progress != null && SelectContext._Progress.IsCancel) { return; }
                    if ((int)row[DataTables.SEMSeniorPopularBoothEditor.EditorTag] == (int)ETagType.Add)
                    {
                        deleteAddId.Add((long)row[DataTables.IdeaList.IdeaId]);
                    }
                    else
                    {
                        updateId.Add((long)row[DataTables.IdeaList.IdeaId]);
                        updateTags.Add((Parameters)IdeaBoothQueries.BuildTagFilters(row, ETagType.Delete));
                    }
                    BuildPasteCommands(SelectContext.aTargetAcc, item, row, SelectContext.targetPlans, commands, SelectContext._Progress);
                }
                // The batch's ids go to the source cleanup only once its copies are written
                // (ExCommand runs nothing once cancelled, -1 on a failure).
                if (!BCommandHelper.ExCommandWritten(SelectContext._TargetIndex, commands, SelectContext._Progress, DefaultSeparator, commands.Count / 3)) { return; }
                lock (_DeleteAddId)
                {
                    _DeleteAddId.AddRange(deleteAddId);
                    _UpdateId.AddRange(updateId);
                    _UpdateTags.AddRange(updateTags);
                }
            }
        }
    }
}

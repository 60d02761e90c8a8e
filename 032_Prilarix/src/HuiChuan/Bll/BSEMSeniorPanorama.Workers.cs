using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // The workers that BSEMSeniorPanorama.cs creates and no piece holds, written in the form of the
    // sibling family's workers (BSEMSeniorAtlas.EditWorkers) on the family's own helpers (BSEMSeniorPanorama.RowEdits/.SyncHelpers)
    // and queries (CommandHost.PanoramaEditorQueries); the restore members that BSEMSeniorPanorama.RowEdits reads.
    public partial class BSEMSeniorPanorama
    {
        /// <summary>The editor columns that the restore of BSEMSeniorPanorama.RowEdits reads.</summary>
        private static class SEMSenior
        {
            internal static Column IdeaId => SEMSeniorPanoramaEditor.IdeaId;
            internal static Column EditorTag => SEMSeniorPanoramaEditor.EditorTag;
            internal static Column EditorName => SEMSeniorPanoramaEditor.Title;
        }

        /// <summary>The editor rows of the ideas to restore, with the plan and group that their tags take.</summary>
        private static Command GetRecoverReader(List<long> ideaIds)
        {
            var command = CommandHost.PanoramaEditorQueries.SelectIdeasJoined(new List<SqlColumn> { SEMSeniorPanoramaEditor.IdeaId, SEMSeniorPanoramaEditor.EditorTag, SEMSeniorPanoramaEditor.Title, SEMSeniorPanoramaEditor.LocalStatus, IdeaList.PlanId, IdeaList.GroupId });
            command.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == ideaIds.ToArray();
            return command;
        }

        /// <summary>The editor row goes back to the server state: tag 3, as the sibling restore writes (SEMSeniorRestore).</summary>
        private static Command Recover(DataReaderItem item)
        {
            var update = SEMSeniorPanoramaEditor.Update(SEMSeniorPanoramaEditor.EditorTag == 3);
            update.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == (long)item[SEMSeniorPanoramaEditor.IdeaId];
            return update;
        }

        private sealed class DeleteContext
        {
            public Progress aProgress;
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>Rows tagged Add are removed, rows tagged Delete are counted, the others are tagged Delete.</summary>
            internal void ApplyIdeaChanges(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    var columns = new List<SqlColumn>(_NeedColumn) { IdeaList.GroupId, IdeaList.PlanId, SEMSeniorPanoramaEditor.Repeat };
                    Command aCommand = CommandHost.PanoramaEditorQueries.SelectIdeasJoined(columns);
                    aCommand.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == ids.ToArray();
                    List<long> idLs = new List<long>();
                    List<long> deleteLs = new List<long>();
                    List<Parameters> paramLs = new List<Parameters>();
                    foreach (DataReaderItem dr in aCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel) return;
                        BCommandHelper.ReportProgress(aProgress, 1, ProgressText);
                        ETagType aTag = (ETagType)MyConvert.ToInt(dr[SEMSeniorPanoramaEditor.EditorTag], 0);
                        if (aTag == ETagType.Delete)
                            Interlocked.Increment(ref _Count);
                        else if (aTag == ETagType.Add)
                            idLs.Add((long)dr[SEMSeniorPanoramaEditor.IdeaId]);
                        else
                        {
                            deleteLs.Add((long)dr[SEMSeniorPanoramaEditor.IdeaId]);
                            paramLs.Add(CommandHost.PanoramaEditorQueries.TagFilter(dr, ETagType.Delete));
                        }
                    }
                    if (aProgress != null && aProgress.IsCancel) return;
                    if (idLs.Count > 0)
                    {
                        Interlocked.Add(ref _Count, CommandHost.PanoramaEditorQueries.DeleteByIds(_Index, idLs));
                        BSEMIdeaList.Delete(_Index, idLs);
                        BTag.DeleteTag(_Index, idLs, ELocalMateriayType.SEMSeniorPanorama, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel) return;
                    if (deleteLs.Count > 0)
                    {
                        Interlocked.Add(ref _Count, CommandHost.PanoramaEditorQueries.MarkAsUpdate(_Index, deleteLs));
                        BTag.InsertTag(_Index, paramLs);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134670), ex);
                }
            }
        }

        private sealed class DeleteReAddContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            /// <summary>Each idea is copied under a new id, then the originals are deleted.</summary>
            internal void CopyIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                Command aCommand = CommandHost.PanoramaEditorQueries.SelectIdeasJoined(_NeedColumns);
                aCommand.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == ids.ToArray();
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in aCommand.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaDeleteAdd(cmdLs, newId, dr, CommandHost.PanoramaEditorQueries.InsertEditorFromItem, CommandHost.PanoramaEditorQueries.InsertTag, (string)dr[SEMSeniorPanoramaEditor.Title]);
                    Interlocked.Increment(ref _SuccessCount);
                    if (cmdLs.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, cmdLs, aProgress, ProgressText, cmdLs.Count / 3);
                        cmdLs.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, ProgressText, cmdLs.Count / 3);
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel) return;
                DeleteSEMSeniorPanorama(AccountId, ids, null);
            }
        }

        private sealed class ColumnUpdateWorker
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            /// <summary>One column set to one value; the local status of that column comes from _Valid.</summary>
            internal void UpdateColumnValues(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel) return;
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in BuildIdeaEditorQuery(aColumn, ids).ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    object oldValue = dr[aColumn];
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, ExecuteTag);
                        continue;
                    }
                    List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)dr[SEMSeniorPanoramaEditor.LocalStatus]);
                    string strLocalStatus = BuildColumnStatusJson(_Valid, localStatusModels, aColumn.Name);
                    int tag = (int)dr[SEMSeniorPanoramaEditor.EditorTag];
                    Command updateCommand = SEMSeniorPanoramaEditor.Update();
                    updateCommand.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, tag, strLocalStatus, null) };
                    updateCommand.WhereBuilder = SEMSeniorPanoramaEditor.IdeaId == (long)dr[IdeaList.IdeaId];
                    if (tag == 0) tag = (int)ETagType.Update;
                    BCommandHelper.IdeaEdit(cmdLs, updateCommand, (long)dr[IdeaList.IdeaId], dr, (ETagType)tag, strLocalStatus, CommandHost.PanoramaEditorQueries.InsertTag);
                    if (cmdLs.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, cmdLs, aProgress, ExecuteTag, cmdLs.Count / 2);
                        Interlocked.Add(ref _SuccessCount, cmdLs.Count / 2);
                        cmdLs.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, ExecuteTag, cmdLs.Count / 2);
                Interlocked.Add(ref _SuccessCount, cmdLs.Count / 2);
            }
        }

        /// <summary>The flow of the word edits: read the rows, let the family's helper edit them, write the edited ones.</summary>
        private delegate bool WordEdit(long aAccID, string aStatus, DataReaderItem aReader, ref ParameterArray aParameter);

        private static void EditWords(Progress aProgress, long AccountId, DBIndex _Index, ConcurrentBag<long> _ParentIds, bool aNeedBackup, List<long> list, WordEdit aEdit)
        {
            if (aProgress != null && aProgress.IsCancel) return;
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns2);
            columns.AddRange(EditorColumns);
            DataReader dataReader = CommandHost.PanoramaEditorQueries.SelectEditor(_Index, columns.ToArray(), SEMSeniorPanoramaEditor.IdeaId == list.ToArray());
            List<Command> commands = new List<Command>();
            foreach (DataReaderItem dataReaderItem in dataReader.Read())
            {
                if (aProgress != null && aProgress.IsCancel) return;
                ParameterArray parameters = new ParameterArray();
                string localStatus = (string)dataReaderItem[SEMSeniorPanoramaEditor.LocalStatus];
                if (!aEdit(AccountId, localStatus, dataReaderItem, ref parameters)) continue;
                _ParentIds.Add((long)dataReaderItem[IdeaList.PlanId]);
                string title = GetParameterValueForColumn((string)dataReaderItem[SEMSeniorPanoramaEditor.Title], parameters, IdeaList.Title);
                string newLocalStatus = GetParameterValue(localStatus, parameters);
                if (aNeedBackup)
                {
                    BuildInsertCommands(AccountId, commands, parameters, dataReaderItem, title, "", newLocalStatus);
                }
                else
                {
                    ETagType tag = (ETagType)(int)dataReaderItem[SEMSeniorPanoramaEditor.EditorTag];
                    if (tag == ETagType.None)
                    {
                        parameters.Add(SEMSeniorPanoramaEditor.EditorTag, new int?((int)ETagType.Update), false);
                        tag = ETagType.Update;
                    }
                    BCommandHelper.IdeaWordEdit(commands, (long)dataReaderItem[SEMSeniorPanoramaEditor.IdeaId], dataReaderItem, parameters, tag, newLocalStatus, CommandHost.PanoramaEditorQueries.BuildUpdateById, CommandHost.PanoramaEditorQueries.InsertTag, (string)dataReaderItem[SEMSeniorPanoramaEditor.Title]);
                }
                if (commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
                    commands.Clear();
                }
            }
            BCommandHelper.ExCommand(_Index, commands, aProgress, ExecuteTag, commands.Count / 3);
        }

        private sealed class CommonEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyCommonEdits(List<long> list)
            {
                EditWords(aProgress, AccountId, _Index, _ParentIds, wordCommonEditModel.NeedBackup, list,
                    (long aAccID, string aStatus, DataReaderItem aReader, ref ParameterArray aParameter) => ApplyCommonEdit(aAccID, aStatus, aReader, wordCommonEditModel, ref aParameter));
            }
        }

        private sealed class DeleteEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyDeleteEdits(List<long> list)
            {
                EditWords(aProgress, AccountId, _Index, _ParentIds, wordDeleteEditModel.NeedBackup, list,
                    (long aAccID, string aStatus, DataReaderItem aReader, ref ParameterArray aParameter) => ApplyDeleteEdit(aStatus, aReader, wordDeleteEditModel, ref aParameter));
            }
        }

        private sealed class ReplaceEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyReplaceEdits(List<long> list)
            {
                EditWords(aProgress, AccountId, _Index, _ParentIds, wordReplaceEditModel.NeedBackup, list,
                    (long aAccID, string aStatus, DataReaderItem aReader, ref ParameterArray aParameter) => ApplyReplaceEdit(aAccID, aStatus, aReader, wordReplaceEditModel, _Regex, ref aParameter));
            }
        }

        private sealed partial class InsertEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}

/*
 * Runs the per-chunk worker steps of bulk edits on senior atlas ideas in the editor table. Each
 * private context class holds one operation's settings in public fields, which the caller fills
 * before calling its single method with a list of idea ids. Those methods read the matching editor
 * rows and check the progress object for cancellation before and during the read. Each row becomes
 * database commands, which are collected and flushed through BCommandHelper.ExCommand whenever the
 * list passes AppConfig.LargeTaskCount, and once more at the end. Counters such as _Count and
 * _SuccessCount, and the _ParentIds bags of plan ids, accumulate across calls on the same context.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using Diagnostics;
using SemAtlasEditing;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorAtlas
    {
        /// <summary>
        /// Holds one shared instance whose MatchesLocalStatusColumn can serve as a Parameter
        /// predicate; the static ColumnFilter slot is separate from that instance and starts null.
        /// </summary>
        [Serializable]
        private sealed class ColumnFilterCache
        {
            public static readonly ColumnFilterCache Instance = new ColumnFilterCache();
            public static Func<Parameter, bool> ColumnFilter;

            internal bool MatchesLocalStatusColumn(Parameter a)
            {
                // String Equals here is ordinal and case-sensitive, so a parameter matches only
                // when its column name is exactly the LocalStatus column name.
                return a.Column.Name.Equals(SEMSeniorAtlasEditor.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Captures one account id so MatchesAccountId can be passed as a predicate over AccItem
        /// lists; with AccountId 42, only items whose Aid is 42 match.
        /// </summary>
        private sealed class AccountIdMatcher
        {
            public long AccountId;

            internal bool MatchesAccountId(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        /// <summary>
        /// State for a bulk delete: the caller sets progress, columns and database index, and
        /// _Count accumulates the ideas counted as deleted across every ApplyTagChanges call.
        /// </summary>
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public int _Count;
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            /// <summary>
            /// Handles each row by its editor tag. Rows already tagged Delete are only counted.
            /// Rows tagged Add are removed outright. Every other tag, 0 included, is marked Delete
            /// and recorded in the tag table. For ids tagged Delete, Add and Update, _Count gains 1
            /// at once, one idea is removed and one is retagged.
            /// </summary>
            internal void ApplyTagChanges(List<long> ids)
            {
                // Any exception is logged and swallowed, so a failing chunk keeps whatever stages
                // already ran and does not propagate to the caller.
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command aCommand = SemAtlasEditorQueries.SelectEditorIdeas(_NeedColumn);
                    aCommand.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == ids.ToArray();
                    List<long> idLs = new List<long>();
                    List<long> deleteLs = new List<long>();
                    List<Parameters> paramLs = new List<Parameters>();
                    // Progress advances by one for every row read, whichever branch the row then
                    // takes.
                    foreach (DataReaderItem dr in aCommand.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        BCommandHelper.ReportProgress(aProgress, 1, PendingMessage);
                        // The second argument 0 is passed as the fallback value, and a tag of 0
                        // reaches the final else branch like any existing idea.
                        ETagType aTag = (ETagType)MyConvert.ToInt(dr[SEMSeniorAtlasEditor.EditorTag], 0);
                        if (aTag == ETagType.Delete)
                        {
                            // Interlocked keeps this increment atomic if several calls update
                            // _Count at the same time.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (aTag == ETagType.Add)
                        {
                            idLs.Add((long)dr[SEMSeniorAtlasEditor.IdeaId]);
                        }
                        else
                        {
                            deleteLs.Add((long)dr[SEMSeniorAtlasEditor.IdeaId]);
                            // BuildTagFilter records this row under the Delete tag so that
                            // BTag.InsertTag, run after the editor update, can store it.
                            paramLs.Add(SemAtlasEditorQueries.BuildTagFilter(dr, ETagType.Delete));
                        }
                    }
                    // Cancellation is checked between stages: returning here skips all writes,
                    // while a cancel after the Add block leaves those removals done and the
                    // remaining rows untagged.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (idLs != null && idLs.Count > 0)
                    {
                        // Add-tagged ideas are removed from the editor table, the idea list and
                        // the tag table in that order, and the editor rows removed count toward
                        // _Count.
                        int counts = SemAtlasEditorQueries.DeleteIdeasByIds(_Index, idLs);
                        // Locking the shared PendingMessage object serializes this non-atomic
                        // addition with any other code holding the same lock.
                        lock (PendingMessage)
                        {
                            _Count += counts;
                        }
                        BSEMIdeaList.Delete(_Index, idLs);
                        BTag.DeleteTag(_Index, idLs, ELocalMateriayType.SEMSeniorAtlas, true, null);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    if (deleteLs != null && deleteLs.Count > 0)
                    {
                        // Non-Add ideas are not removed; their editor tag is updated, and the
                        // returned row count is added to _Count.
                        int counts = SemAtlasEditorQueries.UpdateEditorTagByIds(_Index, deleteLs);
                        lock (PendingMessage)
                        {
                            _Count += counts;
                        }
                        // Fewer updated rows than requested ids is logged as an error, yet the tag
                        // inserts still run for every collected row.
                        if (deleteLs != null && counts < deleteLs.Count)
                        {
                            //删除关键词失败
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, paramLs);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134670), ex);
                }
            }
        }

        /// <summary>
        /// State for delete-and-re-add: each original idea is copied under a fresh id and then the
        /// originals are deleted; _SuccessCount counts the copies queued.
        /// </summary>
        private sealed class DeleteReAddContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            internal void CopyIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command aCommand = SemAtlasEditorQueries.SelectEditorIdeas(_NeedColumns);
                // With a null or empty id list no WHERE clause is set, so the read is not narrowed
                // by id.
                if (ids != null && ids.Count > 0)
                {
                    aCommand.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == ids.ToArray();
                }
                DataReader reader = aCommand.ExecuteDataReader(_Index);
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // Each row gets a new id allocated for this account before its commands are
                    // built.
                    long newId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
                    string title = (string)dr[SEMSeniorAtlasEditor.Title];
                    // IdeaDeleteAdd appends this copy's commands to cmdLs, using the editor insert
                    // builder, the idea tag insert and the row's title.
                    BCommandHelper.IdeaDeleteAdd(cmdLs, newId, dr, SemAtlasEditorQueries.BuildEditorIdeaInsert, SemAtlasEditorQueries.InsertTagForIdea, title);
                    // The count rises when commands are queued, not when they are executed.
                    Interlocked.Increment(ref _SuccessCount);
                    // Batches flush once the list grows past AppConfig.LargeTaskCount, and the
                    // progress step is a third of the queued count by integer division, so 301
                    // commands report 100.
                    if (cmdLs.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, cmdLs, aProgress, PendingMessage, cmdLs.Count / 3);
                        cmdLs.Clear();
                    }
                }
                // Flushes the remainder; an empty list still reaches ExCommand, with a step of 0.
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, PendingMessage, cmdLs.Count / 3);
                // SetUUID runs only after every row has its id; a cancel inside the loop returns
                // earlier and skips both the final flush and this call.
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Originals are deleted only after their copies are written, so a cancel just
                // before this point leaves both the copies and the originals.
                DeleteSEMSeniorAtlas(AccountId, ids, null);
            }
        }

        /// <summary>
        /// State for setting one column to one value across many ideas; _Valid feeds the rebuilt
        /// local-status JSON and _SuccessCount estimates the updated ideas.
        /// </summary>
        private sealed class ColumnUpdateContext
        {
            public Progress aProgress;
            public Column aColumn;
            public object aValue;
            public DBIndex _Index;
            public ValidResult _Valid;
            public int _SuccessCount;

            internal void UpdateLocalStatus(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader reader = SelectIdeasForEditor(aColumn, ids).ExecuteDataReader(_Index);
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    object oldValue = dr[aColumn];
                    // A row is skipped with only a progress tick when both values are non-null and
                    // BTag.CheckValue returns true for them; a null on either side always goes on
                    // to the update.
                    if (oldValue != null && aValue != null && BTag.CheckValue(aColumn, oldValue, aValue))
                    {
                        BCommandHelper.ReportProgress(aProgress, 1, CommandTag);
                    }
                    else
                    {
                        // The stored LocalStatus JSON is parsed into a list and rebuilt by
                        // BuildLocalStatusJson from _Valid and this column's name.
                        List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>((string)dr[SEMSeniorAtlasEditor.LocalStatus]);
                        string strLocalStatus = BuildLocalStatusJson(_Valid, localStatusModels, aColumn.Name);
                        Command updateCommand = SEMSeniorAtlasEditor.Update();
                        // The update parameters receive the editor tag as stored, while IdeaEdit
                        // below receives the tag with 0 replaced by Update.
                        updateCommand.Parameters = new Parameters[] { BuildEditorParameters(aColumn, aValue, (int)dr[SEMSeniorAtlasEditor.EditorTag], strLocalStatus, null) };
                        updateCommand.WhereBuilder = SEMSeniorAtlasEditor.IdeaId == (long)dr[IdeaList.IdeaId];
                        int tag = (int)dr[SEMSeniorAtlasEditor.EditorTag];
                        if (tag == 0)
                        {
                            tag = (int)ETagType.Update;
                        }
                        long ideaId = (long)dr[IdeaList.IdeaId];
                        BCommandHelper.IdeaEdit(cmdLs, updateCommand, ideaId, dr, (ETagType)tag, strLocalStatus, SemAtlasEditorQueries.InsertTagForIdea);
                        if (cmdLs.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 2);
                            // _SuccessCount is estimated as half the queued commands, so 1001
                            // commands add 500; skipped rows add nothing.
                            _SuccessCount += cmdLs.Count / 2;
                            cmdLs.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 2);
                _SuccessCount += cmdLs.Count / 2;
            }
        }

        /// <summary>
        /// State for the common word edit; _ParentIds gathers the plan id of every changed idea and
        /// may receive the same plan more than once.
        /// </summary>
        private sealed class WordEditCommonContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordCommonEditModel wordCommonEditModel;
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Applies wordCommonEditModel to each idea in the chunk: ApplyCommonEdit fills
            /// parameterArray and returns whether the row changes, and unchanged rows queue
            /// nothing.
            /// </summary>
            internal void InsertWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns2);
                columns.AddRange(EditorColumns);
                DataReader reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, columns.ToArray(), SEMSeniorAtlasEditor.IdeaId == list.ToArray());
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameterArray = new ParameterArray();
                    string localStatus = (string)dr[SEMSeniorAtlasEditor.LocalStatus];
                    if (ApplyCommonEdit(AccountId, localStatus, dr, wordCommonEditModel, ref parameterArray))
                    {
                        long planId = (long)dr[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string title = GetColumnParameterValue((string)dr[SEMSeniorAtlasEditor.Title], parameterArray, IdeaList.Title);
                        string linkUrl = "";
                        string strLocalStatus = ResolveParameterValue(localStatus, parameterArray);
                        // With NeedBackup, the edited row is written as new insert commands with
                        // an empty link URL; otherwise the existing row is updated in place.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, cmdLs, parameterArray, dr, title, linkUrl, strLocalStatus);
                        }
                        else
                        {
                            // In-place edits keep the stored tag, except that 0 becomes Update and
                            // is also written into the parameters, so the row is saved as Update.
                            ETagType aTag = (ETagType)(int)dr[SEMSeniorAtlasEditor.EditorTag];
                            if ((int)dr[SEMSeniorAtlasEditor.EditorTag] == 0)
                            {
                                parameterArray.Add(SEMSeniorAtlasEditor.EditorTag, (int)ETagType.Update, false);
                                aTag = ETagType.Update;
                            }
                            string oldTitle = (string)dr[SEMSeniorAtlasEditor.Title];
                            // The stored title is passed as oldTitle alongside the new parameters.
                            BCommandHelper.IdeaWordEdit(cmdLs, (long)dr[SEMSeniorAtlasEditor.IdeaId], dr, parameterArray, aTag, strLocalStatus, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea, oldTitle);
                        }
                        if (cmdLs.Count > AppConfig.LargeTaskCount)
                        {
                            // Batches flush past AppConfig.LargeTaskCount with a progress step of
                            // a third of the queued commands.
                            BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 3);
                            cmdLs.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 3);
            }
        }

        /// <summary>
        /// Follows the same flow as WordEditCommonContext, but rows are changed by ApplyDeleteEdit
        /// from wordDeleteEditModel, which takes no account id.
        /// </summary>
        private sealed class WordDeleteContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordDeleteEditModel wordDeleteEditModel;
            public ConcurrentBag<long> _ParentIds;

            internal void DeleteWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns2);
                columns.AddRange(EditorColumns);
                DataReader reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, columns.ToArray(), SEMSeniorAtlasEditor.IdeaId == list.ToArray());
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameterArray = new ParameterArray();
                    string localStatus = (string)dr[SEMSeniorAtlasEditor.LocalStatus];
                    // A row for which ApplyDeleteEdit returns false queues no commands and adds no
                    // plan id.
                    if (ApplyDeleteEdit(localStatus, dr, wordDeleteEditModel, ref parameterArray))
                    {
                        long planId = (long)dr[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string title = GetColumnParameterValue((string)dr[SEMSeniorAtlasEditor.Title], parameterArray, IdeaList.Title);
                        string linkUrl = "";
                        string strLocalStatus = ResolveParameterValue(localStatus, parameterArray);
                        // NeedBackup on the delete model chooses between new insert commands and
                        // an in-place update, exactly as the common edit does.
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, cmdLs, parameterArray, dr, title, linkUrl, strLocalStatus);
                        }
                        else
                        {
                            ETagType aTag = (ETagType)(int)dr[SEMSeniorAtlasEditor.EditorTag];
                            if ((int)dr[SEMSeniorAtlasEditor.EditorTag] == 0)
                            {
                                parameterArray.Add(SEMSeniorAtlasEditor.EditorTag, (int)ETagType.Update, false);
                                aTag = ETagType.Update;
                            }
                            string oldTitle = (string)dr[SEMSeniorAtlasEditor.Title];
                            BCommandHelper.IdeaWordEdit(cmdLs, (long)dr[SEMSeniorAtlasEditor.IdeaId], dr, parameterArray, aTag, strLocalStatus, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea, oldTitle);
                        }
                        if (cmdLs.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 3);
                            cmdLs.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 3);
            }
        }

        /// <summary>
        /// Follows the same flow as the other word contexts, with ApplyReplaceEdit using
        /// wordReplaceEditModel and the shared _Regex.
        /// </summary>
        private sealed class WordEditReplaceContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// One Regex instance is shared by every ReplaceWords call on this context.
            /// </summary>
            public Regex _Regex;
            public ConcurrentBag<long> _ParentIds;

            internal void ReplaceWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns2);
                columns.AddRange(EditorColumns);
                DataReader reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, columns.ToArray(), SEMSeniorAtlasEditor.IdeaId == list.ToArray());
                List<Command> cmdLs = new List<Command>();
                foreach (DataReaderItem dr in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray parameterArray = new ParameterArray();
                    string localStatus = (string)dr[SEMSeniorAtlasEditor.LocalStatus];
                    if (ApplyReplaceEdit(AccountId, localStatus, dr, wordReplaceEditModel, _Regex, ref parameterArray))
                    {
                        long planId = (long)dr[IdeaList.PlanId];
                        _ParentIds.Add(planId);
                        string title = GetColumnParameterValue((string)dr[SEMSeniorAtlasEditor.Title], parameterArray, IdeaList.Title);
                        string linkUrl = "";
                        // The local status is read again from the row here; it is the same value
                        // already held in localStatus.
                        string strLocalStatus = ResolveParameterValue((string)dr[SEMSeniorAtlasEditor.LocalStatus], parameterArray);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, cmdLs, parameterArray, dr, title, linkUrl, strLocalStatus);
                        }
                        else
                        {
                            ETagType aTag = (ETagType)(int)dr[SEMSeniorAtlasEditor.EditorTag];
                            if ((int)dr[SEMSeniorAtlasEditor.EditorTag] == 0)
                            {
                                parameterArray.Add(SEMSeniorAtlasEditor.EditorTag, (int)ETagType.Update, false);
                                aTag = ETagType.Update;
                            }
                            string oldTitle = (string)dr[SEMSeniorAtlasEditor.Title];
                            BCommandHelper.IdeaWordEdit(cmdLs, (long)dr[SEMSeniorAtlasEditor.IdeaId], dr, parameterArray, aTag, strLocalStatus, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea, oldTitle);
                        }
                        if (cmdLs.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 3);
                            cmdLs.Clear();
                        }
                    }
                }
                // Final flush, which also runs when the list is empty.
                BCommandHelper.ExCommand(_Index, cmdLs, aProgress, CommandTag, cmdLs.Count / 3);
            }
        }

        private sealed partial class WordEditBaseContext
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public WordInsertEditModel wordInsertEditModel;
            /// <summary>
            /// A ConcurrentBag lets several workers add plan ids at once without locking, and it
            /// keeps duplicates.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;
        }
    }
}

/*
 * Holds the per-row worker and state objects that BKeyword's bulk keyword operations feed with
 * database rows. Each object carries its own context: progress, database index, a BaseAddId for
 * new local ids, a command list and a bag of parent plan ids. Each exposes one method that is
 * called per DataReaderItem and returns false only when progress is cancelled. The edit workers
 * translate an edit model into update or insert commands and flush them through
 * BCommandHelper.ExCommand once the list grows past AppConfig.LargeTaskCount. Commands left below
 * that threshold stay in _Commands after the last row. The delete contexts sort rows by EditorTag
 * into count-only, physical-delete and mark-as-deleted groups.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 业务逻辑层：关键词
    /// </summary>
    public partial class BKeyword
    {
        /// <summary>
        /// One shared Instance whose methods each compare a column or parameter name with
        /// KeywordEditor.Keyword.Name or PlanEditor.LocalStatus.Name, plus static delegate slots
        /// whose signatures match those methods.
        /// </summary>
        [Serializable]
        private sealed class ColumnFilterCache
        {
            /// <summary>
            /// The comparison methods read no instance state, so one object can serve every caller.
            /// </summary>
            public static readonly ColumnFilterCache Instance = new ColumnFilterCache();

            /// <summary>
            /// These static delegate fields have no initializer, so each stays null until something
            /// assigns it.
            /// </summary>
            public static Predicate<SqlColumn> KeywordNamePredicate;

            public static Predicate<SqlColumn> KeywordNameCheck;

            public static Predicate<SqlColumn> KeywordNameMatch;

            public static Predicate<SqlColumn> KeywordNambrilaVia;

            public static Func<Parameter, bool> ParameterFilter;

            public static Func<Parameter, bool> ParameterMatch;

            /// <summary>
            /// Exact name match against the keyword column; a column whose Name is null throws
            /// instead of returning false.
            /// </summary>
            internal bool IsKeywordNameColumn(SqlColumn column)
            {
                return column.Name.Equals(KeywordEditor.Keyword.Name);
            }

            /// <summary>
            /// Same test as IsKeywordNameColumn.
            /// </summary>
            internal bool IsKeywordNameMatch(SqlColumn column)
            {
                return column.Name.Equals(KeywordEditor.Keyword.Name);
            }

            /// <summary>
            /// Same test as IsKeywordNameColumn.
            /// </summary>
            internal bool IsKeywordNameCheck(SqlColumn column)
            {
                return column.Name.Equals(KeywordEditor.Keyword.Name);
            }

            /// <summary>
            /// Same test as IsKeywordNameColumn.
            /// </summary>
            internal bool IsKeywordNameTest(SqlColumn column)
            {
                return column.Name.Equals(KeywordEditor.Keyword.Name);
            }

            /// <summary>
            /// Matches against the plan editor's LocalStatus name, so a keyword-side status
            /// parameter matches only when its column carries that same name.
            /// </summary>
            internal bool IsLocalStatusParameter(Parameter parameter)
            {
                return parameter.Column.Name.Equals(PlanEditor.LocalStatus.Name);
            }

            /// <summary>
            /// Parameter form of the keyword-name test; a parameter whose Column is null throws.
            /// </summary>
            internal bool IsKeywordParameter(Parameter parameter)
            {
                return parameter.Column.Name.Equals(KeywordEditor.Keyword.Name);
            }
        }

        /// <summary>
        /// Per-batch delete state. _Count is changed through Interlocked or under _Lock, parent ids
        /// go into a ConcurrentBag, and progress updates are locked, so several ProcessDeletions
        /// calls can share one context.
        /// </summary>
        private sealed class DeleteKeywordContext
        {
            /// <summary>
            /// May be null, in which case cancellation checks and progress updates are skipped.
            /// </summary>
            public Progress aProgress;

            /// <summary>
            /// Running total of keywords treated as deleted: rows that were already deleted, rows
            /// physically removed and rows switched to the delete state.
            /// </summary>
            public int _Count;

            public DBIndex _Index;

            /// <summary>
            /// Receives a plan id for every row read; duplicates are kept, because a bag does not
            /// de-duplicate.
            /// </summary>
            public ConcurrentBag<long> _ParentIds;

            /// <summary>
            /// Guards the bulk additions to _Count below.
            /// </summary>
            public string _Lock;

            /// <summary>
            /// Loads the editor rows for ids through a join, splits them by EditorTag and applies
            /// the matching delete. Any exception is logged and swallowed, and nothing here rolls
            /// back steps that already ran, so a failure part-way can leave some writes done.
            /// </summary>
            internal void ProcessDeletions(List<long> ids)
            {
                try
                {
                    // Cancellation is checked once before the query and again per row, so a
                    // cancelled run performs no writes for this batch.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    Command joinCommand = BKeywordEditor.GetJoinCommand(new List<SqlColumn>()
                    {
                        KeywordList.PlanId,
                        KeywordList.GroupId,
                        KeywordEditor.EditorTag,
                        KeywordEditor.KeywordId,
                        KeywordEditor.LocalStatus,
                        KeywordEditor.RepeatTag
                    });
                    // Restricts the join to exactly the ids of this batch.
                    joinCommand.WhereBuilder = KeywordEditor.KeywordId == ids.ToArray();
                    DataReader aReader = joinCommand.ExecuteDataReader(_Index);

                    //本地新增的关键词
                    List<long> addIds = new List<long>();
                    //需要变更为删除状态的关键词
                    List<long> updateIds = new List<long>();
                    // Kept index-aligned with updateIds: one Delete tag row is built per keyword
                    // whose state is changed.
                    List<Parameters> tagParameters = new List<Parameters>();

                    foreach (DataReaderItem item in aReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }

                            // Serialises the read-add-write on the shared progress value so
                            // concurrent batches do not overwrite each other's counts.
                            // Incrementing the local copy just adds one, for example 41 becomes 42
                            // before SetValue.
                            lock (DeleteCommandName)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref value);
                                aProgress.SetValue(value);
                            }
                        }

                        // Recorded before the tag check, so plans whose keywords were already
                        // deleted are still collected.
                        _ParentIds.Add((long)item[KeywordList.PlanId]);
                        // EditorTag is read as a string here; a missing or non-numeric value
                        // converts to 0 and goes to whichever branch (ETagType)0 falls into.
                        ETagType tagType = (ETagType)MyConvert.ToInt((string)item[KeywordEditor.EditorTag], 0);
                        // Already deleted rows need no write but still count toward the total.
                        if (tagType == ETagType.Delete)
                        {
                            //已经删除的只计数
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            // Keywords tagged Add exist only locally, so they are removed outright
                            // instead of being marked.
                            addIds.Add((long)item[KeywordEditor.KeywordId]);
                        }
                        else
                        {
                            // Every other tag keeps the row, moves it to the delete state and
                            // records a Delete tag.
                            updateIds.Add((long)item[KeywordEditor.KeywordId]);
                            tagParameters.Add(BKeywordEditor.GetTagParameter(item, ETagType.Delete));
                        }
                    }

                    //物理删除本地新增的关键词
                    if (addIds.Count > 0)
                    {
                        // The editor rows are removed first and the returned count is added under
                        // the lock; then the list rows and the keyword tags for the same ids are
                        // removed.
                        int deleted = BKeywordEditor.Delete(_Index, addIds);
                        lock (_Lock)
                        {
                            _Count += deleted;
                        }
                        BKeywordList.Delete(_Index, addIds);
                        BTag.DeleteTag(_Index, addIds, ELocalMateriayType.Keyword, true, null);
                    }

                    //其余的变更状态为删除
                    if (updateIds.Count > 0)
                    {
                        int updated = BKeywordEditor.UpdateToDelete(_Index, updateIds);
                        lock (_Lock)
                        {
                            _Count += updated;
                        }
                        // A shortfall is only logged. Tag rows are still inserted for every id in
                        // tagParameters, including ids that were not updated.
                        if (updated < updateIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        // All Delete tags for the batch go in as one insert command.
                        Prilarix.Data.V3.HuiChuan.Tag.Insert(tagParameters.ToArray()).ExecuteNonQuery(_Index);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143492), ex);
                }
            }
        }

        /// <summary>
        /// Classification-only form of the delete: rows are sorted into _NeedDelteIds (Add-tagged),
        /// _UpdateIds with matching _TagParameter entries (other tags), or just counted (already
        /// Delete), and no database write happens here.
        /// </summary>
        private sealed class DeleteKeywordNewContext
        {
            public Progress aProgress;

            public int _Count;

            public ConcurrentBag<long> _ParentIds;

            public List<long> _NeedDelteIds;

            public List<long> _UpdateIds;

            public List<Parameters> _TagParameter;

            /// <summary>
            /// Returns false only on cancellation; an already deleted row still returns true so
            /// reading continues.
            /// </summary>
            internal bool Classify(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                // The plan id is added before the tag check, so every visited row contributes one.
                _ParentIds.Add((long)item[KeywordList.PlanId]);
                ETagType tagType = (ETagType)MyConvert.ToInt((string)item[KeywordEditor.EditorTag], 0);
                if (tagType == ETagType.Delete)
                {
                    Interlocked.Increment(ref _Count);
                    return true;
                }

                if (tagType == ETagType.Add)
                {
                    _NeedDelteIds.Add((long)item[KeywordEditor.KeywordId]);
                }
                else
                {
                    // _UpdateIds and _TagParameter grow together, keeping their indexes aligned.
                    _UpdateIds.Add((long)item[KeywordEditor.KeywordId]);
                    _TagParameter.Add(BKeywordEditor.GetTagParameter(item, ETagType.Delete));
                }
                return true;
            }
        }

        /// <summary>
        /// Copies each row under a freshly generated local id and queues three inserts per row: the
        /// editor row, an Add tag using the row's LocalStatus, and the list row. The source ids go
        /// to deleteids and are not removed here.
        /// </summary>
        private sealed class DeleteReAddState
        {
            public Progress aProgress;

            public long BaseAddId;

            public ConcurrentBag<long> deleteids;

            public List<Command> _Commands;

            public int progressCount;

            public DBIndex _Index;

            internal bool AddInsertCommands(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                // The new id comes from BaseAddId for the Keyword material type and is used for
                // all three inserts of this row.
                long addId = AddMaterialID.GetAddID(BaseAddId, ELocalMateriayType.Keyword);
                deleteids.Add((long)item[KeywordEditor.KeywordId]);
                _Commands.Add(KeywordEditor.Insert(BKeywordEditor.GetInsertParameter(item, addId, null)));
                _Commands.Add(BKeywordEditor.InsertTagCommand(addId, item, ETagType.Add, (string)item[KeywordEditor.LocalStatus]));
                _Commands.Add(BKeywordList.InsertCommand(item, addId));
                // progressCount counts rows, not commands. With LargeTaskCount 300, 100 rows give
                // 300 commands (not over), and the 101st row makes 303, so a flush runs with
                // progressCount 101.
                progressCount++;

                //分批执行
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    // Flushed under DeleteCommandName, whereas the edit workers pass CommandTag.
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, DeleteCommandName, progressCount);
                    _Commands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// Applies a WordCommonEditModel to each row, either editing the keyword in place or
        /// queueing a backup copy, and collects the parent plan ids of changed rows.
        /// </summary>
        private sealed class UpdateKeywordWorker
        {
            public Progress aProgress;

            public long BaseAddId;

            public WordCommonEditModel wordCommonEditModel;

            public ConcurrentBag<long> _ParentIds;

            public List<Command> _Commands;

            public int progressCount;

            public DBIndex _Index;

            /// <summary>
            /// Returns true without queueing anything when ApplyCommonEdit reports no change, so
            /// skipped rows add no plan id and no progress.
            /// </summary>
            internal bool ApplyUpdate(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                ParameterArray aPara = new ParameterArray();
                string localStatus = (string)item[KeywordEditor.LocalStatus];
                // ApplyCommonEdit fills aPara with the column values to write; the rest of the
                // method depends on those parameters.
                if (!ApplyCommonEdit(BaseAddId, localStatus, item, wordCommonEditModel, ref aPara))
                {
                    return true;
                }

                long planId = (long)item[KeywordList.PlanId];
                _ParentIds.Add(planId);
                // keyword is passed only to the backup path, while status is used by both paths,
                // as the tag status when the row is edited in place.
                string keyword = GetParameterValueOrDefault((string)item[KeywordEditor.Keyword], aPara);
                // The status comes from the joined PlanEditor.LocalStatus column, not from the
                // KeywordEditor.LocalStatus value read into localStatus above.
                string status = GetParameterValueOrEmpty((string)item[PlanEditor.LocalStatus], aPara);

                // With NeedBackup set, the edit goes into a new copy built by AddInsertCommands
                // instead of changing the existing row.
                if (wordCommonEditModel.NeedBackup)
                {
                    AddInsertCommands(BaseAddId, _Commands, aPara, item, keyword, status);
                }
                else
                {
                    // Here EditorTag is read as an int, unlike the delete contexts, which read it
                    // as a string.
                    ETagType tagType = (ETagType)(int)item[KeywordEditor.EditorTag];
                    // An untagged row (0) gets EditorTag 2 written and an Update tag, while a row
                    // that already carries a tag keeps its tag type.
                    if ((int)item[KeywordEditor.EditorTag] == 0)
                    {
                        aPara.Add(KeywordEditor.EditorTag, 2, false);
                        tagType = ETagType.Update;
                    }
                    // The in-place path queues three commands per row: update the editor row,
                    // insert the tag and insert the list row, all keyed by the existing keyword
                    // id.
                    _Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], aPara));
                    _Commands.Add(BKeywordEditor.InsertTagCommand((long)item[KeywordEditor.KeywordId], item, tagType, status));
                    _Commands.Add(BKeywordList.InsertCommand(item, (long)item[KeywordEditor.KeywordId]));
                }
                progressCount++;

                //分批执行
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    // After the flush, the list and row counter restart so the next batch reports
                    // only its own rows.
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
                    _Commands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// Same flow as UpdateKeywordWorker, driven by a WordDeleteEditModel.
        /// </summary>
        private sealed class DeleteEditWorker
        {
            public Progress aProgress;

            public long BaseAddId;

            public WordDeleteEditModel wordDeleteEditModel;

            public ConcurrentBag<long> _ParentIds;

            public List<Command> _Commands;

            public int progressCount;

            public DBIndex _Index;

            internal bool ApplyDelete(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                ParameterArray aPara = new ParameterArray();
                // Unlike the other edit calls, ApplyDeleteEdit receives no BaseAddId.
                if (!ApplyDeleteEdit((string)item[KeywordEditor.LocalStatus], item, wordDeleteEditModel, ref aPara))
                {
                    return true;
                }

                long planId = (long)item[KeywordList.PlanId];
                _ParentIds.Add(planId);
                string keyword = GetParameterValueOrDefault((string)item[KeywordEditor.Keyword], aPara);
                string status = GetParameterValueOrEmpty((string)item[PlanEditor.LocalStatus], aPara);

                if (wordDeleteEditModel.NeedBackup)
                {
                    AddInsertCommands(BaseAddId, _Commands, aPara, item, keyword, status);
                }
                else
                {
                    ETagType tagType = (ETagType)(int)item[KeywordEditor.EditorTag];
                    if ((int)item[KeywordEditor.EditorTag] == 0)
                    {
                        aPara.Add(KeywordEditor.EditorTag, 2, false);
                        tagType = ETagType.Update;
                    }
                    _Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], aPara));
                    _Commands.Add(BKeywordEditor.InsertTagCommand((long)item[KeywordEditor.KeywordId], item, tagType, status));
                    _Commands.Add(BKeywordList.InsertCommand(item, (long)item[KeywordEditor.KeywordId]));
                }
                progressCount++;

                //分批执行
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    // Resetting progressCount before clearing the list has the same effect as the
                    // reverse order used elsewhere.
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        /// <summary>
        /// Same flow as UpdateKeywordWorker, driven by a WordReplaceEditModel and a Regex.
        /// </summary>
        private sealed class ReplaceEditWorker
        {
            public Progress aProgress;

            public long BaseAddId;

            public WordReplaceEditModel wordReplaceEditModel;

            /// <summary>
            /// Held on the worker so one Regex instance is passed to ApplyReplaceEdit for every
            /// row.
            /// </summary>
            public Regex _Regex;

            public ConcurrentBag<long> _ParentIds;

            public List<Command> _Commands;

            public int progressCount;

            public DBIndex _Index;

            internal bool ApplyReplace(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                ParameterArray aPara = new ParameterArray();
                string localStatus = (string)item[KeywordEditor.LocalStatus];
                if (!ApplyReplaceEdit(BaseAddId, localStatus, item, wordReplaceEditModel, _Regex, ref aPara))
                {
                    return true;
                }

                long planId = (long)item[KeywordList.PlanId];
                _ParentIds.Add(planId);
                string keyword = GetParameterValueOrDefault((string)item[KeywordEditor.Keyword], aPara);
                string status = GetParameterValueOrEmpty((string)item[PlanEditor.LocalStatus], aPara);

                if (wordReplaceEditModel.NeedBackup)
                {
                    AddInsertCommands(BaseAddId, _Commands, aPara, item, keyword, status);
                }
                else
                {
                    ETagType tagType = (ETagType)(int)item[KeywordEditor.EditorTag];
                    if ((int)item[KeywordEditor.EditorTag] == 0)
                    {
                        aPara.Add(KeywordEditor.EditorTag, 2, false);
                        tagType = ETagType.Update;
                    }
                    _Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], aPara));
                    _Commands.Add(BKeywordEditor.InsertTagCommand((long)item[KeywordEditor.KeywordId], item, tagType, status));
                    _Commands.Add(BKeywordList.InsertCommand(item, (long)item[KeywordEditor.KeywordId]));
                }
                progressCount++;

                //分批执行
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
                    _Commands.Clear();
                    progressCount = 0;
                }
                return true;
            }
        }

        /// <summary>
        /// Same flow as UpdateKeywordWorker, driven by a WordInsertEditModel.
        /// </summary>
        private sealed class InsertEditWorker
        {
            public Progress aProgress;

            public long BaseAddId;

            public WordInsertEditModel wordInsertEditModel;

            public ConcurrentBag<long> _ParentIds;

            public List<Command> _Commands;

            public int progressCount;

            public DBIndex _Index;

            internal bool ApplyInsert(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                ParameterArray aPara = new ParameterArray();
                string localStatus = (string)item[KeywordEditor.LocalStatus];
                // A false result leaves the row untouched and lets reading continue.
                if (!ApplyInsertEdit(BaseAddId, localStatus, item, wordInsertEditModel, ref aPara))
                {
                    return true;
                }

                long planId = (long)item[KeywordList.PlanId];
                _ParentIds.Add(planId);
                string keyword = GetParameterValueOrDefault((string)item[KeywordEditor.Keyword], aPara);
                string status = GetParameterValueOrEmpty((string)item[PlanEditor.LocalStatus], aPara);

                if (wordInsertEditModel.NeedBackup)
                {
                    AddInsertCommands(BaseAddId, _Commands, aPara, item, keyword, status);
                }
                else
                {
                    ETagType tagType = (ETagType)(int)item[KeywordEditor.EditorTag];
                    if ((int)item[KeywordEditor.EditorTag] == 0)
                    {
                        aPara.Add(KeywordEditor.EditorTag, 2, false);
                        tagType = ETagType.Update;
                    }
                    _Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], aPara));
                    _Commands.Add(BKeywordEditor.InsertTagCommand((long)item[KeywordEditor.KeywordId], item, tagType, status));
                    _Commands.Add(BKeywordList.InsertCommand(item, (long)item[KeywordEditor.KeywordId]));
                }
                progressCount++;

                //分批执行
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        /// <summary>
        /// Applies one MEditPriceItem to each row. It always edits in place, with no backup path,
        /// and collects no plan ids.
        /// </summary>
        private sealed class EditPriceState
        {
            public Progress aProgress;

            public MEditPriceItem itemPrice;

            public long BaseAddId;

            public List<Command> _Commands;

            public int progressCount;

            public DBIndex _Index;

            internal bool ApplyPrice(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }

                ParameterArray aPara = new ParameterArray();
                string localStatus = (string)item[KeywordEditor.LocalStatus];
                // BaseAddId is passed last here, unlike the other Apply helpers.
                if (!ApplyPriceRow(item, itemPrice, localStatus, ref aPara, BaseAddId))
                {
                    return true;
                }

                ETagType tagType = (ETagType)(int)item[KeywordEditor.EditorTag];
                if ((int)item[KeywordEditor.EditorTag] == 0)
                {
                    aPara.Add(KeywordEditor.EditorTag, 2, false);
                    tagType = ETagType.Update;
                }
                _Commands.Add(BKeywordEditor.UpdateCommand(KeywordEditor.KeywordId == (string)item[KeywordEditor.KeywordId], aPara));
                // The tag status is the row's KeywordEditor.LocalStatus, where the other workers
                // use the PlanEditor status.
                _Commands.Add(BKeywordEditor.InsertTagCommand((long)item[KeywordEditor.KeywordId], item, tagType, localStatus));
                _Commands.Add(BKeywordList.InsertCommand(item, (long)item[KeywordEditor.KeywordId]));
                progressCount++;

                //分批执行
                if (_Commands.Count > AppConfig.LargeTaskCount)
                {
                    // Same flush rule as the other workers: more than LargeTaskCount queued
                    // commands sends them all and restarts the count.
                    BCommandHelper.ExCommand(_Index, _Commands, aProgress, CommandTag, progressCount);
                    progressCount = 0;
                    _Commands.Clear();
                }
                return true;
            }
        }

        private sealed partial class KeywordStatusUpdater
        {
            /// <summary>
            /// Carries progress, an account id, a URLEditModel, a command list, the database index
            /// and a row counter like the workers above; the list field is named _Command rather
            /// than _Commands.
            /// </summary>
            public Progress aProgress;

            public long AccountId;

            public URLEditModel aModel;

            public List<Command> _Command;

            public DBIndex _Index;

            public int progressCount;
        }
    }
}

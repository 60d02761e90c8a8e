/*
 * Runs batch edits over Android app detail rows in the editor table, with one worker class per
 * operation: deletion, adding as new copies, word common edit, word delete, word replace, word
 * insert and URL edit. Each worker holds its settings in fields and takes a batch of component
 * ids. It reads the matching rows, writes the changes back, keeps tag rows in step through BTag,
 * and advances a shared Progress under a lock. The word and URL workers share one pattern: an
 * Apply helper fills a ParameterArray and reports whether the row changed, ResolveParameterValue
 * derives the tag text, and the row is then copied (word jobs with backup) or updated in place.
 * Every worker checks the cancel flag before its query and again inside its row loop.
 */
using AppDetailData;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentAndroidAppDetail
    {
        private sealed partial class BatchState
        {
            /// <summary>
            /// Optional progress sink; when it is null, the cancel checks and the per-row progress
            /// steps are skipped.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Database that the select and all delete, mark and tag writes run against.
            /// </summary>
            public Prilarix.Data.V3.DBIndex _Index;
            /// <summary>
            /// Running total of rows counted as deleted. Each row already tagged Delete adds one,
            /// and each physical delete or mark step adds the affected-row count that its query
            /// returns.
            /// </summary>
            public int _Count;
            /// <summary>
            /// Lock object guarding the additions to _Count from the delete and mark steps.
            /// </summary>
            public string _Lock;
            /// <summary>
            /// Component ids whose rows RunDelete selects; the query filter reads this field.
            /// </summary>
            public System.Collections.Generic.List<long> list;
            /// <summary>
            /// Deletes one batch in three ways, chosen by each row's EditorTag. Rows tagged Delete
            /// are only counted. Rows tagged Add are removed outright together with their component
            /// list entries and tags. Any other row is marked deleted and given a new Delete tag.
            /// For example, three rows tagged Delete, Add and Update, where each write affects one
            /// row, raise _Count by 1 + 1 + 1 = 3. Any exception is logged and ends the batch
            /// without being rethrown.
            /// </summary>
            internal void RunDelete(List<long> ids)
            {
                try
                {
                    // Checking before the query means a batch that starts after cancellation does
                    // no database work at all.
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // Only three columns are needed: the tag picks the branch, the id feeds the
                    // writes, and the local status goes into the new Delete tag.
                    Command _Command = ComponentAndroidAppDetailEditor.Select(new SqlColumn[]
                    {
                        ComponentAndroidAppDetailEditor.EditorTag,
                        ComponentAndroidAppDetailEditor.ComponentID,
                        ComponentAndroidAppDetailEditor.LocalStatus
                    });
                    _Command.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == list.ToArray();
                    DataReader _Reader = _Command.ExecuteDataReader(_Index);
                    List<long> _AddIds = new List<long>();
                    List<long> _MarkIds = new List<long>();
                    List<Parameters> _TagParameters = new List<Parameters>();
                    // Progress moves one step per row read, before the row's tag is examined, so
                    // rows of every tag type are counted.
                    foreach (DataReaderItem aItem in _Reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;
                            // The read, increment and write of the progress value run under
                            // PasteLock as one step, so two batches updating at the same time
                            // cannot both start from the same old value.
                            lock (PasteLock)
                            {
                                int val = MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref val);
                                aProgress.SetValue(val);
                            }
                        }
                        // EditorTag is read as text and converted with 0 as the fallback for text
                        // that does not parse.
                        ETagType aTagType = (ETagType)MyConvert.ToInt((string)aItem[ComponentAndroidAppDetailEditor.EditorTag], 0);
                        if (aTagType == ETagType.Delete)
                        {
                            // Interlocked makes this increment atomic against other threads
                            // changing _Count.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (aTagType == ETagType.Add)
                        {
                            _AddIds.Add((long)aItem[ComponentAndroidAppDetailEditor.ComponentID]);
                        }
                        else
                        {
                            // Each id and its tag parameters are collected in matching order, so
                            // the mark step and the tag insert after the loop cover the same rows.
                            _MarkIds.Add((long)aItem[ComponentAndroidAppDetailEditor.ComponentID]);
                            _TagParameters.Add(AppDetailQueries.BuildNewTagParameters((long)aItem[ComponentAndroidAppDetailEditor.ComponentID], ETagType.Delete, (string)aItem[ComponentAndroidAppDetailEditor.LocalStatus]));
                        }
                    }
                    // Rows in the Add state are removed in three places keyed by the same ids: the
                    // detail rows, the component list entries and their tags.
                    if (_AddIds != null && _AddIds.Count > 0)
                    {
                        // The returned count of deleted rows, not the number of ids, is what goes
                        // into _Count.
                        int _DeleteCount = AppDetailQueries.DeleteByIds(_Index, _AddIds);
                        lock (_Lock)
                        {
                            _Count += _DeleteCount;
                        }
                        BComponentList.Delete(_Index, _AddIds);
                        BTag.DeleteTag(_Index, _AddIds, ELocalMateriayType.ComponentAndroidAppDetail, false, Tag.Id == _AddIds.ToArray());
                    }
                    if (_MarkIds != null && _MarkIds.Count > 0)
                    {
                        // Rows in neither the Add nor the Delete state are kept and marked as
                        // deleted, and the returned count of marked rows is added to _Count.
                        int _MarkCount = AppDetailQueries.MarkIdsAsDeletedCopy(_Index, _MarkIds);
                        lock (_Lock)
                        {
                            _Count += _MarkCount;
                        }
                        // A shortfall between marked rows and requested ids is only logged; the
                        // Delete tags below are still inserted for every collected id.
                        if (_MarkIds != null && _MarkCount < _MarkIds.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, _TagParameters);
                    }
                }
                catch (Exception aException)
                {
                    // The exception is logged with its message and not rethrown, so the caller
                    // sees only the part of _Count reached before the failure.
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126862), aException);
                }
            }
        }

        /// <summary>
        /// Copies editor rows into new rows with fresh ids, tags each copy as an Add, and then
        /// deletes the original rows.
        /// </summary>
        private sealed class AddJob
        {
            /// <summary>
            /// Used for the cancel checks. It must be set by the time the loop finishes, because
            /// the final progress step reads it directly.
            /// </summary>
            public Progress aProgress;
            /// <summary>
            /// Account whose database is used and under which the new ids are allocated.
            /// </summary>
            public long AccountId;
            /// <summary>
            /// Counts processed rows. It rises once per row read, including rows whose insert
            /// logged an error.
            /// </summary>
            public int _SuccessCount;

            /// <summary>
            /// For each row of the batch, allocates a new id and inserts a copy of the row under
            /// it, then adds an Add tag and a component list entry for the new id. After the loop,
            /// the original ids are deleted through BComponentAndroidAppDetail.Delete and progress
            /// moves by the batch size in one step. Insert failures are logged per row and do not
            /// stop the loop; exceptions are logged and end the batch.
            /// </summary>
            internal void RunAdd(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    // The database is looked up from the account here rather than held in a field.
                    DBIndex _Index = DBKeyHelper.GetDBIndex(AccountId);
                    Command _Command = ComponentAndroidAppDetailEditor.Select(SelectColumns.ToArray());
                    // With a null or empty id list no filter is set, so the select is not limited
                    // to a batch.
                    if (ids != null && ids.Count > 0)
                    {
                        _Command.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray();
                    }
                    foreach (DataReaderItem aItem in _Command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        // A new id is requested from AddMaterialID for every row, for this account
                        // and with the ComponentIdea material type.
                        long id = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
                        if (AppDetailQueries.InsertComponentNoStatus(_Index, aItem, id, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184398), aItem[ComponentAndroidAppDetailEditor.ComponentID]));
                        }
                        // This comes after the insert check, so the count rises whether or not the
                        // insert succeeded.
                        Interlocked.Increment(ref _SuccessCount);
                        // The tag belongs to the new id, with type Add and the source row's local
                        // status.
                        if (BTag.InsertTag(_Index, id, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentAndroidAppDetail,
                            (string)aItem[ComponentAndroidAppDetailEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), aItem[ComponentAndroidAppDetailEditor.ComponentID]));
                        }
                        if (BComponentList.Insert(_Index, id, 105010) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), aItem[ComponentAndroidAppDetailEditor.ComponentID]));
                        }
                    }
                    // The originals are deleted only after the whole loop ends. A cancel inside
                    // the loop returns early and leaves both the originals and any copies made so
                    // far.
                    BComponentAndroidAppDetail.Delete(AccountId, ids, null);
                    // Progress moves by the full batch size at once, so a batch counts in full
                    // even if some of its rows failed.
                    lock (StatusKey)
                    {
                        int val = MyConvert.ToInt(aProgress.Value, 0);
                        val += ids.Count;
                        aProgress.SetValue(val);
                    }
                }
                catch (Exception aException)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), aException);
                }
            }
        }

        /// <summary>
        /// Applies a common word edit, described by wordCommonEditModel, to each row of a batch.
        /// </summary>
        private sealed class WordCommonEditJob
        {
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            /// <summary>
            /// Columns read for each row. They must include the id, local status, EditorTag and
            /// Repeat columns that the loop reads.
            /// </summary>
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;

            /// <summary>
            /// Reads the batch rows and lets ApplyWordEditCommon fill a ParameterArray for each
            /// one. When a change is reported, the tag text is resolved from the local status and
            /// the parameters, and the row is either copied or updated in place. In the in-place
            /// case, a row whose EditorTag is 0 also gets EditorTag set to Update, and its tag row
            /// is then inserted or updated. Progress moves by the batch size after the loop; a
            /// cancel returns before that step. Exceptions are not caught here.
            /// </summary>
            internal void RunWordCommonEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem aItem in AppDetailQueries.SelectReader(_Index, _Columns.ToArray(), ComponentAndroidAppDetailEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _ParameterArray = new ParameterArray();
                    string aLocalStatus = (string)aItem[ComponentAndroidAppDetailEditor.LocalStatus];
                    // Rows for which the helper reports no change are skipped and nothing is
                    // written.
                    if (ApplyWordEditCommon(AccountId, aLocalStatus, aItem, wordCommonEditModel, ref _ParameterArray))
                    {
                        string aTag = ResolveParameterValue(aLocalStatus, _ParameterArray);
                        // With backup requested, the change goes to InsertAsCopy only (a copy under a new id), and the
                        // row and its tag are left untouched here.
                        if (wordCommonEditModel.NeedBackup)
                        {
                            InsertAsCopy(_Index, _ParameterArray, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID], aTag);
                        }
                        else
                        {
                            // Adding EditorTag to the same ParameterArray writes it in the same
                            // update as the edited fields. Rows that already carry a non-zero tag
                            // keep their tag value.
                            if ((int)aItem[ComponentAndroidAppDetailEditor.EditorTag] == 0)
                            {
                                _ParameterArray.Add(ComponentAndroidAppDetailEditor.EditorTag, new int?((int)ETagType.Update), false);
                            }
                            AppDetailQueries.UpdateWhere(_Index, ComponentAndroidAppDetailEditor.ComponentID == (string)aItem[ComponentAndroidAppDetailEditor.ComponentID], new Parameters[] { _ParameterArray });
                            // HasNoEditorTag decides between inserting a new Update tag and
                            // updating the existing tag. The update is given the EditorTag value
                            // as it was read before the row update, along with the row's Repeat
                            // value.
                            if (HasNoEditorTag(_Index, aItem))
                            {
                                BTag.InsertTag(_Index, AppDetailQueries.BuildNewTagParameters((long)aItem[ComponentAndroidAppDetailEditor.ComponentID], ETagType.Update, aTag));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID],
                                    ELocalMateriayType.ComponentAndroidAppDetail,
                                    (int)aItem[ComponentAndroidAppDetailEditor.EditorTag],
                                    aTag, (long)aItem[ComponentAndroidAppDetailEditor.Repeat]);
                            }
                        }
                    }
                }
                // EditorKey serializes the read-add-write of the shared progress value across
                // batches.
                lock (EditorKey)
                {
                    int val = MyConvert.ToInt(aProgress.Value, 0);
                    val += list.Count;
                    aProgress.SetValue(val);
                }
            }
        }

        /// <summary>
        /// Removes words as described by wordDeleteEditModel, following the same per-row flow as
        /// the common edit but through ApplyWordEditDelete.
        /// </summary>
        private sealed class WordDeleteJob
        {
            public Progress aProgress;
            /// <summary>
            /// Ids whose count is added to progress when a batch finishes, in place of the size of
            /// the batch argument.
            /// </summary>
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordDeleteEditModel wordDeleteEditModel;

            /// <summary>
            /// Selects the batch rows and applies ApplyWordEditDelete to each. On a reported
            /// change, the row is copied when backup is requested. Otherwise it is updated in
            /// place, with EditorTag set to Update if it was 0, followed by a tag insert or update.
            /// Unlike the common edit, this helper is not given the account id.
            /// </summary>
            internal void RunWordDelete(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem aItem in AppDetailQueries.SelectReader(_Index, _Columns.ToArray(), ComponentAndroidAppDetailEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _ParameterArray = new ParameterArray();
                    string aLocalStatus = (string)aItem[ComponentAndroidAppDetailEditor.LocalStatus];
                    if (ApplyWordEditDelete(aLocalStatus, aItem, wordDeleteEditModel, ref _ParameterArray))
                    {
                        string aTag = ResolveParameterValue(aLocalStatus, _ParameterArray);
                        if (wordDeleteEditModel.NeedBackup)
                        {
                            // With backup, the edited values go only to a copy under a new id, and
                            // the source row and its tag stay unchanged.
                            InsertAsCopy(_Index, _ParameterArray, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID], aTag);
                        }
                        else
                        {
                            if ((int)aItem[ComponentAndroidAppDetailEditor.EditorTag] == 0)
                            {
                                _ParameterArray.Add(ComponentAndroidAppDetailEditor.EditorTag, new int?((int)ETagType.Update), false);
                            }
                            AppDetailQueries.UpdateWhere(_Index, ComponentAndroidAppDetailEditor.ComponentID == (string)aItem[ComponentAndroidAppDetailEditor.ComponentID], new Parameters[] { _ParameterArray });
                            if (HasNoEditorTag(_Index, aItem))
                            {
                                BTag.InsertTag(_Index, AppDetailQueries.BuildNewTagParameters((long)aItem[ComponentAndroidAppDetailEditor.ComponentID], ETagType.Update, aTag));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID],
                                    ELocalMateriayType.ComponentAndroidAppDetail,
                                    (int)aItem[ComponentAndroidAppDetailEditor.EditorTag],
                                    aTag, (long)aItem[ComponentAndroidAppDetailEditor.Repeat]);
                            }
                        }
                    }
                }
                lock (EditorKey)
                {
                    int val = MyConvert.ToInt(aProgress.Value, 0);
                    val += Ids.Count;
                    aProgress.SetValue(val);
                }
            }
        }

        /// <summary>
        /// Replaces words matched by _Regex as described by wordReplaceEditModel, using the same
        /// copy-or-update flow.
        /// </summary>
        private sealed class WordEditReplaceContext
        {
            public Progress aProgress;
            public long AccountId;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            /// <summary>
            /// Pattern passed unchanged to ApplyWordReplaceRow for every row.
            /// </summary>
            public Regex _Regex;

            /// <summary>
            /// Same flow as the other word jobs, through ApplyWordReplaceRow. When the existing tag
            /// is updated, 0 is passed in place of the row's Repeat value, so this method never
            /// reads Repeat from the row.
            /// </summary>
            internal void RunWordReplace(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem aItem in AppDetailQueries.SelectReader(_Index, _Columns.ToArray(), ComponentAndroidAppDetailEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _ParameterArray = new ParameterArray();
                    string aLocalStatus = (string)aItem[ComponentAndroidAppDetailEditor.LocalStatus];
                    if (ApplyWordReplaceRow(AccountId, aLocalStatus, aItem, wordReplaceEditModel, _Regex, ref _ParameterArray))
                    {
                        string aTag = ResolveParameterValue((string)aItem[ComponentAndroidAppDetailEditor.LocalStatus], _ParameterArray);
                        if (wordReplaceEditModel.NeedBackup)
                        {
                            InsertAsCopy(_Index, _ParameterArray, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID], aTag);
                        }
                        else
                        {
                            if ((int)aItem[ComponentAndroidAppDetailEditor.EditorTag] == 0)
                            {
                                _ParameterArray.Add(ComponentAndroidAppDetailEditor.EditorTag, new int?((int)ETagType.Update), false);
                            }
                            AppDetailQueries.UpdateWhere(_Index, ComponentAndroidAppDetailEditor.ComponentID == (string)aItem[ComponentAndroidAppDetailEditor.ComponentID], new Parameters[] { _ParameterArray });
                            if (HasNoEditorTag(_Index, aItem))
                            {
                                BTag.InsertTag(_Index, AppDetailQueries.BuildNewTagParameters((long)aItem[ComponentAndroidAppDetailEditor.ComponentID], ETagType.Update, aTag));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID],
                                    ELocalMateriayType.ComponentAndroidAppDetail,
                                    (int)aItem[ComponentAndroidAppDetailEditor.EditorTag],
                                    aTag, 0L);
                            }
                        }
                    }
                }
                // Progress moves by the count of Ids, as in WordDeleteJob, rather than by the
                // batch size.
                lock (EditorKey)
                {
                    int val = MyConvert.ToInt(aProgress.Value, 0);
                    val += Ids.Count;
                    aProgress.SetValue(val);
                }
            }
        }

        /// <summary>
        /// Inserts words as described by wordInsertEditModel, using the same copy-or-update flow
        /// through ApplyWordInsertRow.
        /// </summary>
        private sealed class WordInsertJob
        {
            public Progress aProgress;
            public long AccountId;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordInsertEditModel wordInsertEditModel;

            /// <summary>
            /// Reads the batch rows and applies ApplyWordInsertRow with the account id. On a
            /// reported change the row is copied or updated. The tag update passes the row's Repeat
            /// value, so _Columns must include that column.
            /// </summary>
            internal void RunWordInsert(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem aItem in AppDetailQueries.SelectReader(_Index, _Columns.ToArray(), ComponentAndroidAppDetailEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _ParameterArray = new ParameterArray();
                    string aLocalStatus = (string)aItem[ComponentAndroidAppDetailEditor.LocalStatus];
                    if (ApplyWordInsertRow(AccountId, aLocalStatus, aItem, wordInsertEditModel, ref _ParameterArray))
                    {
                        string aTag = ResolveParameterValue((string)aItem[ComponentAndroidAppDetailEditor.LocalStatus], _ParameterArray);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            InsertAsCopy(_Index, _ParameterArray, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID], aTag);
                        }
                        else
                        {
                            if ((int)aItem[ComponentAndroidAppDetailEditor.EditorTag] == 0)
                            {
                                _ParameterArray.Add(ComponentAndroidAppDetailEditor.EditorTag, new int?((int)ETagType.Update), false);
                            }
                            AppDetailQueries.UpdateWhere(_Index, ComponentAndroidAppDetailEditor.ComponentID == (string)aItem[ComponentAndroidAppDetailEditor.ComponentID], new Parameters[] { _ParameterArray });
                            if (HasNoEditorTag(_Index, aItem))
                            {
                                BTag.InsertTag(_Index, AppDetailQueries.BuildNewTagParameters((long)aItem[ComponentAndroidAppDetailEditor.ComponentID], ETagType.Update, aTag));
                            }
                            else
                            {
                                BTag.UpdateTag(_Index, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID],
                                    ELocalMateriayType.ComponentAndroidAppDetail,
                                    (int)aItem[ComponentAndroidAppDetailEditor.EditorTag],
                                    aTag, (long)aItem[ComponentAndroidAppDetailEditor.Repeat]);
                            }
                        }
                    }
                }
                lock (EditorKey)
                {
                    int val = MyConvert.ToInt(aProgress.Value, 0);
                    val += Ids.Count;
                    aProgress.SetValue(val);
                }
            }
        }

        /// <summary>
        /// Edits URLs as described by aModel. Unlike the word jobs it has no backup branch and
        /// always updates rows in place.
        /// </summary>
        private sealed class UrlEditJob
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;

            /// <summary>
            /// Reads the batch rows and lets ApplyUrlEditRow fill the parameters. On a reported
            /// change, the row is updated by its id, with EditorTag set to Update if it was 0. It
            /// then inserts a new Update tag or updates the existing one, passing 0 as the last
            /// argument. Progress moves by the count of Ids after the loop.
            /// </summary>
            internal void RunUrlEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                foreach (DataReaderItem aItem in AppDetailQueries.SelectReader(_Index, _Columns.ToArray(), ComponentAndroidAppDetailEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    ParameterArray _ParameterArray = new ParameterArray();
                    string aLocalStatus = (string)aItem[ComponentAndroidAppDetailEditor.LocalStatus];
                    if (ApplyUrlEditRow(AccountId, aLocalStatus, aItem, aModel, ref _ParameterArray))
                    {
                        string aTag = ResolveParameterValue(aLocalStatus, _ParameterArray);
                        if ((int)aItem[ComponentAndroidAppDetailEditor.EditorTag] == 0)
                        {
                            _ParameterArray.Add(ComponentAndroidAppDetailEditor.EditorTag, new int?((int)ETagType.Update), false);
                        }
                        AppDetailQueries.UpdateWhere(_Index, ComponentAndroidAppDetailEditor.ComponentID == (string)aItem[ComponentAndroidAppDetailEditor.ComponentID], new Parameters[] { _ParameterArray });
                        if (HasNoEditorTag(_Index, aItem))
                        {
                            BTag.InsertTag(_Index, AppDetailQueries.BuildNewTagParameters((long)aItem[ComponentAndroidAppDetailEditor.ComponentID], ETagType.Update, aTag));
                        }
                        else
                        {
                            BTag.UpdateTag(_Index, (long)aItem[ComponentAndroidAppDetailEditor.ComponentID],
                                ELocalMateriayType.ComponentAndroidAppDetail,
                                (int)aItem[ComponentAndroidAppDetailEditor.EditorTag],
                                aTag, 0L);
                        }
                    }
                }
                lock (EditorKey)
                {
                    int val = MyConvert.ToInt(aProgress.Value, 0);
                    val += Ids.Count;
                    aProgress.SetValue(val);
                }
            }
        }

        private sealed partial class ColumnNameMatcher
        {
            /// <summary>
            /// The single column held by the matcher.
            /// </summary>
            public SqlColumn item;
        }
    }
}

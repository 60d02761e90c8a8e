/*
 * Worker classes that carry out batch edits on idea rows in the local editor table. One deletes
 * ideas, another copies ideas under new IDs and then deletes the originals, and two update one
 * column across many ideas while keeping tags and local status in step. The caller sets each
 * worker's public fields (progress, database index, account, column/value) and then calls its
 * single method with a list of idea IDs. Cancellation is checked before the query, on every row
 * and between phases. Success counters change through Interlocked or under a lock, and each
 * progress step is a locked read-add-write.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// Name tests that match a SqlColumn against a schema column by exact, case-sensitive
        /// string equality; IsIdeaId and IsDescription check Idea columns, IsLogoId checks
        /// IdeaPubEdit, and IsAuditState and IsLocalStatus check MaterialMcLogo.
        /// </summary>
        private sealed class PredicateCache
        {
            /// <summary>
            /// Shared instance; the tests are instance methods, so delegates for them can be bound
            /// to this one object.
            /// </summary>
            public static readonly PredicateCache Instance = new PredicateCache();
            /// <summary>
            /// These delegate fields have no initializer, so each stays null until something
            /// assigns it.
            /// </summary>
            public static Predicate<SqlColumn> IdeaIdPredicate;
            public static Predicate<SqlColumn> DescriptionPredicate;
            public static Predicate<SqlColumn> LogoIdPredicate;
            public static Predicate<SqlColumn> AuditStatePredicate;
            public static Predicate<SqlColumn> LocalStatusPredicate;

            internal bool IsIdeaId(SqlColumn column)
            {
                return column.Name.Equals(Prilarix.Data.V3.HuiChuan.Idea.IdeaId.Name);
            }

            internal bool IsDescription(SqlColumn column)
            {
                return column.Name.Equals(Prilarix.Data.V3.HuiChuan.Idea.Description.Name);
            }

            internal bool IsLogoId(SqlColumn column)
            {
                return column.Name.Equals(Prilarix.Data.V3.HuiChuan.IdeaPubEdit.LogoId.Name);
            }

            internal bool IsAuditState(SqlColumn column)
            {
                return column.Name.Equals(Prilarix.Data.V3.HuiChuan.MaterialMcLogo.AuditState.Name);
            }

            internal bool IsLocalStatus(SqlColumn column)
            {
                return column.Name.Equals(Prilarix.Data.V3.HuiChuan.MaterialMcLogo.LocalStatus.Name);
            }
        }

        /// <summary>
        /// Deletes ideas according to each row's editor tag. Rows already tagged Delete are only
        /// counted, rows tagged Add are removed outright, and any other row is flagged as deleted
        /// and gets a Delete tag.
        /// </summary>
        private sealed class DeleteIdeaState
        {
            /// <summary>
            /// Optional; when null, the method neither reports progress nor checks for
            /// cancellation.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            /// <summary>
            /// Running total of ideas treated as deleted, summed across every batch passed to this
            /// instance.
            /// </summary>
            public int _Count;
            /// <summary>
            /// Columns requested from the editor join; it must include EditorTag and IdeaId, which
            /// are read for every row.
            /// </summary>
            public List<SqlColumn> _NeedColumn;
            public DBIndex _Index;

            internal void ProcessIdeaChanges(List<long> ids)
            {
                // All failures are caught and logged here, so the caller gets no exception, and
                // work already done in an earlier phase stays in place.
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    Command command = BIdeaBigPicEditor.GetJoinSelectCommand(_NeedColumn);
                    command.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId == ids.ToArray();
                    List<long> addedIds = new List<long>();
                    List<long> changedIds = new List<long>();
                    List<Parameters> tagParameters = new List<Parameters>();

                    foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }

                            // The progress value is read, raised by one and written back under a
                            // lock on materialPathTemplate, so concurrent callers sharing one
                            // Progress do not lose steps.
                            lock (materialPathTemplate)
                            {
                                int num = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                                Interlocked.Increment(ref num);
                                aProgress.SetValue(num);
                            }
                        }

                        // EditorTag is stored as text; a value that cannot be parsed becomes 0 and
                        // is handled like any tag other than Delete or Add.
                        ETagType tagType = (ETagType)Prilarix.Common.MyConvert.ToInt((string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.EditorTag], 0);
                        if (tagType == ETagType.Delete)
                        {
                            // Already marked as deleted, so it is counted with no further database
                            // work.
                            Interlocked.Increment(ref _Count);
                        }
                        else if (tagType == ETagType.Add)
                        {
                            // Ideas tagged Add have never left the local store, so they can be
                            // removed entirely rather than flagged.
                            addedIds.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId]);
                        }
                        else
                        {
                            changedIds.Add((long)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId]);
                            // The Delete tag parameters are built from the row now, while its data
                            // is still at hand, and are inserted as one batch later.
                            tagParameters.Add(BIdeaBigPicEditor.GetEditorTagParameter(item, ETagType.Delete));
                        }
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Example: for IDs 1, 2 and 3 tagged Delete, Add and Update, ID 1 adds 1 to
                    // _Count, ID 2 is removed from the editor, list and tag tables, and ID 3 is
                    // flagged as deleted and tagged.
                    if (addedIds != null && addedIds.Count > 0)
                    {
                        // The number of editor rows actually removed is what gets added to _Count,
                        // not the count of IDs requested.
                        int deleted = BIdeaBigPicEditor.Delete(_Index, addedIds);
                        lock (materialPathTemplate)
                        {
                            _Count += deleted;
                        }

                        BIdeaList.Delete(_Index, addedIds);
                        // Deletes the tags for the removed ideas so that no tag points at a row
                        // that no longer exists.
                        BTag.DeleteTag(_Index, addedIds, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea, true, null);
                    }

                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    if (changedIds != null && changedIds.Count > 0)
                    {
                        // Flags the rows as deleted in place; the rows stay in the table.
                        int updated = BIdeaBigPicEditor.UpdateToDelete(_Index, changedIds);
                        lock (materialPathTemplate)
                        {
                            _Count += updated;
                        }

                        // Fewer rows updated than requested means some ideas were not flagged;
                        // this is logged, but the Delete tags are still inserted for all of them.
                        if (changedIds != null && updated < changedIds.Count)
                        {
                            Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }

                        BTag.InsertTag(_Index, tagParameters);
                    }
                }
                catch (Exception ex)
                {
                    Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120136), ex);
                }
            }
        }

        /// <summary>
        /// Copies each selected idea to a new local ID, with its editor row, Add tag and list
        /// entry, and deletes the original IDs only if every editor insert succeeded.
        /// </summary>
        private sealed class DeleteReAddIdeaState
        {
            public Prilarix.Common.Progress aProgress;
            public long AccountId;
            /// <summary>
            /// Counts editor rows inserted successfully, across all batches run on this instance.
            /// </summary>
            public int _SuccessCount;
            public List<SqlColumn> _NeedColumns;
            public DBIndex _Index;

            internal void InsertIdeas(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                Command command = BIdeaBigPicEditor.GetJoinSelectCommand(_NeedColumns);
                // With a null or empty list no filter is applied, so the query returns every row
                // of the join.
                if (ids != null && ids.Count > 0)
                {
                    command.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId == ids.ToArray();
                }

                // Cleared by any editor insert that affects no row; once cleared, the originals
                // are kept.
                bool allCopied = true;
                foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }

                        lock (materialPathTemplate)
                        {
                            int num = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref num);
                            aProgress.SetValue(num);
                        }
                    }

                    // A fresh ID is taken for the account for each copied row, before its insert.
                    long newId = AddMaterialID.GetAddID(AccountId, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea);
                    // The copy keeps the original's LocalStatus; the insert counts as a success
                    // only if it affects at least one row.
                    if (Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Insert(BIdeaBigPicEditor.GetEditorInsertParameter(item, newId, (string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.LocalStatus])).ExecuteNonQuery(_Index) > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else
                    {
                        allCopied = false;
                    }

                    // A failed tag insert is only logged and does not clear allCopied, so it does
                    // not stop the originals from being deleted.
                    if (BTag.InsertTag(_Index, newId, (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId], (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId], ETagType.Add, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea, (string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.LocalStatus], (string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.RepeatTag]) <= 0)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120570));
                    }

                    // The list entry for the copy takes the original's group, plan and title.
                    BIdeaList.Insert(_Index, newId, (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId], (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId], (string)item[Prilarix.Data.V3.HuiChuan.IdeaList.Title], 0);
                }

                // Called once, after all new IDs are taken; a cancel during the loop returns
                // before this point, and the originals are then left in place.
                AddMaterialID.SetUUID(AccountId);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                if (allCopied)
                {
                    // The originals are passed here exactly as given, including a null or empty
                    // list.
                    DeleteIdea(AccountId, ids, null);
                }
            }
        }

        /// <summary>
        /// Sets one column to one value on the editor rows of the given ideas. It skips rows whose
        /// value would not change, rebuilds each row's local status and creates or updates that
        /// idea's tag.
        /// </summary>
        private sealed class UpdateColumnWorker
        {
            public Prilarix.Common.Progress aProgress;
            public Column aColumn;
            /// <summary>
            /// The new value. When it or the stored value is null, the unchanged-value checks are
            /// skipped and the row is always written.
            /// </summary>
            public object aValue;
            public long AccountId;
            public DBIndex _Index;
            public int _SuccessCount;
            /// <summary>
            /// Validation result passed into BuildLocalStatusJson to build each row's local status.
            /// </summary>
            public ValidResult _Valid;

            internal void UpdateByColumn(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader dataReader = BuildIdeaListQuery(aColumn, ids).ExecuteDataReader(_Index);
                // One update command is reused for every row; its Parameters and WhereBuilder are
                // replaced each time before it runs.
                Command command = Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Update();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }

                        // This worker locks fileNameTemplate for its progress step, so it is
                        // serialized only with other code that locks that same object.
                        lock (fileNameTemplate)
                        {
                            int num = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref num);
                            aProgress.SetValue(num);
                        }
                    }

                    object current = item[aColumn];
                    if (current != null && aValue != null)
                    {
                        string columnName = aColumn.Name;
                        // The column is chosen by comparing its exact name with text looked up by
                        // numeric message key.
                        if (columnName == StringResources.StringLookup.GetMessage(4434))
                        {
                            PackageNameMatcher matcher = new PackageNameMatcher();
                            long packageId = 0L;
                            string oldValue = current.ToString();
                            string newValue = aValue.ToString();
                            // The matcher must have its text set before Find runs, because Find
                            // calls back into it once for each item.
                            matcher.text = getPackageName(newValue);
                            KeyValueItem packageItem = GetWordPackageDataSource(AccountId).Find(matcher.MatchesPackageName);
                            if (packageItem != null)
                            {
                                packageId = Prilarix.Common.MyConvert.ToLong(packageItem.Key, 0L);
                                // If a word package matches the new value, its key is written to
                                // Wildcards. This happens before the unchanged check, so it runs
                                // even when the value itself stays the same.
                                Command wildcardCommand = Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Update(Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Wildcards == packageId);
                                wildcardCommand.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId];
                                wildcardCommand.ExecuteNonQuery(_Index);
                            }

                            // An unchanged value counts as a success and skips the update and the
                            // tag work.
                            if (oldValue.Equals(newValue))
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                        }
                        else if (columnName == StringResources.StringLookup.GetMessage(4448) || columnName == StringResources.StringLookup.GetMessage(1934))
                        {
                            string oldValue = current.ToString();
                            string newValue = aValue.ToString();
                            if (oldValue.Equals(newValue))
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                        }
                        else if (columnName == StringResources.StringLookup.GetMessage(25744))
                        {
                            // Both sides are compared as shorts, and a value that cannot be
                            // converted becomes 0. For example, a stored "3" and a new 3 are equal
                            // and the row is skipped, and two values that cannot be parsed also
                            // compare equal.
                            short oldValue = Prilarix.Common.MyConvert.ToShort(current, 0);
                            short newValue = Prilarix.Common.MyConvert.ToShort(aValue, 0);
                            if (oldValue == newValue)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                        }
                    }

                    List<LocalStatusModel> statusList = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.LocalStatus]);
                    // The local status is rebuilt from the stored JSON and _Valid for the edited
                    // column. The same string goes into both the editor row and the tag.
                    string localStatus = BuildLocalStatusJson(_Valid, statusList, aColumn.Name);
                    command.Parameters = new Parameters[] { BuildEditorInsertParameter(aColumn, aValue, (int)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.EditorTag], localStatus) };
                    command.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId];
                    int affected = command.ExecuteNonQuery(_Index);
                    command.GetSqlText(_Index);
                    // The success count rises only when the update affects a row, but the tag step
                    // below runs either way.
                    if (affected > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }

                    // Without an existing editor tag, a new Update tag is inserted; otherwise the
                    // existing tag is updated and keeps its current EditorTag and RepeatTag.
                    if (!HasEditorTag(_Index, item))
                    {
                        BTag.InsertTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId], (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId], (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId], ETagType.Update, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea, localStatus, null);
                    }
                    else
                    {
                        BTag.UpdateTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId], Prilarix.HuiChuan.Model.ELocalMateriayType.Idea, (int)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.EditorTag], localStatus, (long)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.RepeatTag]);
                    }
                }
            }
        }

        /// <summary>
        /// Equality test used as the callback for List.Find: an item matches when its Tag, as a
        /// string, equals text exactly.
        /// </summary>
        private sealed class PackageNameMatcher
        {
            public string text;

            internal bool MatchesPackageName(KeyValueItem item)
            {
                return item.Tag.ToString() == text;
            }
        }

        /// <summary>
        /// Sets one publishing column on the editor rows of the given ideas and then writes a
        /// publishing-edit record for each idea's plan, built from the new value plus the idea's
        /// stored values.
        /// </summary>
        private sealed class PubEditUpdateWorker
        {
            public Prilarix.Common.Progress aProgress;
            public Column aColumn;
            public object aValue;
            public long AccountId;
            public DBIndex _Index;
            public int _SuccessCount;
            public ValidResult _Valid;

            internal void UpdatePubEditByColumn(List<long> ids)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                DataReader dataReader = BuildIdeaListQuery(aColumn, ids).ExecuteDataReader(_Index);
                Command command = Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Update();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }

                        lock (fileNameTemplate)
                        {
                            int num = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                            Interlocked.Increment(ref num);
                            aProgress.SetValue(num);
                        }
                    }

                    object current = item[aColumn];
                    if (current != null && aValue != null)
                    {
                        // Only this side is lower-cased before comparing, so a looked-up name
                        // matches only if it is already lower case.
                        string columnName = aColumn.Name.ToLower();
                        if (columnName == StringResources.StringLookup.GetMessage(4180)
                            || columnName == StringResources.StringLookup.GetMessage(124788)
                            || columnName == StringResources.StringLookup.GetMessage(3702)
                            || columnName == StringResources.StringLookup.GetMessage(4152))
                        {
                            // These columns are compared as strings, so "1" and 1 are equal but
                            // "01" and "1" are not.
                            string oldValue = current.ToString() == null ? "" : current.ToString();
                            string newValue = aValue.ToString();
                            if (oldValue.Equals(newValue))
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                        }
                        else if (columnName == StringResources.StringLookup.GetMessage(25922))
                        {
                            short oldValue = Prilarix.Common.MyConvert.ToShort(current, 0);
                            short newValue = Prilarix.Common.MyConvert.ToShort(aValue, 0);
                            if (oldValue == newValue)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                        }
                        else if (columnName == StringResources.StringLookup.GetMessage(184168))
                        {
                            // Compared as longs, where a value that cannot be converted becomes 0,
                            // so two unparsable values count as unchanged.
                            long oldValue = Prilarix.Common.MyConvert.ToLong(current, 0L);
                            long newValue = Prilarix.Common.MyConvert.ToLong(aValue, 0L);
                            if (oldValue == newValue)
                            {
                                Interlocked.Increment(ref _SuccessCount);
                                continue;
                            }
                        }
                    }

                    // The local status is rebuilt the same way as in UpdateColumnWorker, but the
                    // update parameters come from BuildCommonEditorParameter.
                    List<LocalStatusModel> statusList = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>((string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.LocalStatus]);
                    string localStatus = BuildLocalStatusJson(_Valid, statusList, aColumn.Name);
                    command.Parameters = new Parameters[] { BuildCommonEditorParameter(aColumn, aValue, (int)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.EditorTag], localStatus) };
                    command.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId == (string)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId];
                    int affected = command.ExecuteNonQuery(_Index);
                    command.GetSqlText(_Index);
                    if (affected > 0)
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }

                    // Each field takes the new value when the edited column's name matches its
                    // looked-up name and otherwise keeps the idea's stored value. These tests use
                    // the name as it stands, without lower-casing. List-valued fields fall back to
                    // empty arrays when the JSON does not parse.
                    Prilarix.HuiChuan.Model.AddModel.MIdeaPubEditor pubEditor = new Prilarix.HuiChuan.Model.AddModel.MIdeaPubEditor
                    {
                        PlanId = (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId],
                        ClickMonitorUrl = aColumn.Name == StringResources.StringLookup.GetMessage(124754) ? aValue.ToString() : (string)item[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.ClickMonitorUrl],
                        Industry = aColumn.Name == StringResources.StringLookup.GetMessage(124788) ? Prilarix.Common.MyJson.Deserialize<List<int>>(aValue, new List<int>()).ToArray() : Prilarix.Common.MyJson.Deserialize<int[]>((string)item[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Industry], new int[0]),
                        Label = aColumn.Name == StringResources.StringLookup.GetMessage(3702) ? Prilarix.Common.MyJson.Deserialize<List<string>>(aValue, new List<string>()).ToArray() : Prilarix.Common.MyJson.Deserialize<string[]>((string)item[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Label], new string[0]),
                        LogoId = aColumn.Name == StringResources.StringLookup.GetMessage(120714) ? Prilarix.Common.MyConvert.ToLong(aValue, 0L) : (long)item[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.LogoId],
                        ShowMode = (EShowMode)(aColumn.Name == StringResources.StringLookup.GetMessage(124638) ? Prilarix.Common.MyConvert.ToInt(aValue, 0) : Prilarix.Common.MyConvert.ToInt((string)item[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.ShowMode], 0)),
                        CommonSource = aColumn.Name == StringResources.StringLookup.GetMessage(124726) ? aValue.ToString() : (string)item[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.CommonSource]
                    };

                    // EditorTag 1 marks an idea that is new locally. Its publishing record is
                    // written first, and then an Add tag is inserted for it.
                    if ((int)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.EditorTag] == 1)
                    {
                        // The record for the plan is updated if one already exists for this
                        // account and plan, and inserted otherwise.
                        if (SamePlanIsExist(AccountId, (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId]))
                        {
                            BIdeaPubEdit.Update(aColumn, aValue.ToString(), AccountId, pubEditor);
                        }
                        else
                        {
                            BIdeaPubEdit.Insert(aColumn, aValue.ToString(), AccountId, pubEditor);
                        }

                        BTag.InsertTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId], (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId], (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId], ETagType.Add, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea, localStatus, null);
                    }
                    else
                    {
                        // For other ideas a CommonUpdate tag is inserted only when HasEditorRows
                        // reports rows, and this happens before the publishing record is written.
                        if (HasEditorRows(_Index, item))
                        {
                            BTag.InsertTag(_Index, (long)item[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.IdeaId], (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId], (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId], ETagType.CommonUpdate, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea, localStatus, null);
                        }

                        if (SamePlanIsExist(AccountId, (long)item[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId]))
                        {
                            BIdeaPubEdit.Update(aColumn, aValue.ToString(), AccountId, pubEditor);
                        }
                        else
                        {
                            BIdeaPubEdit.Insert(aColumn, aValue.ToString(), AccountId, pubEditor);
                        }
                    }
                }
            }
        }

        private sealed partial class IdeaDeleteScope
        {
            /// <summary>
            /// Carries the same progress, success-counter and database-index fields as the other
            /// workers in this file.
            /// </summary>
            public Prilarix.Common.Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;
        }
    }
}

/*
 * Each batch method here takes one list of component ids for goods-content detail rows, uses it as
 * a select filter, reads the matching rows from a database index and writes the resulting inserts,
 * updates, deletes and tag rows. The batch operations copy rows to another account, move them,
 * apply pending local changes, and duplicate rows within one account. Each context object must
 * have its fields (progress, accounts, database indexes, select command) set before its method is
 * called. Progress values are changed under a lock on a shared key, and counters use Interlocked
 * or a lock, so several batch calls can update them at once.
 */
using ComponentGoodsContent;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Threading;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsContentDetails
    {
        /// <summary>
        /// One shared Instance plus a static StatusFilter delegate; the delegate is null until
        /// something assigns it.
        /// </summary>
        private sealed class ParameterLookupCache
        {
            public static readonly ParameterLookupCache Instance = new ParameterLookupCache();
            public static Func<Parameter, bool> StatusFilter;

            internal bool MatchesLocalStatus(Parameter a)
            {
                // Matches by string equality of the column names, so any parameter whose column is
                // named like LocalStatus passes; a parameter with a null Column throws here.
                return a.Column.Name.Equals(ComponentGoodsContentDetailsEditor.LocalStatus.Name);
            }
        }

        private sealed class AccountMatcher
        {
            public long AccountId;

            /// <summary>
            /// Predicate for account items: true only when Aid equals AccountId, which is 0 until
            /// it is set.
            /// </summary>
            internal bool MatchesAccount(AccItem a)
            {
                return a.Aid == AccountId;
            }
        }

        #region CopyMaterial、CutMaterial

        /// <summary>
        /// Settings shared by every copy batch: the target account and index, the progress, and one
        /// select command that each batch reuses with its own filter.
        /// </summary>
        private sealed class CopyTargetContext
        {
            public long aTargetAccount;
            public Progress aProgress;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CopySourceContext
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public CopyTargetContext TargetContext;

            /// <summary>
            /// Reads the batch rows from the source index and writes a copy of each into the target
            /// index under a newly allocated id; the source rows are not changed.
            /// </summary>
            internal void CopyComponentRows(List<long> ids)
            {
                // This overwrites the filter on the select command held by the target context, so
                // the command always carries the ids of the batch that set it last.
                TargetContext._SelectCommand.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == ids.ToArray();
                string newStr = "";
                // Created once per call and filled only when the accounts differ; when the source
                // and target accounts are equal it stays empty and rows are built with no
                // overrides.
                Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                DataReader dataReader = TargetContext._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Command> insertCommands = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    // A fresh id is taken from the target account for every row, so the copy never
                    // reuses the source id.
                    var newComponentID = AddMaterialID.GetAddID(TargetContext.aTargetAccount, ELocalMateriayType.ComponentIdea);

                    // For another account, both image paths are converted from the source account
                    // to the target account, and the copy is bound to the target account at
                    // account level.
                    if (_SourceAccount != TargetContext.aTargetAccount)
                    {
                        newStr = BTag.ConvertImagePath(TargetContext.aTargetAccount, _SourceAccount, (string)item[ComponentGoodsContentDetailsEditor.Image_url_picture_1]);
                        keyValuePairs[ComponentGoodsContentDetailsEditor.Image_url_picture_1] = newStr;

                        newStr = BTag.ConvertImagePath(TargetContext.aTargetAccount, _SourceAccount, (string)item[ComponentGoodsContentDetailsEditor.Image_url_picture_2]);
                        keyValuePairs[ComponentGoodsContentDetailsEditor.Image_url_picture_2] = newStr;

                        keyValuePairs[ComponentGoodsContentDetailsEditor.ComponentBindings] = TargetContext.aTargetAccount;
                        keyValuePairs[ComponentGoodsContentDetailsEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }

                    // Each row yields exactly three commands, in this order: the detail row, its
                    // component list entry and an Add tag, all under the new id.
                    insertCommands.Add(BCommandHelper.GetInsertCommand(ComponentGoodsContentDetailsEditor, () => ComponentGoodsContentDataAccess.BuildComponentParameters(item, newComponentID, null, keyValuePairs)));
                    insertCommands.Add(BCommandHelper.GetInsertCommand(ComponentList, () => BComponentList.GetParameter(newComponentID, 105009, TargetContext.aTargetAccount)));
                    insertCommands.Add(BCommandHelper.GetInsertCommand(Tag, () => ComponentGoodsContentDataAccess.BuildTagParameters(newComponentID, ETagType.Add, (string)item[ComponentGoodsContentDetailsEditor.LocalStatus])));

                    // Because rows add commands in threes, the list first reaches the limit at
                    // 3334 rows (10002 commands), and Count / 3 passes 3334 as the number of rows
                    // for progress.
                    if (insertCommands.Count >= 10000)
                    {
                        BCommandHelper.ExCommand(TargetContext._TargetIndex, insertCommands, TargetContext.aProgress, PendingText, insertCommands.Count / 3);
                        insertCommands.Clear();
                    }
                }
                // Sends what remains after the last flush; the list is empty here when no rows
                // were read or the last flush happened exactly on the final row.
                BCommandHelper.ExCommand(TargetContext._TargetIndex, insertCommands, TargetContext.aProgress, PendingText, insertCommands.Count / 3);
            }
        }

        private sealed class CutState
        {
            public Progress aProgress;
            public long aTargetAccount;
            public Command _SelectCommand;
            public DBIndex _TargetIndex;
        }

        private sealed class CutSourceState
        {
            public long _SourceAccount;
            public DBIndex _SourceIndex;
            public CutState TargetContext;

            /// <summary>
            /// Like the copy, but after the target inserts it changes the source rows, so the
            /// components end up in the target only.
            /// </summary>
            internal void MoveComponentRows(List<long> ids)
            {
                // Cancellation is checked once, before the read; a batch that has started runs to
                // the end even if cancel is requested meanwhile.
                if (TargetContext.aProgress != null && TargetContext.aProgress.IsCancel)
                {
                    return;
                }

                List<Command> insertCommands = new List<Command>();

                TargetContext._SelectCommand.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == ids.ToArray();

                DataReader dataReader = TargetContext._SelectCommand.ExecuteDataReader(_SourceIndex);
                List<Parameters> tags = new List<Parameters>();
                List<long> moveReplaceIDs = new List<long>();
                List<long> yesReplaceIDs = new List<long>();

                string newStr = "";
                Dictionary<SqlColumn, object> keyValuePairs = new Dictionary<SqlColumn, object>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    var replaceID = AddMaterialID.GetAddID(TargetContext.aTargetAccount, ELocalMateriayType.ComponentIdea);
                    // Rows whose EditorTag is 1 are deleted from the source afterwards; every
                    // other row stays in the source and is marked, with a Delete tag built for its
                    // original id.
                    if ((int)item[ComponentGoodsContentDetailsEditor.EditorTag] == 1)
                    {
                        yesReplaceIDs.Add((long)item[ComponentGoodsContentDetailsEditor.ComponentID]);
                    }
                    else
                    {
                        moveReplaceIDs.Add((long)item[ComponentGoodsContentDetailsEditor.ComponentID]);
                        tags.Add((Parameters)ComponentGoodsContentDataAccess.BuildTagParameters((long)item[ComponentGoodsContentDetailsEditor.ComponentID], ETagType.Delete, (string)item[ComponentGoodsContentDetailsEditor.LocalStatus]));
                    }

                    if (_SourceAccount != TargetContext.aTargetAccount)
                    {
                        newStr = BTag.ConvertImagePath(TargetContext.aTargetAccount, _SourceAccount, (string)item[ComponentGoodsContentDetailsEditor.Image_url_picture_1]);
                        keyValuePairs[ComponentGoodsContentDetailsEditor.Image_url_picture_1] = newStr;

                        newStr = BTag.ConvertImagePath(TargetContext.aTargetAccount, _SourceAccount, (string)item[ComponentGoodsContentDetailsEditor.Image_url_picture_2]);
                        keyValuePairs[ComponentGoodsContentDetailsEditor.Image_url_picture_2] = newStr;

                        keyValuePairs[ComponentGoodsContentDetailsEditor.ComponentBindings] = TargetContext.aTargetAccount;
                        keyValuePairs[ComponentGoodsContentDetailsEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }

                    // The insert uses replaceID, the new target id, while the lists above hold the
                    // source ids for the follow-up source changes.
                    insertCommands.Add(BCommandHelper.GetInsertCommand(ComponentGoodsContentDetailsEditor, () => ComponentGoodsContentDataAccess.BuildComponentParameters(item, replaceID, "", keyValuePairs)));
                    insertCommands.Add(BCommandHelper.GetInsertCommand(ComponentList, () => BComponentList.GetParameter(replaceID, 105009, TargetContext.aTargetAccount)));
                    insertCommands.Add(BCommandHelper.GetInsertCommand(Tag, () => ComponentGoodsContentDataAccess.BuildTagParameters(replaceID, ETagType.Add, (string)item[ComponentGoodsContentDetailsEditor.LocalStatus])));

                    if (insertCommands.Count >= 10000)
                    {
                        // Flushes at the same 10000-command threshold as the copy, so memory stays
                        // bounded for large batches.
                        BCommandHelper.ExCommand(TargetContext._TargetIndex, insertCommands, TargetContext.aProgress, LockKey, insertCommands.Count / 3);
                        insertCommands.Clear();
                    }
                }

                BCommandHelper.ExCommand(TargetContext._TargetIndex, insertCommands, TargetContext.aProgress, LockKey, insertCommands.Count / 3);

                // The source is changed only after every target insert has been sent; if ExCommand
                // throws, the method stops and the source rows stay as they were.
                if (moveReplaceIDs.Count > 0)
                {
                    ComponentGoodsContentDataAccess.UpdateEditorTagForIdList(_SourceIndex, moveReplaceIDs);
                    BTag.InsertTag(_SourceIndex, tags);
                }
                if (yesReplaceIDs.Count > 0)
                {
                    // Both the rows and their tags are removed from the source for these ids.
                    ComponentGoodsContentDataAccess.DeleteByIds(_SourceIndex, yesReplaceIDs);
                    BTag.DeleteTag(_SourceIndex, yesReplaceIDs, ELocalMateriayType.ComponentGoodsContentDetails, true, null);
                }
            }
        }

        #endregion

        /// <summary>
        /// _Count totals rows found already deleted plus rows deleted or updated here; it is
        /// changed both by Interlocked and under _Lock.
        /// </summary>
        private sealed class DeleteState
        {
            public Progress aProgress;
            public int _Count;
            public DBIndex _Index;
            public string _Lock;

            /// <summary>
            /// Applies each row's pending local change according to its EditorTag: rows tagged
            /// Delete are only counted, rows tagged Add are removed outright, and all others are
            /// marked and given a Delete tag.
            /// </summary>
            internal void SyncComponentRows(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // Only the three columns the branching below needs are selected.
                    Command selectCommand = ComponentGoodsContentDetailsEditor.Select(new SqlColumn[] { ComponentGoodsContentDetailsEditor.EditorTag, ComponentGoodsContentDetailsEditor.ComponentID, ComponentGoodsContentDetailsEditor.LocalStatus });
                    // The filter is built from the ids argument, so each call selects only the
                    // rows of its own batch.
                    selectCommand.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == ids.ToArray();

                    DataReader dataReader = selectCommand.ExecuteDataReader(_Index);
                    List<long> insertList = new List<long>();
                    List<long> updateList = new List<long>();
                    List<Parameters> tagInserts = new List<Parameters>();
                    ETagType aETagType;
                    foreach (DataReaderItem item in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // Returning here skips every write for this batch, though progress
                                // and the Delete count have already advanced for the rows read so
                                // far.
                                return;
                            }
                            // Read, increment and set happen under one lock so increments from
                            // concurrent batches are not lost.
                            lock (SourceKey)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value++;
                                aProgress.SetValue(value);
                            }
                        }
                        // EditorTag is read as a string and parsed; a value that does not parse
                        // becomes 0 and is then treated as ETagType 0.
                        aETagType = (ETagType)MyConvert.ToInt((string)item[ComponentGoodsContentDetailsEditor.EditorTag], 0);
                        if (aETagType == ETagType.Delete)
                        {
                            Interlocked.Increment(ref _Count);
                        }
                        else if (aETagType == ETagType.Add)
                        {
                            // Rows added locally have no counterpart to mark, so they are deleted
                            // together with their component list rows and tags.
                            insertList.Add((long)item[ComponentGoodsContentDetailsEditor.ComponentID]);
                        }
                        else
                        {
                            updateList.Add((long)item[ComponentGoodsContentDetailsEditor.ComponentID]);
                            tagInserts.Add((Parameters)ComponentGoodsContentDataAccess.BuildTagParameters((long)item[ComponentGoodsContentDetailsEditor.ComponentID], ETagType.Delete, (string)item[ComponentGoodsContentDetailsEditor.LocalStatus]));
                        }
                    }

                    if (insertList != null && insertList.Count > 0)
                    {
                        // The number actually deleted, not the list size, is added to _Count.
                        int delCount = ComponentGoodsContentDataAccess.DeleteByIds(_Index, insertList);
                        lock (_Lock)
                        {
                            _Count += delCount;
                        }
                        BComponentList.Delete(_Index, insertList);
                        BTag.DeleteTag(_Index, insertList, ELocalMateriayType.ComponentGoodsContentDetails, false, Tag.Id == insertList.ToArray());
                    }
                    if (updateList != null && updateList.Count > 0)
                    {
                        int updateCount = ComponentGoodsContentDataAccess.UpdateEditorTagForIdList(_Index, updateList);
                        lock (_Lock)
                        {
                            _Count += updateCount;
                        }
                        // An update that touched fewer rows than requested is logged, but the
                        // Delete tags are still inserted for the whole list.
                        if (updateList != null && updateCount < updateList.Count)
                        {
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                        }
                        BTag.InsertTag(_Index, tagInserts);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(127824), ex);
                }
            }
        }

        /// <summary>
        /// State for re-creating rows within one account: the account id, progress and a count of
        /// successful duplicates.
        /// </summary>
        private sealed class AddTagContext
        {
            public Progress aProgress;
            public long AccountId;
            public int _SuccessCount;

            /// <summary>
            /// Each selected row is inserted again under a new id with an Add tag and a component
            /// list entry, after which the originals that were copied are deleted.
            /// </summary>
            internal void AddGoodsContentTags(List<long> ids)
            {
                try
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    DBIndex index = DBKeyHelper.GetDBIndex(AccountId);

                    Command command = ComponentGoodsContentDetailsEditor.Select(PasteColumns.ToArray());
                    // With null or empty ids the select has no id filter, so every row read by
                    // PasteColumns is duplicated.
                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == ids.ToArray();
                    }

                    var copiedIds = new List<long>();
                    foreach (DataReaderItem item in command.ExecuteDataReader(index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // Returning inside the loop skips the Delete call, so rows already
                            // duplicated keep both the original and the copy, and progress is not
                            // advanced for this batch.
                            return;
                        }

                        var componentID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);

                        // A failed insert is logged and the row is skipped, so no tag or list row
                        // is added for it and its original is kept.
                        if (ComponentGoodsContentDataAccess.InsertComponentFromReader(index, item, componentID, null) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184552), item[ComponentGoodsContentDetailsEditor.ComponentID]));
                            continue;
                        }
                        // Only the insert of the row itself decides success and whether the
                        // original is deleted.
                        Interlocked.Increment(ref _SuccessCount);
                        copiedIds.Add((long)item[ComponentGoodsContentDetailsEditor.ComponentID]);

                        // A failed tag insert is only logged; the duplicate stays and its original
                        // is still deleted.
                        if (BTag.InsertTag(index, componentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentGoodsContentDetails, (string)item[ComponentGoodsContentDetailsEditor.LocalStatus], StringResources.StringLookup.GetMessage(25322)) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184256), item[ComponentGoodsContentDetailsEditor.ComponentID]));
                        }

                        // A failed component list insert is handled the same way: logged, with the
                        // row still counted as copied.
                        if (BComponentList.Insert(index, componentID, 105009) <= 0)
                        {
                            AppLogger.Logger.Error(string.Format(StringResources.StringLookup.GetMessage(184288), item[ComponentAndroidAppEditor.ComponentID]));
                        }
                    }

                    // The originals that were duplicated are deleted only after every duplicate
                    // has been inserted.
                    Delete(AccountId, copiedIds, null);
                    if (aProgress != null)
                    {
                        lock (TargetKey)
                        {
                            int value = MyConvert.ToInt(aProgress.Value, 0);
                            // Progress advances by the number of requested ids, not by the rows
                            // read or copied; for a batch of 50 ids with 3 failed inserts it still
                            // moves by 50.
                            value += ids.Count;
                            aProgress.SetValue(value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184342), ex);
                }
            }
        }

        private sealed partial class CommonEditBatch
        {
            /// <summary>
            /// Holds the progress, account, database index, column list and edit model that one
            /// batch edit works with.
            /// </summary>
            public Progress aProgress;
            public long AccountId;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordCommonEditModel wordCommonEditModel;
        }
    }
}

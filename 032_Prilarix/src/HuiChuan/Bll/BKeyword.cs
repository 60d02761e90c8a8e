/*
 * Keyword operations over a per-account database: copying or syncing a plan's keywords into
 * another group, writing selected rows out as delimited text, restoring, moving and deleting
 * keywords, and checking whether a selection shares one pause state or match type. Most methods
 * resolve a database with DBKeyHelper.GetDBIndex and read KeywordList rows joined to KeywordEditor
 * on KeywordId. New rows get ids from AddMaterialID, and queued commands are sent in batches.
 * Methods that change rows end by calling BKeywordEditor.UpdateTagRepeat on the plan, group or
 * parent ids they touched. Failures are logged rather than thrown, and a non-null Progress lets
 * callers cancel.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BKeyword
    {
        #region AddKeyword



        /// <summary>
        /// Copies every keyword of PlanId, read from AccountId's database, as new keywords under
        /// OnlineGroupId. Each row is validated against GroupId and gets a fresh id. It then yields
        /// three inserts: the editor row, the list row and an Add tag that carries any validation
        /// errors. Exceptions are logged and swallowed, so the caller cannot tell a partial copy
        /// from a full one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyKeywords(long AccountId, long PlanId, long GroupId, long OnlineGroupId, long OnlineAccountId)
        {
            try
            {
                DBIndex _DBIndex = DBKeyHelper.GetDBIndex(AccountId);
                // Every insert and the closing UpdateTagRepeat call run against this index, not
                // the one used for reading.
                DBIndex _DBIndexOnline = DBKeyHelper.GetDBIndex(GroupId);

                // mAllColumn is a class-level column list. The inner join keeps only keywords that
                // have both a list row and an editor row, so a list row without an editor row is
                // not copied.
                Command _Command = HuiChuan.KeywordList.Select(mAllColumn.ToArray());
                _Command.InnerJoin(HuiChuan.KeywordEditor, new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordEditor.KeywordId));
                _Command.WhereBuilder = HuiChuan.KeywordList.PlanId == PlanId;
                DataReader _DataReader = _Command.ExecuteDataReader(_DBIndex);

                var aCommands = new List<Command>();
                foreach (var item in _DataReader.Read())
                {
                    // Only the keyword text, destination URL and price go to validation. The rest
                    // of the source row reaches the insert only through GetInsertParameter.
                    var dic = new Dictionary<Column, object>()
                    {
                        {HuiChuan.KeywordEditor.Keyword,item[HuiChuan.KeywordEditor.Keyword]},
                        {HuiChuan.KeywordEditor.DestinationUrl,item[HuiChuan.KeywordEditor.DestinationUrl]},
                        {HuiChuan.KeywordEditor.Price,item[HuiChuan.KeywordEditor.Price]}
                    };

                    var aList = KeywordValid.ValidColumns(dic, GroupId);
                    // A null or empty validation result becomes the empty string. Otherwise the
                    // errors become error models serialized to JSON, and that one string goes into
                    // both the editor row and the tag.
                    string errorModelStr = aList == null || aList.Count == 0 ? "" : MyJson.SerializeObject(CsvImportHelper.GetErrorModels(aList));
                    // Each copied keyword gets a fresh id, so the copy never reuses the source
                    // KeywordId. The editor row, list row and tag all share this id.
                    long aID = AddMaterialID.GetAddID(GroupId, ELocalMateriayType.Keyword);
                    aCommands.Add(HuiChuan.KeywordEditor.Insert(BKeywordEditor.GetInsertParameter(item, aID, errorModelStr)));

                    aCommands.Add(HuiChuan.KeywordList.Insert(BKeywordList.GetInsertPara(
                        aID, OnlineAccountId, OnlineGroupId, (string)item[HuiChuan.KeywordEditor.Keyword])));

                    aCommands.Add(BTag.InsertTagCommand(aID, OnlineGroupId, OnlineAccountId,
                        ETagType.Add, ELocalMateriayType.Keyword, errorModelStr));

                    // Flush once the queue passes AppConfig.LargeTaskCount. Each keyword adds
                    // three commands, so with a limit of 1000 the first flush comes after the
                    // 334th keyword, at 1002 commands.
                    if (aCommands.Count > AppConfig.LargeTaskCount)
                    {
                        Operation.ExecuteNonQuery(_DBIndexOnline, aCommands.ToArray());
                        aCommands.Clear();
                    }
                }

                // Sends whatever stayed below the threshold. It is skipped when the last flush
                // emptied the list or the plan had no keywords.
                if (aCommands.Count > 0)
                {
                    Operation.ExecuteNonQuery(_DBIndexOnline, aCommands.ToArray());
                }

                //批量更新重复关键词标记
                BKeywordEditor.UpdateTagRepeat(_DBIndexOnline, OnlineGroupId);
            }
            catch (Exception ex)
            {
                // Commands flushed before the failure stay in the database.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }

        /// <summary>
        /// Copies the keywords of OfflinePlanId into OnlineGroupId under onlinePlanId in the online
        /// account's database. It then cleans up the local side by each row's EditorTag: rows
        /// tagged 1 lose their editor, tag and list rows, and all others are marked deleted with a
        /// Delete tag. Unlike CopyKeywords, the inserts go out as three single batches, not flushed
        /// at a threshold. Repeat tags are recomputed on both sides at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SyncKeywords(long OfflineAccountId, long OfflinePlanId, long OfflineGroupId, long OnlineAccountId, long OnlineGroupId, long onlinePlanId)
        {
            // One MKeyword serves every row. Only Keyword, VisitUrl and Price are set before
            // validation, so each pass overwrites the previous row's values.
            var model = new MKeyword();
            try
            {
                DBIndex _DBIndexLocal = DBKeyHelper.GetDBIndex(OfflineAccountId);
                DBIndex _DBIndexOnline = DBKeyHelper.GetDBIndex(OnlineAccountId);

                Command _CommandLocal = HuiChuan.KeywordList.Select(mAllColumn.ToArray());
                _CommandLocal.InnerJoin(HuiChuan.KeywordEditor, new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordEditor.KeywordId));
                _CommandLocal.WhereBuilder = HuiChuan.KeywordList.PlanId == OfflinePlanId;
                DataReader _DataReader = _CommandLocal.ExecuteDataReader(_DBIndexLocal);

                var parabatchList = new List<Parameters>();
                var paraList = new List<Parameters>();
                var taParalist = new List<Parameters>();
                var taData = new List<Parameters>();
                var idsDelete = new List<long>();
                var idsUpdate = new List<long>();
                foreach (var dataItem in _DataReader.Read())
                {
                    string keyWord = (string)dataItem[HuiChuan.KeywordEditor.Keyword];
                    var destinationUrl = (string)dataItem[HuiChuan.KeywordEditor.DestinationUrl];
                    // The casts expect non-null string and double values. A DBNull throws here and
                    // lands in the catch before any online insert is sent.
                    var price = (double)dataItem[HuiChuan.KeywordEditor.Price];

                    model.Keyword = keyWord;
                    model.VisitUrl = destinationUrl;
                    model.Price = price;
                    var errorModelStr = ValidateKeywordJson(OnlineAccountId, model);
                    // The id is drawn from OnlineAccountId because the copy lives in the online
                    // account.
                    long aID = AddMaterialID.GetAddID(OnlineAccountId, ELocalMateriayType.Keyword);
                    // EditorTag 1 puts the source row in idsUpdate and anything else in idsDelete.
                    // Both kinds are still copied online below.
                    if ((int)dataItem[HuiChuan.KeywordEditor.EditorTag] == 1)
                    {
                        idsUpdate.Add((long)dataItem[HuiChuan.KeywordEditor.KeywordId]);
                    }
                    else
                    {
                        idsDelete.Add((long)dataItem[HuiChuan.KeywordEditor.KeywordId]);
                        BTag.InsertTag(_DBIndexLocal, (long)dataItem[HuiChuan.KeywordEditor.KeywordId], OfflineGroupId, OfflinePlanId,
                            ETagType.Delete, ELocalMateriayType.Keyword, (string)dataItem[HuiChuan.KeywordEditor.LocalStatus], (string)dataItem[HuiChuan.KeywordEditor.RepeatTag]);
                        // Collected for the bulk local tag insert that runs after the online
                        // writes, when idsDelete is non-empty.
                        taData.Add(BTag.GetParameter((long)dataItem[HuiChuan.KeywordEditor.KeywordId], OfflineGroupId, OfflinePlanId,
                            ETagType.Delete, ELocalMateriayType.Keyword, (string)dataItem[HuiChuan.KeywordEditor.LocalStatus], (string)dataItem[HuiChuan.KeywordEditor.RepeatTag]));
                    }
                    parabatchList.Add(BKeywordEditor.GetInsertParameter(dataItem, aID, errorModelStr));
                    paraList.Add(BKeywordList.GetInsertPara(aID, onlinePlanId, OnlineGroupId, (string)dataItem[HuiChuan.KeywordEditor.Keyword]));
                    taParalist.Add(BTag.GetParameter(aID, onlinePlanId, OnlineGroupId,
                        ETagType.Add, ELocalMateriayType.Keyword, (string)dataItem[HuiChuan.KeywordEditor.LocalStatus], (string)dataItem[HuiChuan.KeywordEditor.RepeatTag]));
                }
                // These three bulk inserts run on the online database in this order, even when the
                // lists are empty.
                HuiChuan.KeywordEditor.Insert(parabatchList.ToArray()).ExecuteNonQuery(_DBIndexOnline);
                HuiChuan.KeywordList.Insert(paraList.ToArray()).ExecuteNonQuery(_DBIndexOnline);
                HuiChuan.Tag.Insert(taParalist.ToArray()).ExecuteNonQuery(_DBIndexOnline);

                // Local cleanup runs only after the online inserts, so a failure above leaves the
                // local editor and list rows in place.
                if (idsDelete.Count > 0)
                {
                    BKeywordEditor.UpdateToDelete(_DBIndexLocal, idsDelete);
                    BTag.InsertTag(_DBIndexLocal, taData);
                }
                if (idsUpdate.Count > 0)
                {
                    // Rows with EditorTag 1 are removed outright in this order: editor rows, their
                    // keyword tags, then list rows.
                    BKeywordEditor.Delete(_DBIndexLocal, idsUpdate);
                    BTag.DeleteTag(_DBIndexLocal, idsUpdate, ELocalMateriayType.Keyword);
                    BKeywordList.Delete(_DBIndexLocal, idsUpdate);
                }

                //批量更新重复关键词标记
                BKeywordEditor.UpdateTagRepeat(_DBIndexLocal, OfflinePlanId);

                // The online side is refreshed by OnlineGroupId, while the local call above passes
                // the plan id.
                BKeywordEditor.UpdateTagRepeat(_DBIndexOnline, OnlineGroupId);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }


        /// <summary>
        /// Writes the requested columns of each selected keyword as delimited text, one line per
        /// keyword. aDic maps an account id to the keyword ids chosen in it, and each account is
        /// queried in its own database. Every value is followed by spltChar, the last one on a line
        /// included, so three columns give "a,b,c," before the newline. On cancel or error the
        /// lines appended so far stay in _Builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(
            Progress aProgress,
            Dictionary<long, List<long>> aDic,
            List<SqlColumn> sqlColumns, char spltChar,
            ref StringBuilder _Builder)
        {
            try
            {
                var aOruginalAccountList = aDic.Keys.ToList();
                int aSum = 0;
                for (int i = 0; i < aOruginalAccountList.Count; i++)
                {
                    long accountId = aOruginalAccountList[i];
                    var aDBIndex = DBKeyHelper.GetDBIndex(accountId);
                    var aOruginalKeywordIdArray = aDic[accountId];
                    var command = HuiChuan.KeywordList.Select(sqlColumns.ToArray());
                    // Matches the KeywordList rows whose KeywordId is any of this account's
                    // selected ids. Ids with no row add no line.
                    command.WhereBuilder = HuiChuan.KeywordList.KeywordId == aOruginalKeywordIdArray.ToArray();
                    var dataReader = command.ExecuteDataReader(aDBIndex);
                    foreach (var item in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // aSum runs across all accounts, so the progress value keeps rising
                            // from one account to the next.
                            Interlocked.Increment(ref aSum);
                            aProgress.SetValue(aSum);
                        }
                        foreach (var sqlColumn in sqlColumns)
                        {
                            _Builder.Append(FormatColumnValue(sqlColumn, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), ex);
            }
            
        }

        #endregion

        #region RestoreKeyword

        /// <summary>
        /// Takes every keyword of plan whose EditorTag is not 0. Rows tagged 1 go to needRestoreIds
        /// and all other nonzero tags to needDeleteIds, and both lists go to FlushChanges in one
        /// call. The plan's repeat tags are recomputed afterwards. A cancel during the read stops
        /// collecting, but FlushChanges still gets what was gathered so far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CollectKeywordRestores(long acc, long plan, Progress aProgress)
        {
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            var _DBIndexLocal = DBKeyHelper.GetDBIndex(acc);
            var needDeleteIds = new List<long>();
            var needRestoreIds = new List<long>();
            var _Command = HuiChuan.KeywordEditor.Select(new SqlColumn[]
            {
                HuiChuan.KeywordEditor.KeywordId,
                HuiChuan.KeywordEditor.EditorTag,
            });
            _Command.InnerJoin(HuiChuan.KeywordList,
                new ColumnPair(HuiChuan.KeywordEditor.KeywordId, HuiChuan.KeywordList.KeywordId));
            _Command.WhereBuilder = HuiChuan.KeywordList.PlanId == plan;
            // Rows with EditorTag 0 are filtered out by the query, so they reach neither list.
            _Command.WhereBuilder.And(HuiChuan.KeywordEditor.EditorTag != 0);
            // Rows are streamed to the callback, and returning false from it ends the read.
            _Command.ExecuteDataReader(_DBIndexLocal,
                r =>
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return false;
                        }
                    }
                    if ((int)r[HuiChuan.KeywordEditor.EditorTag] == 1)
                    {
                        needRestoreIds.Add((long)r[HuiChuan.KeywordEditor.KeywordId]);
                    }
                    else
                    {
                        needDeleteIds.Add((long)r[HuiChuan.KeywordEditor.KeywordId]);
                    }
                    return true;
                }, 10000, true);
            // The lists are passed by ref, so FlushChanges may replace them.
            FlushChanges(_DBIndexLocal, ref needRestoreIds, ref needDeleteIds);

            BKeywordEditor.UpdateTagRepeat(_DBIndexLocal, plan);
        }
        
        #endregion

        #region MarkKeyword

        /// <summary>
        /// Re-creates every keyword of onlinePlanId under OnlineOnlineGroupId in the same database,
        /// then deletes the originals through DeleteKeyword. Each row gets a new id, an editor row,
        /// an Add tag and a list row, flushed whenever more than AppConfig.LargeTaskCount commands
        /// are queued. AddMaterialID.SetUUID runs after the inserts and before the deletion. A
        /// cancel before the delete leaves the copies alongside the originals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveKeywords(long AccountId, long onlinePlanId, long OnlineOnlineAccountId, long OnlineOnlineGroupId, Progress aProgress)
        {
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }

                var dBIndex = DBKeyHelper.GetDBIndex(AccountId);
                var command = HuiChuan.KeywordList.Select(mAllColumn.ToArray());
                command.InnerJoin(
                    HuiChuan.KeywordEditor,
                    new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordEditor.KeywordId));
                command.WhereBuilder = HuiChuan.KeywordList.PlanId == onlinePlanId;
                DataReader dataReader = command.ExecuteDataReader(dBIndex);
                List<Command> cmdList = new List<Command>();
                // Source ids gathered here are the ones deleted at the end. A cancel inside the
                // loop returns before deletion, so no original is removed.
                List<long> idsList = new List<long>();
                foreach (var item in dataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return;
                        }
                    }
                    idsList.Add((long)item[HuiChuan.KeywordList.KeywordId]);
                    long id = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Keyword);
                    // No error string is supplied for moved rows.
                    cmdList.Add(BKeywordEditor.InsertCommand(id, item, null));
                    cmdList.Add(BKeywordEditor.InsertTagCommand(id, OnlineOnlineAccountId, OnlineOnlineGroupId, ETagType.Add, (string)item[HuiChuan.KeywordEditor.LocalStatus]));
                    cmdList.Add(BKeywordList.InsertCommand(id, OnlineOnlineAccountId, OnlineOnlineGroupId, (string)item[HuiChuan.KeywordEditor.Keyword]));
                    if (cmdList.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(dBIndex, cmdList);
                        cmdList.Clear();
                    }
                }

                // This final flush runs even when cmdList is empty.
                BCommandHelper.ExCommandNoProgress(dBIndex, cmdList);

                AddMaterialID.SetUUID(AccountId);

                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return;
                    }
                }

                // With null progress the deletion phase cannot be cancelled and reports nothing.
                DeleteKeyword(AccountId, idsList, null);
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }

        #endregion

        #region DeleteKeyword

        /// <summary>
        /// Deletes the given keywords of account acc in parallel chunks of AppConfig.TaskCount ids
        /// and returns the count the workers reached. With 2500 ids and a TaskCount of 1000 there
        /// are three chunks: 1000, 1000 and 500. A single shared context holds the index, the
        /// progress, the lock object and a concurrent bag of parent ids, whose repeat tags are
        /// refreshed after all chunks finish. On a failure during the parallel run, the logged path
        /// returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteKeyword(long acc, List<long> list, Progress aProgress = null)
        {
            int count = 0;
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }

                var _DBIndexLocal = DBKeyHelper.GetDBIndex(acc);
                var tasklist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                var parentIds = new ConcurrentBag<long>();
                // The same looked-up message is the lock object here and in DeleteKeyword_New.
                var locker = StringResources.StringLookup.GetMessage(143472);
                // Each chunk runs BKeyword.EditWorkers's DeleteKeywordContext: local additions are removed
                // outright, the others marked deleted with a Delete tag, every plan id collected.
                var _Worker = new DeleteKeywordContext { aProgress = aProgress, _Index = _DBIndexLocal, _ParentIds = parentIds, _Lock = locker };
                // Parallel.ForEach blocks until every chunk is processed, so _Count is complete
                // when read.
                Parallel.ForEach(tasklist, _Worker.ProcessDeletions);
                count = _Worker._Count;

                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        // A cancel here skips only the repeat-tag refresh, and deletions already
                        // made stay.
                        return count;
                    }
                }

                BKeywordEditor.UpdateTagRepeat(_DBIndexLocal, parentIds.ToList());

                return count;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143492), ex);
                return count;
            }
        }

        #endregion

        /// <summary>
        /// Deletes a selection described by GetExSelectedModel, which GetSelectKeyHelper.GetExWhere
        /// turns into the filter, on the calling thread. Rows with EditorTag 1 are removed outright
        /// with their list rows and keyword tags. All others are marked deleted and get a Delete
        /// tag. The result adds the counts reported by the delete and by the mark-deleted update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteKeyword_New(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            int count = 0;
            try
            {
                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return 0;
                    }
                }
                var _DBIndexLocal = DBKeyHelper.GetDBIndex(acc);
                var parentIds = new ConcurrentBag<long>();
                var locker = StringResources.StringLookup.GetMessage(143472);

                var sqlColumnList = new List<SqlColumn>
                {
                    HuiChuan.KeywordList.PlanId,
                    HuiChuan.KeywordList.GroupId,
                    HuiChuan.KeywordEditor.EditorTag,
                    HuiChuan.KeywordEditor.KeywordId,
                    HuiChuan.KeywordEditor.LocalStatus,
                    HuiChuan.KeywordEditor.RepeatTag
                };

                var command = BKeywordEditor.GetJoinCommand(sqlColumnList);
                command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.KeywordEditor.KeywordId, list);
                var ids = new List<long>();
                var updateIds = new List<long>();
                var tagParameter = new List<Parameters>();

                command.ExecuteDataReader(_DBIndexLocal,
                    r =>
                    {
                        var OfflinePlanId = (long)r[HuiChuan.KeywordList.PlanId];
                        var OfflineGroupId = (long)r[HuiChuan.KeywordList.GroupId];
                        var keywordId = (long)r[HuiChuan.KeywordEditor.KeywordId];
                        // Only rows removed outright add parent ids, and only when their group id
                        // is nonzero. A selection of only marked-deleted rows therefore refreshes
                        // no repeat tags.
                        if ((int)r[HuiChuan.KeywordEditor.EditorTag] == 1)
                        {
                            ids.Add(keywordId);
                            if (OfflineGroupId != 0)                                //划词id不为零
                                parentIds.Add((long)r[HuiChuan.KeywordList.GroupId]);
                        }
                        else
                        {
                            // As BKeyword.EditWorkers's DeleteKeywordNewContext.Classify: marked deleted, with a Delete tag row.
                            updateIds.Add(keywordId);
                            tagParameter.Add(BKeywordEditor.GetTagParameter(r, ETagType.Delete));
                        }
                        return true;
                    }, 10000, true);

                if (ids != null && ids.Count > 0)
                {
                    var dellCount = BKeywordEditor.Delete(_DBIndexLocal, ids);
                    lock (locker)
                    {
                        count += dellCount;
                    }
                    BKeywordList.Delete(_DBIndexLocal, ids);
                    BTag.DeleteTag(_DBIndexLocal, ids, ELocalMateriayType.Keyword);
                }

                if (updateIds != null && updateIds.Count > 0)
                {
                    var aCount = BKeywordEditor.UpdateToDelete(_DBIndexLocal, updateIds);
                    lock (locker)
                    {
                        count += aCount;
                    }

                    // Fewer updated rows than requested ids is logged as an error but does not
                    // stop the tag insert.
                    if (updateIds != null && aCount < updateIds.Count)
                    {
                        Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                    }

                    // Tags are inserted for every collected row, including any the update did not
                    // change.
                    HuiChuan.Tag.Insert(tagParameter.ToArray()).ExecuteNonQuery(_DBIndexLocal);
                }

                if (aProgress != null)
                {
                    if (aProgress.IsCancel)
                    {
                        return count;
                    }
                }

                // The bag is not deduplicated, so a group id can appear once per deleted keyword
                // in it.
                BKeywordEditor.UpdateTagRepeat(_DBIndexLocal, parentIds.ToList());

                return count;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143492), ex);
                return count;
            }
        }
        
        #region GetPause, Getmatchtype

        /// <summary>
        /// Reports whether every selected keyword has the same pause state and returns that state
        /// in pause. Ids are queried per account in chunks of AppConfig.TaskCount, grouped by
        /// Pause, so each query yields only its distinct values. Values are read as integers with a
        /// default of 0. Any value that differs from the first ends the check with false and pause
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetPause(List<SelectedIndex<long>> mSelectedKeys, out EPause? pause)
        {
            try
            {
                pause = null;
                // Only the first entry's key list is checked for emptiness. A later empty entry
                // just adds no rows.
                if ((mSelectedKeys == null) || (mSelectedKeys.Count == 0) || (mSelectedKeys[0].keys.Count == 0))
                {
                    return false;
                }

                var list = new List<int>();
                foreach (var item in mSelectedKeys)
                {
                    var rangeGourps = ListSplitHelper<long>.SplitByCount(item.keys, AppConfig.TaskCount);
                    foreach (var rangeGourp in rangeGourps)
                    {
                        var _DBIndex = DBKeyHelper.GetDBIndex(item.accId);
                        var command = HuiChuan.KeywordEditor.Select(new SqlColumn[]
                        {
                            HuiChuan.KeywordEditor.Pause,
                        });
                        command.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == rangeGourp.ToArray();
                        command.Group = new GroupBy(new Column[]
                        {
                            HuiChuan.KeywordEditor.Pause,
                        });
                        var dataReader = command.ExecuteDataReader(_DBIndex);
                        foreach (var dataReaderItem in dataReader.Read())
                        {
                            int state = MyConvert.ToInt((string)dataReaderItem[HuiChuan.KeywordEditor.Pause], 0);
                            // The list never holds more than the first state, and each later state
                            // is compared with it. Chunks yielding 0, then 0 and 1, return false
                            // at the 1.
                            if (list.Count == 0)
                            {
                                list.Add(state);
                                continue;
                            }
                            if (!list.Contains(state))
                            {
                                return false;
                            }
                        }
                    }
                }
                // If no row came back at all, list is empty and indexing it throws. The catch then
                // returns false with pause null.
                pause = (EPause)list[0];
                return true;

            }
            catch (Exception ex)
            {
                pause = null;
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143522), ex);
                return false;
            }
        }

        /// <summary>
        /// Same check as GetPause, but on MatchType, returning the single shared match type. One
        /// command per account is reused here, with its filter and grouping replaced for each chunk
        /// before it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Getmatchtype(List<SelectedIndex<long>> mSelectedKeys, out EKeywordmatchType? matchtype)
        {
            try
            {
                matchtype = null;
                if (mSelectedKeys == null || mSelectedKeys.Count == 0 || mSelectedKeys[0].keys.Count == 0)
                {
                    return false;
                }

                var m = new List<int>();
                foreach (var ids in mSelectedKeys)
                {
                    var rangeGourps = ListSplitHelper<long>.SplitByCount(ids.keys, AppConfig.TaskCount);
                    var _DBIndex = DBKeyHelper.GetDBIndex(ids.accId);
                    var command = HuiChuan.KeywordEditor.Select(new SqlColumn[]
                    {
                        HuiChuan.KeywordEditor.MatchType,
                    });
                    foreach (var rangeGourp in rangeGourps)
                    {
                        command.WhereBuilder = HuiChuan.KeywordEditor.KeywordId == rangeGourp.ToArray();
                        command.Group = new GroupBy(new Column[]
                        {
                            HuiChuan.KeywordEditor.MatchType,
                        });
                        var dataReader = command.ExecuteDataReader(_DBIndex);
                        foreach (var dataReaderItem in dataReader.Read())
                        {
                            int state = MyConvert.ToInt((string)dataReaderItem[HuiChuan.KeywordEditor.MatchType], 0);
                            if (m.Count == 0)
                            {
                                m.Add(state);
                                continue;
                            }
                            if (!m.Contains(state))
                            {
                                return false;
                            }
                        }
                    }

                }
                // As in GetPause, a selection matching no rows throws here and ends in the catch
                // with false and matchtype null.
                matchtype = (EKeywordmatchType)m[0];
                return true;

            }
            catch (Exception ex)
            {
                matchtype = null;
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143522), ex);
                return false;
            }
        }

        #endregion
    }
}

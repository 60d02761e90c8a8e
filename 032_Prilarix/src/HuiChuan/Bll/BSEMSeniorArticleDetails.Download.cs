/*
 * Walks the account's local senior-article rows batch by batch and, depending on the method,
 * reconciles their editor tags, re-creates them under fresh ids, or applies bulk URL and word
 * edits. Every method hands the idea-id batches from BSEMIdeaList to Parallel.ForEach, so batches
 * run concurrently. They share the account's DBIndex, the cancel flag on the Progress and, where a
 * count is kept, a counter updated through Interlocked or a lock. Inside a batch, rows come from a
 * DataReader and most methods turn them into Commands. Those Commands are flushed through
 * BCommandHelper.ExCommand whenever the buffer exceeds AppConfig.LargeTaskCount, and once more
 * after the last row.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using SemArticleSync;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorArticleDetails
    {
        /// <summary>
        /// 从服务器获取创意新机版的高级创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DownSEMSeniorArticleDetails(long acc, Progress aProgress)
        {
            int _Count = 0;
            // A null Progress returns 0 before any database work, so callers must pass one to get
            // anything done.
            if (aProgress == null) { return _Count; }
            try
            {
                DBIndex _Index = AppConfig.DBIndex(acc);
                string UnificationDirectoryPath = AppConfig.UnificationDirectoryPath(acc);
                string _MaterialPath = AppConfig.MaterialPath;
                AccItem item = AccountManage.Default.Data.Where(a => a.Aid == acc).FirstOrDefault();

                // Each row is read with the Search columns plus LocalStatus, EditorTag, IdeaId and
                // both unit URLs; EditorTag and IdeaId drive the branching below.
                List<SqlColumn> _NeedColumn
                    = BCommandHelper.GetNeedLocalColumn(SEMSeniorArticleDetailsEditor.Search);
                _NeedColumn.AddRange(SEMSeniorArticleDetailsEditor.LocalStatus, SEMSeniorArticleDetailsEditor.EditorTag);
                _NeedColumn.Add(SEMSeniorArticleDetailsEditor.IdeaId);
                // 2022-06-30 单元推广URL
                _NeedColumn.AddRange(SEMSeniorArticleDetailsEditor.AdUnitUrl1, SEMSeniorArticleDetailsEditor.AdUnitUrl2);

                LocalListEdit3? localListEdit3 = null;
                // Each batch yielded by GetParentIdsPush runs on a thread-pool worker, so the
                // lambda keeps its id lists local and shares only _Count with other batches.
                Parallel.ForEach(BSEMIdeaList.GetParentIdsPush(acc, _Index, aProgress, localListEdit3), (ids) =>
                {
                    // Per-batch try: a batch that throws is logged and the remaining batches keep
                    // running.
                    try
                    {
                        // Cancellation is polled before the query, per row and between the phases,
                        // so a batch cancelled after its Add phase keeps those deletions while its
                        // update phase never runs.
                        if (aProgress != null && aProgress.IsCancel) { return; }

                        Command command = SemArticleQueries.SelectArticleDetails(_NeedColumn);
                        // Restricts the read to rows whose IdeaId is in this batch.
                        command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == ids.ToArray();

                        // Rows are split by EditorTag: Add ids go to insert_ids, and any other tag
                        // except Delete goes to update_ids together with a delete-tag filter built
                        // from the row.
                        List<long> insert_ids = new List<long>();
                        List<long> update_ids = new List<long>();
                        List<Parameters> deleteParameters = new List<Parameters>();

                        DataReader dataReader = command.ExecuteDataReader(_Index);
                        foreach (DataReaderItem dataReaderItem in dataReader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) { return; }

                            // Progress advances by one for every row read, whichever branch the
                            // row takes.
                            BCommandHelper.ReportProgress(aProgress, 1, DefaultMessage);
                            // EditorTag is read as text; a value MyConvert.ToInt cannot convert
                            // becomes 0 and is then compared like any other tag.
                            ETagType EditorTag = (ETagType)MyConvert.ToInt((string)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag], 0);
                            if (EditorTag == ETagType.Delete)
                            {
                                // Rows already tagged Delete need no further work and are counted
                                // straight away.
                                Interlocked.Increment(ref _Count);
                            }
                            else if (EditorTag == ETagType.Add)
                            {
                                insert_ids.Add((long)dataReaderItem[SEMSeniorArticleDetailsEditor.IdeaId]);
                            }
                            else
                            {
                                update_ids.Add((long)dataReaderItem[SEMSeniorArticleDetailsEditor.IdeaId]);
                                // The Delete tag filter is built now, while the row is at hand,
                                // and is handed to BTag.InsertTag after the update phase.
                                deleteParameters.Add((Parameters)SemArticleQueries.BuildTagFilter(dataReaderItem, ETagType.Delete));
                            }
                        }
                        if (aProgress != null && aProgress.IsCancel) { return; }

                        // 新增
                        {
                            if (insert_ids != null && insert_ids.Count > 0)
                            {
                                // Rows tagged Add are removed from the article table and the
                                // number removed is added to _Count; then the idea-list rows and
                                // material tags for the same ids are deleted too.
                                int count = SemArticleQueries.DeleteArticlesByIds(_Index, insert_ids);
                                // The shared DefaultMessage object serves as the lock around this
                                // addition to _Count.
                                lock (DefaultMessage)
                                {
                                    _Count += count;
                                }
                                BSEMIdeaList.Delete(_Index, insert_ids);
                                BTag.DeleteTag(_Index, insert_ids, ELocalMateriayType.SEMSeniorArticleDetails, true);
                            }
                        }

                        if (aProgress != null && aProgress.IsCancel) { return; }

                        // 修改
                        {
                            if (update_ids != null && update_ids.Count > 0)
                            {
                                // UpdateEditorTagByIds returns the number of rows changed, and
                                // that number, not update_ids.Count, is what goes into _Count.
                                int count = SemArticleQueries.UpdateEditorTagByIds(_Index, update_ids);
                                lock (DefaultMessage)
                                {
                                    _Count += count;
                                }
                                // A shortfall, for example 10 ids but 8 rows changed, is only
                                // logged; the batch still goes on to insert the tags.
                                if (update_ids != null && count < update_ids.Count)
                                {
                                    AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120124));
                                }

                                // The Delete tag filters gathered during the read are inserted for
                                // every update row, including any whose update did not take
                                // effect.
                                BTag.InsertTag(_Index, deleteParameters);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(134982), ex);
                    }
                });
            }
            catch (Exception ex)
            {
                // Failures outside the per-batch handler are logged here and the count reached so
                // far is returned. Examples are the config or column lookups and the id
                // enumeration.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(219602), ex);
            }
            // The result adds up the Delete rows seen, the rows deleted in the Add phase and the
            // rows changed in the update phase.
            return _Count;
        }

        /// <summary>下载全部</summary>
        /// <param name="acc"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int HuiChuanDownAllSEMSeniorArticleDetails(long acc, Progress aProgress)
        {
            int _SuccessCount = 0;
            // As in DownSEMSeniorArticleDetails, a null Progress returns 0 without touching the
            // database.
            if (aProgress == null) { return _SuccessCount; }
            try
            {
                DBIndex _Index = AppConfig.DBIndex(acc);

                // Beyond the columns used for reconciling tags, Title, Status, Phase and
                // RefuseReason are read so that IdeaDeleteAdd has them on each row.
                List<SqlColumn> _NeedColumns
                    = BCommandHelper.GetNeedLocalColumn(SEMSeniorArticleDetailsEditor.Search);
                _NeedColumns.AddRange(SEMSeniorArticleDetailsEditor.LocalStatus, SEMSeniorArticleDetailsEditor.EditorTag);
                _NeedColumns.AddRange(SEMSeniorArticleDetailsEditor.Title);
                _NeedColumns.Add(SEMSeniorArticleDetailsEditor.IdeaId);
                // 新机版增加状态
                _NeedColumns.AddRange(SEMSeniorArticleDetailsEditor.Status, SEMSeniorArticleDetailsEditor.Phase, SEMSeniorArticleDetailsEditor.RefuseReason);
                // 2022-06-30 单元推广URL
                _NeedColumns.AddRange(SEMSeniorArticleDetailsEditor.AdUnitUrl1, SEMSeniorArticleDetailsEditor.AdUnitUrl2);

                LocalListEdit3? localListEdit3 = null;
                // Batches come from GetParentIdsNotDeletedPush rather than GetParentIdsPush. There
                // is no per-batch try here, so an exception in any batch leaves Parallel.ForEach
                // as an AggregateException and lands in the outer catch.
                Parallel.ForEach(BSEMIdeaList.GetParentIdsNotDeletedPush(acc, _Index, aProgress, localListEdit3), (ids) =>
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    Command command = SemArticleQueries.SelectArticleDetails(_NeedColumns);
                    // When the batch is null or empty no filter is set, so the query reads every
                    // row the command selects rather than none.
                    if (ids != null && ids.Count > 0)
                    {
                        command.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId == ids.ToArray();
                    }

                    DataReader dataReader = command.ExecuteDataReader(_Index);
                    List<Command> list = new List<Command>();
                    foreach (DataReaderItem item in dataReader.Read())
                    {
                        // Returning on cancel discards any commands still buffered in list for
                        // this batch and also skips SetUUID and the delete step.
                        if (aProgress != null && aProgress.IsCancel) { return; }
                        // Each row takes a new id from AddMaterialID.GetAddID, one call per row,
                        // before its commands are built.
                        long id = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                        string title = (string)item[SEMSeniorArticleDetailsEditor.Title];
                        // IdeaDeleteAdd appends to list the commands built from the row, the new
                        // id, the insert and VpEdit builders and the title.
                        BCommandHelper.IdeaDeleteAdd(list, id, item, SemArticleQueries.InsertArticleCommand, SemArticleQueries.VpEditCommand, title);
                        // Success is counted when the row's commands are queued, before they are
                        // executed.
                        Interlocked.Increment(ref _SuccessCount);
                        // The buffer is flushed once it exceeds LargeTaskCount; the last argument
                        // is a third of its size, e.g. 301 commands pass 100.
                        if (list.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, list, aProgress, DefaultMessage, list.Count / 3);
                            list.Clear();
                        }
                    }
                    // The final flush writes whatever is left after the last threshold flush, and
                    // it runs even when list is empty.
                    BCommandHelper.ExCommand(_Index, list, aProgress, DefaultMessage, list.Count / 3);

                    // SetUUID runs once per batch, after that batch's commands have been executed.
                    AddMaterialID.SetUUID(acc);
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    // This batch's ids are passed to DeleteSEMSeniorArticleDetails only after its
                    // new rows have been written and only if the batch was not cancelled.
                    BSEMSeniorArticleDetails.DeleteSEMSeniorArticleDetails(acc, ids);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(997620), ex);
            }
            return _SuccessCount;
        }

        /// <summary>
        /// Sets aColumn to aValue on every pushed idea whose current value differs, and returns
        /// half the number of commands executed. It has no try/catch, so a failure in any batch
        /// propagates to the caller.
        /// </summary>
        public static int BatchEditURL(long acc, Column aColumn, object aValue, Progress aProgress)
        {
            int _SuccessCount = 0;

            DBIndex _Index = AppConfig.DBIndex(acc);

            // The validation result is computed once per call and shared by all batches when each
            // row's local status is rebuilt.
            ValidResult _Valid = ValidHelper.AppWidth2Valid(acc);

            LocalListEdit3? localListEdit3 = null;
            Parallel.ForEach(BSEMIdeaList.GetParentIdsPush(acc, _Index, aProgress, localListEdit3), (ids) =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                // BuildIdeaStatusQuery reads this batch's rows including aColumn, so the current
                // value can be compared with aValue.
                DataReader dataReader = BuildIdeaStatusQuery(aColumn, ids)
                .ExecuteDataReader(_Index);

                List<Command> list = new List<Command>();

                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    // A cancel here drops the commands buffered for this batch, and they are never
                    // added to the success count.
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    object columnValue = dataReaderItem[aColumn];

                    // 批量修改如果前后一致,直接通过
                    if (columnValue != null && aValue != null && BTag.CheckValue(aColumn, columnValue, aValue))
                    {
                        // An unchanged row only advances progress: no command is queued and it
                        // does not count as a success.
                        BCommandHelper.ReportProgress(aProgress, 1, BatchEditLock);
                        continue;
                    }

                    List<LocalStatusModel> localStatus
                        = MyJson.Deserialize<List<LocalStatusModel>>((string)dataReaderItem[SEMSeniorArticleDetailsEditor.LocalStatus]);
                    // The row's LocalStatus JSON is deserialized, updated against _Valid for the
                    // edited column's name and returned as JSON. The result feeds both the update
                    // parameters and IdeaEdit.
                    string localStatusJson = UpdateLocalStatus(_Valid, localStatus, aColumn.Name);

                    Command update
                        = SEMSeniorArticleDetailsEditor.Update();

                    // The update parameters receive the row's stored EditorTag, not the adjusted
                    // value worked out below.
                    update.Parameters = new Parameters[]
                    {
                            BuildTagParameters(aColumn, aValue, (int)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag], localStatusJson, null),
                    };

                    // 修改之后,判断是否是v3.0的数据
                    int EditorTag = (int)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag];
                    // A stored tag of 0 is passed to IdeaEdit as Add; any other tag is passed
                    // unchanged.
                    if (EditorTag == 0)
                    {
                        EditorTag = (int)ETagType.Add;
                    }

                    update.WhereBuilder = SEMSeniorArticleDetailsEditor.IdeaId
                      == (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                    long IdeaID = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId];
                    // IdeaEdit gets the prepared update, the idea id, the row, the tag, the status
                    // JSON and the VpEdit builder, and appends its commands to list.
                    BCommandHelper.IdeaEdit(list, update, IdeaID, dataReaderItem, (ETagType)EditorTag, localStatusJson, SemArticleQueries.VpEditCommand);

                    if (list.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, list, aProgress, BatchEditLock, list.Count / 2);
                        // Each flush adds half the buffered commands to _SuccessCount after
                        // ExCommand returns, e.g. 201 commands add 100.
                        Interlocked.Add(ref _SuccessCount, list.Count / 2);
                        list.Clear();
                    }
                }

                BCommandHelper.ExCommand(_Index, list, aProgress, BatchEditLock, list.Count / 2);
                // The last flush is counted the same way, so an empty buffer adds 0.
                Interlocked.Add(ref _SuccessCount, list.Count / 2);
            });

            return _SuccessCount;
        }

        /// <summary>
        /// Applies a common word edit to every pushed idea that ApplyCommonEdit reports as changed.
        /// It inserts copies when NeedBackup is set and edits rows in place otherwise.
        /// </summary>
        public static int BatchEditWord(long acc, WordCommonEditModel wordCommonEditModel, Progress aProgress)
        {
            DBIndex _Index = AppConfig.DBIndex(acc);

            // Collects the PlanId of every edited row; a ConcurrentBag is used because several
            // batches add to it at the same time.
            System.Collections.Concurrent.ConcurrentBag<long> _ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();

            LocalListEdit3? localListEdit3 = null;
            Parallel.ForEach(BSEMIdeaList.GetParentIdsPush(acc, _Index, aProgress, localListEdit3), (list) =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                // 获取需要更新的数据
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                // The column list is built fresh inside each batch, so workers never share a List
                // instance.
                _NeedColumn.AddRange(ArticleColumns);
                _NeedColumn.AddRange(ExtraSelectColumns);

                DataReader dataReader
                = SemArticleQueries.SelectArticles(_Index, _NeedColumn.ToArray(), SEMSeniorArticleDetailsEditor.IdeaId == list.ToArray());

                List<Command> list_command = new List<Command>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray parameterArray = new ParameterArray();
                    string localstatus = (string)dataReaderItem[SEMSeniorArticleDetailsEditor.LocalStatus];
                    // ApplyCommonEdit fills parameterArray with this row's changes; rows for which
                    // it returns false are skipped and queue no commands.
                    if (ApplyCommonEdit(acc, localstatus, dataReaderItem, wordCommonEditModel, ref parameterArray))
                    {
                        long PlanId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long GroupId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(PlanId);
                        // GetColumnValue combines the stored title with parameterArray for the
                        // Title column; the result is used only on the backup path.
                        string Title = BSEMSeniorArticleDetails.GetColumnValue((string)dataReaderItem[SEMSeniorArticleDetailsEditor.Title], parameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);

                        string ExplanTag = "";
                        // The new local status JSON is derived from the stored value and the
                        // pending parameters.
                        string localStatusJson = BSEMSeniorArticleDetails.GetParameterValue(localstatus, parameterArray);

                        if (wordCommonEditModel.NeedBackup)
                        {
                            // With backup requested, BuildInsertCommands queues commands built
                            // from the row, the parameters, the resolved title, an empty ExplanTag
                            // and the status JSON.
                            BSEMSeniorArticleDetails.BuildInsertCommands(acc, list_command, parameterArray, dataReaderItem, Title, ExplanTag, localStatusJson);
                        }
                        else
                        {
                            ETagType EditTag = (ETagType)(int)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag];
                            // For a stored tag of 0, EditorTag=Add is written into the row's
                            // parameters while IdeaWordEdit itself is told Update.
                            if ((int)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag] == 0)
                            {
                                parameterArray.Add(SEMSeniorArticleDetailsEditor.EditorTag, (int)ETagType.Add);
                                EditTag = ETagType.Update;
                            }

                            // IdeaWordEdit receives the stored title separately from
                            // parameterArray, which may carry a replacement.
                            string oldTitle = (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                            BCommandHelper.IdeaWordEdit(list_command, (long)dataReaderItem[SEMSeniorArticleDetailsEditor.IdeaId], dataReaderItem,
                                parameterArray, EditTag, localStatusJson, SemArticleQueries.UpdateArticleById, SemArticleQueries.VpEditCommand, oldTitle);
                        }

                        if (list_command.Count > AppConfig.LargeTaskCount)
                        {
                            // Same threshold flush as the other methods; the last argument is a
                            // third of the buffer, e.g. 301 commands pass 100.
                            BCommandHelper.ExCommand(_Index, list_command, aProgress, BatchEditLock, list_command.Count / 3);
                            list_command.Clear();
                        }
                    }
                }

                BCommandHelper.ExCommand(_Index, list_command, aProgress, BatchEditLock, list_command.Count / 3);
            });

            // The result is always 0, however many rows were edited.
            return 0;
        }

        /// <summary>
        /// Follows the same flow as BatchEditWord, except that ApplyDeleteEdit decides each row's
        /// changes and receives no account id; the method also always returns 0.
        /// </summary>
        public static int BatchWordDelete(long acc, WordDeleteEditModel wordDeleteEditModel, Progress aProgress)
        {
            DBIndex _Index = AppConfig.DBIndex(acc);

            System.Collections.Concurrent.ConcurrentBag<long> _ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();

            LocalListEdit3? localListEdit3 = null;
            Parallel.ForEach(BSEMIdeaList.GetParentIdsPush(acc, _Index, aProgress, localListEdit3), (list) =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                // 获取需要更新的数据
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(ArticleColumns);
                _NeedColumn.AddRange(ExtraSelectColumns);

                DataReader dataReader
                = SemArticleQueries.SelectArticles(_Index, _NeedColumn.ToArray(), SEMSeniorArticleDetailsEditor.IdeaId == list.ToArray());

                List<Command> list_command = new List<Command>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    ParameterArray parameterArray = new ParameterArray();
                    string localstatus = (string)dataReaderItem[SEMSeniorArticleDetailsEditor.LocalStatus];
                    // ApplyDeleteEdit fills parameterArray for this row, and a false result skips
                    // the row entirely.
                    if (ApplyDeleteEdit(localstatus, dataReaderItem, wordDeleteEditModel, ref parameterArray))
                    {
                        long PlanId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long GroupId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(PlanId);
                        string Title = BSEMSeniorArticleDetails.GetColumnValue((string)dataReaderItem[SEMSeniorArticleDetailsEditor.Title], parameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);

                        string ExplanTag = "";
                        string localStatusJson = BSEMSeniorArticleDetails.GetParameterValue(localstatus, parameterArray);

                        if (wordDeleteEditModel.NeedBackup)
                        {
                            BSEMSeniorArticleDetails.BuildInsertCommands(acc, list_command, parameterArray, dataReaderItem, Title, ExplanTag, localStatusJson);
                        }
                        else
                        {
                            ETagType EditTag = (ETagType)(int)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag];
                            // A stored tag of 0 is handled as in BatchEditWord: Add goes into the
                            // parameters and Update goes to IdeaWordEdit.
                            if ((int)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag] == 0)
                            {
                                parameterArray.Add(SEMSeniorArticleDetailsEditor.EditorTag, (int)ETagType.Add);
                                EditTag = ETagType.Update;
                            }

                            string oldTitle = (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                            BCommandHelper.IdeaWordEdit(list_command, (long)dataReaderItem[SEMSeniorArticleDetailsEditor.IdeaId], dataReaderItem,
                                parameterArray, EditTag, localStatusJson, SemArticleQueries.UpdateArticleById, SemArticleQueries.VpEditCommand, oldTitle);
                        }

                        if (list_command.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, list_command, aProgress, BatchEditLock, list_command.Count / 3);
                            list_command.Clear();
                        }
                    }
                }

                // The final flush covers the rows left after the last threshold flush of this
                // batch.
                BCommandHelper.ExCommand(_Index, list_command, aProgress, BatchEditLock, list_command.Count / 3);
            });

            return 0;
        }

        /// <summary>
        /// Follows the same flow as BatchEditWord, with each row's replacement decided by
        /// ApplyReplaceEdit using one shared Regex; the method always returns 0.
        /// </summary>
        public static int BatchWordRegex(long acc, WordReplaceEditModel wordReplaceEditModel, Progress aProgress)
        {
            DBIndex _Index = AppConfig.DBIndex(acc);

            System.Collections.Concurrent.ConcurrentBag<long> _ParentIds = new System.Collections.Concurrent.ConcurrentBag<long>();

            // The Regex is built once per call and shared by all batches, which is possible
            // because a Regex instance can be used for matching from several threads. An invalid
            // pattern throws ArgumentException here, before any batch runs.
            Regex _Regex = new Regex(wordReplaceEditModel.PushRegexPattern);

            LocalListEdit3? localListEdit3 = null;
            Parallel.ForEach(BSEMIdeaList.GetParentIdsPush(acc, _Index, aProgress, localListEdit3), (list) =>
            {
                if (aProgress != null && aProgress.IsCancel) { return; }

                // 获取需要更新的数据
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(ArticleColumns);
                _NeedColumn.AddRange(ExtraSelectColumns);

                DataReader dataReader
                = SemArticleQueries.SelectArticles(_Index, _NeedColumn.ToArray(), SEMSeniorArticleDetailsEditor.IdeaId == list.ToArray());

                List<Command> list_command = new List<Command>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }

                    ParameterArray parameterArray = new ParameterArray();
                    string localstatus = (string)dataReaderItem[SEMSeniorArticleDetailsEditor.LocalStatus];
                    // ApplyReplaceEdit receives the shared Regex along with the row and fills
                    // parameterArray with the replacements for this row.
                    if (ApplyReplaceEdit(acc, localstatus, dataReaderItem, wordReplaceEditModel, _Regex, ref parameterArray))
                    {
                        long PlanId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.PlanId];
                        long GroupId = (long)dataReaderItem[Prilarix.Data.V3.HuiChuan.IdeaList.GroupId];
                        _ParentIds.Add(PlanId);
                        string Title = BSEMSeniorArticleDetails.GetColumnValue((string)dataReaderItem[SEMSeniorArticleDetailsEditor.Title], parameterArray, Prilarix.Data.V3.HuiChuan.IdeaList.Title);

                        string ExplanTag = "";
                        // LocalStatus is read from the row again here; it is the same value
                        // already held in localstatus.
                        string localStatusJson = BSEMSeniorArticleDetails.GetParameterValue((string)dataReaderItem[SEMSeniorArticleDetailsEditor.LocalStatus], parameterArray);


                        if (wordReplaceEditModel.NeedBackup)
                        {
                            BSEMSeniorArticleDetails.BuildInsertCommands(acc, list_command, parameterArray, dataReaderItem, Title, ExplanTag, localStatusJson);
                        }
                        else
                        {
                            ETagType EditTag = (ETagType)(int)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag];
                            if ((int)dataReaderItem[SEMSeniorArticleDetailsEditor.EditorTag] == 0)
                            {
                                // 修改为v3.0
                                parameterArray.Add(SEMSeniorArticleDetailsEditor.EditorTag, (int)ETagType.Add);
                                EditTag = ETagType.Update;
                            }

                            string oldTitle = (string)dataReaderItem[Prilarix.Data.V3.HuiChuan.SEMSeniorArticleDetailsEditor.Title];
                            BCommandHelper.IdeaWordEdit(list_command, (long)dataReaderItem[SEMSeniorArticleDetailsEditor.IdeaId], dataReaderItem,
                                parameterArray, EditTag, localStatusJson, SemArticleQueries.UpdateArticleById, SemArticleQueries.VpEditCommand, oldTitle);
                        }


                        if (list_command.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, list_command, aProgress, BatchEditLock, list_command.Count / 3);
                            list_command.Clear();
                        }
                    }
                }

                BCommandHelper.ExCommand(_Index, list_command, aProgress, BatchEditLock, list_command.Count / 3);
            });

            // The result is always 0, however many rows were replaced.
            return 0;
        }
    }
}

/*
 * Runs the batch operations on groups in the local database: removing groups whose name repeats
 * within a plan, deleting, uploading, copying into another plan, exporting and restoring. Most
 * methods build a join of GroupEditor, GroupList and PlanEditor through GetJoinCommand and stream
 * its rows through a callback. For each row the callback queues SQL commands that
 * BTag.ExequteCommand runs, and BTag.Report advances the progress count and can end the scan.
 * Upload and restore then pass each group to BKeyword and BIdea in parallel. The Task-returning
 * methods do all their work synchronously and return an already completed task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using CsvHelper;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BGroup
    {
        /// <summary>
        /// 删除重复单元
        /// </summary>
        public static System.Threading.Tasks.Task DeleteDuplicate(ConcurrentBag<long> _PlanIds, Progress aProgress, DBIndex _Index = null)
        {
            // A null index falls back to DBIndex.INDEX_1; each method here that takes _Index
            // repeats this default.
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            // Batch mode is decided once, from the plan ids in the bag at call time; ids the scan
            // adds to the bag later do not change it.
            bool isBatch = BTag.IsEnableBatch(_PlanIds.ToList());

            // This selects non-empty-named groups whose LocalStatus is not the Delete value. Only
            // the ids the repeat query returns are processed.
            List<Parameter> parameters = new List<Parameter>
            {
                Sem.GroupEditor.LocalStatus != ((int)((int)ETagType.Delete)),
                Sem.GroupEditor.GroupName != string.Empty
            };

            // SelectRepeatCommand returns every group except one for each name-and-plan pair seen
            // more than once. Its column list is replaced here with only the GroupId alias and
            // made DISTINCT, so the reader yields plain ids.
            Command command = BGroup.SelectRepeatCommand(parameters);
            command.Columns = $"{Sem.GroupEditor.GroupId.Alias}";
            command.Distinct = true;

            aProgress.ReportMessage("已启动 删除重复的批量排序");

            // Handles the whole list of duplicate ids in one pass. It rereads each group through
            // the join to get its plan and tag, then queues either a hard delete or a soft delete
            // with a tag row.
            Action<List<long>> deleteRepeat = delegate (List<long> ids)
            {
                try
                {
                    // A cancelled progress stops the delegate before it issues any query.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    Command joinCommand = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
                    {
                        Sem.GroupList.PlanId,
                        Sem.GroupEditor.Tag,
                        Sem.GroupEditor.GroupId,
                        Sem.GroupEditor.LocalStatus,
                        Sem.GroupEditor.RepeatTag
                    });
                    // The join is limited to the duplicate ids; rows of other groups are never
                    // touched.
                    joinCommand.WhereBuilder = (WhereBuilder)(Sem.GroupEditor.GroupId == ids.ToArray());

                    List<Command> commands = new List<Command>();
                    int i = 0;

                    joinCommand.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(delegate (DataReaderItem item)
                    {
                        i++;

                        // BTag.Report gets i by reference and a step of 10000. When it returns
                        // false the callback returns false, which ends the scan.
                        if (!BTag.Report(aProgress, BGroup.DuplicateReportTitle, ref i, 10000))
                        {
                            return false;
                        }

                        // Each scanned row's plan id goes into the caller's bag, so a plan with
                        // several duplicates appears in it several times.
                        _PlanIds.Add((Int64)item[Sem.GroupList.PlanId]);

                        // The Tag column is read as a string and parsed to an int before the enum
                        // cast.
                        var Tag = (ETagType)MyConvert.ToInt((String)item[Sem.GroupEditor.Tag]);

                        if (isBatch)
                        {
                            // In batch mode a group tagged Add or AddImage is removed outright
                            // from GroupEditor and GroupList, and its group tag rows are deleted,
                            // instead of being marked.
                            if (Tag == ETagType.Add || Tag == ETagType.AddImage)
                            {
                                commands.Add(BGroupEditor.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                                commands.Add(BGroupList.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                                commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }, ELocalMateriayType.Group));
                            }
                        }

                        switch (Tag)
                        {
                            // Groups already tagged Delete or DeleteImage get no further commands.
                            case ETagType.Delete:
                            case ETagType.DeleteImage:

                                break;

                            default:

                                // In batch mode, Add and AddImage groups were already removed
                                // above, so they are not marked here.
                                if (isBatch && (Tag == ETagType.Add || Tag == ETagType.AddImage))
                                {
                                    break;
                                }

                                // Any other group is soft-deleted. UpdateToDeleteCommand marks the
                                // editor row, and a tag row records the new tag: Image becomes
                                // DeleteImage, and every other tag, for example None, becomes
                                // Delete.
                                commands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));

                                if (Tag == ETagType.Image)
                                {
                                    Tag = ETagType.DeleteImage;
                                }
                                else
                                {
                                    Tag = ETagType.Delete;
                                }

                                commands.Add(((Table)Sem.Tag).Insert(BGroupEditor.GetEditorTagParameter(item, (Int64)item[Sem.GroupEditor.GroupId], (Int64)item[Sem.GroupList.PlanId], Tag)));

                                // The same commands list is handed over with 10000 inside the
                                // scan, and again with 0 after the scan ends.
                                BTag.ExequteCommand(commands, _Index, 10000);

                                break;
                        }

                        return true;
                    }), 10000, true);

                    BTag.ExequteCommand(commands, _Index, 0);
                }
                catch (Exception ex)
                {
                    // Any exception inside the delegate is logged and swallowed, so
                    // DeleteDuplicate still returns a completed task.
                    log4net.LogManager.GetLogger(MyConvert.ToString(1110010)).Error(MyConvert.ToString(56076), ex);
                }
            };

            List<long> groupIds = new List<long>();
            // The repeat query runs to the end first, and all its ids are collected before any
            // delete starts.
            DataReader reader = command.ExecuteDataReader(_Index);

            if (reader != null)
            {
                foreach (DataReaderItem row in reader.Items)
                {
                    groupIds.Add((long)row[Sem.GroupEditor.GroupId]);
                }
            }

            // With no duplicates the delegate is not called at all.
            if (groupIds.Count > 0)
            {
                deleteRepeat(groupIds);
            }

            // Task.Delay(0) returns an already completed task; the caller awaits nothing that is
            // still running.
            return System.Threading.Tasks.Task.Delay(0);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="aProgress"></param>
        public static Task Delete(ConcurrentBag<long> _PlanIds, Progress aProgress, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            Command command = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
            {
                Sem.GroupEditor.GroupId,
                Sem.GroupList.PlanId,
                Sem.GroupEditor.Tag,
                Sem.GroupEditor.LocalStatus
            });

            // Only rows whose LocalStatus already equals the Delete value are read. The Tag column
            // then decides what happens to each row.
            command.WhereBuilder = (Sem.GroupEditor.LocalStatus == ((int)(ETagType.Delete)));
            command.StringFormat = false;

            List<long> _plan = new List<long>();
            List<Command> commands = new List<Command>();
            int i = 0;

            aProgress.ReportMessage("已启动 删除批量排序");

            // A cancel requested before the scan returns at once, and no command is built.
            if (aProgress != null && aProgress.IsCancel)
            {
                return Task.Delay(0);
            }

            try
            {
                command.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(delegate (DataReaderItem item)
                {
                    i++;

                    if (!BTag.Report(aProgress, BGroup.ReportTitle, ref i, 10000))
                    {
                        return false;
                    }

                    // The plan id of every scanned row goes into the caller's bag, including rows
                    // skipped just below.
                    _PlanIds.Add((Int64)item[Sem.GroupList.PlanId]);

                    var Tag = (ETagType)MyConvert.ToInt((String)item[Sem.GroupEditor.Tag]);

                    // Rows already tagged Delete or DeleteImage need no change.
                    if (Tag == ETagType.Delete || Tag == ETagType.DeleteImage)
                    {
                        return true;
                    }

                    switch (Tag)
                    {
                        // Groups tagged Add or AddImage are hard-deleted from GroupEditor and
                        // GroupList, and their group tag rows are removed.
                        case ETagType.Add:
                        case ETagType.AddImage:
                            commands.Add(BGroupEditor.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                            commands.Add(BGroupList.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                            commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }, ELocalMateriayType.Group));
                            break;

                        default:
                            // All other groups record their plan and are soft-deleted, with the
                            // tag mapped as Image to DeleteImage and anything else to Delete.
                            _plan.Add((Int64)item[Sem.GroupList.PlanId]);

                            if (Tag == ETagType.Image)
                            {
                                Tag = ETagType.DeleteImage;
                            }
                            else
                            {
                                Tag = ETagType.Delete;
                            }

                            // Each group gets its own tag row insert.
                            commands.Add(BGroupEditor.UpdateToDeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                            commands.Add(((Table)Sem.Tag).Insert(BGroupEditor.GetEditorTagParameter(item, (Int64)item[Sem.GroupEditor.GroupId], (Int64)item[Sem.GroupList.PlanId], Tag)));
                            break;
                    }

                    // Commands are executed per row with 10000; when the call reports true, _plan
                    // is reduced to distinct ids.
                    if (BTag.ExequteCommand(commands, _Index, 10000))
                    {
                        _plan = _plan.Distinct().ToList();
                    }

                    return true;
                }), 10000, true);
            }
            catch (Exception ex)
            {
                // Exceptions from the scan are logged and swallowed, and the method still returns
                // a completed task.
                log4net.LogManager.GetLogger(MyConvert.ToString(1110010)).Error(MyConvert.ToString(56076), ex);
            }

            return Task.Delay(0);
        }

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="aProgress"></param>
        public static Task Upload(long acc, ConcurrentBag<long> _PlanIds, Progress aProgress, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            Command command = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
            {
                Sem.GroupEditor.GroupId,
                Sem.GroupList.PlanId,
                Sem.GroupEditor.GroupName,
                Sem.GroupEditor.Tag,
                Sem.GroupEditor.LocalStatus,
                Sem.GroupEditor.RepeatTag
            });

            // The query selects groups of account acc whose GroupList Global status is not Delete.
            // A LocalStatus == Add condition is appended through AppendWhereBuilder with the
            // argument 1.
            command.WhereBuilder = (WhereBuilder)(Sem.GroupList.AccountId == acc);
            command.WhereBuilder.And(Sem.GroupList.Global != ((int)EGlobalStatus.Delete));
            command.AppendWhereBuilder(1, (Sem.GroupEditor.LocalStatus == ((int)(ETagType.Add))));
            command.StringFormat = (false);

            List<long> GroupIds = new List<long>();
            List<Command> _Command = new List<Command>();
            List<long> _plan = new List<long>();
            int i = 0;

            aProgress.ReportMessage( "已启动 批量上传 单元");

            try
            {
                command.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(delegate (DataReaderItem item)
                {
                    i++;

                    if (!BTag.Report(aProgress, BGroup.ReportTitle, ref i, 10000))
                    {
                        return false;
                    }

                    // GroupIds records every scanned row, including the ones the switch below
                    // skips.
                    GroupIds.Add((Int64)item[Sem.GroupEditor.GroupId]);

                    //_ID 预先计算出来
                    long _ID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);

                    // Rows tagged Add, AddImage, Delete or DeleteImage are skipped; only groups
                    // with any other tag are uploaded.
                    switch ((ETagType)MyConvert.ToInt((String)item[Sem.GroupEditor.Tag]))
                    {
                        case ETagType.Add:
                        case ETagType.AddImage:
                        case ETagType.Delete:
                        case ETagType.DeleteImage:
                            return true;
                    }

                    // DeleteGroup is called on the old group id before the copy under the new id
                    // _ID is inserted.
                    DeleteGroup(acc, new List<long>() { (Int64)item[Sem.GroupEditor.GroupId] }, null, false);

                    // Three commands follow: a GroupEditor row built from the current row with
                    // _ID, a tag row marking _ID as Add, and a GroupList row under the same plan
                    // carrying the group's name.
                    _Command.Add(((Table)Sem.GroupEditor).Insert(BGroupEditor.GetInsertParameter(item, _ID)));
                    _Command.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, _ID, (Int64)item[Sem.GroupList.PlanId], ETagType.Add)));

                    _plan.Add((Int64)item[Sem.GroupList.PlanId]);
                    _plan = _plan.Distinct().ToList();

                    // Upload keeps the group in its own plan, so the plan passed to keywords and
                    // ideas is the row's PlanId.
                    long _NewPlanId = (Int64)item[Sem.GroupList.PlanId];

                    _Command.Add(BGroupList.InsertCommand(_ID, (Int64)item[Sem.GroupList.PlanId], (String)item[Sem.GroupEditor.GroupName]));

                    if (BTag.ExequteCommand(_Command, _Index, 10000))
                    {
                        _plan = _plan.Distinct().ToList();
                    }

                    // Keywords and ideas of the old group id are uploaded under _ID at the same
                    // time. Parallel.Invoke blocks until both finish, so the next row waits for
                    // them.
                    Parallel.Invoke(
                        () => { BKeyword.Upload(acc, (Int64)item[Sem.GroupEditor.GroupId], _ID, _NewPlanId, aProgress); },
                        () => { BIdea.Upload(acc, (Int64)item[Sem.GroupEditor.GroupId], _ID, _NewPlanId, aProgress); }
                        );

                    return true;
                }), 10000, true);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so rows after the failing one are not
                // processed.
                log4net.LogManager.GetLogger(MyConvert.ToString(1110010)).Error(MyConvert.ToString(56076), ex);
            }

            return Task.Delay(0);
        }

        /// <summary>
        /// 单批量上传
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="_Index"></param>
        public static void UploadBatch(long acc, long aPlanId, long aNewPlanId, Progress aProgress, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            Command command = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
            {
                Sem.GroupEditor.GroupId,
                Sem.GroupList.PlanId,
                Sem.GroupEditor.GroupName,
                Sem.GroupEditor.Tag,
                Sem.GroupEditor.LocalStatus,
                Sem.GroupEditor.RepeatTag
            });

            // Every group of plan aPlanId whose Global status is not Delete is read, whatever its
            // LocalStatus.
            command.WhereBuilder = (WhereBuilder)(Sem.GroupList.PlanId == aPlanId);
            command.WhereBuilder.And(Sem.GroupList.Global != ((int)EGlobalStatus.Delete));
            command.StringFormat = (false);

            List<Command> commands = new List<Command>();

            int i = 0;

            try
            {
                command.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(delegate (DataReaderItem item)
                {
                    i++;

                    if (!BTag.Report(aProgress, BGroup.ReportTitle, ref i, 10000))
                    {
                        return false;
                    }

                    var Tag = (ETagType)MyConvert.ToInt((String)item[Sem.GroupEditor.Tag]);

                    //_ID 预先计算出来
                    long _ID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);

                    // Groups tagged Add or AddImage are skipped.
                    if (Tag == ETagType.Add || Tag == ETagType.AddImage)
                    {
                        return true;
                    }

                    // Each remaining group is copied into aNewPlanId: a new editor row with _ID,
                    // an Add tag row and a GroupList row. No command here removes the source
                    // group.
                    commands.Add(((Table)Sem.GroupEditor).Insert(BGroupEditor.GetInsertParameter(item, _ID)));
                    commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(item, _ID, aNewPlanId, ETagType.Add)));
                    commands.Add(BGroupList.InsertCommand(_ID, aNewPlanId, (String)item[Sem.GroupEditor.GroupName]));

                    BTag.ExequteCommand(commands, _Index, 10000);

                    // The source group's keywords and ideas are copied under _ID and aNewPlanId in
                    // parallel, and both finish before the next row is read.
                    Parallel.Invoke(
                            () => { BKeyword.Upload(acc , (Int64)item[Sem.GroupEditor.GroupId], _ID, aNewPlanId, aProgress); },
                            () => { BIdea.Upload(acc , (Int64)item[Sem.GroupEditor.GroupId], _ID, aNewPlanId, aProgress); }
                            );

                    return true;

                }), 10000, true);
            }
            catch (Exception ex)
            {
                // UploadBatch returns nothing, so a failure is visible only in the log.
                log4net.LogManager.GetLogger(MyConvert.ToString(1110010)).Error(MyConvert.ToString(56076), ex);
            }
        }

        /// <summary>
        /// 导出单元
        /// </summary>
        public static string Export(long acc, List<AccItem> aAccounts, Progress aProgress, bool Name, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            // The account is found by converting each Aid with MyConvert.ToLong, default 0, and
            // comparing it to acc. With no match the account name is empty.
            AccItem account = aAccounts.FirstOrDefault(e => MyConvert.ToLong(e.Aid, 0L) == acc);

            // mCopyColumn is copied, so adding GroupName changes only this local list and not the
            // shared one.
            List<SqlColumn> columns = new List<SqlColumn>(BGroup.mCopyColumn);
            columns.Add(Sem.GroupEditor.GroupName);

            Command command = BGroupEditor.GetJoinCommand(columns);
            // All groups of the account are exported, with no status filter.
            command.WhereBuilder = (WhereBuilder)(Sem.GroupList.AccountId == acc);

            try
            {
                int i = 0;
                StringBuilder _Builder = new StringBuilder();
                string _AccountName = account == null ? string.Empty : account.Name;

                command.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(delegate (DataReaderItem item)
                {
                    i++;

                    if (!BTag.Report(aProgress, BGroup.ReportTitle, ref i, 10000))
                    {
                        return false;
                    }

                    // In name mode each group contributes only its name followed by a line break.
                    if (Name)
                    {
                        _Builder.Append(MyConvert.ToString(item[Sem.GroupEditor.GroupName]));
                        _Builder.AppendLine();
                        return true;
                    }

                    // Otherwise each record starts with a line break, then the account name and
                    // the separator from MyConvert.ToString(9200), then each mCopyColumn value
                    // with the same separator after it. The text therefore begins with an empty
                    // line, and every record ends with a separator.
                    _Builder.AppendLine();
                    _Builder.Append(_AccountName);
                    _Builder.Append(MyConvert.ToString(9200));

                    foreach (SqlColumn column in BGroup.mCopyColumn)
                    {
                        _Builder.Append(BGroup.GetColumnText(column, item));
                        _Builder.Append(MyConvert.ToString(9200));
                    }

                    return true;
                }), 10000, true);

                // The text is returned even when Report stopped the scan early; only an exception
                // makes the method return an empty string.
                return _Builder.ToString();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(MyConvert.ToString(1110010)).Error(MyConvert.ToString(56076), ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// 获取队列化的ID
        /// </summary>
        /// <returns></returns>
        public static List<long> GetQueueIds()
        {
            // Reads from INDEX_5 at most 100 GroupPerformance rows with Status 0, ordered by
            // AccountId and PlanId ascending and GroupId descending, and returns their GroupId
            // column.
            DataSet dataSet = new Prilarix.Data.Xiaolu.DbHelper(DBIndex.INDEX_5).QueryDataSet("SELECT TOP 100 * FROM [Adonis].[dbo].[GroupPerformance] WHERE [Status] = 0 order by AccountId,PlanId, GroupId desc");

            // A null data set gives an empty list instead of an exception.
            if (dataSet == null)
            {
                return new List<long>();
            }

            return MyConvert.ToList<long>(dataSet.Tables[0], "GroupId", 0);
        }

        /// <summary>
        /// 删除单元
        /// </summary>
        /// <param name="ids"></param>
        public static void Delete(List<Int64> ids, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            // Three deletes are keyed by the same ids: GroupEditor.GroupId, Group.Id and
            // GroupList.GroupId.
            List<Command> _Deletes = new List<Command>();
            _Deletes.Add(((Table)Sem.GroupEditor).Delete(Sem.GroupEditor.GroupId == ids.ToArray()));
            _Deletes.Add(((Table)Sem.Group).Delete(Sem.Group.Id == ids.ToArray()));
            _Deletes.Add(((Table)Sem.GroupList).Delete(Sem.GroupList.GroupId == ids.ToArray()));

            // Each delete runs on its own; one that throws is logged and the remaining ones still
            // run.
            foreach (Command command in _Deletes)
            {
                try
                {
                    command.ExecuteNonQuery(_Index);
                }
                catch (Exception ex)
                {
                    log4net.LogManager.GetLogger(MyConvert.ToString(1110010)).Error(MyConvert.ToString(56076), ex);
                }
            }
        }

        /// <summary>
        /// 还原单元
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="_Index"></param>
        public static void Restore(long acc, List<Int64> ids, Progress aProgress, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            Command command = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
            {
                Sem.GroupList.PlanId,
                Sem.GroupEditor.Tag,
                Sem.GroupEditor.GroupId,
                Sem.GroupEditor.LocalStatus,
                Sem.GroupEditor.RepeatTag
            });
            // Only the given group ids are read.
            command.WhereBuilder = (WhereBuilder)(Sem.GroupEditor.GroupId == ids.ToArray());

            // One source command is reused for every row; its WhereBuilder is replaced for each
            // group before it runs.
            Command _SourceCommand = BGroup.SelectSource(_Index);
            List<Command> commands = new List<Command>();
            int i = 0;

            try
            {
                command.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(delegate (DataReaderItem item)
                {
                    i++;

                    if (!BTag.Report(aProgress, BGroup.ReportTitle, ref i, 10000))
                    {
                        return false;
                    }

                    // Tag is cast directly to int here, unlike the string parse in the delete
                    // methods. Rows tagged None get no commands but still reach the keyword and
                    // idea restore below.
                    if ((int)item[Sem.GroupEditor.Tag] != ((int)ETagType.None))
                    {
                        // Groups tagged Add or AddImage have no source row to return to, so their
                        // editor and list rows are deleted.
                        if ((int)item[Sem.GroupEditor.Tag] == ((int)ETagType.Add)
                            || (int)item[Sem.GroupEditor.Tag] == ((int)ETagType.AddImage))
                        {
                            commands.Add(BGroupEditor.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                            commands.Add(BGroupList.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                        }
                        else
                        {
                            // Other tagged groups are rebuilt from their GroupList row. The filter
                            // compares GroupList.GroupId with the id converted to a string.
                            _SourceCommand.WhereBuilder = (WhereBuilder)(Sem.GroupList.GroupId == MyConvert.ToString(item[Sem.GroupEditor.GroupId]));

                            DataReader result = _SourceCommand.ExecuteDataReader(_Index);

                            // A null lookup makes the callback return true at once. This group
                            // then gets no restore command, and its keywords and ideas are not
                            // restored.
                            if (result == null)
                            {
                                return true;
                            }

                            commands.Add(BGroupEditor.RestoreCommand(result, (long)item[Sem.GroupEditor.GroupId]));
                        }

                        // The group's tag rows are removed in both branches before the queued
                        // commands are executed.
                        commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }, ELocalMateriayType.Group));

                        BTag.ExequteCommand(commands, _Index, 10000);
                    }

                    // Keywords and ideas of every row that reaches this point are restored in
                    // parallel, including untagged groups.
                    Parallel.Invoke(
                        () => { BKeyword.Restore(acc, (long)item[Sem.GroupEditor.GroupId], aProgress); },
                        () => { BIdea.Restore(acc, (long)item[Sem.GroupEditor.GroupId], aProgress); }
                        );

                    return true;
                }), 10000, true);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(MyConvert.ToString(1110010)).Error(MyConvert.ToString(56076), ex);
            }
        }

        /// <summary>
        /// 恢复批量
        /// </summary>
        /// <param name="aProgress"></param>
        ///<param name="_Index"></param>
        public static Task RestoreBatch(long acc, ConcurrentBag<long> _PlanIds, Progress aProgress, bool Ischesk, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            Command command = BGroupEditor.GetJoinCommand(new List<SqlColumn>()
            {
                Sem.GroupList.PlanId,
                Sem.GroupEditor.Tag,
                Sem.GroupEditor.GroupId,
                Sem.GroupEditor.LocalStatus,
                Sem.GroupEditor.RepeatTag
            });
            // Every group in any of the plans currently in the bag is read.
            command.WhereBuilder = (WhereBuilder)(Sem.GroupList.PlanId == _PlanIds.ToArray());

            Command _SelectSourceCommand = BGroup.SelectSource(_Index);

            List<long> _plan = new List<long>();
            List<Command> commands = new List<Command>();
            // _SuccessCount is incremented with Interlocked for untagged rows and for rows tagged
            // Add or AddImage. Groups rebuilt from their source row are not counted.
            int _SuccessCount = 0;
            int i = 0;

            aProgress.ReportMessage("正在寻找要批量上传的单元......");

            if (aProgress != null && aProgress.IsCancel)
            {
                return System.Threading.Tasks.Task.Delay(0);
            }

            try
            {
                command.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(delegate (DataReaderItem item)
                {
                    i++;

                    if (!BTag.Report(aProgress, BGroup.ReportTitle, ref i, 10000))
                    {
                        return false;
                    }

                    // An untagged group needs no database change and is counted as done.
                    if ((int)item[Sem.GroupEditor.Tag] == ((int)ETagType.None))
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                    else
                    {
                        // Every tagged group records its plan, whichever branch it takes.
                        _plan.Add((long)item[Sem.GroupList.PlanId]);

                        if ((int)item[Sem.GroupEditor.Tag] == ((int)ETagType.Add)
                            || (int)item[Sem.GroupEditor.Tag] == ((int)ETagType.AddImage))
                        {
                            commands.Add(BGroupEditor.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                            commands.Add(BGroupList.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        else
                        {
                            // As in Restore, this filter uses the GroupList table's GroupId column.
                            _SelectSourceCommand.WhereBuilder = (WhereBuilder)(Sem.GroupList.GroupId == MyConvert.ToString(item[Sem.GroupEditor.GroupId]));

                            // A null result returns true right away, so that group's tag rows stay
                            // and no child restore runs for it.
                            DataReader result = _SelectSourceCommand.ExecuteDataReader(_Index);

                            if (result == null)
                            {
                                return true;
                            }

                            commands.Add(BGroupEditor.RestoreCommand(result, (long)item[Sem.GroupEditor.GroupId]));
                        }

                        commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }, ELocalMateriayType.Group));

                        // Commands are executed per row with 10000; on true, _plan is reduced to
                        // distinct ids.
                        if (BTag.ExequteCommand(commands, _Index, 10000))
                        {
                            _plan = _plan.Distinct().ToList();
                        }
                    }

                    // Ischesk alone decides whether keywords and ideas are restored, for untagged
                    // and tagged rows alike.
                    if (Ischesk)
                    {
                        Parallel.Invoke(
                            () => { BKeyword.Restore(acc, (long)item[Sem.GroupEditor.GroupId], aProgress); },
                            () => { BIdea.Restore(acc, (long)item[Sem.GroupEditor.GroupId], aProgress); }
                            );
                    }

                    return true;
                }), 10000, true);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(MyConvert.ToString(1110010)).Error(MyConvert.ToString(56076), ex);
            }

            return System.Threading.Tasks.Task.Delay(0);
        }

        /// <summary>
        /// 还原批量
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="aIsUploadGroup"></param>
        /// <param name="_Index"></param>
        public static Task RestoreBatch(long acc, ConcurrentBag<long> _PlanIds, Progress aProgress, bool aIsUploadGroup, bool aIsUploadKeyword, bool aIsUploadIdea, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            // Group ids come from the GroupPerformance queue, not from _PlanIds; the bag serves
            // only as the list of target plans checked further down.
            IEnumerable<long> GroupIds = BGroup.GetQueueIds();

            // GroupEditor.GroupId appears twice in this list.
            List<SqlColumn> _NeedColumns = new List<SqlColumn>() {
                Sem.GroupList.PlanId,
                Sem.GroupList.GroupName,
                Sem.GroupEditor.GroupId,
                Sem.GroupEditor.StatusValue,
                Sem.GroupEditor.GroupId,
                Sem.GroupEditor.RepeatTag,
                Sem.GroupEditor.Tag,
                Sem.PlanEditor.Source,
                Sem.GroupList.AccountId
            };

            // A ROW_NUMBER column ordered by the GroupId alias is appended to the selected
            // columns.
            _NeedColumns.Add(new SqlColumn(string.Empty, Sem.GroupList.Table, $"ROW_NUMBER() OVER(ORDER BY {Sem.GroupEditor.GroupId.Alias} ASC)"));

            // Local copies of the arguments are captured by the delegate below.
            long aTargetAcc = acc;
            List<long> targetPlans = _PlanIds.ToList();
            Progress _Progress = aProgress;
            DBIndex _TargetIndex = _Index;

            // One commands list is shared by all source accounts and handed to ExequteCommand
            // after each account's scan.
            List<Command> commands = new List<Command>();

            // SelectShowPaused reads the queued groups from INDEX_5. A null result ends the method
            // without the final progress message.
            DataReader result = CommandGenerator.SelectShowPaused(_NeedColumns, GroupIds).ExecuteDataReader(DBIndex.INDEX_5);

            if (result == null)
            {
                return Task.Delay(0);
            }

            // The queued groups are bucketed by account, e.g. rows (account 1, group 10), (2, 20),
            // (1, 11) give {1: [10, 11], 2: [20]}.
            Dictionary<long, List<long>> sourceGroups = new Dictionary<long, List<long>>();

            foreach (DataReaderItem row in result.Items)
            {
                long account = (long)row[Sem.GroupList.AccountId];

                if (!sourceGroups.ContainsKey(account))
                {
                    sourceGroups[account] = new List<long>();
                }

                sourceGroups[account].Add((long)row[Sem.GroupEditor.GroupId]);
            }

            foreach (KeyValuePair<long, List<long>> pair in sourceGroups)
            {
                long _sourceAcc = pair.Key;

                // Each source account has its own database index from BDBIndex.GetByAcc, and its
                // group rows are read there.
                DBIndex _SourceIndex = BDBIndex.GetByAcc(_sourceAcc);

                // When the source account differs from the target, keywords and ideas of each
                // group are copied first, from the source index into DBIndex.INDEX_1, each gated
                // by its own flag.
                if (aTargetAcc != _sourceAcc)
                {
                    foreach (long groupId in pair.Value)
                    {
                        if (aIsUploadKeyword)
                        {
                            BKeyword.Copy(groupId, _sourceAcc, aTargetAcc, _Progress, _SourceIndex, DBIndex.INDEX_1);
                        }

                        if (aIsUploadIdea)
                        {
                            BIdea.Copy(groupId, _sourceAcc, aTargetAcc, _Progress, _SourceIndex, DBIndex.INDEX_1);
                        }
                    }
                }

                // Scans the given groups on the source index and either copies status columns, for
                // the same account, or queues delete or restore commands, for another account.
                Action<List<long>> restoreGroups = delegate (List<long> ids)
                {
                    if (_Progress != null && _Progress.IsCancel)
                    {
                        return;
                    }

                    // This is the same join as GetJoinCommand, built inline over _NeedColumns.
                    Command command = ((Table)Sem.GroupEditor).Select(_NeedColumns.ToArray());
                    command.InnerJoin((Table)Sem.GroupList, new[] { new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId) });
                    command.InnerJoin((Table)Sem.PlanEditor, new[] { new ColumnPair(Sem.GroupList.PlanId, Sem.PlanEditor.PlanId) });
                    command.WhereBuilder = (WhereBuilder)(Sem.GroupEditor.GroupId == ids.ToArray());

                    int i = 0;

                    command.ExecuteDataReader(_SourceIndex, new Func<DataReaderItem, bool>(delegate (DataReaderItem item)
                    {
                        i++;

                        if (!BTag.Report(_Progress, BGroup.ReportTitle, ref i, 10000))
                        {
                            return false;
                        }

                        // Cancellation is checked again for every row, so a cancel stops the scan
                        // at the next row.
                        if (_Progress != null && _Progress.IsCancel)
                        {
                            return false;
                        }

                        // A row is skipped when its plan's Source flag is false and its plan is
                        // not a target. For example, with targets [5], a row in plan 7 with Source
                        // false is skipped, while plan 5 or a true Source goes on.
                        if (!MyConvert.ToBoolean(item[Sem.PlanEditor.Source]) && !targetPlans.Exists(p => p == (long)item[Sem.GroupList.PlanId]))
                        {
                            return true;
                        }

                        // For the same account, CopyColumns copies local status, tag, repeat tag,
                        // status and plan id for this one group from the source index into
                        // INDEX_1. No command is queued for it.
                        if (aTargetAcc == _sourceAcc)
                        {
                            ConcurrentBag<long> _CopyIds = new ConcurrentBag<long>() { ((long)item[Sem.GroupEditor.GroupId]) };

                            BCompare.CopyColumns(_CopyIds, _sourceAcc, _sourceAcc, new List<ECopy>() {
                                        ECopy.LOCAL_STATUS,
                                        ECopy.TAG,
                                        ECopy.REPAET_TAG,
                                        ECopy.STATUS,
                                        ECopy.PLAN_ID
                            }, _SourceIndex, DBIndex.INDEX_1);
                            return true;
                        }

                        switch ((int)item[Sem.GroupEditor.Tag])
                        {
                            case ((int)(ETagType.None)):

                                break;

                            default:

                                // For another account, groups tagged Delete or DeleteImage are
                                // hard-deleted from GroupEditor and GroupList.
                                if ((int)item[Sem.GroupEditor.Tag] == ((int)(ETagType.Delete))
                                    || (int)item[Sem.GroupEditor.Tag] == ((int)(ETagType.DeleteImage)))
                                {
                                    commands.Add(BGroupEditor.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                                    commands.Add(BGroupList.DeleteCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }));
                                }
                                else
                                {
                                    // Other tagged groups are rebuilt from the row that
                                    // SelectShowPausedSource returns on the source index. A null
                                    // result skips the group.
                                    Command _SelectSourceCommand = CommandGenerator.SelectShowPausedSource(_NeedColumns, new List<long>() { (long)item[Sem.GroupEditor.GroupId] });

                                    DataReader result_ = _SelectSourceCommand.ExecuteDataReader(_SourceIndex);

                                    if (result_ == null)
                                    {
                                        return true;
                                    }

                                    commands.Add(BGroupEditor.RestoreCommand(result_, (long)item[Sem.GroupEditor.GroupId]));
                                }

                                // Every tagged group that reaches here also has its group tag rows
                                // deleted; untagged groups get nothing.
                                commands.Add(BTag.DeleteTagCommand(new List<long>() { (long)item[Sem.GroupEditor.GroupId] }, ELocalMateriayType.Group));

                                break;
                        }

                        return true;
                    }), 10000, true);

                    // Queued commands run on the target index with 0, and Report is called with a
                    // step of 0 after the scan.
                    BTag.ExequteCommand(commands, _TargetIndex, 0);
                    BTag.Report(_Progress, BGroup.ReportTitle, ref i, 0);
                };

                restoreGroups(pair.Value);
            }

            // The completion message is sent only after every source account has been handled.
            aProgress.ReportMessage("完成");
            return Task.Delay(0);
        }

        /// <summary>
        /// Builds a SELECT of the given columns from GroupEditor, inner-joined to GroupList on
        /// GroupId and to PlanEditor on PlanId, with StringFormat turned off.
        /// </summary>
        public static Command GetJoinCommand(List<SqlColumn> _Select, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            Command command = ((Table)Sem.GroupEditor).Select(_Select.ToArray());

            command.InnerJoin((Table)Sem.GroupList, new[] { new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId) });
            command.InnerJoin((Table)Sem.PlanEditor, new[] { new ColumnPair(Sem.GroupList.PlanId, Sem.PlanEditor.PlanId) });
            command.StringFormat = (false);

            return command;
        }

        /// <summary>
        /// Builds a SELECT on GroupList. Id, PlanId, GroupId and Name are plain columns; Global is
        /// given EGlobalStatus.None, and Performance, Effect, Income, Impression, Click and Cost
        /// are given zero through Value. Callers add their own WHERE before running it.
        /// </summary>
        public static Command SelectSource(DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            Command command = ((Table)Sem.GroupList).Select(
                   Sem.GroupList.Id,
                   Sem.GroupList.PlanId,
                   Sem.GroupList.GroupId,
                   Sem.GroupList.Name,
                   Sem.GroupList.Global.Value(((int)(EGlobalStatus.None))),
                   Sem.GroupList.Performance.Value(((decimal)(0))),
                   Sem.GroupList.Effect.Value(((decimal)(0))),
                   Sem.GroupList.Income.Value(((decimal)(0))),
                   Sem.GroupList.Impression.Value(((Int64)(0))),
                   Sem.GroupList.Click.Value(((Int64)(0))),
                   Sem.GroupList.Cost.Value(((decimal)(0)))
                   );

            command.StringFormat = (false);

            return command;
        }

        /// <summary>
        /// Builds a query over GroupEditor that finds repeated group names within a plan and
        /// returns all but one group of each repeat.
        /// </summary>
        public static Command SelectRepeatCommand(List<Parameter> _Parameters, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            Command command = new Command(_Index, Sem.GroupEditor.Table)
            {
                Columns = $"{Sem.GroupEditor.GroupId.Alias},{Sem.GroupEditor.GroupName.Column},count({Sem.GroupEditor.GroupName.Name}) ",

                WhereBuilder = new WhereBuilder(_Parameters.ToArray(), false),
            };

            // The base query groups rows by name and plan, and HAVING COUNT > 1 keeps only the
            // name-and-plan pairs that occur more than once.
            command.BaseCommand = new Command(_Index, Sem.GroupEditor.Table)
            {
                Columns = $"{Sem.GroupEditor.GroupName.Column},{Sem.GroupEditor.PlanId.Column} ",

                WhereBuilder = new WhereBuilder(_Parameters.ToArray(), false),
            };

            command.BaseCommand.GroupBy($"{ Sem.GroupEditor.GroupName.Column},{Sem.GroupEditor.PlanId.Column}");
            command.BaseCommand.Having($"COUNT({Sem.GroupEditor.GroupName.Name}) > 1");
            // The outer query is inner-joined to that set on GroupName and PlanId, so only groups
            // in a repeated pair remain.
            command.InnerJoin(command.BaseCommand, new ColumnPair[] { Sem.GroupEditor.GroupName, Sem.GroupEditor.PlanId });
            command.GroupBy($"{Sem.GroupEditor.GroupName.Column},{Sem.GroupEditor.PlanId.Column},{Sem.GroupEditor.GroupId.Column}");
            // Rows are numbered within each name-and-plan partition by GroupId descending, and
            // only numbers above 1 are kept. For example, name A in plan 9 with ids 3, 7 and 12
            // numbers 12 as 1, 7 as 2 and 3 as 3, so it returns 7 and 3 and keeps 12.
            command.Having($"ROW_NUMBER() OVER(partition by {Sem.GroupEditor.GroupName.Column },{Sem.GroupEditor.PlanId.Column}  ORDER BY {Sem.GroupEditor.GroupId.Column} desc)>1");

            return command;
        }

        /// <summary>
        /// 单元名有重复的，保留最旧的一个
        /// </summary>
        /// <param name="_Parameters"></param>
        /// <param name="_Columns"></param>
        /// <param name="_Index"></param>
        /// <returns></returns>
        public static Command SelectRepeatCommand(List<Parameter> _Parameters, List<Parameter> _Columns, DBIndex _Index = null)
        {
            if (_Index == null)
            {
                _Index = DBIndex.INDEX_1;
            }

            // A LocalStatus filter other than Delete is added only when the caller's list has no
            // LocalStatus parameter, matched by column name. The caller's list is changed in
            // place.
            if (!_Parameters.Any(e => e.Column.Name.Equals(Sem.GroupEditor.LocalStatus.Name)))
            {
                _Parameters.Add(Sem.GroupEditor.LocalStatus != ((int)ETagType.Delete));
            }

            // A non-empty GroupName filter is added in the same way only when no GroupName
            // parameter is present.
            if (!_Parameters.Any(e => e.Column.Name.Equals(Sem.GroupEditor.GroupName.Name)))
            {
                _Parameters.Add(Sem.GroupEditor.GroupName != string.Empty);
            }

            // The rest is the same name-and-plan repeat query as the other overload, built with
            // the possibly extended parameter list.
            Command command = new Command(_Index, Sem.GroupEditor.Table)
            {
                Columns = $"{Sem.GroupEditor.GroupId.Alias},{Sem.GroupEditor.GroupName.Column},count({Sem.GroupEditor.GroupName.Name}) ",

                WhereBuilder = new WhereBuilder(_Parameters.ToArray(), false),
            };

            command.BaseCommand = new Command(_Index, Sem.GroupEditor.Table)
            {
                Columns = $"{Sem.GroupEditor.GroupName.Column},{Sem.GroupEditor.PlanId.Column} ",

                WhereBuilder = new WhereBuilder(_Parameters.ToArray(), false),
            };

            command.BaseCommand.GroupBy($"{ Sem.GroupEditor.GroupName.Column},{Sem.GroupEditor.PlanId.Column}");
            command.BaseCommand.Having($"COUNT({Sem.GroupEditor.GroupName.Name}) > 1");
            command.InnerJoin(command.BaseCommand, new ColumnPair[] { Sem.GroupEditor.GroupName, Sem.GroupEditor.PlanId });
            command.GroupBy($"{Sem.GroupEditor.GroupName.Column},{Sem.GroupEditor.PlanId.Column},{Sem.GroupEditor.GroupId.Column}");
            command.Having($"ROW_NUMBER() OVER(partition by {Sem.GroupEditor.GroupName.Column },{Sem.GroupEditor.PlanId.Column}  ORDER BY {Sem.GroupEditor.GroupId.Column} desc)>1");

            return command;
        }
    }
}

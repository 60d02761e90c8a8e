/*
 * Runs bulk operations on component goods-content-details records for an account: restore, paste
 * by copy or cut from source accounts, delete, delete-and-re-add, and three bulk word edits
 * (common edit, clear, replace). Most methods resolve the account's database index through
 * DBKeyHelper, split the id list with ListSplitHelper by AppConfig.TaskCount, and process the
 * groups with Parallel.ForEach. All workers share one Progress object: each checks cancellation
 * before its work, and advances the value under a lock. Exceptions are caught and logged with a
 * looked-up message instead of being rethrown, and any count is returned as it stood when the run
 * stopped.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl;
using Prilarix.Data.V3.Huichuan;
using QuaveNor;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentGoodsContentDetails
    {



        static SqlColumn[] ColumnArray =
        {
        };



        #region 还原
        /// <summary>
        /// 还原删除对象
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by every parallel group and changed only through Interlocked.Increment, so
            // concurrent groups don't lose counts; it is still returned from the catch block, so
            // it reflects ids finished before a failure.
            int _SuccessCount = 0;
            try
            {
                //检查中断
                if (aProgress != null && aProgress.IsCancel)
                    return _SuccessCount;

                // Every command in this method runs against this index, derived from the account
                // id.
                var _DBIndex = DBKeyHelper.GetDBIndex(acc);
                // Each group produced by SplitByCount runs as one parallel body. Cancellation is
                // checked once per group, so a group that has started finishes all of its ids.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aPerList =>
                {
                    //检查中断
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    foreach (long item in aPerList)
                    {
                        // These values put the item into the details row's ComponentID and
                        // ListStatus_Run into its status; they are used only by the second update
                        // below.
                        var _DBColValue = new Parameter[]
                        {
                            ComponentGoodsContentDetailsEditor.ComponentID == item,
                            new Parameter(BList.Column_Status, (short)EListStatus.ListStatus_Run)
                        };

                        //更改 list表的复原状态
                        ComponentListEditor _TempEditor = new ComponentListEditor();
                        // The list-table row is updated first; only if that does not report
                        // failure is the details row touched.
                        _TempEditor.Status = 5;
                        var _Command = _TempEditor.Update().WHERE(ComponentListEditor.ComponentID == item);
                        int _Count = _Command.ExecuteNonQuery(_DBIndex);
                        // Only a negative result skips the id; an update that matched zero rows
                        // returns 0 and processing still continues to the details update.
                        if (_Count < 0)
                            continue;
                        //设置复原标记
                        if (ComponentGoodsContentDetailsEditor.Instance.Update(_DBColValue).WHERE(ComponentListResultEditor.ComponentID == item).ExecuteNonQuery(_DBIndex) >= 0)
                        {
                            // Counted whenever the details update returns zero or more, so an id
                            // with no matching detail row still adds one to the result.
                            Interlocked.Increment(ref _SuccessCount);
                        }
                    }
                    //进度
                    if (aProgress != null)
                    {
                        //检查数据完整性 零头部分 循环结束时补齐差数
                        lock (progressLock)
                        {
                            //检查中断
                            if (aProgress.IsCancel)
                                return;

                            // Value is read, increased and written back, so the lock keeps two
                            // groups finishing together from overwriting each other: from 10,
                            // groups of 4 and 6 leave 20. It rises by the group size whether or
                            // not each id succeeded.
                            int _Value = MyConvert.ToInt(aProgress.Value, 0);
                            _Value += aPerList.Count;
                            aProgress.SetValue(_Value);
                        }
                    }
                });

                //返回成功个数
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the parallel bodies arrive here wrapped by
                // Parallel.ForEach; the partial count is returned instead.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(127456), ex);
                return _SuccessCount;
            }
        }
        #endregion
        #region 添加
        #endregion 添加
        #region 复制

        #endregion 复制

        #region 粘贴

        /// <summary>
        /// 数据的粘贴
        /// </summary>
        /// <param name="aTargetAccount">目标帐户GUID</param>
        /// <param name="editType">复制[/剪切]类型</param>
        /// <param name="indexs">数据Id[Key:帐户Id，Value:数据Id集合]</param>
        /// <param name="progress">进度</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            // Only Copy and Cut do work; any other value of editType returns without changes.
            // Errors are logged, not rethrown, so the caller gets no failure signal.
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        //复制
                        CopyItems(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutItems(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), e);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CopyItems(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                // The target index and select command are built once for all source accounts,
                // before any group runs.
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var _SelectCommand = ComponentGoodsContentDetailsEditor.Instance.Select(PasteColumns.ToArray());

                foreach (var _SourceAccount in indexs.Keys)
                {
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);

                    // Source accounts are handled one after another because Parallel.ForEach
                    // blocks until all groups of an account end; only the groups of one account
                    // run in parallel.
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), aPerList =>
                    {
                        try
                        {
                            //检查中断
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            // Each group blocks its worker thread for 200 ms before inserting.
                            System.Threading.Tasks.Task.Delay(200).Wait();

                            // Copies the group from the source database into the target account
                            // with 0 as the last argument, where CutItems passes a generated id.
                            // Progress moves only when this returns true, so a failed group leaves
                            // the bar short by its size.
                            if (ComponentGoodsContentDetailsInsert(aTargetAccount, _SourceIndex, _SourceAccount, aPerList, aProgress, 0))
                            {
                                if (aProgress != null)
                                {
                                    lock (progressLock)
                                    {
                                        //检查中断
                                        if (aProgress.IsCancel)
                                            return;
                                        int _Value = MyConvert.ToInt(aProgress.Value, 0);
                                        _Value += aPerList.Count;
                                        aProgress.SetValue(_Value);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A failing group is logged and swallowed, so the other groups and
                            // later source accounts still run.
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), e);
                        }
                    });
                }
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), e);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CutItems(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var _SelectCommand = ComponentGoodsContentDetailsEditor.Instance.Select(PasteColumns.ToArray());
                foreach (var _SourceAccount in indexs.Keys)
                {
                    // Unlike copy, cut also checks cancellation before each source account.
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    var _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);

                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[_SourceAccount], AppConfig.TaskCount), aPerList =>
                    {
                        if (aProgress != null && aProgress.IsCancel)
                            return;
                        System.Threading.Tasks.Task.Delay(200).Wait();
                        // A fresh id of type ComponentIdea is taken for the target account once
                        // per group, not per item, and passed to the insert.
                        long _ID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);
                        // On a failed insert the source rows are left untouched and progress
                        // advances by one rather than by the group size; this update locks
                        // SourceKey, not progressLock.
                        if (!ComponentGoodsContentDetailsInsert(aTargetAccount, _SourceIndex, _SourceAccount, aPerList, aProgress, _ID))
                        {
                            if (aProgress != null)
                            {
                                lock (SourceKey)
                                {
                                    aProgress.Value++;
                                }
                            }
                            return;
                        }
                        // After a successful insert the source list rows for the group's ids get
                        // ListType_Recover in the source database. A negative result again
                        // advances progress by only one.
                        if (ComponentListEditor.Instance.Update(ComponentListEditor.Column_Status == (int)EComponentListType.ListType_Recover).WHERE(ComponentListEditor.ComponentID == aPerList).ExecuteNonQuery(_SourceIndex) < 0)
                        {
                            if (aProgress != null)
                            {
                                lock (SourceKey)
                                {
                                    aProgress.Value++;
                                }
                            }
                            return;
                        }
                        // Only a group that passed both the insert and the source update advances
                        // progress by its full size.
                        if (aProgress != null)
                        {
                            lock (progressLock)
                            {
                                //检查中断
                                if (aProgress.IsCancel)
                                    return;
                                // Unlike the other progress updates, ToInt is called here without
                                // an explicit default.
                                int _Value = MyConvert.ToInt(aProgress.Value);
                                _Value += aPerList.Count;
                                aProgress.SetValue(_Value);
                            }
                        }
                    });
                }
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), e);
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            //修改计数
            int _Count = 0;
            try
            {
                //检查中断
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                // All list and details updates in this method target this single index.
                var _DBIndex = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aPerList =>
                {
                    //检查中断
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    foreach (long item in aPerList)
                    {
                        // Same shape as in Restore, but the details row gets ListStatus_Del.
                        var _DBColValue = new Parameter[]
                        {
                            ComponentGoodsContentDetailsEditor.ComponentID == item,
                            new Parameter(BList.Column_Status, (short)EListStatus.ListStatus_Del)
                        };

                        //更改 list表的删除状态
                        ComponentListEditor _TempEditor = new ComponentListEditor();
                        // The list row gets ListType_Recover, the same status CutItems writes on
                        // source rows after moving them.
                        _TempEditor.Status = (int)EComponentListType.ListType_Recover;
                        var _Command = _TempEditor.Update().WHERE(ComponentListEditor.ComponentID == item);
                        int _Count2 = _Command.ExecuteNonQuery(_DBIndex);
                        // A negative result skips both the details update and the
                        // DeleteByGoodsContentID cleanup; otherwise the cleanup runs whether or
                        // not the details update succeeded.
                        if (_Count2 < 0)
                            continue;
                        //设置删除标记
                        if (ComponentGoodsContentDetailsEditor.Instance.Update(_DBColValue).WHERE(ComponentGoodsContentDetailsEditor.ComponentID == item).ExecuteNonQuery(_DBIndex) >= 0)
                        {
                            // As in Restore, an update matching zero rows still counts as a
                            // success.
                            Interlocked.Increment(ref _Count);
                        }
                        //复制字符的清理
                        BComponentGoodsContentDetails.DeleteByGoodsContentID(_DBIndex, item);
                    }
                });

                // When cancelled, 0 is returned even though groups that had started may already
                // have changed rows, so zero does not prove nothing changed. Delete never advances
                // progress itself.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
                return _Count;
            }
        }

        /// <summary>
        /// 删除&重新新增记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            //修改计数
            int _SuccessCount = 0;
            try
            {
                //检查中断
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                // No database index is resolved here; Drops receives the account id for each item.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aPerList =>
                {
                    //检查中断
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    foreach (long item in aPerList)
                    {
                        // The wait is per item: a group of 50 ids spends at least 50 × 200 ms = 10
                        // s just waiting.
                        System.Threading.Tasks.Task.Delay(200).Wait();

                        #region 批量改坑
                        //删除老的
                        if (Drops(acc, item) >= 0)
                        {
                            // Drops returning zero or more counts as success.
                            Interlocked.Increment(ref _SuccessCount);
                        }
                        #endregion

                        //进度
                        if (aProgress != null)
                        {
                            //检查数据完整性 零头部分 循环结束时补齐差数
                            lock (progressLock)
                            {
                                //检查中断
                                if (aProgress.IsCancel)
                                    return;

                                // Progress advances by one per item here, not per group.
                                // Cancelling under the lock returns from the whole group, leaving
                                // its remaining ids untouched.
                                var _Value = MyConvert.ToInt(aProgress.Value, 0);
                                _Value += 1;
                                aProgress.SetValue(_Value);
                            }
                        }
                    }
                });

                // A cancelled run returns 0 and skips AddMaterialID.SetUUID, which runs only after
                // all groups end uncancelled.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;

                //获取行号缓存的ID
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(127596), ex);
                return _SuccessCount;
            }
        }
        #endregion
        #region 批量编辑
        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="aEditMode">编辑容器</param>
        /// <param name="aProgress">进度</param>
        /// <param name="Ids">数据Id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // aEditMode must be a WordCommonEditModel; any other object leaves this null, the
                // next member access throws, and the outer catch logs it.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                //检查中断
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // Built once and shared by all groups. Each row later reads ComponentID and
                // LocalStatus, so the selection must supply both.
                var _SelectColumns = DistinctColumns(wordCommonEditModel.Columns);

                var _DBIndex = DBKeyHelper.GetDBIndex(acc);
                // At most four groups run at once, whatever the group count.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, list =>
                {
                    // Per-group flag: if any row of the group was updated, the tag and status
                    // changes below apply to the whole group.
                    bool wordReset = false;
                    long CurrentID = 0;
                    //检查中断
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    // A new command per group, because each one gets its own WhereBuilder with
                    // that group's ids.
                    Command _Command = ComponentGoodsContentDetailsEditor.Instance.Select(_SelectColumns.ToArray());

                    //输出数据
                    _Command.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray();
                    DataReader _DataReader = _Command.ExecuteDataReader(_DBIndex);
                    foreach (var _DataReaderItem in _DataReader.Read())
                    {
                        // The cast requires the ComponentID column to come back as a long.
                        CurrentID = (long)_DataReaderItem[ComponentGoodsContentDetailsEditor.ComponentID.Name];

                        //判断值是否有效.
                        var _LocalStatus = (string)_DataReaderItem[ComponentGoodsContentDetailsEditor.LocalStatus.Name];
                        var _ParameterArray = new ParameterArray();
                        // ApplyWordCommonEdit receives the row, its LocalStatus and the edit model
                        // and fills the parameter array; false skips the row with no update.
                        if (ApplyWordCommonEdit(CurrentID, _LocalStatus, _DataReaderItem, wordCommonEditModel, ref _ParameterArray) == false)
                            continue;

                        //存入数据库
                        if (ComponentGoodsContentDetailsEditor.Instance.Update(_ParameterArray.ToArray()).WHERE(ComponentGoodsContentDetailsEditor.ComponentID == CurrentID).ExecuteNonQuery(_DBIndex) >= 0)
                        {
                            // A result of zero or more, even zero rows, marks the group for
                            // tagging.
                            wordReset = true;
                        }
                    }
                    // InsertTag and WithStatus receive every id in the group, including ids whose
                    // rows were skipped or not returned.
                    if (wordReset)
                    {
                        //修改标签
                        BTag.InsertTag(_DBIndex, list.ToArray(), 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentGoodsContentDetails, wordCommonEditModel.TagString);
                        //修改产品状态
                        BComponentTabChange.WithStatus(_DBIndex, list, 0);
                    }
                });

            }
            catch (Exception ex)
            {
                // An exception in any group ends the call here; groups already run keep their
                // changes.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }


        #endregion

        #region 批量清空
        /// <summary>
        /// 批量清空
        /// </summary>
        /// <param name="aEditMode">编辑容器</param>
        /// <param name="aProgress">进度</param>
        /// <param name="Ids">数据Id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Requires a WordDeleteEditModel; any other type fails at the next member access
                // and is logged by the outer catch.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                //检查中断
                if (aProgress != null && aProgress.IsCancel)
                    return;

                // Columns come from the delete model, computed once for all groups.
                var _SelectColumns = DistinctColumns(wordDeleteEditModel.Columns);

                var _DBIndex = DBKeyHelper.GetDBIndex(acc);
                // Same four-way limit and group structure as the common edit.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, list =>
                {
                    //修改判断变量
                    bool wordReset = false;
                    //检查中断
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    Command _Command = ComponentGoodsContentDetailsEditor.Instance.Select(_SelectColumns.ToArray());

                    //输出数据
                    _Command.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray();
                    // Only rows returned for the group's ids are visited; ids with no row are
                    // never updated but are still tagged below if another row in the group
                    // changed.
                    DataReader _DataReader = _Command.ExecuteDataReader(_DBIndex);
                    foreach (var _DataReaderItem in _DataReader.Read())
                    {
                        long ComponentID = (long)_DataReaderItem[ComponentGoodsContentDetailsEditor.ComponentID.Name];
                        //判断值是否有效.
                        var _LocalStatus = (string)_DataReaderItem[ComponentGoodsContentDetailsEditor.LocalStatus.Name];
                        var _ParameterArray = new ParameterArray();
                        // ApplyWordDelete decides per row, using LocalStatus and the model, which
                        // columns to clear; false leaves the row unchanged.
                        if (ApplyWordDelete(_LocalStatus, _DataReaderItem, wordDeleteEditModel, ref _ParameterArray) == false)
                            continue;

                        //存入数据库
                        if (ComponentGoodsContentDetailsEditor.Instance.Update(_ParameterArray.ToArray()).WHERE(ComponentGoodsContentDetailsEditor.ComponentID == ComponentID).ExecuteNonQuery(_DBIndex) >= 0)
                        {
                            wordReset = true;
                        }
                    }
                    // Tags use the delete model's TagString, and the status change covers the
                    // whole group.
                    if (wordReset)
                    {
                        //修改标签
                        BTag.InsertTag(_DBIndex, list.ToArray(), 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentGoodsContentDetails, wordDeleteEditModel.TagString);
                        //修改产品状态
                        BComponentTabChange.WithStatus(_DBIndex, list, 0);
                    }
                });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }


        #endregion

        #region 批量替换
        /// <summary>
        /// 批量替换
        /// </summary>
        /// <param name="aEditMode">编辑容器</param>
        /// <param name="aProgress">进度</param>
        /// <param name="Ids">数据Id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Requires a WordReplaceEditModel; any other type fails on the next member access
                // and is logged.
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                //检查中断
                if (aProgress != null && aProgress.IsCancel)
                    return;

                var _SelectColumns = DistinctColumns(wordReplaceEditModel.Columns);

                // The regex is built once from FindString and ROpt and shared by all parallel
                // groups; a Regex instance can match on many threads at once.
                Regex _Regex = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);

                var _DBIndex = DBKeyHelper.GetDBIndex(acc);
                // Groups run at most four at a time, each with its own select command.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, list =>
                {
                    //替换判断变量
                    bool wordReset = false;
                    //检查中断
                    if (aProgress != null && aProgress.IsCancel)
                        return;

                    Command _Command = ComponentGoodsContentDetailsEditor.Instance.Select(_SelectColumns.ToArray());

                    //输出数据
                    _Command.WhereBuilder = ComponentGoodsContentDetailsEditor.ComponentID == list.ToArray();
                    // Each group reads its rows with one select filtered by its ids.
                    DataReader _DataReader = _Command.ExecuteDataReader(_DBIndex);
                    foreach (var _DataReaderItem in _DataReader.Read())
                    {
                        long ComponentID = (long)_DataReaderItem[ComponentGoodsContentDetailsEditor.ComponentID.Name];
                        //判断值是否有效.
                        var _LocalStatus = (string)_DataReaderItem[ComponentGoodsContentDetailsEditor.LocalStatus.Name];
                        var _ParameterArray = new ParameterArray();
                        // WordEditReplaceExecute applies the shared regex to the row's selected
                        // columns and fills the parameter array; false means nothing is written
                        // for this row.
                        if (WordEditReplaceExecute(ComponentID, _LocalStatus, wordReplaceEditModel, _DataReaderItem, _Regex, ref _ParameterArray) == false)
                            continue;

                        //存入数据库
                        if (ComponentGoodsContentDetailsEditor.Instance.Update(_ParameterArray.ToArray()).WHERE(ComponentGoodsContentDetailsEditor.ComponentID == ComponentID).ExecuteNonQuery(_DBIndex) >= 0)
                        {
                            wordReset = true;
                        }
                    }
                    // As in the other edits, one changed row is enough for the whole group to be
                    // tagged with the replace model's TagString and have its status changed.
                    if (wordReset)
                    {
                        //修改标签
                        BTag.InsertTag(_DBIndex, list.ToArray(), 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentGoodsContentDetails, wordReplaceEditModel.TagString);
                        //修改产品状态
                        BComponentTabChange.WithStatus(_DBIndex, list, 0);
                    }
                });

            }
            catch (Exception ex)
            {
                // Failures in any group end up here and are only logged; the method returns
                // nothing to show partial completion.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }
        #endregion
    }
}

/*
 * Runs batch operations on component goods hologram records in per-account databases: restoring
 * items, re-queuing them, pasting them into another account by copy or cut, and three kinds of
 * word edit (common, delete, replace). Every batch method splits its id list with
 * ListSplitHelper.SplitByCount using AppConfig.TaskCount and hands the groups to Parallel.ForEach.
 * Ids within one group are handled one after another, and each item has its own try/catch so a
 * single failure does not stop the batch. Each database write goes to the hologram table and the
 * BComponentList table, followed by a BTag.InsertTag record. The shared progressLock guards
 * counters and Progress updates across worker threads, and Progress.IsCancel is checked before the
 * work starts and again inside the loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model;
using StringResources;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentGoodsHologram
    {
        #region 还原
        #region 打印日志
        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="acc">账户</param>
        /// <param name="list">组件Id列表</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            // Counts the ids whose list update and tag insert both succeeded. The caller receives
            // it even when an exception ends the method early, so a partial count is still
            // reported.
            int _SuccessCount = 0;
            try
            {
                // A batch cancelled before it starts returns 0 and touches no database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                //账户索引
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Each group from the split becomes one Parallel.ForEach iteration. Groups run
                // concurrently, but the ids inside a group run in sequence on one thread.
                var categorys = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(categorys,
                category =>
                    {

                        // This catch only sees failures outside the per-item try, such as
                        // enumerating the group. It logs every id of the group, although items
                        // handled before the failure are not undone.
                        try
                        {
                            #region MyRegion
                            //添加素材
                            //添加本地修改字段

                            foreach (var ownid in category)
                            {
                                try
                                {
                                    // This return leaves only the current group's lambda. The
                                    // other groups stop when they reach their own cancellation
                                    // check, and items already written stay written.
                                    if (aProgress != null && aProgress.IsCancel)
                                    {
                                        return;
                                    }
                                    // Builds the BComponentList update for this id with the value
                                    // 5 and runs it on the account's database. A negative
                                    // ExecuteNonQuery result is treated as failure.
                                    Command ghupdate = BComponentList.Update(_Index, ownid,5);
                                    if (ghupdate.ExecuteNonQuery(_Index) < 0)
                                    {
                                        // On failure, the cached hologram row for the id is loaded
                                        // so that its AccountID can go into the log entry. No tag
                                        // is written and the success count does not change.
                                        HuiChuan.ComponentGoodsHologram tPart = HuiChuan.ComponentGoodsHologram.GetCache(_Index);
                                        tPart.Load(HuiChuan.ComponentGoodsHologramEditor.ComponentID == ownid);
                                        Log.WriteLog(_Index, tPart.AccountID.Value, ownid, "读取组件字段时，出现该错误");
                                    }
                                    else
                                    {
                                        // Writes a ClearLocalEditFlag tag that uses the id as both
                                        // material ids. The item is counted only when InsertTag
                                        // returns a positive value.
                                        if (BTag.InsertTag(_Index, acc, ownid, ownid, Model.ELocalMateriayType.ComponentGoodsHologram,
                                            "消除本地修改标记", ETagType.ClearLocalEditFlag) > 0)
                                        {
                                            // Worker threads all capture the local _SuccessCount,
                                            // so the lock is what keeps concurrent increments from
                                            // being lost.
                                            lock(progressLock)
                                            {
                                                _SuccessCount++;
                                            }
                                        }

                                    }
                                }
                                catch
                                {

                                }
                            }

                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // The message names every id in the failed group, joined with commas.
                            // The exception itself goes to AppLogger under a string resource
                            // message.
                            Log.WriteLog(_Index, acc, "", "还原组件整合推立方失败：失败id：" + string.Join(",", category.ToArray()));
                            AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128006), ex);
                        }
                    });


                // Parallel.ForEach returns only after every group has finished or returned, so the
                // count here is final for the groups that ran.
                return _SuccessCount;

            }
            catch (Exception ex)
            {
                // Covers failures before or around the parallel loop, such as resolving the
                // DBIndex or splitting the list. The count gathered so far is still returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128006), ex);
                return _SuccessCount;
            }
        }
        #endregion

        #endregion

        #region 添加
        #endregion

        #region 复制粘贴
        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="editType"></param>
        /// <param name="indexs"></param>
        /// <param name="progress"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Prilarix.Common.Progress progress)
        {
            try
            {
                // Only Copy and Cut cause any work. Any other CopyCutPasteType value falls through
                // the switch and the method returns without doing anything.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyItems(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutItems(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions that escape CopyItems or CutItems are logged here and are not passed
                // on to the caller.
                AppLogger.Logger.Error("粘贴报错", ex);
            }
        }

        /// <summary>
        /// aCopyAndPasteType = CopyCutPasteType.Copy的情况下执行的方法
        /// </summary>
        /// <param name="aTargetAccount"> </param>
        /// <param name="aOrder"> </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyItems(long aTargetAccount, Dictionary<long, List<long>> aOrder, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // The target database index is resolved once. The source index is resolved per key
                // of aOrder, because each key is a source account whose list of ids is copied.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // All groups and source accounts share this one select command. Its WhereBuilder
                // is reassigned to the current id just before every ExecuteDataReader call.
                var selectCommand = HuiChuan.ComponentGoodsHologramEditor.Select(SelectColumns.ToArray());
                // Source accounts are processed one after another; parallelism exists only among
                // the groups of a single account. Unlike CutItems, cancellation is not checked
                // between accounts here.
                foreach (var accid in aOrder.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(accid);
                    var categorys = ListSplitHelper<long>.SplitByCount(aOrder[accid], AppConfig.TaskCount);
                    Parallel.ForEach(categorys,
                    category =>
                    {
                        try
                        {
                            // n is local to one group. It is raised to 1 for each id, added to the
                            // progress value under the lock and then reset. For example, with
                            // Value 10, n becomes 1, count becomes 11, SetValue(11) runs and n
                            // returns to 0.
                            int n = 0;
                            #region MyRegion
                            foreach (var id in category)
                            {
                                #region 进度条
                                if (aProgress != null)
                                {
                                    if (aProgress.IsCancel)
                                    {
                                        // A cancelled group stops before reading its next id. Rows
                                        // already inserted into the target stay there.
                                        return;
                                    }
                                    //进度条显示
                                    Interlocked.Increment(ref n);
                                    lock (progressLock)
                                    {
                                        int count = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                                        count += n;
                                        aProgress.SetValue(count);
                                        n = 0;
                                    }
                                }
                                #endregion
                                ////获取组件
                                //从当前操作的账户的数据库中获取选中的组件                             
                                selectCommand.WhereBuilder = (HuiChuan.ComponentGoodsHologramEditor.ComponentID == id);
                                // Every row the reader returns for the id is copied. If the source
                                // has no row, nothing is inserted and only the progress moves.
                                var dataRow = selectCommand.ExecuteDataReader(_SourceIndex);
                                foreach (var item in dataRow.Read())
                                {
                                    try
                                    {
                                        // Each copied row gets a new component id from
                                        // AddMaterialID for the target account, so the copy never
                                        // reuses the source id.
                                        long localid = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentGoodsHologram);

                                        // First copies each SelectColumns value out of the source
                                        // row by column name. Then adds the target's own component
                                        // id and account, EditorTag 1, Status 5 and an empty
                                        // LocalStatus.
                                        ParameterArray p = new ParameterArray();
                                        foreach (SqlColumn column in SelectColumns)
                                        {
                                            p.Add(column.Column, item[column.Name]);
                                        }
                                        
                                        ////添加至指定账户
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentID, localid);
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.AccountID, (long)aTargetAccount);                                        
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.EditorTag, (short)1);
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.Status, 5);
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, "");
                                        // If the hologram insert returns a negative value,
                                        // continue skips both the list insert and the tag for this
                                        // row.
                                        if(HuiChuan.ComponentGoodsHologramEditor.Insert(p.ToArray()).ExecuteNonQuery(_TargetIndex) < 0)
                                        {
                                            continue;
                                        }
                                        // The list row uses the same new id and the value 5. If it
                                        // fails, the hologram row stays in the target but gets no
                                        // tag.
                                        if(BComponentList.Insert(_TargetIndex, localid, 5) < 0)
                                        {
                                            continue;
                                        }

                                        #region 打印添加日志  
                                        // The Add tag is written to the target with 0 for both
                                        // material ids, not with the new local id.
                                        BTag.InsertTag(_TargetIndex, aTargetAccount, 0, 0, ETagType.Add, ELocalMateriayType.ComponentGoodsHologram);
                                        #endregion
                                    }                                
                                    catch { }
                                }
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Catches failures in a group outside the per-row try, such as the
                            // select itself. Other groups keep running.
                            AppLogger.Logger.Error("批量粘贴报错", ex);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Catches failures before or between source accounts, which ends the whole copy.
                // Accounts already processed keep their copied rows.
                AppLogger.Logger.Error("批量粘贴报错", ex);
            }
        }

        /// <summary>
        /// aCopyAndPasteType =CopyCutPasteType.Cut的情况下执行的方法
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="aOrder"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CutItems(long aTargetAccount, Dictionary<long, List<long>> aOrder, Prilarix.Common.Progress aProgress)
        {
            try
            {
                // Same setup as CopyItems: one target index and one select command shared across
                // all groups and accounts.
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var selectCommand = HuiChuan.ComponentGoodsHologramEditor.Select(SelectColumns.ToArray());
                foreach (var accid in aOrder.Keys)
                {
                    // Cancellation is checked before each source account, so accounts not yet
                    // started are left alone.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(accid);
                    var categorys = ListSplitHelper<long>.SplitByCount(aOrder[accid], AppConfig.TaskCount);
                    Parallel.ForEach(categorys,
                    category =>
                    {
                        try
                        {
                            // The progress bookkeeping matches CopyItems: every id adds exactly
                            // one to the progress value.
                            int n = 0;
                            #region MyRegion
                            foreach (var ownid in category)
                            {
                                #region 进度条
                                if (aProgress != null)
                                {
                                    if (aProgress.IsCancel)
                                    {
                                        return;
                                    }
                                    //进度条显示
                                    Interlocked.Increment(ref n);
                                    lock (progressLock)
                                    {
                                        int count = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                                        count += n;
                                        aProgress.SetValue(count);
                                        n = 0;
                                    }
                                }
                                #endregion
                                //从当前操作的账户的数据库中获取选中的组件
                                selectCommand.WhereBuilder = (HuiChuan.ComponentGoodsHologramEditor.ComponentID == ownid);
                                // Reads the source rows of the component through the shared
                                // command, whose WhereBuilder was just set to this id.
                                var dataRow = selectCommand.ExecuteDataReader(_SourceIndex);
                                foreach (var item in dataRow.Read())
                                {
                                    try
                                    {
                                        // The target gets a fresh id, and the same column values
                                        // and overrides as in CopyItems.
                                        long localid = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentGoodsHologram);
                                        ParameterArray p = new ParameterArray();
                                        foreach (SqlColumn column in SelectColumns)
                                        {
                                            p.Add(column.Column, item[column.Name]);
                                        }
                                        ////添加至指定账户
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.ComponentID, localid);
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.AccountID, (long)aTargetAccount);
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.EditorTag, (short)1);
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.Status, 5);
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, "");


                                        // The target insert, the list insert and the Add tag all
                                        // come before any change to the source. A failure at
                                        // either insert leaves the source untouched.
                                        if (HuiChuan.ComponentGoodsHologramEditor.Insert(p.ToArray()).ExecuteNonQuery(_TargetIndex) < 0)
                                        {
                                            continue;
                                        }
                                        //添加组件素材
                                        if (BComponentList.Insert(_TargetIndex, localid, 5) < 0)
                                        {
                                            continue;
                                        }

                                        BTag.InsertTag(_TargetIndex, aTargetAccount, 0, 0, ETagType.Add, ELocalMateriayType.ComponentGoodsHologram);


                                        #region 删除本账户数据
                                        // Only the source's BComponentList entry is deleted here.
                                        // The hologram row in the source database is not removed
                                        // by this method.
                                        if (
                                           BComponentList.Delete(_SourceIndex, ownid) < 0        //删素材
                                        )
                                        {
                                            // When the delete fails, the copy already sits in the
                                            // target, so the item now exists in both accounts and
                                            // no Delete tag is written.
                                            AppLogger.Logger.Error("批量剪贴报错粘贴操作，但删除源账户id为" + ownid + "数据失败");
                                            continue;
                                        }
                                        #endregion
                                        // The Delete tag goes to the source index under the source
                                        // account id accid and names the original id.
                                        BTag.InsertTag(_SourceIndex, accid, ownid, ownid, ETagType.Delete, ELocalMateriayType.ComponentGoodsHologram);
                                    }
                                    catch { }
                                }
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Catches failures in a group outside the per-row try. Other groups
                            // continue.
                            AppLogger.Logger.Error("批量剪粘报错", ex);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Catches failures around the per-account loop and stops the rest of the cut.
                AppLogger.Logger.Error("剪粘粘贴报错", ex);
            }
        }

        #endregion

        #region 重新添加
        /// <summary>
        /// Marks each id again in BComponentList with the value 105013 and writes a ReAddTask tag
        /// for it. The account id acc is passed directly to these calls, in place of a resolved
        /// DBIndex. When the batch is not cancelled, the method calls AddMaterialID.SetUUID and
        /// returns how many tags were inserted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The grouping works as in Restore: groups run in parallel, and the ids of a group
                // run in sequence.
                var categorys = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);


                Parallel.ForEach(categorys,
                category =>
                    {
                        try
                        {
                            #region MyRegion

                            foreach (var ownid in category)
                            {
                                try
                                {
                                    // A cancelled group stops here; the check after the parallel
                                    // loop then decides what the method returns.
                                    if (aProgress != null && aProgress.IsCancel)
                                    {
                                        return;
                                    }
                                    // Builds and runs the BComponentList update for this id with
                                    // the value 105013.
                                    Command ghupdate = BComponentList.Update(acc, ownid, 105013);
                                    if (ghupdate.ExecuteNonQuery(acc) < 0)
                                    {
                                        // On failure, loads the cached hologram row so its
                                        // AccountID can be logged. The item is not counted.
                                        HuiChuan.ComponentGoodsHologram tPart = HuiChuan.ComponentGoodsHologram.GetCache(acc);
                                        tPart.Load(HuiChuan.ComponentGoodsHologramEditor.ComponentID == ownid);
                                        Log.WriteLog(acc, tPart.AccountID.Value, ownid, "读取组件字段时，出现该错误");
                                    }
                                    else
                                    {
                                        // Writes the ReAddTask tag. Interlocked.Increment keeps
                                        // the count correct across threads without taking
                                        // progressLock.
                                        if (BTag.InsertTag(acc, acc, ownid, ownid, Model.ELocalMateriayType.ComponentGoodsHologram,
                                            "还原后重新添加进入队列", ETagType.ReAddTask) > 0)
                                        {
                                            Interlocked.Increment(ref _SuccessCount);
                                        }

                                    }
                                }
                                catch
                                {

                                }
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Logger.Error("批量删除重新添加报错", ex);
                        }
                    });

                // After cancellation the method returns 0 even if some groups already tagged
                // items, and SetUUID is skipped.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Runs once, after every group has finished without cancellation.
                Prilarix.HuiChuan.Common.AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Returns the count gathered before the exception.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128122), ex);
                return _SuccessCount;
            }
        }
        #endregion

        #region 词语编辑

        #region 通用编辑
        /// <summary>
        /// 通用编辑方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as cast yields null for any other model type. The Columns access below would
                // then throw, and the outer catch would log it.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The selected columns must include ComponentID and LocalStatus, because each row
                // reads them by name below.
                var _Columns = MergeColumns(wordCommonEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var categorys = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                
                // At most four groups run at the same time.
                Parallel.ForEach(categorys,
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    category =>
                    {
                        try
                        {
                            //查询全部组件
                            Command getAlldataCommand = HuiChuan.ComponentGoodsHologramEditor.Select(_Columns.ToArray());
                            // The comparison takes the group's whole id array, so one query
                            // fetches every row of the group.
                            getAlldataCommand.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == category.ToArray();
                            DataReader queries = getAlldataCommand.ExecuteDataReader(_Index);

                            foreach (DataReaderItem query in queries.Read())
                            {
                                try
                                {
                                    // Checked per row. This method updates no progress value, only
                                    // honours cancellation.
                                    if (aProgress != null && aProgress.IsCancel)
                                    {
                                        return;
                                    }
                                    long countId = (long)query["ComponentID"];
                                    ParameterArray p = new ParameterArray();
                                    // p receives the changed columns and the new LocalStatus only
                                    // when ApplyWordCommonEdit returns true. Rows with no change
                                    // are neither updated nor tagged.
                                    if (ApplyWordCommonEdit(countId, (string)query["LocalStatus"], query, wordCommonEditModel, ref p))
                                    {
                                        // EditorTag 1 goes with every local change written by the
                                        // word edits.
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.EditorTag, (short)1);
                                        var update_local = HuiChuan.ComponentGoodsHologramEditor.Update(p.ToArray());
                                        update_local.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == countId;
                                        if (update_local.ExecuteNonQuery(_Index) < 0)
                                        {
                                            continue;
                                        }
                                        // This BComponentList.Update call's return value is not
                                        // checked. The tag is written whether or not it succeeded.
                                        BComponentList.Update(_Index, countId);
                                        // The ModifyLocal tag carries the LocalStatus JSON that
                                        // ApplyWordCommonEdit put into p.
                                        if (BTag.InsertTag(_Index, acc, countId, countId, ETagType.ModifyLocal,
                                                              ELocalMateriayType.ComponentGoodsHologram, localStatus: (string)p.Get(HuiChuan.ComponentGoodsHologramEditor.LocalStatus)) < 0)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches failures of a group's query or reader. Other groups
                            // continue.
                            AppLogger.Logger.Error("批量词语编辑报错", ex);
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量词语编辑报错", ex);
            }
        }
        /// <summary>
        /// 是否修改了数据
        /// </summary>
        /// <param name="countId">传入的对象ID</param>
        /// <param name="aLocalStatus"></param>
        /// <param name="e"></param>
        /// <param name="i">通用编辑的通用参数</param>
        /// <param name="aColumns">返回参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordCommonEdit(long countId, string aLocalStatus, DataReaderItem e, WordCommonEditModel i, ref ParameterArray aColumns)
        {
            // result starts as true and never changes, so each flag |= result below sets flag to
            // true whenever a column's value is added.
            bool result = true;
            try
            {
                string localStatus = null;
                // Deserializes the row's current LocalStatus JSON. The validation result of each
                // edited column is merged into this list.
                var statusList = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool flag = false;
                for (int j = 0; j < i.Columns.Count; j++)
                {
                    Column cs = i.Columns[j].Column;
                    string s = cs.Name;
                    // Matches the lowercased column name. The ideatitle, ideadesc and keywordsstr
                    // columns go through WordEditCommonHttp; every other column goes through
                    // WordEditCommon.
                    switch (s.ToLower())
                    {
                        case "ideatitle":
                        case "ideadesc":
                        case "keywordsstr":
                            {
                                // With IsSkipNull set, a null or empty value is left alone. This
                                // continue moves on to the next column of the for loop, not just
                                // out of the switch.
                                if (i.IsSkipNull && string.IsNullOrEmpty((string)e[s]))
                                {
                                    continue;
                                }
                                // Stores the edited NewValue, but only when the helper reports
                                // Result as true.
                                WordEditResult newWord = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommonHttp((string)e[s], i.CommonString);
                                var newstr = newWord.NewValue;
                                if (newWord.Result)
                                {
                                    aColumns.Add(cs, newstr, false);
                                    // Validates the new value and replaces the column's entry in
                                    // the status list.
                                    statusList = Prilarix.HuiChuan.Valid.ValidCommon.GetLocalStatusModel(ComponentGoodsHologramValid.ValidColumn(cs, newstr), statusList, s);
                                    flag |= result;
                                }
                            }
                            break;


                        default:
                            {
                                if (i.IsSkipNull && string.IsNullOrEmpty((string)e[s]))
                                {
                                    continue;
                                }
                                // Only editResult.Result is used from this helper. When it is
                                // true, the column is set to CommonString itself.
                                WordEditResult editResult = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommon((string)e[s], i.CommonString);
                                if (editResult.Result)
                                {
                                    aColumns.Add(cs, i.CommonString, false);
                                    statusList = Prilarix.HuiChuan.Valid.ValidCommon.GetLocalStatusModel(ComponentGoodsHologramValid.ValidColumn(cs, i.CommonString), statusList, s);
                                    flag |= result;
                                }
                            }

                            break;
                    }
                }
                // If no column changed, no LocalStatus is added and false makes the caller skip
                // the update.
                if (!flag)
                {
                    return flag;
                }
                // Serializes the merged status list back to JSON and adds it as the LocalStatus
                // column, so the caller can also pass it to the tag.
                localStatus = Prilarix.Common.MyJson.SerializeObject(statusList);
                aColumns.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, localStatus, false);
                return flag;

            }
            catch (Exception ex)
            {
                // Any exception returns false. Columns already added to aColumns are then ignored,
                // because the caller uses p only on true.
                AppLogger.Logger.Error("批理词语编辑判断报错", ex);
                return false;
            }
        }



        #endregion

        #region 删除编辑
        /// <summary>
        /// 批量删除编辑方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // As in WordEditCommon, a model of another type makes the Columns access below
                // throw, and the outer catch logs it.
                WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(wordDeleteEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    ownids =>
                    {
                        try
                        {
                            //查询全部组件
                            Command getAlldataCommand = HuiChuan.ComponentGoodsHologramEditor.Select(_Columns.ToArray());
                            // Fetches all rows of the group in one query, as in WordEditCommon.
                            getAlldataCommand.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == ownids.ToArray();
                            DataReader queries = getAlldataCommand.ExecuteDataReader(_Index);
                            foreach (DataReaderItem query in queries.Read())
                            {
                                try
                                {
                                    #region 更新进度条
                                    // Unlike WordEditCommon, this method updates the progress
                                    // title and value for every row read.
                                    if (aProgress != null)
                                    {
                                        if (aProgress.IsCancel)
                                        {
                                            return;
                                        }
                                        lock (progressLock)
                                        {
                                            // The title shows the zero-based position of the row's
                                            // id in Ids. IndexOf scans the list for every row, and
                                            // an id missing from Ids would show -1.
                                            aProgress.Title = "正在修改第  " + Ids.IndexOf((long)query["ComponentID"]) + "个";
                                        }
                                        lock (progressLock)
                                        {
                                            if (aProgress != null)
                                            {
                                                // Adds one per row. For example, with Value 7 the
                                                // new value becomes 8.
                                                int count = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                                                count++;
                                                aProgress.SetValue(count);
                                            }
                                        }
                                    }
                                    #endregion
                                    long countId = (long)query["ComponentID"];
                                    ParameterArray p = new ParameterArray();
                                    // Returns true when at least one selected column was cleared.
                                    // In that case p holds the emptied columns and the new
                                    // LocalStatus.
                                    if (ApplyWordDeleteEdit((string)query["LocalStatus"], query, wordDeleteEditModel, ref p))  //判断是否修改了内容
                                    {
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.EditorTag, (short)1);
                                        var update_local = HuiChuan.ComponentGoodsHologramEditor.Update(p.ToArray());
                                        update_local.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == countId;
                                        if (update_local.ExecuteNonQuery(_Index) < 0)
                                        {
                                            continue;
                                        }
                                        BComponentList.Update(_Index, countId);
                                        if (BTag.InsertTag(_Index, acc, countId, countId, ETagType.ModifyLocal,
                                                              ELocalMateriayType.ComponentGoodsHologram, localStatus: (string)p.Get(HuiChuan.ComponentGoodsHologramEditor.LocalStatus)) < 0)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Logger.Error("批量删除编辑报错", ex);
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量删除编辑报错", ex);
            }
        }

        /// <summary>
        /// 是否修改了数据
        /// </summary>
        /// <param name="aLocalStatus"></param>
        /// <param name="dr"></param>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordDeleteEdit(string aLocalStatus, DataReaderItem dr, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray columns)
        {
            // result is always true, so flag becomes true as soon as any column is cleared.
            bool result = true;
            try
            {
                string localStatus = null;
                var statusList = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool flag = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)
                {
                    Column cs = wordDeleteEditModel.Columns[i].Column;
                    string s = cs.Name;
                    switch (s.ToLower())
                    {
                        default:
                            {
                                // Columns that are already null or empty are skipped whatever
                                // IsSkipNull says, so only rows with something to delete are
                                // changed.
                                if (string.IsNullOrEmpty((string)dr[s]))
                                {
                                    continue;
                                }
                                // Clears the column to an empty string.
                                columns.Add(cs, "", false);

                                // Validates the empty value so the LocalStatus entry for the
                                // column matches the cleared content.
                                statusList = Prilarix.HuiChuan.Valid.ValidCommon.GetLocalStatusModel(ComponentGoodsHologramValid.ValidColumn(cs, ""), statusList, s);
                                flag |= result;
                            }
                            break;

                    }
                }
                if (!flag)
                {
                    // Returning false adds nothing to columns, and the row is neither updated nor
                    // tagged.
                    return flag;
                }
                localStatus = Prilarix.Common.MyJson.SerializeObject(statusList);
                columns.Add(HuiChuan.ComponentGoodsHologramEditor.LocalStatus, localStatus, false);
                return flag;

            }
            catch (Exception ex)
            {
                // An exception returns false, so the caller drops any columns added before it.
                AppLogger.Logger.Error("批量删除编辑报错", ex);
                return false;
            }
        }
        #endregion

        #region 替换编辑
        /// <summary>
        /// 批量替换编辑方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of another type makes the FindString and Columns accesses below throw,
                // and the outer catch logs it.
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(wordReplaceEditModel.Columns);
                // Builds the regex once from FindString and ROpt. All groups then share it.
                var _Regex = Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions()
                    {
                        MaxDegreeOfParallelism = 4
                    },
                    ownids =>
                    {
                        try
                        {
                            //查询全部组件
                            Command getAlldataCommand = HuiChuan.ComponentGoodsHologramEditor.Select(_Columns.ToArray());
                            // Fetches all rows of the group in one query, as in the other word
                            // edits.
                            getAlldataCommand.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == ownids.ToArray();
                            DataReader queries = getAlldataCommand.ExecuteDataReader(_Index);

                            foreach (DataReaderItem query in queries.Read())
                            {
                                try
                                {
                                    // Checked per row. No progress value is updated in this
                                    // method.
                                    if (aProgress != null && aProgress.IsCancel)
                                    {
                                        return;
                                    }
                                    var countId = (long)query["ComponentID"];
                                    // ApplyWordReplaceEdit creates p through the out parameter, so
                                    // each row starts from a fresh parameter set. The update runs
                                    // only when it returns true.
                                    if (ApplyWordReplaceEdit(countId, (string)query["LocalStatus"], query, wordReplaceEditModel, _Regex, out ParameterArray p))//判断是否修改了内容
                                    {
                                        p.Add(HuiChuan.ComponentGoodsHologramEditor.EditorTag, (short)1);
                                        var update_local = HuiChuan.ComponentGoodsHologramEditor.Update(p.ToArray());
                                        update_local.WhereBuilder = HuiChuan.ComponentGoodsHologramEditor.ComponentID == countId;
                                        if (update_local.ExecuteNonQuery(_Index) < 0)
                                        {
                                            continue;
                                        }
                                        // The return value is not checked, as in the other word
                                        // edits. The tag still follows.
                                        BComponentList.Update(_Index, countId);
                                        if (BTag.InsertTag(_Index, acc, countId, countId, ETagType.ModifyLocal,
                                                          ELocalMateriayType.ComponentGoodsHologram, localStatus: (string)p.Get(HuiChuan.ComponentGoodsHologramEditor.LocalStatus)) < 0)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Catches failures of a group's query or reader. Other groups
                            // continue.
                            AppLogger.Logger.Error("批量替换编辑报错", ex);
                        }
                    });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量替换编辑报错", ex);
            }
        }
        #endregion

        #endregion
    }
}

/*
 * Runs batch operations on three-picture search component records in one account's database:
 * restore of edit flags, copy or cut paste between accounts, delete, delete-and-re-add, and three
 * bulk text edits (common, delete, replace). Every operation maps the account to a DBIndex, splits
 * the id list with ListSplitHelper using AppConfig.TaskCount, and runs the sub-lists in
 * Parallel.ForEach. Counters shared by the workers change only through Interlocked or under a
 * lock. Exceptions are caught and logged, so callers get partial counts instead of an exception.
 * Cut also copies the linked adgroup, plan and unit records, and it can remove the source rows
 * through Delete.
 */
using CsvHelper;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    using ComponentSearchThreePicValid = Prilarix.LanmeNia.Valid.ComponentSearchThreePicValid;
    public partial class BComponentSearchThreePic
    {
        #region 列模板

        /// <summary>
        /// 还原组件
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by every worker below. It only changes through Interlocked.Increment, so the
            // final value is the number of ids reported as restored.
            int _SuccessCount = 0;
            try
            {
                // Cancellation is checked only here. After the parallel loop starts, Restore runs
                // every chunk to the end.
                if (aProgress != null && aProgress.IsCancel)
                    return _SuccessCount;
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Each sub-list becomes one unit of parallel work. Ids inside a sub-list are
                // handled one after another.
                List<List<long>> ListNew = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(ListNew, (_Item) =>
                {
                    // Per-chunk tally used only for progress. It grows for every id handled,
                    // whether or not its update succeeded.
                    int _Count = 0;
                    foreach (var _Id in _Item)
                    {
                        // 按照列配置
                        ParameterArray _Para = new ParameterArray();
                        // Builds the SET list for the restore UPDATE from the editor tag and the
                        // two flag columns. If GetParameter adds nothing, the Count check below
                        // skips the database.
                        BTag.GetParameter(ComponentSeacherThreePicEditor.EditorTag, (short)1, ref _Para, false);
                        BTag.GetParameter(ComponentSeacherThreePicEditor.IsTransferError, 2, ref _Para, false);
                        BTag.GetParameter(ComponentSeacherThreePicEditor.IsSendFail, 2, ref _Para, false);
                        // With an empty parameter list there is nothing to write, and the id still
                        // counts as restored.
                        if (_Para.Count > 0)
                        {
                            // Any non-negative affected-row count is success. An id that matches
                            // no row (0 rows) is still counted.
                            if (ComponentSeacherThreePicEditor.Update(_Para.ToArray()).Where(ComponentSeacherThreePicEditor.ComponentID == _Id).ExecuteNonQuery(_Index) >= 0)
                                System.Threading.Interlocked.Increment(ref _SuccessCount);
                            _Count++;
                        }
                        else
                        {
                            // No update was needed here, so the id counts as a success without
                            // touching the database.
                            System.Threading.Interlocked.Increment(ref _SuccessCount);
                            _Count++;
                        }
                    }
                    // Progress is advanced once per chunk by that chunk's size, not once per id.
                    if (aProgress != null)
                    {
                        // The read-add-set on the progress value is not atomic by itself. Without
                        // the lock, two chunks finishing together could both read the same value
                        // and one would be lost. For example, starting at 10, chunks of 5 and 3
                        // must end at 18, not 13 or 15.
                        lock (SyncRoot)
                        {
                            var _Value = aProgress.Value;
                            _Value += _Count;
                            aProgress.SetValue(_Value);
                        }
                    }
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside workers surface here as an AggregateException from
                // Parallel.ForEach. The count reached so far is returned.
                AppLogger.Logger.Error("查询管理组件还原出错", ex);
                return _SuccessCount;
            }
        }


        /// <summary>
        /// Columns carried over by copy and cut. ComponentID is written through unchanged by the
        /// switch in both methods. All other columns pass through
        /// SupportCopyData.SupportCopyGetValue for the target account.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            ComponentSeacherThreePicEditor.ComponentID,
            ComponentSeacherThreePicEditor.FGroup,
            ComponentSeacherThreePicEditor.FGroupName,
            ComponentSeacherThreePicEditor.FGroupRoleId,
            ComponentSeacherThreePicEditor.FGroupRoleName,
            ComponentSeacherThreePicEditor.FOutUnitprice,
            ComponentSeacherThreePicEditor.FProductTypeID,
            ComponentSeacherThreePicEditor.FProductTypeName,
            ComponentSeacherThreePicEditor.FPromotion,
            ComponentSeacherThreePicEditor.FRemark,
            ComponentSeacherThreePicEditor.FReportPrice,
        };


        /// <summary>
        /// indexs maps each source account to the component ids taken from it. Any editType other
        /// than Copy or Cut does nothing, and errors are logged rather than thrown.
        /// </summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyRecords(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutRecords(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件粘贴出错", ex);
            }
        }

        /// <summary>
        /// Maps the user-facing labels to the editable business columns. Every pair here also
        /// appears, with the same label, in ExportColumn.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            {"文章ID", ComponentSeacherThreePicEditor.FProductTypeID },
            {"报告名称", ComponentSeacherThreePicEditor.FProductTypeName},

            {"内容页出价", ComponentSeacherThreePicEditor.FOutUnitprice },
            {"落地页出价", ComponentSeacherThreePicEditor.FPromotion},
            {"报告页出价", ComponentSeacherThreePicEditor.FReportPrice },

            {"报告组Id", ComponentSeacherThreePicEditor.FGroup},
            {"报告组名称", ComponentSeacherThreePicEditor.FGroupName},

            {"投放角色ID", ComponentSeacherThreePicEditor.FGroupRoleId},
            {"投放角色名", ComponentSeacherThreePicEditor.FGroupRoleName},

            {"备注", ComponentSeacherThreePicEditor.FRemark},
        };

        /// <summary>复制</summary>
        private static void CopyRecords(long a, Dictionary<long, List<long>> b, Progress e)
        {
            try
            {
                long _TargetAccount = a;
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(_TargetAccount);
                // The select command is built once; every worker reads through its own copy of it.
                Command _SelectCommand = ComponentSeacherThreePicEditor.Select(CutPasteSelectColumns.ToArray());
                // Source accounts are handled one at a time. Parallelism exists only across the id
                // chunks of one source account.
                foreach (var _SourceAccount in b.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(b[_SourceAccount], AppConfig.TaskCount), (_Ids) =>
                    {
                        foreach (long _Id in _Ids)
                        {
                            // Cancellation is checked before each id. The return only leaves this
                            // chunk's lambda, so other chunks keep running until they reach their
                            // own check.
                            if (e != null)
                            {
                                if (e.IsCancel)
                                    return;
                            }
                            long _NewComponentId = AddMaterialID.GetAddID(_TargetAccount, ELocalMateriayType.ComponentSearchThreePic);

                            // Reads the single source row for this id from the source account's
                            // database, not the target's.
                            DataReader _DataReader = _SelectCommand.Copy(ComponentSeacherThreePicEditor.ComponentID == _Id).ExecuteDataReader(_SourceIndex);

                            // A fresh dictionary per id, holding the column values of the one
                            // record to insert. If no row matches, it stays empty and is still
                            // passed to AddNew.
                            Dictionary<SqlColumn, object> Fdic = new Dictionary<SqlColumn, object>();
                            foreach (var item in _DataReader.Read())
                            {
                                // The value converter is created for the target account, so
                                // converted values fit where the record is pasted.
                                SupportCopyData ss = SupportCopyData.CreateInstance(_TargetAccount);
                                foreach (var aColumn in mCopyColumn)
                                {
                                    // Id columns are copied raw. Every other column is turned into
                                    // a string by SupportCopyGetValue.
                                    switch (aColumn.Name)
                                    {
                                        case "ComponentID":
                                        case "CreativeID":
                                        case "adgroupid":
                                        case "planid":
                                        case "localadgroupid":
                                        case "localplanid":
                                        case "unitid":
                                            Fdic.Add(aColumn, item[aColumn.Name]);
                                            break;
                                        default:
                                            string _Value = ss.SupportCopyGetValue(aColumn, item);
                                            Fdic.Add(aColumn, _Value);
                                            break;
                                    }
                                }
                            }

                            // Inserts into account a, which is the target account. Progress
                            // advances only when the insert reports success, so failed ids leave
                            // the bar short.
                            if (Prilarix.HuiChuan.Bll.BComponentSearchThreePic.AddNew(a, Fdic))
                            {
                                if (e != null)
                                {
                                    e.AddIndexValue();
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件复制出错", ex);
            }
        }

        /// <summary>剪切</summary>
        private static void CutRecords(long a, Dictionary<long, List<long>> b, Progress e)
        {
            try
            {
                long _TargetAccount = a;
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(_TargetAccount);
                // Same shared select as CopyRecords. Each worker derives its own command from it
                // through Copy.
                Command _SelectCommand = ComponentSeacherThreePicEditor.Select(CutPasteSelectColumns.ToArray());
                foreach (var _SourceAccount in b.Keys)
                {
                    // Cut also checks cancellation between source accounts, so a cancel stops
                    // before the next account's ids are read.
                    if (e != null)
                    {
                        if (e.IsCancel)
                            return;
                    }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(b[_SourceAccount], AppConfig.TaskCount), (_Ids) =>
                    {
                        // Cancellation is checked once per chunk here, not per id.
                        if (e != null)
                        {
                            if (e.IsCancel)
                                return;
                        }
                        // Fetches every id of the chunk in one query by comparing ComponentID with
                        // the whole id array.
                        DataReader _DataReader = _SelectCommand.Copy(ComponentSeacherThreePicEditor.ComponentID == _Ids.ToArray()).ExecuteDataReader(_SourceIndex);
                        // Collects the column values that the single AddNew after the read loop
                        // inserts for this chunk.
                        Dictionary<SqlColumn, object> Fdic = new Dictionary<SqlColumn, object>();
                        // Ids of source rows to delete after a successful insert. It is only
                        // filled for a same-account cut whose localadgroupid starts with "-1" or
                        // equals "0".
                        List<long> _DanyuanCopyList = new List<long>();
                        // Old local id → id of its copy. The value stays 0 until the copied row is
                        // read back below; the plan and unit maps work the same way.
                        Dictionary<long, long> _NewOldAdgroupIDDic = new Dictionary<long, long>();
                        Dictionary<long, long> _NewOldPlanIDDic = new Dictionary<long, long>();
                        Dictionary<long, long> _NewOldUnitIDDic = new Dictionary<long, long>();
                        foreach (var item in _DataReader.Read())
                        {
                            SupportCopyData ss = SupportCopyData.CreateInstance(_TargetAccount);
                            foreach (var aColumn in mCopyColumn)
                            {
                                switch (aColumn.Name)
                                {
                                    case "ComponentID":
                                    case "CreativeID":
                                    case "adgroupid":
                                    case "planid":
                                    case "localunitid":
                                    case "userpagetype":
                                    case "virtualvideogroupid":
                                    case "virtualvideoid":
                                    case "promotionMode":
                                    case "landingopentype":
                                        Fdic.Add(aColumn, item[aColumn.Name]);
                                        break;
                                    case "localadgroupid":
                                        // Records the old local adgroup id for copying and writes
                                        // 0 as a placeholder. The placeholder is replaced only if
                                        // the adgroup copy succeeds, otherwise the record is
                                        // inserted with 0.
                                        _NewOldAdgroupIDDic.Add(item[aColumn.Name].ToString().ToLong(), 0);
                                        Fdic.Add(ComponentSeacherThreePicEditor.localadgroupid, 0);
                                        break;
                                    case "localplanid":
                                        _NewOldPlanIDDic.Add(item[aColumn.Name].ToString().ToLong(), 0);
                                        Fdic.Add(ComponentSeacherThreePicEditor.localplanid, 0);
                                        break;
                                    case "unitid":
                                        _NewOldUnitIDDic.Add(item[aColumn.Name].ToString().ToLong(), 0);
                                        Fdic.Add(ComponentSeacherThreePicEditor.unitid, 0);
                                        break;
                                    default:
                                        string _Value = ss.SupportCopyGetValue(aColumn, item);
                                        Fdic.Add(aColumn, _Value);
                                        break;
                                }
                            }
                            // Only cuts inside one account remove the source rows. Cross-account
                            // cuts leave the source untouched, just like a copy.
                            if ((_TargetAccount == _SourceAccount) && ((item[ComponentSeacherThreePicEditor.localadgroupid].ToString().StartsWith("-1")) || item[ComponentSeacherThreePicEditor.localadgroupid].ToString() == "0"))
                            {
                                _DanyuanCopyList.Add(item[ComponentSeacherThreePicEditor.ComponentID].ToString().ToLong());
                            }
                        }

                        // Each linked record type is copied only if at least one old id was
                        // collected for it.
                        if (_NewOldAdgroupIDDic.Count > 0)
                        {

                            // The adgroups are copied within the target account. The copies are
                            // then found by EditorTag Copy and a LocalId equal to an old id. For
                            // example, old 501 copied to a row with LocalId 501 and Id 9001 gives
                            // the map entry 501 → 9001.
                            if (Prilarix.HuiChuan.Bll.BAdgroup.Copy(_TargetAccount, _TargetAccount, new List<long>(_NewOldAdgroupIDDic.Keys)) > 0)
                            {
                                DataReader copyReader = AdgroupEditor.Select(XiaoluEditor.Id, XiaoluEditor.LocalId, XiaoluEditor.LocalStatus).Where(AdgroupEditor.EditorTag == XiaoluEditor.EditorTag.Copy && AdgroupEditor.LocalId == new List<long>(_NewOldAdgroupIDDic.Keys)).ExecuteDataReader(_TargetIndex);
                                foreach (var item in copyReader.Read())
                                {
                                    _NewOldAdgroupIDDic[item[XiaoluEditor.LocalId].ToString().ToLong()] = item[XiaoluEditor.Id].ToString().ToLong();
                                }
                                // Only the first map entry is written back. So the new record
                                // points at one copied adgroup even if several keys were
                                // collected.
                                Fdic[ComponentSeacherThreePicEditor.localadgroupid] = MyConvert.ToString(_NewOldAdgroupIDDic.First().Value, "0");
                            }
                        }
                        if (_NewOldPlanIDDic.Count > 0)
                        {
                            // Same copy-and-read-back sequence as for adgroups, using the plan
                            // table and BPlan.CopyPlan.
                            if (Prilarix.HuiChuan.Bll.BPlan.CopyPlan(_TargetAccount, _TargetAccount, new List<long>(_NewOldPlanIDDic.Keys)) > 0)
                            {
                                DataReader copyReader = PlanEditor.Select(XiaoluEditor.Id, XiaoluEditor.LocalId, XiaoluEditor.LocalStatus).Where(PlanEditor.EditorTag == XiaoluEditor.EditorTag.Copy && PlanEditor.LocalId == new List<long>(_NewOldPlanIDDic.Keys)).ExecuteDataReader(_TargetIndex);
                                foreach (var item in copyReader.Read())
                                {
                                    _NewOldPlanIDDic[item[XiaoluEditor.LocalId].ToString().ToLong()] = item[XiaoluEditor.Id].ToString().ToLong();
                                }
                                Fdic[ComponentSeacherThreePicEditor.localplanid] = MyConvert.ToString(_NewOldPlanIDDic.First().Value, "0");
                            }
                        }
                        if (_NewOldUnitIDDic.Count > 0)
                        {
                            // Unlike the adgroup and plan copies, which accept any result above 0,
                            // the unit copy counts as done only when its result converts to
                            // exactly 1.
                            if ((int)Prilarix.HuiChuan.Bll.BUnit.CopyUnit(_TargetAccount, _TargetAccount, new List<long>(_NewOldUnitIDDic.Keys)) == 1)
                            {
                                DataReader copyReader = UnitEditor.Select(XiaoluEditor.Id, XiaoluEditor.LocalId, XiaoluEditor.LocalStatus).Where(UnitEditor.EditorTag == XiaoluEditor.EditorTag.Copy && UnitEditor.LocalId == new List<long>(_NewOldUnitIDDic.Keys)).ExecuteDataReader(_TargetIndex);
                                foreach (var item in copyReader.Read())
                                {
                                    _NewOldUnitIDDic[item[XiaoluEditor.LocalId].ToString().ToLong()] = item[XiaoluEditor.Id].ToString().ToLong();
                                }
                                // The record takes the first copied unit's id. If CopyUnit did not
                                // return 1, the 0 placeholder stays.
                                Fdic[ComponentSeacherThreePicEditor.unitid] = MyConvert.ToString(_NewOldUnitIDDic.First().Value, "0");
                            }
                        }

                        // The insert must succeed before the source rows are deleted. This way a
                        // failed insert never loses the original records.
                        if (Prilarix.HuiChuan.Bll.BComponentSearchThreePic.AddNew(a, Fdic))
                        {
                            if ((_TargetAccount == _SourceAccount) && _DanyuanCopyList.Count > 0)
                            {
                                // Delete without a progress argument, so it neither checks nor
                                // moves the cut's progress bar. It also records its own delete
                                // tags.
                                Delete(_TargetAccount, _DanyuanCopyList);
                            }
                            if (e != null)
                            {
                                // Cut advances progress once per chunk, not once per id as
                                // CopyRecords does.
                                e.AddIndexValue();
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件剪切出错", ex);
            }
        }

        /// <summary>
        /// 删除组件
        /// </summary>
        /// <param name="list">组件Id</param>
        /// <param name="aProgress">进度条</param>
        /// <returns></returns>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // Shared success counter, changed only through Interlocked so parallel chunks don't
            // lose increments.
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> ListNew = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // Local lock object that serializes the tag inserts across the parallel workers.
                string _Lock = "";
                Parallel.ForEach(ListNew, (_Item) =>
                {
                    foreach (var _Id in _Item)
                    {
                        // An id counts as deleted for any non-negative affected-row count,
                        // including 0 when the row was already gone.
                        if (ComponentSeacherThreePicEditor.Delete().Where(ComponentSeacherThreePicEditor.ComponentID == _Id).ExecuteNonQuery(_Index) >= 0)
                        {
                            System.Threading.Interlocked.Increment(ref _Count);
                            lock (_Lock)
                            {
                                // Each delete reported as successful also writes a Delete tag for
                                // this component type, under the lock.
                                BTag.InsertTag(_Index, _Id, 0, 0, ETagType.Delete, ELocalMateriayType.ComponentSearchThreePic);
                            }
                        }
                    }

                });
                // A cancel during the run returns 0 even though the rows already deleted stay
                // deleted and tagged.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件删除出错", ex);
                return _Count;
            }
        }

        /// <summary>
        /// Re-adds component ids through AddMaterialID, then calls SetUUID for the account once.
        /// The return value is the number of ids whose re-add returned true.
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), (_Item) =>
                {
                    foreach (var _Id in _Item)
                    {
                        // Only a result of exactly true counts. Failures are not logged per id.
                        if (AddMaterialID.ReAddIDData(ELocalMateriayType.ComponentSearchThreePic, _Id) == true)
                        {
                            System.Threading.Interlocked.Increment(ref _SuccessCount);
                        }
                    }
                });
                // After a cancel, SetUUID is skipped and 0 is returned, even if some ids were
                // re-added.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                // Runs once, after every chunk has finished, so it sees the result of all re-adds.
                AddMaterialID.SetUUID(acc);
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件删除重新新建出错", ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 通用编辑
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids">修改的组件</param>
        /// <param name="aEditMode">编辑模型</param>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as-cast gives null for any other model type. The access to Columns then
                // throws, and the catch below logs it.
                WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // The select list is built from the model's columns after DistinctColumns, and the
                // same list is reused for every id.
                List<Column> _Columns = DistinctColumns(wordCommonEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // MaxDegreeOfParallelism 4 caps how many chunks run at once, because each one also
                // opens a nested parallel loop over its rows.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_Item) =>
                {
                    foreach (var _Id in _Item)
                    {
                        // A new command per id, so setting WhereBuilder never affects the command
                        // of another worker.
                        Command _SelectCommand = ComponentSeacherThreePicEditor.Select(_Columns);
                        _SelectCommand.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == _Id;
                        IEnumerable<DataReaderItem> reader = _SelectCommand.ExecuteDataReader(_Index).Read();

                        // Rows of one id are handled in parallel. Each update still filters only
                        // by ComponentID, so all rows of that id get each write.
                        Parallel.ForEach(reader, (_Data) =>
                        {
                            // LocalStatus is read from the row and passed to the row helper
                            // together with the data and edit model.
                            string localStatus = _Data[ComponentSeacherThreePicEditor.LocalStatus].ToString();
                            ParameterArray _ParameterArray = new ParameterArray();
                            // The row helper fills the SET parameters and returns false when
                            // nothing should be written. In that case no update runs and progress
                            // does not move.
                            if (WordEditCommonRow(_Id, localStatus, _Data, wordCommonEditModel, ref _ParameterArray))
                            {
                                if (ComponentSeacherThreePicEditor.Update(_ParameterArray.ToArray()).Where(ComponentSeacherThreePicEditor.ComponentID == _Id).ExecuteNonQuery(_Index) >= 0)
                                {
                                    // Progress advances once per successful row update, not per
                                    // chunk.
                                    if (aProgress != null)
                                        aProgress.AddValue();
                                }
                            }
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditCommon出错", ex);
            }
        }


        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="Ids">修改的组件</param>
        /// <param name="aEditMode">编辑模型</param>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Same as-cast rule as WordEditCommon: a wrong model type ends in the catch
                // through a null reference.
                WordDeleteEditModel wordDeleteEditModel =  aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // Same per-chunk, per-id, per-row layout as WordEditCommon. Only the row helper
                // and the model differ.
                List<Column> _Columns = DistinctColumns(wordDeleteEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_Item) =>
                {
                    foreach (var _Id in _Item)
                    {
                        Command _SelectCommand = ComponentSeacherThreePicEditor.Select(_Columns);
                        _SelectCommand.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == _Id;
                        IEnumerable<DataReaderItem> reader = _SelectCommand.ExecuteDataReader(_Index).Read();

                        Parallel.ForEach(reader, (_Data) =>
                        {
                            string localStatus = _Data[ComponentSeacherThreePicEditor.LocalStatus].ToString();
                            ParameterArray _ParameterArray = new ParameterArray();
                            // WordEditDeleteRow does not take the id, unlike the common and
                            // replace helpers. It decides from the status, the row data and the
                            // model alone.
                            if (WordEditDeleteRow(localStatus, _Data, wordDeleteEditModel, ref _ParameterArray))
                            {
                                if (ComponentSeacherThreePicEditor.Update(_ParameterArray.ToArray()).Where(ComponentSeacherThreePicEditor.ComponentID == _Id).ExecuteNonQuery(_Index) >= 0)
                                {
                                    if (aProgress != null)
                                        aProgress.AddValue();
                                }
                            }
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                // A failure in any worker ends the whole batch edit. Updates already done are
                // kept, and progress shows how far it got.
                AppLogger.Logger.Error("查询管理组件WordEditDelete出错", ex);
            }
        }


        /// <summary>批量替换</summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // Same as-cast rule: any model other than WordReplaceEditModel leads to the logged
                // exception.
                WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                List<Column> _Columns = DistinctColumns(wordReplaceEditModel.Columns);
                // The pattern is built once from the find string and options and shared by every
                // worker. A Regex instance can be used from several threads at once.
                Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, (_Item) =>
                {
                    foreach (var _Id in _Item)
                    {
                        Command _SelectCommand = ComponentSeacherThreePicEditor.Select(_Columns);
                        _SelectCommand.WhereBuilder = ComponentSeacherThreePicEditor.ComponentID == _Id;
                        IEnumerable<DataReaderItem> reader = _SelectCommand.ExecuteDataReader(_Index).Read();

                        Parallel.ForEach(reader, (_Data) =>
                        {
                            string localStatus = _Data[ComponentSeacherThreePicEditor.LocalStatus].ToString();
                            ParameterArray _ParameterArray = new ParameterArray();
                            // The replace helper receives the prebuilt regex, so the pattern is
                            // not rebuilt for each row.
                            if (WordEditReplaceRow(_Id,localStatus,  _Data, wordReplaceEditModel, _Regex, ref _ParameterArray))
                            {
                                if (ComponentSeacherThreePicEditor.Update(_ParameterArray.ToArray()).Where(ComponentSeacherThreePicEditor.ComponentID == _Id).ExecuteNonQuery(_Index) >= 0)
                                {
                                    if (aProgress != null)
                                        aProgress.AddValue();
                                }
                            }
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("查询管理组件WordEditReplace出错", ex);
            }
        }


        /// <summary>
        /// Export labels → columns. Besides the DisplayColumn pairs, it adds the platform and local
        /// id columns, the account and creative local ids, and the status, editor tag and local
        /// status columns.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
        {
            {"ComponentID", ComponentSeacherThreePicEditor.ComponentID },
            {"推广创意ID", ComponentSeacherThreePicEditor.CreativeID},
            {"推广单元ID", ComponentSeacherThreePicEditor.adgroupid},
            {"推广计划ID", ComponentSeacherThreePicEditor.planid},
            {"搜索推广单元ID", ComponentSeacherThreePicEditor.unitid},
            {"推广单元本地Id", ComponentSeacherThreePicEditor.localadgroupid},
            {"推广计划本地Id", ComponentSeacherThreePicEditor.localplanid},
            {"搜索推广单元本地Id", ComponentSeacherThreePicEditor.localunitid},
            {"本地账户ID", ComponentSeacherThreePicEditor.LocalAccountId},
            {"创意本地ID", ComponentSeacherThreePicEditor.LocalCreativeId},

            {"文章ID", ComponentSeacherThreePicEditor.FProductTypeID },
            {"报告名称", ComponentSeacherThreePicEditor.FProductTypeName},

            {"内容页出价", ComponentSeacherThreePicEditor.FOutUnitprice },
            {"落地页出价", ComponentSeacherThreePicEditor.FPromotion},
            {"报告页出价", ComponentSeacherThreePicEditor.FReportPrice },

            {"报告组Id", ComponentSeacherThreePicEditor.FGroup},
            {"报告组名称", ComponentSeacherThreePicEditor.FGroupName},

            {"投放角色ID", ComponentSeacherThreePicEditor.FGroupRoleId},
            {"投放角色名", ComponentSeacherThreePicEditor.FGroupRoleName},
            {"备注", ComponentSeacherThreePicEditor.FRemark},

            {"状态", ComponentSeacherThreePicEditor.Status},
            {"操作", ComponentSeacherThreePicEditor.EditorTag},
            {"本地状态", ComponentSeacherThreePicEditor.LocalStatus}
        };

        #endregion 列模板
    }
}

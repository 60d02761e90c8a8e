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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 创意
    /// </summary>
    public partial class BComponentGoodsWindow
    {












        private static SqlColumn[] CachedColumns;




        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by all parallel chunks, so it is only changed through Interlocked; on an
            // exception the count reached so far is returned.
            int retCount = 0;
            try
            {
                // A cancel before any work returns 0 without opening the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return retCount;
                }
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
                // Ids are split into chunks of AppConfig.TaskCount, and each chunk is read and
                // updated in its own parallel task.
                var splitIds = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(splitIds, item =>
                {
                    // Only rows of this chunk whose EditorTag marks them deleted are read, so ids
                    // that are not deleted are skipped and count nothing.
                    var reader = ComponentGoodsWindowEditor.Select().Where(new WhereBuilder(ComponentGoodsWindowEditor.ComponentID.ValuesContains(item) & ComponentGoodsWindowEditor.EditorTag == (short)EditorTagStatus.已删除)).ExecuteDataReader(dBIndex);
                    foreach (var readerItem in reader.Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            // This return leaves only the current chunk's lambda. Other chunks
                            // already running go on until they check cancel themselves.
                            return;
                        }
                        ParameterArray valueArray = new ParameterArray();
                        // 还原物料
                        valueArray[ComponentEditorTable.LocalStatus] = BComponentCommon.GetRestoreLocalStatus(readerItem);
                        // Only rows the update reports as changed (result above 0) count toward
                        // the returned total.
                        if (ComponentGoodsWindowEditor.UpdateSuccessRecord(BLog.ComponentIdea_Package, readerItem, false, valueArray) > 0)
                        {
                            Interlocked.Increment(ref retCount);
                        }
                    }
                });
                return retCount;
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128432), Ex);
                return retCount;
            }
        }




        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="editType"></param>
        /// <param name="indexs"></param>
        /// <param name="progress"></param>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // Only Copy and Cut do anything. Any other edit type returns without a change.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        PasteCopy(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        PasteCut(aTargetAccount, indexs, progress);
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), Ex);
            }
        }

        /// <summary>
        /// 复制粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void PasteCopy(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                // One select command is built from PasteSelectColumns and shared by every source
                // account and every parallel chunk.
                var selectCommand = ComponentGoodsWindowEditor.Select(PasteSelectColumns.ToArray());
                // indexs maps each source account to the ids taken from it. Accounts are processed
                // one after another, and the ids within an account in parallel chunks.
                foreach (long sourceAccount in indexs.Keys)
                {
                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceAccount], AppConfig.TaskCount), item => CopyComponents(aTargetAccount, targetIndex, selectCommand, sourceAccount, sourceIndex, item, aProgress));
                }
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), Ex);
            }
        }

        /// <summary>
        /// 剪切粘贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void PasteCut(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            try
            {
                DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                var selectCommand = ComponentGoodsWindowEditor.Select(PasteSelectColumns.ToArray());
                foreach (long sourceAccount in indexs.Keys)
                {
                    // Cancel is checked between source accounts, so an account whose chunks have
                    // started is finished before the paste stops.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    DBIndex sourceIndex = DBKeyHelper.GetDBIndex(sourceAccount);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[sourceAccount], AppConfig.TaskCount), item => SyncComponents(aTargetAccount, targetIndex, selectCommand, sourceAccount, sourceIndex, item, aProgress));
                }
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), Ex);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            int retCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
                var indexs = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // The lock object is a string got from the resource table. It serializes the count
                // and the progress update across the parallel chunks.
                string aLockObj = StringResources.StringLookup.GetMessage(125456);
                Parallel.ForEach(indexs, item =>
                {
                    // Each chunk's update runs in its own transaction, so a failing chunk does not
                    // undo the chunks that already committed.
                    Table.BeginTransactionScope(() =>
                    {
                        // Only rows of the chunk that are not already deleted are matched, and
                        // only when their Status is 有效 or 审核中 or their LocalStatus equals the 无法推广
                        // validation text. Other rows are left untouched and not counted.
                        var whereBuilder = new WhereBuilder(ComponentGoodsWindowEditor.ComponentID.ValuesContains(item) & ComponentGoodsWindowEditor.EditorTag != (short)EditorTagStatus.已删除 & (ComponentGoodsWindowEditor.Status == (short)ComponentStatus.有效 | ComponentGoodsWindowEditor.Status == (Value)(int)ComponentStatus.审核中 | ComponentEditorTable.LocalStatus == ComponentGoodsWindowEditor.Status.StartBuilder().Append(ComponentGoodsWindowValid.ValidComponentStatus(ComponentGoodsWindowRestoreType.无法推广, false)).End()));

                        ParameterArray valueArray = new ParameterArray();
                        // A delete is a soft delete: the row stays, with a deleted EditorTag, the
                        // 无法推广 local status and the time of deletion.
                        valueArray[ComponentGoodsWindowEditor.EditorTag] = (short)EditorTagStatus.已删除;
                        valueArray[ComponentEditorTable.LocalStatus] = StatusEnums.无法推广;
                        valueArray[Table.DeleteTime] = DateTime.Now;
                        var ret = ComponentEditorTable.Update(valueArray, whereBuilder);
                        int updateCount = ret.ExecuteNonQuery(dBIndex);
                        lock (aLockObj)
                        {
                            retCount = retCount + updateCount;
                            // Progress shows the running total of deleted rows, not a fraction of
                            // the list.
                            aProgress?.SetValue(retCount);
                        }
                        return updateCount;
                    });
                });
                // A cancel seen after the parallel work returns 0 even though rows may already
                // have been marked deleted.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), Ex);
            }
            return retCount;
        }


        /// <summary>
        /// 删掉再添加
        /// </summary>
        /// <param name="acc">账户编号</param>
        /// <param name="list">删掉的的创意编号</param>
        /// <param name="aProgress">进度条</param>
        /// <returns></returns>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            int retCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var indexs = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                // retCount is passed by reference to every parallel chunk, so CopyTags must update
                // it safely across threads.
                Parallel.ForEach(indexs, item => CopyTags(acc, item, aProgress, ref retCount));

                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Runs once, after all chunks, and only when the operation was not cancelled.
                AddMaterialID.SetUUID(acc);
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128540), Ex);
            }
            return retCount;
        }

        /// <summary>
        /// 批量编辑的公共模式，该种方式需自己写具体的实现，会循环调用实现方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账户编号</param>
        /// <param name="Ids">需要处理的编号</param>
        /// <param name="aEditMode"></param>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // A model of another type gives null here, and the access to Columns below then
                // throws and is logged.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Repeated columns are removed before the select, so each column is read only
                // once.
                var Columns = DistinctColumns(wordCommonEditModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // At most four chunks run at once, to limit concurrent database work during bulk
                // edits.
                Parallel.ForEach(splitIds, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                {
                    // Runs for each chunk before its rows are read, so the chunk's repeat check is
                    // in place before the edits.
                    ComponentGoodsWindowValid.ValidRepeat(item);
                    // MaxCount caps how many rows a single chunk reads at
                    // AppConfig.LargeTaskCount.
                    var dataReader = Table.Select(Columns).Where(item.ValuesContains(ComponentEditorTable.ComponentID.Column)).ExecuteDataReader(Index, MaxCount: AppConfig.LargeTaskCount);
                    foreach (var detailItem in dataReader.Read())
                    {
                        // The row's current LocalStatus JSON is passed in so that only the edited
                        // columns' entries are replaced.
                        string updateValue = MyConvert.ToString(detailItem[ComponentEditorTable.LocalStatus.Column]);
                        ParameterArray valueArray = new ParameterArray();
                        bool IsUpdate = ApplyCommonWordEdit(acc, updateValue, detailItem, wordCommonEditModel, ref valueArray);
                        if (IsUpdate == false)
                        {
                            // Rows where no column changed are not written and not logged.
                            continue;
                        }

                        ComponentGoodsWindowEditor.UpdateSuccessRecord(Prilarix.HuiChuan.Bll.BLog.ComponentIdea_General, detailItem, false, valueArray);
                    }
                });
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), Ex);
            }
        }

        /// <summary>
        /// 对单条记录执行通用批量编辑
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="updateValue"></param>
        /// <param name="detailItem"></param>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="valueArray"></param>
        /// <returns>是否更新了数据</returns>
        static bool ApplyCommonWordEdit(long acc, string updateValue, DataReaderItem detailItem, WordCommonEditModel wordCommonEditModel, ref ParameterArray valueArray)
        {
            try
            {
                string relaStr = default;
                // LocalStatus holds a JSON list of per-column status entries. Each edited column's
                // entry is recomputed below, and the list is written back whole.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(updateValue);
                bool IsEnableWord = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)

                {
                    var Column = wordCommonEditModel.Columns[i].Column;
                    string ColumnName = Column.Name;
                    switch (ColumnName.ToLower())
                    {
                        // Title, floor and floor description keep the value worked out by the edit
                        // helper. Every other column is set to CommonString itself.
                        case "title":
                        case "floor":
                        case "floordesc":
                            {
                                // With IsSkipNull, empty fields are left empty instead of being
                                // filled.
                                if (wordCommonEditModel.IsSkipNull && System.String.IsNullOrEmpty(MyConvert.ToString(detailItem[ColumnName])))
                                {
                                    break;
                                }

                                var wordEditResult = WordEditHelper.WordEditCommonHttp(MyConvert.ToString(detailItem[ColumnName]), wordCommonEditModel.CommonString);
                                string newValue = wordEditResult.NewValue;
                                if (wordEditResult.Result)
                                {
                                    valueArray.Add(Column, newValue, setDirtyColumn: false);
                                    // The new value is validated at once, so the stored status
                                    // matches what will be written.
                                    localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsWindowValid.ValidColumn(Column, newValue), localStatusModels, ColumnName);
                                    bool retIsUpdate = true;
                                    IsEnableWord = IsEnableWord || retIsUpdate;
                                }
                            }
                            break;
                        default:
                            {
                                if (wordCommonEditModel.IsSkipNull && System.String.IsNullOrEmpty(MyConvert.ToString(detailItem[ColumnName])))
                                {
                                    break;
                                }

                                if (WordEditHelper.WordEditCommon(MyConvert.ToString(detailItem[ColumnName]), wordCommonEditModel.CommonString).Result)
                                {
                                    valueArray.Add(Column, wordCommonEditModel.CommonString, setDirtyColumn: false);
                                    localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsWindowValid.ValidColumn(Column, wordCommonEditModel.CommonString), localStatusModels, ColumnName);
                                    bool retIsUpdate = true;
                                    IsEnableWord = IsEnableWord || retIsUpdate;
                                }
                                break;
                            }

                    }
                }
                // When nothing changed, no LocalStatus is added, and the caller skips the row.
                if (IsEnableWord == false)
                {
                    return IsEnableWord;
                }
                relaStr = MyJson.SerializeObject(localStatusModels, "");
                valueArray.Add(ComponentGoodsWindowEditor.LocalStatus, relaStr, setDirtyColumn: false);
                return IsEnableWord;
            }
            catch (System.Exception ex)
            {
                // Any failure for one row counts as "not updated", so the caller skips that row
                // and the rest of the batch goes on.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑的公共模式，该种方式需自己写具体的实现，会循环调用实现方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账户编号</param>
        /// <param name="Ids">需要处理的编号</param>
        /// <param name="aEditMode"></param>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var Columns = DistinctColumns(wordDeleteEditModel.Columns);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(splitIds, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                {
                    // Rows whose Status is 已删除 are not read, so they are never cleared.
                    var dataReader = Table.Select(Columns).Where(item.ValuesContains(ComponentEditorTable.ComponentID.Column) & ComponentEditorTable.Status != (short)ComponentStatus.已删除).ExecuteDataReader(Index, MaxCount: AppConfig.LargeTaskCount);
                    foreach (var detailItem in dataReader.Read())
                    {
                        string updateValue = MyConvert.ToString(detailItem[ComponentEditorTable.LocalStatus.Column]);
                        ParameterArray valueArray = new ParameterArray();
                        bool IsUpdate = ApplyDeleteWordEdit(updateValue, detailItem, wordDeleteEditModel, ref valueArray);
                        // 返回值来判断是否可以进行刷新
                        if (IsUpdate == false)
                            continue;

                        ComponentGoodsWindowEditor.UpdateSuccessRecord(Prilarix.HuiChuan.Bll.BLog.ComponentIdea_ClearMarking, detailItem, false, valueArray);
                    }
                });
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), Ex);
            }
        }

        /// <summary>
        /// 对单条记录执行清空编辑
        /// </summary>
        /// <param name="updateValue"></param>
        /// <param name="detailItem"></param>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="valueArray"></param>
        /// <returns>是否更新了数据</returns>
        static bool ApplyDeleteWordEdit(string updateValue, DataReaderItem detailItem, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray valueArray)
        {
            try
            {
                string relaStr = default;
                // Same LocalStatus handling as the general edit: the entries of cleared columns
                // are revalidated against an empty value.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(updateValue);
                bool IsEnableWord = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)

                {
                    var Column = wordDeleteEditModel.Columns[i].Column;
                    string ColumnName = Column.Name;
                    switch (ColumnName.ToLower())
                    {
                        default:
                            {
                                // Fields already empty are skipped, so they neither count as a
                                // change nor revalidate their entry.
                                if (System.String.IsNullOrEmpty(MyConvert.ToString(detailItem[ColumnName])))
                                {
                                    break;
                                }
                                valueArray.Add(Column, "", setDirtyColumn: false);
                                localStatusModels = ValidCommon.GetLocalStatusModel(ComponentGoodsWindowValid.ValidColumn(Column, ""), localStatusModels, ColumnName);
                                bool retIsUpdate = true;
                                IsEnableWord = IsEnableWord || retIsUpdate;
                                break;
                            }

                    }
                }
                if (IsEnableWord == false)
                {
                    return IsEnableWord;
                }
                relaStr = MyJson.SerializeObject(localStatusModels, "");
                valueArray.Add(ComponentGoodsWindowEditor.LocalStatus, relaStr, setDirtyColumn: false);
                return IsEnableWord;
            }
            catch (System.Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑的公共模式，该种方式需自己写具体的实现，会循环调用实现方法
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc">账户编号</param>
        /// <param name="Ids">需要处理的编号</param>
        /// <param name="aEditMode"></param>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var Columns = DistinctColumns(wordReplaceEditModel.Columns);
                // The regex is built once from FindString and ROpt and shared by all chunks, not
                // rebuilt for each row.
                var Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
                var Index = DBKeyHelper.GetDBIndex(acc);
                var splitIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(splitIds, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
                {
                    ComponentGoodsWindowValid.ValidRepeat(item);
                    // Unlike the clear edit, this read does not filter out rows whose Status is
                    // 已删除.
                    var dataReader = Table.Select(Columns).Where(item.ValuesContains(ComponentEditorTable.ComponentID.Column)).ExecuteDataReader(Index, MaxCount: AppConfig.LargeTaskCount);
                    foreach (var detailItem in dataReader.Read())
                    {
                        string updateValue = MyConvert.ToString(detailItem[ComponentEditorTable.LocalStatus.Column]);
                        ParameterArray valueArray = new ParameterArray();
                        bool IsUpdate = ApplyReplaceWordEdit(acc, updateValue,
                            detailItem, wordReplaceEditModel, Regex, ref valueArray);
                        // 返回值来判断是否可以进行刷新
                        if (IsUpdate == false)
                        {
                            continue;
                        }

                        ComponentGoodsWindowEditor.UpdateSuccessRecord(Prilarix.HuiChuan.Bll.BLog.ComponentIdea_Repalce, detailItem, false, valueArray);
                    }
                });
            }
            catch (System.Exception Ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), Ex);
            }
        }
    }
}

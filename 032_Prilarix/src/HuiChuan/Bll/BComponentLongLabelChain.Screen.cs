using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ComponentLongLabelChainHelpers;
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
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using EditorTag = Prilarix.HuiChuan.ETagType;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // The entry points the 033 long-label-chain screen calls (Restore, Paste, Delete, DeleteReAdd, WordEdit*, UrlEdit,
    // UpdataEditor; UpdateBindType stands in .BindType): each starts the family's .CopyWorkers/.EditWorkers/.DeleteWorker worker per chunk. The row edits
    // the workers call were moved word for word from BComponentLongLabelChain.cs and .EditorData (out: another version's API).
    public partial class BComponentLongLabelChain
    {
        // Editor columns CopyTask (DeleteReAdd) reads: those ComponentChainQueries.BuildInsertParameters copies.
        private static readonly List<SqlColumn> EditorColumns = new List<SqlColumn>
        {
            ComponentLongLabelChainEditor.ComponentID,
            ComponentLongLabelChainEditor.ComponentTemplateId,
            ComponentLongLabelChainEditor.ComponentLevel,
            ComponentLongLabelChainEditor.ComponentBindings,
            ComponentLongLabelChainEditor.Text_text_1,
            ComponentLongLabelChainEditor.Text_text_2,
            ComponentLongLabelChainEditor.Url_link_1,
            ComponentLongLabelChainEditor.Pause,
            ComponentLongLabelChainEditor.Status,
            ComponentLongLabelChainEditor.NegativeReason,
            ComponentLongLabelChainEditor.LocalStatus,
            ComponentLongLabelChainEditor.Repeat,
        };

        // The workers' progress lock keys (copy, cut, delete, re-add, common edit); the values are a choice.
        private static readonly string LabelTextThree = "LongLabelChain_Copy";
        private static readonly string LabelTextFour = "LongLabelChain_Cut";
        private static readonly string LabelTextFive = "LongLabelChain_Delete";
        private static readonly string LabelTextSix = "LongLabelChain_ReAdd";
        private static readonly string LabelTextSeven = "LongLabelChain_WordEdit";

        /// <summary>
        /// 刷新
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            BatchProgress state = new BatchProgress();
            state.aProgress = aProgress;
            state._SuccessCount = 0;
            try
            {
                if (state.aProgress != null && state.aProgress.IsCancel) { return state._SuccessCount; }
                state._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), state.ProcessAndDeleteLabels);
                return state._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("刷新长标签链失败：", ex);
                return state._SuccessCount;
            }
        }

        /// <summary>
        /// 粘贴，传入的为组件列表的所有信息
        /// </summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyToAccount(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutToAccount(aTargetAccount, indexs, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴长标签链异常：", ex);
            }
        }

        static void CopyToAccount(long aTargetAccount, Dictionary<long, List<long>> aSourceDic, Progress aProgress)
        {
            CopyContext context = new CopyContext();
            context.aTargetAccount = aTargetAccount;
            context.aProgress = aProgress;
            context._TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
            context._SelectCommand = ComponentLongLabelChainEditor.Select(PasteSelectColumns.ToArray());
            foreach (long aAcc in aSourceDic.Keys)
            {
                ComponentCopyBatch batch = new ComponentCopyBatch();
                batch.Context = context;
                batch._SourceIndex = DBKeyHelper.GetDBIndex(aAcc);
                batch.keyValuePairs = new Dictionary<SqlColumn, object>();
                // A copy into another account is bound to that account.
                if (aAcc != aTargetAccount)
                {
                    batch.keyValuePairs[ComponentLongLabelChainEditor.ComponentBindings] = aTargetAccount;
                    batch.keyValuePairs[ComponentLongLabelChainEditor.ComponentLevel] = EComponentBindLevel.Account;
                }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aSourceDic[aAcc], AppConfig.TaskCount), batch.CopyComponents);
            }
        }

        static void CutToAccount(long aTargetAccount, Dictionary<long, List<long>> aSourceDic, Progress aProgress)
        {
            PasteCutState context = new PasteCutState();
            context.aTargetAccount = aTargetAccount;
            context.aProgress = aProgress;
            context._TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
            context._SelectCommand = ComponentLongLabelChainEditor.Select(PasteSelectColumns.ToArray());
            foreach (long aAcc in aSourceDic.Keys)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                ComponentSyncBatch batch = new ComponentSyncBatch();
                batch.Context = context;
                batch._SourceIndex = DBKeyHelper.GetDBIndex(aAcc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aSourceDic[aAcc], AppConfig.TaskCount), batch.SyncComponents);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            ComponentTagSync2 batch = new ComponentTagSync2();
            batch.aProgress = aProgress;
            batch.list = list;
            batch._Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                batch._Lock = DeleteLockName;
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), batch.ApplyTagChanges);
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return batch._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除长标签链失败：", ex);
                return batch._Count;
            }
        }

        /// <summary>
        /// 删除后重新添加
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            CopyTask batch = new CopyTask();
            batch.aProgress = aProgress;
            batch.AccountId = acc;
            batch._SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), batch.CopyLongLabelComponents);
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                AddMaterialID.SetUUID(acc);
                return batch._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签链重新添加失败：", ex);
                return batch._SuccessCount;
            }
        }

        /// <summary>
        /// 批量修改------添加常用语
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            UpdateTask batch = new UpdateTask();
            batch.aProgress = aProgress;
            batch.AccountId = acc;
            try
            {
                batch.wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (aProgress != null && aProgress.IsCancel) { return; }
                batch._Columns = DistinctColumns(batch.wordCommonEditModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.UpdateComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签链批量编辑异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改------删除
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            ComponentUpdateBatch batch = new ComponentUpdateBatch();
            batch.aProgress = aProgress;
            batch.Ids = Ids;
            try
            {
                batch.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (aProgress != null && aProgress.IsCancel) { return; }
                batch._Columns = DistinctColumns(batch.wordDeleteEditModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.ProcessUpdate);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签链批量删除异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改------字符替换
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            ComponentReplaceBatch batch = new ComponentReplaceBatch();
            batch.aProgress = aProgress;
            batch.Accumulator = acc;
            batch.Ids = Ids;
            try
            {
                batch.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (aProgress != null && aProgress.IsCancel) { return; }
                batch._Columns = DistinctColumns(batch.wordReplaceEditModel.Columns);
                batch._Regex = WordEditHelper.GetWordEditRegex(batch.wordReplaceEditModel.FindString, batch.wordReplaceEditModel.ROpt);
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.ProcessReplace);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签链批量替换异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改------插入
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            ComponentInsertBatch batch = new ComponentInsertBatch();
            batch.aProgress = aProgress;
            batch.Accumulator = acc;
            batch.Ids = Ids;
            try
            {
                batch.wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel) { return; }
                batch._Columns = DistinctColumns(batch.wordInsertEditModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.ProcessInsert);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签链批量插入异常：", ex);
            }
        }

        /// <summary>
        /// 批量修改url
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            UrlBatch batch = new UrlBatch();
            batch.aProgress = aProgress;
            batch.Accumulator = acc;
            batch.aModel = aModel;
            batch.Ids = Ids;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                batch._Columns = DistinctColumns(aModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.ProcessUrl);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签链URL批量编辑异常：", ex);
            }
        }

        /// <summary>
        /// 长标签链编辑器
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            ValidateBatch batch = new ValidateBatch();
            batch.aProgress = aProgress;
            batch.aColumn = aColumn;
            batch.aValue = aValue;
            batch._SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                batch._Valid = ComponentLongLabelChainValid.ValidColumn(aColumn, aValue);
                batch._Index = DBKeyHelper.GetDBIndex(accId);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), batch.ValidateRows);
                if (aProgress != null && aProgress.IsCancel) { return 0; }
                return batch._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签链编辑器修改失败", ex);
                return 0;
            }
        }


        // Moved word for word from BComponentLongLabelChain.cs (out): AddNew and Copy, which the screen calls.
        public static bool AddNew(long accId, Dictionary<SqlColumn, Object> aColumnDic)
        {
            try
            {
                // The new ID is taken before validation and the parameter checks. It is consumed
                // even when the method later returns false because no parameters were built.
                var intComponentID = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                var aValidStr = ComponentLongLabelChainValid.ValidColumns(aColumnDic);
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
                int aTotalCount = 0, aSuccessCount = 0;
                var aParameter = BuildParameters(aColumnDic);
                var lstParameter = new List<Parameter>();
                foreach (var aInsertParam in aParameter.ToArray())
                {
                    lstParameter.Add(aInsertParam);
                }
                // An empty column dictionary yields no parameters, so nothing is inserted and
                // false is returned.
                if (lstParameter == null || lstParameter.Count == 0)
                {
                    return false;
                }
                lstParameter.Add(ComponentLongLabelChainEditor.ComponentID == intComponentID);
                lstParameter.Add(ComponentLongLabelChainEditor.EditorTag == EditorTag.C);
                // New records are stored with editor tag C and create status. LocalStatus holds
                // the validation string computed from the supplied columns.
                lstParameter.Add(ComponentLongLabelChainEditor.Status == EComponentStatus.CreateStatus);
                lstParameter.Add(ComponentLongLabelChainEditor.LocalStatus == aValidStr);
                // The steps run in order: detail row, component list row, then tag. Each failing
                // step returns false at once. When the tag insert fails, the earlier two inserts
                // have already executed.
                if (ComponentLongLabelChainEditor.Insert(lstParameter.ToArray()).ExecuteNonQuery(dbIndex) < 0) { return false; }
                if (BComponentList.Insert(dbIndex, intComponentID, (int)ELocalMateriayType.ComponentLongLabelChain) < 0) { return false; }
                if (BTag.InsertTag(dbIndex, intComponentID, 0, 0, ETagType.Add,
                    ELocalMateriayType.ComponentLongLabelChain, aValidStr) > 0)
                {
                    Interlocked.Increment(ref aSuccessCount);
                }
                aTotalCount++;
                // aTotalCount is always 1 here, so the result is true only when the tag insert
                // reported more than zero rows.
                return (aSuccessCount == aTotalCount);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HTErrorCode.UpdateComponentLongLabelChainList, ex);
                return false;
            }
        }

        /// <summary>
        /// Turns each column/value pair into insert parameters through BTag.GetParameter. The array
        /// is passed by ref, so one array accumulates all entries.
        /// </summary>
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, Object> aColumnDic)
        {
            var aParameterArray = new ParameterArray();
            foreach (var aItem in aColumnDic)
            {
                BTag.GetParameter(aItem.Key.Column, aItem.Value, ref aParameterArray);
            }
            return aParameterArray;
        }

        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return builder; }
                DBIndex aIndex = DBKeyHelper.GetDBIndex(acc);
                Command aCommand = ComponentLongLabelChainEditor.Select(mCopyColumn.ToArray());
                // Only rows whose ComponentID is in the list are read. Output order follows the
                // reader, not the order of the list.
                aCommand.WhereBuilder = ComponentLongLabelChainEditor.ComponentID == list.ToArray();
                DataReader reader = aCommand.ExecuteDataReader(aIndex);
                // The account name is looked up once, since every copied row comes from the same
                // account.
                string name = AppConfig.AccountList.Find((x) => { return x.AccId == acc; })?.AName;
                int aProgressCount = 0;
                foreach (DataReaderItem item in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel) { return builder; }
                        Interlocked.Increment(ref aProgressCount);
                        if (aProgressCount >= AppConfig.LargeTaskCount)
                        {
                            // This uses the same chunked progress flush as Restore. Progress moves
                            // only in steps of LargeTaskCount, so a trailing remainder smaller
                            // than that is never added.
                            lock (ProgressLock)
                            {
                                int ap = MyConvert.ToInt(aProgress.Value);
                                ap += aProgressCount;
                                aProgress.SetValue(ap);
                                aProgressCount = 0;
                            }
                        }
                    }
                    // AppendLine comes before each row rather than after it. The text therefore
                    // starts with a newline, and every row ends with a trailing tab. For example,
                    // two rows give "\nname\tv1\t…\t\nname\tv2\t…\t".
                    builder.AppendLine();
                    // Every row begins with the source account name. If the account is not in
                    // AccountList the name is null, and the row begins with just a tab.
                    builder.Append(name + "\t");
                    foreach (var column in mCopyColumn)
                    {
                        builder.Append(FormatColumnValue(column, item));
                        builder.Append("\t");
                    }
                }
                return builder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HTErrorCode.ComponentCopyComponent, ex);
                return builder;
            }
        }

        /// <summary>
        /// Converts one reader value to the text written into the copy buffer. Lookup-coded columns
        /// are translated to their descriptions so the pasted text is readable.
        /// </summary>
        private static string FormatColumnValue(SqlColumn column, DataReaderItem item)
        {
            var aItemName = column.Name;
            // The status column maps to one of three messages. Any value matching neither known
            // message falls back to the third.
            if (aItemName == StringResources.StringLookup.GetMessage(25850))
            {
                var aValue = item[column.Name].ToString();
                if (aValue == StringResources.StringLookup.GetMessage(125388)) return StringResources.StringLookup.GetMessage(248);
                if (aValue == StringResources.StringLookup.GetMessage(125394)) return StringResources.StringLookup.GetMessage(262);
                return StringResources.StringLookup.GetMessage(240);
            }
            switch (aItemName)
            {
                // The pause column is copied as its description (the editor holds no BpLength/DomesticStatus/RedactionTag).
                case var aPauseName when aPauseName == ComponentLongLabelChainEditor.Pause.Name:
                    return CommonTypeManager.GetPauseDesc(item[column.Name]);
                default:
                    return item[column.Name].ToString();
            }
            
           
        }

        // Moved word for word from BComponentLongLabelChain.cs (out): the row edits of the common and delete word edits.
        /// <summary>
        /// 海外组件明细的批量修改------添加常用语------辅助方法
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="changeValue"></param>
        /// <param name="item"></param>
        /// <param name="wordCommonEditModel"></param>
        /// <param name="aParameterArray"></param>
        /// <returns></returns>
        static bool WordEditCommonColumns(long acc, string changeValue, DataReaderItem item, WordCommonEditModel wordCommonEditModel, ref ParameterArray aParameterArray)
        {
            bool aAffectedRows = true;
            try
            {
                string aReturnValue = default;
                var aValidResult1 = MyJson.Deserialize<List<LocalStatusModel>>(changeValue);
                bool aIsChange = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    Column aColumn = wordCommonEditModel.Columns[i].Column;
                    string aColumnName = aColumn.Name;
                    switch (aColumnName.ToLower())
                    {
                        // The link column takes the http-aware edit (the editor holds no ProductDescription/SearchTerms/HighLights).
                        case var aLinkName when aLinkName == ComponentLongLabelChainEditor.Url_link_1.Name.ToLower():
                            {
                                // With IsSkipNull set, empty fields are left untouched and are not
                                // re-validated.
                                if (wordCommonEditModel.IsSkipNull == true && string.IsNullOrEmpty((string)item[aColumnName])) { continue; }
                                var aWordMethordParam = WordEditHelper.WordEditCommonHttp((string)item[aColumnName], wordCommonEditModel.CommonString);
                                aReturnValue = aWordMethordParam.NewValue;
                                if (aWordMethordParam.Result)
                                {
                                    // The stored value is NewValue from the helper, not
                                    // CommonString, because the helper composes the final text
                                    // from the old value and the phrase.
                                    aParameterArray.Add(aColumn, aReturnValue, false);
                                    aValidResult1 = ValidCommon.GetLocalStatusModel(ComponentLongLabelChainValid.ValidColumn(aColumn, aReturnValue), aValidResult1, aColumnName);
                                    aIsChange |= aAffectedRows;
                                }
                            }
                            break;
                        default:
                            {
                                if (wordCommonEditModel.IsSkipNull == true && string.IsNullOrEmpty((string)item[aColumnName])) { continue; }
                                if (WordEditHelper.WordEditCommon((string)item[aColumnName], wordCommonEditModel.CommonString).Result == true)
                                {
                                    // Columns outside the listed cases are written with the phrase
                                    // itself, replacing the old value, once the helper reports a
                                    // change.
                                    aParameterArray.Add(aColumn, wordCommonEditModel.CommonString, false);
                                    aValidResult1 = ValidCommon.GetLocalStatusModel(ComponentLongLabelChainValid.ValidColumn(aColumn, wordCommonEditModel.CommonString), aValidResult1, aColumnName);
                                    aIsChange |= aAffectedRows;
                                }
                            }
                            break;
                    }
                }
                // When no column changed, LocalStatus is not rewritten, and the caller skips the
                // update.
                if (aIsChange == false) { return aIsChange; }
                string aUpdateLocalStatusStr = MyJson.SerializeObject(aValidResult1);
                // LocalStatus is appended last, after all column values, and carries the merged
                // validation results for every changed column.
                aParameterArray.Add(ComponentLongLabelChainEditor.LocalStatus, aUpdateLocalStatusStr, false);
                return aIsChange;
            }
            catch (Exception ex)
            {
                // Any failure for a row is logged and reported as "no change", so that row is
                // skipped while the other rows continue.
                AppLogger.Logger.Error(HTErrorCode.WordEditComponentLongLabelChainList, ex);
                return false;
            }
        }

        /// <summary>
        /// 海外组件明细的批量修改------字符删除------辅助方法
        /// </summary>
        /// <param name="changeValue"></param>
        /// <param name="item"></param>
        /// <param name="wordDeleteEditModel"></param>
        /// <param name="aParameterArray"></param>
        /// <returns></returns>
        static bool WordDeleteColumns(string changeValue, DataReaderItem item, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray aParameterArray)
        {
            bool aAffectedRows = true;
            try
            {
                var aValidResult1 = MyJson.Deserialize<List<LocalStatusModel>>(changeValue);
                bool aIsChange = false;
                for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)
                {
                    Column aColumn = wordDeleteEditModel.Columns[i].Column;
                    string aColumnName = aColumn.Name;

                    switch (aColumnName.ToLower())
                    {
                        default:
                            {
                                // Fields that are already empty are skipped. A row whose selected
                                // fields are all empty produces no update.
                                if (string.IsNullOrEmpty((string)item[aColumnName])) { continue; }
                                aParameterArray.Add(aColumn, "", false);
                                aValidResult1 = ValidCommon.GetLocalStatusModel(ComponentLongLabelChainValid.ValidColumn(aColumn, ""), aValidResult1, aColumnName);
                                aIsChange |= aAffectedRows;
                            }
                            break;
                    }
                }
                if (aIsChange == false) { return aIsChange; }
                string aUpdateLocalStatusStr = MyJson.SerializeObject(aValidResult1);
                aParameterArray.Add(ComponentLongLabelChainEditor.LocalStatus, aUpdateLocalStatusStr, false);
                return aIsChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(HTErrorCode.WordEditComponentLongLabelChainList, ex);
                return false;
            }
        }

        // Moved word for word from BComponentLongLabelChain.EditorData.cs (out): the replace, insert and link edits of one row,
        // GetParameterValue, DistinctColumns, SaveParametersAndTag, BuildSelectCommand.
        /// <summary>
        /// Applies one find-and-replace to each selected column of a row, adding the changed values
        /// to par; returns true when at least one column changed. Any exception is logged and the
        /// row is treated as unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ReplaceWordInRow(long accId, string localStatus, DataReaderItem item, WordReplaceEditModel edit, Regex regex, ref ParameterArray par)
        {
            const bool acc = true;
            try
            {
                var statusStr = string.Empty;
                var localstatusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool isUpdate=false;
                for (int i = 0; i < edit.Columns.Count; i++)
                {
                    var column = edit.Columns[i].Column;
                    var columnName = column.Name;
                    columnName.ToLower();
                    // Replacement uses the caller's compiled regex, so the pattern is built once
                    // for the whole batch rather than once per cell.
                    var newResult = WordEditHelper.WordEditReplace((string)item[columnName], edit.ReplaceString, regex);
                    // Cells whose text has no match are left out of the update and their local
                    // status is not touched.
                    if (newResult.Result == false)
                    {
                        continue;
                    }
                    par.Add(column, newResult.NewValue, false);
                    // Each changed column is validated and its result merged into the row's local
                    // status list under that column's name.
                    localstatusList = ValidCommon.GetLocalStatusModel(ComponentLongLabelChainValid.ValidColumn(column, newResult.NewValue), localstatusList, columnName);
                    isUpdate |= acc;
                }
                // Rows where no column changed return false, so no update and no status rewrite
                // are queued.
                if (!isUpdate)
                {
                    return isUpdate;
                }
                //添加标记
                statusStr = MyJson.SerializeObject(localstatusList);
                par.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.LocalStatus, statusStr);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量修改长标签链修改失败", ex);
                return false;
            }
        }

        /// <summary>
        /// Inserts text into each selected column of a row; the url column uses the http-aware
        /// insert, all others the plain insert. Returns true when at least one column changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool InsertWordFields(long accId, string localStatus, DataReaderItem item, WordInsertEditModel edit, ref ParameterArray par)
        {
            var isUpdate = false;
            try
            {
                var statusStr = string.Empty;
                var localstatusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);

                for (int i = 0; i < edit.Columns.Count; i++)
                {
                    var column = edit.Columns[i].Column;
                    var columnName = column.Name;
                    if (columnName.ToLower() == "url")
                    {
                        // With IsSkipNull set, empty or null cells are left as they are instead of
                        // receiving the inserted text.
                        if (edit.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }
                        var newResult = WordEditHelper.WordEditInsertHttp((string)item[columnName], edit.InsertString, edit.Post);
                        if (newResult.Result)
                        {
                            par.Add(column, newResult.NewValue);
                            localstatusList = ValidCommon.GetLocalStatusModel(ComponentLongLabelChainValid.ValidColumn(column, newResult.NewValue), localstatusList, columnName);
                            isUpdate = true;
                        }
                    }
                    else
                    {
                        if (edit.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }
                        var newResult = WordEditHelper.WordEditInsert((string)item[columnName], edit.InsertString, edit.Post);
                        if (newResult.Result)
                        {
                            par.Add(column, newResult.NewValue);
                            localstatusList = ValidCommon.GetLocalStatusModel(ComponentLongLabelChainValid.ValidColumn(column, newResult.NewValue), localstatusList, columnName);
                            isUpdate = true;
                        }
                    }
                }
                if (!isUpdate)
                {
                    return isUpdate;
                }
                //添加标记
                statusStr = MyJson.SerializeObject(localstatusList);
                par.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.LocalStatus, statusStr);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量修改长标签修改失败", ex);
                return false;
            }
        }

        /// <summary>
        /// Applies the link edit to one row and returns true only if some column got a new value
        /// that differs from the stored one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ApplyUrlEditToRow(long accId, string localStatus, DataReaderItem item, URLEditModel edit, ref ParameterArray par)
        {
            const bool acc = true;
            try
            {
                bool isUpdate = false;
                var localstatusList = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                string statusStr = null;
                foreach (var sqlCol in edit.Columns)
                {
                    var column = sqlCol.Column;
                    var columnName = column.Name;
                    if (columnName.ToLower() == "url")
                    {
                        if (edit.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }
                        var newResult = URLEditHelper.URLEdit((string)item[columnName], edit);
                        // A result equal to the stored text is skipped, so unchanged rows never
                        // get an update or a status rewrite.
                        if (!newResult.Result || newResult.NewValue.Equals((string)item[columnName]))
                        {
                            continue;
                        }
                        isUpdate |= acc;
                        par.Add(column, newResult.NewValue, false);
                        localstatusList = ValidCommon.GetLocalStatusModel(Valid.ComponentLongLabelChainValid.ValidColumn(column, newResult.NewValue), localstatusList, columnName);
                    }
                    else
                    {
                        if (edit.IsSkipNull && string.IsNullOrEmpty((string)item[columnName]))
                        {
                            continue;
                        }
                        // Columns other than url are edited with the http-aware helper, the url
                        // column with the plain one.
                        var newResult = URLEditHelper.URLEditHttp((string)item[columnName], edit);
                        if (!newResult.Result || newResult.NewValue.Equals((string)item[columnName]))
                        {
                            continue;
                        }
                        isUpdate |= acc;
                        par.Add(column, newResult.NewValue, false);
                        localstatusList = ValidCommon.GetLocalStatusModel(Valid.ComponentLongLabelChainValid.ValidColumn(column, newResult.NewValue), localstatusList, columnName);
                    }
                }
                if (!isUpdate)
                {
                    return isUpdate;
                }
                //添加标记
                statusStr = MyJson.SerializeObject(localstatusList);
                par.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.LocalStatus, statusStr);
                return isUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签URL批量编辑修改失败", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the LongTitle value staged in par if there is one, otherwise statName; the
        /// placeholder entries for no limit become an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetParameterValue(string statName, ParameterArray par_0)
        {
            var returnName = statName;
            // The chain's title is its editor row's Text_text_1 (the editor holds no LongTitle).
            var para = par_0.ToArray().Find(p => p.Column.Name == Data.V3.HuiChuan.ComponentLongLabelChainEditor.Text_text_1.Name);
            if (para != null)
            {
                returnName = para.Values[0].ToString();
            }
            if (returnName.Equals("不限") || returnName.Equals("--不限--"))
            {
                returnName = string.Empty;
            }
            return returnName;
        }

        /// <summary>
        /// Builds the select list from ReplaceSelectColumns first, then adds the requested columns
        /// whose name is not already there, so a name appears once even when two column objects
        /// share it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<SqlColumn> DistinctColumns(List<SqlColumn> SqlColumn)
        {
            var coulist = new List<SqlColumn>();
            coulist.AddRange(ReplaceSelectColumns);
            foreach (var item in SqlColumn)
            {
                if (coulist.Find(p => p.Column.Name == item.Column.Name) == null)
                {
                    coulist.Add(item);
                }
            }
            return coulist.Distinct().ToList();
        }

        /// <summary>
        /// Inserts a new component with a newly issued local id, filling any column not given in
        /// dic with the defaults loaded for cid, then tags it as added and registers it in the
        /// component list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SaveParametersAndTag(DBIndex acc, ParameterArray dic, long cid, string name)
        {
            var mid = AddMaterialID.GetAddID(acc.ID, ELocalMateriayType.ComponentIdea);
            var paras = ComponentChainQueries.LoadInsertParameters(acc, cid, mid);
            var paraList = dic.ToArray().ToList();
            // Values in dic win over the loaded defaults; a default is added only when its column
            // name is missing.
            foreach (var para in paras)
            {
                if (paraList.Find(p => p.Column.Name == para.Column.Name) == null)
                {
                    paraList.Add(para);
                }
            }
            (Data.V3.HuiChuan.ComponentLongLabelChainEditor.Insert(paraList.ToArray())).ExecuteNonQuery(acc);
            BTag.InsertTag(acc, mid, 0, 0, ETagType.Add, ELocalMateriayType.ComponentLongLabelChain, name, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(acc, mid, 105019);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Command BuildSelectCommand(List<long> queryIds, params Column[] aColumn)
        {
            List<SqlColumn> selList = new List<SqlColumn>();
            foreach (var item in aColumn)
            {
                selList.Add(item);
            }
            selList.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID);
            selList.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.LocalStatus);
            selList.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.EditorTag);
            var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(selList.ToArray());
            if (queryIds != null && queryIds.Count > 0)
            {
                cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == queryIds.ToArray();
            }
            return cmd;
        }
    }
}

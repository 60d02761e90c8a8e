using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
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

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    // The entry points the 033 long-chain screen calls (Restore, Copy, Paste, Delete, DeleteReAdd, WordEdit*, UrlEdit,
    // UpdataEditor; UpdateBindType stands in .BindType), moved word for word from BComponentLongChain.cs (out: its field
    // initialisers name another version's columns) and .PasteSelect (out: another version's API); those of .cs start the
    // family's .CopyWorkers/.ChangeWorker workers per chunk. .EditsById (another version's by-id API that nothing calls) stays out.
    public partial class BComponentLongChain
    {
        // The column lists and the display/export maps, filled by the .Columns static constructor (.cs's initialisers are
        // another version's).
        private static List<SqlColumn> SelectColumns;
        private static List<SqlColumn> ReportColumns;
        private static List<SqlColumn> ColumnCache;
        public static List<SqlColumn> mCopyColumn;
        private static List<SqlColumn> DefaultColumns;
        public static readonly Dictionary<string, SqlColumn> DisplayColumn;
        public static List<SqlColumn> ColumnsReportDetails;
        public static readonly Dictionary<string, SqlColumn> ExportColumn;


        /// <summary>
        /// Lock keys for the batch operations, shared by all calls in this process.
        /// </summary>
        private static string ReplaceLockKey;
        private static string MarkerText;
        private static string DeleteLockKey;
        private static string ReAddLockKey;
        private static string WordEditLockKey;
        private static string WordDeleteLockKey;
        private static string WordReplaceLockKey;
        // CopyProgressLock: Copy's progress lock, which .Columns leaves unset (a null lock throws); the value is a choice.
        private static string CopyProgressLock = "CopyProgressLock";

        #region 刷新

        /// <summary>
        /// 刷新
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            BatchProgressState state = new BatchProgressState();
            state.aProgress = aProgress;
            state._SuccessCount = 0;
            try
            {
                // A request that is already cancelled does no work and returns 0.
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return state._SuccessCount;
                }
                state._Index = DBKeyHelper.GetDBIndex(acc);
                // Ids are split into groups of AppConfig.TaskCount, and each group runs in
                // parallel on the account's DB index. The returned count is whatever the batches
                // added before finishing or failing.
                var clist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(clist, state.ApplyComponentChanges);
                return state._SuccessCount;
            }
            catch (Exception ex)
            {
                // A failure in any parallel group surfaces here as an AggregateException. The
                // count reached so far is still returned.
                AppLogger.Logger.Error("刷新推广组失败：", ex);
                return state._SuccessCount;
            }
        }
        #endregion

        #region 新增


        #endregion

        #region 复制粘贴

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder copyContent = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return copyContent;
                }
                DBIndex aDBIndex = DBKeyHelper.GetDBIndex(acc);

                // Rows come back in reader order, not in the order of list. Ids that are not found
                // produce no line.
                Command aSelectCommand = HuiChuan.ComponentLongChainEditor.Select(mCopyColumn.ToArray());
                aSelectCommand.WhereBuilder = HuiChuan.ComponentLongChainEditor.ComponentID == list.ToArray();
                DataReader aDataReader = aSelectCommand.ExecuteDataReader(aDBIndex);
                var aAccount = AppConfig.AccountList.Find(u => u.AccId == acc);

                string accountName = null;
                // An account id missing from AppConfig.AccountList leaves the name null. The row
                // then starts with an empty field.
                if (aAccount != null)
                {
                    accountName = aAccount.AName;
                }

                int successCount = 0;
                foreach (var item in aDataReader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return copyContent;
                        }
                        Interlocked.Increment(ref successCount);
                        // Progress is pushed in chunks of LargeTaskCount rows rather than per row.
                        // The running value is read back from aProgress, so it keeps adding on
                        // across calls. Any remainder smaller than the chunk is never reported.
                        // For example, with a chunk of 100 and 250 rows, the bar advances by 200.
                        if (successCount >= AppConfig.LargeTaskCount)
                        {
                            lock (CopyProgressLock)
                            {
                                int key = MyConvert.ToInt(aProgress.Value, 0);
                                key += successCount;
                                aProgress.SetValue(key);
                                successCount = 0;
                            }
                        }
                    }
                    // Each record starts on a new line, so the text begins with an empty line.
                    // Each record is the account name followed by the mCopyColumn values, and
                    // every field, including the last, ends with a tab.
                    copyContent.AppendLine();
                    copyContent.Append(accountName);
                    copyContent.Append(CommonString.TabSeparator);
                    foreach (var item2 in mCopyColumn)
                    {
                        copyContent.Append(GetColumnValueText(item2, item));
                        copyContent.Append(CommonString.TabSeparator);
                    }
                }
                return copyContent;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制长链失败：", ex);
                return copyContent;
            }
        }

        /// <summary>
        /// 获取string
        /// </summary>
        /// <param name="aSqlColumn"></param>
        /// <param name="aDataReaderItem"></param>
        /// <returns></returns>
        private static string GetColumnValueText(SqlColumn aSqlColumn, DataReaderItem aDataReaderItem)
        {
            // Only columns that need a display form are special-cased. Any column whose reader
            // value is null would throw in the default ToString, and Copy would then return only
            // the text built so far.
            switch (aSqlColumn.Name)
            {
                case "bidwordid":
                    {
                        // The value is stored as text and parsed as a double. An unparsable value
                        // becomes 0, which the "#" format renders as an empty string. The value -1
                        // is kept literally, because "#" would format it as "-1" anyway but this
                        // makes the sentinel explicit.
                        var result = MyConvert.ToDouble((string)aDataReaderItem[aSqlColumn.Name], 0.0);
                        if (result == -1)
                        {
                            return "-1";
                        }
                        return result.ToString("#");
                    }
                case "PauseDesc":
                    {
                        return CommonTypeManager.GetPauseDesc(aDataReaderItem[aSqlColumn.Name]);
                    }
                case "flag":
                    {
                        // Unknown flag values fall back to the same text as "0". The leading
                        // spaces in these strings are part of the output.
                        switch (aDataReaderItem[aSqlColumn.Name].ToString())
                        {
                            case "0":
                                {
                                    return " 待审中";
                                }
                            case "1":
                                {
                                    return "  已通过";
                                }
                            case "2":
                                {
                                    return "  未通过";
                                }
                            default:
                                {
                                    return " 待审中";
                                }
                        }
                    }
                case "AreaFlag":
                    {
                        // AreaFlag is shown through the finance-state description, matching its
                        // "账面状态" header in ExportColumn.
                        GetCommonType.GetFinanceStateDesc(aDataReaderItem[aSqlColumn.Name], out string financeState);
                        return financeState;
                    }
                default:
                    {
                        return aDataReaderItem[aSqlColumn.Name].ToString();
                    }
            }

        }
        #endregion

        #region 粘贴

        /// <summary>
        /// 粘贴
        /// </summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        {
                            CopyComponents(aTargetAccount, indexs, progress);
                            break;
                        }
                    case CopyCutPasteType.Cut:
                        {
                            CutComponents(aTargetAccount, indexs, progress);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴长链异常: ", ex);
            }
        }


        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void CopyComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            CopyToTargetContext context = new CopyToTargetContext();
            context.aTargetAccount = aTargetAccount;
            context.aProgress = aProgress;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAccount);
                context._SelectCommand = HuiChuan.ComponentLongChainEditor.Select(SelectColumns.ToArray());
                // Source accounts are handled one after another. Only the id chunks inside one
                // account run in parallel, each chunk on the source account's own DB index.
                foreach (var aAccountId in indexs.Keys)
                {
                    ComponentCopyBatch batch = new ComponentCopyBatch();
                    batch.Target = context;
                    batch._SourceIndex = DBKeyHelper.GetDBIndex(aAccountId);
                    var listIn = ListSplitHelper<long>.SplitByCount(indexs[aAccountId], AppConfig.TaskCount);
                    batch.keyValuePairs = new Dictionary<SqlColumn, object>();
                    // Copies within the same account keep their bindings. Copies into another
                    // account are re-bound to the target account at account level.
                    if (aAccountId != batch.Target.aTargetAccount)
                    {
                        batch.keyValuePairs[HuiChuan.ComponentLongChainEditor.ComponentBindings] = batch.Target.aTargetAccount;
                        batch.keyValuePairs[HuiChuan.ComponentLongChainEditor.ComponentLevel] = EComponentBindLevel.Account;
                    }
                    Parallel.ForEach(listIn, batch.CopyComponents);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链复制异常:", ex);
            }
        }

        /// <summary>
        /// 剪切黏贴
        /// </summary>
        /// <param name="aTargetAccount"></param>
        /// <param name="indexs"></param>
        /// <param name="aProgress"></param>
        private static void CutComponents(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress aProgress)
        {
            CutContext context = new CutContext();
            context.aProgress = aProgress;
            context.aTargetAccount = aTargetAccount;
            try
            {
                context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAccount);
                context._SelectCommand = HuiChuan.ComponentLongChainEditor.Select(SelectColumns.ToArray());
                foreach (var aAccountId in indexs.Keys)
                {
                    CutSourceContext source = new CutSourceContext();
                    source.Batch = context;
                    // Cancellation is checked between source accounts. Chunks already started for
                    // the current account are not stopped from here.
                    if (source.Batch.aProgress != null && source.Batch.aProgress.IsCancel)
                    {
                        // Returning here leaves earlier accounts already moved. Cut does not roll
                        // back.
                        return;
                    }
                    source._SourceIndex = DBKeyHelper.GetDBIndex(aAccountId);

                    var listIn = ListSplitHelper<long>.SplitByCount(indexs[aAccountId], AppConfig.TaskCount);
                    Parallel.ForEach(listIn, source.MoveComponents);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链剪切异常", ex);
            }
        }

        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteComponentBatch batch = new DeleteComponentBatch();
            batch.aProgress = aProgress;
            batch.list = list;
            batch._Count = 0;
            try
            {
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return 0;
                }
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                var ListIn = ListSplitHelper<long>.SplitByCount(batch.list, AppConfig.TaskCount);
                // All delete batches share this fixed lock key, so concurrent deletes serialize on
                // the same critical section inside DeleteComponents.
                batch._Lock = "Flood_WordEdit_DeleteLongChain";
                Parallel.ForEach(ListIn, batch.DeleteComponents);
                // A cancel observed after the parallel run reports 0, even though some chunks may
                // already have deleted rows.
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return 0;
                }
                return batch._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除失败：", ex);
                return batch._Count;
            }
        }

        /// <summary>
        /// 删除后重新添加
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            AddComponentBatch batch = new AddComponentBatch();
            batch.aProgress = aProgress;
            batch.AccountId = acc;
            batch._SuccessCount = 0;
            try
            {
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return 0;
                }
                var listIn = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                Parallel.ForEach(listIn, batch.AddComponents);
                // A cancel reports 0 and skips SetUUID, so the account's id seed is not advanced
                // for rows that may already have been re-added.
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return 0;
                }
                // The id seed is advanced once, after all chunks, so the parallel chunks do not
                // race on it.
                AddMaterialID.SetUUID(batch.AccountId);
                return batch._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链重新添加失败：", ex);
                return batch._SuccessCount;
            }
        }
        #endregion

        #region 批量编辑

        /// <summary>
        /// 批量编辑
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            UpdateComponentBatch batch = new UpdateComponentBatch();
            batch.aProgress = aProgress;
            batch.AccountId = acc;
            try
            {
                // If aEditMode is not a WordCommonEditModel, the cast yields null and the next
                // dereference throws. That is only logged, and no rows change.
                batch.wordCommonEditModel = aEditMode as WordCommonEditModel;

                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return;
                }
                // Duplicate columns are removed so that no column is edited twice in one row
                // update.
                batch._Columns = DistinctColumns(batch.wordCommonEditModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(batch.AccountId);
                var listIn = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // Parallelism is capped at 4 for batch edits, unlike refresh, copy and delete,
                // which use the default.
                Parallel.ForEach(listIn, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.UpdateComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("搜索词-批量编辑编辑异常：", ex);
            }
        }

        /// <summary>
        /// 批量编辑
        /// </summary>
        private static bool ApplyWordCommonEdit(long acc, string ailLocal, DataReaderItem aDataReaderItem,
            WordCommonEditModel aWordCommonEditModel, ref ParameterArray aParameterArray)
        {
            bool successCount = true;
            try
            {
                // ailLocal is the row's stored LocalStatus JSON. Each validated column replaces
                // its own entry, matched by column name, and the other entries are kept as they
                // were.
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(ailLocal);
                bool isReadyToUpdate = false;
                for (int i = 0; i < aWordCommonEditModel.Columns.Count; i++)
                {
                    var aColumn = aWordCommonEditModel.Columns[i].Column;
                    string columnName = aColumn.Name;
                    string lowerName = columnName.ToLower();
                    // The cast assumes every editable column reads back as a string. A non-string
                    // value throws, which the catch turns into false for the whole row.
                    var finalValue = (string)aDataReaderItem[columnName];

                    // With IsSkipNull set, empty or null cells are left untouched instead of being
                    // edited.
                    if (aWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(finalValue))
                    {
                        continue;
                    }

                    // Three column names, looked up from string resources, go through the
                    // HTTP-based edit helper. Every other column goes through the local helper
                    // below. The names are compared in lower case, so the resources must hold
                    // lower-case text for a match to happen.
                    if (lowerName == StringResources.StringLookup.GetMessage(3716)
                        || lowerName == StringResources.StringLookup.GetMessage(6238)
                        || lowerName == StringResources.StringLookup.GetMessage(6418))
                    {
                        var editResult = WordEditHelper.WordEditCommonHttp(finalValue, aWordCommonEditModel.CommonString);
                        if (editResult.Result)
                        {
                            aParameterArray.Add(aColumn, editResult.NewValue);
                            localStatusModels = ValidCommon.GetLocalStatusModel
                                (ComponentLongChainValid.ValidColumn(aColumn, editResult.NewValue, null),
                                    localStatusModels, columnName);
                            // isReadyToUpdate turns true as soon as any column receives a new
                            // value, and stays true after that. The local status is then rewritten
                            // once, after the loop, and covers every column that changed.
                            isReadyToUpdate |= successCount;
                        }
                    }
                    else if (WordEditHelper.WordEditCommon(finalValue, aWordCommonEditModel.CommonString).Result)
                    {
                        // On the local path the column is set to the whole CommonString, not to a
                        // value computed from finalValue. The helper's Result only decides whether
                        // that write happens.
                        aParameterArray.Add(aColumn,
                            aWordCommonEditModel.CommonString);
                        localStatusModels = ValidCommon.GetLocalStatusModel
                            (ComponentLongChainValid
                                .ValidColumn(aColumn,
                                    aWordCommonEditModel
                                        .CommonString, null), localStatusModels, columnName);
                        isReadyToUpdate |= successCount;
                    }
                }
                // When nothing changed, no LocalStatus parameter is added and false is returned,
                // so the caller can skip the update for this row.
                if (!isReadyToUpdate)
                {
                    return isReadyToUpdate;
                }
                var newlocal = MyJson.SerializeObject(localStatusModels);
                aParameterArray.Add(HuiChuan.ComponentLongChainEditor.LocalStatus, newlocal);

                return isReadyToUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("搜索词-批量编辑发生错误：", ex);
                return false;
            }
        }


        /// <summary>
        /// 批量编辑-删除
        /// </summary>
        public static void WordEditDelete(Progress aProgress, Int64 acc,
            List<Int64> Ids, Object aEditMode)
        {
            ComponentDeleteBatch batch = new ComponentDeleteBatch();
            batch.aProgress = aProgress;
            batch.Ids = Ids;
            try
            {
                // A mode of the wrong type ends up logged here in the same way, with nothing
                // cleared.
                batch.wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return;
                }
                batch._Columns = DistinctColumns(batch.wordDeleteEditModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(acc);
                var listIn = ListSplitHelper<long>.SplitByCount(batch.Ids, AppConfig.TaskCount);

                Parallel.ForEach(listIn, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.ApplyDeleteBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链-批量编辑编辑-删除异常：", ex);
            }
        }

        /// <summary>
        /// 批量编辑-删除
        /// </summary>
        private static Boolean ApplyWordDeleteEdit(String aill, DataReaderItem aDataReaderItem,
            WordDeleteEditModel aWordDeleteEditModel, ref ParameterArray aParameterArray)
        {
            bool flag = true;
            try
            {
                List<LocalStatusModel> localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(aill);

                bool isReadyToUpdate = false;
                for (int i = 0; i < aWordDeleteEditModel.Columns.Count; i++)
                {
                    var aColumn = aWordDeleteEditModel.Columns[i].Column;
                    string columnName = aColumn.Name;
                    var finalValue = (string)aDataReaderItem[columnName];

                    // Empty cells are always skipped here, since clearing them would change
                    // nothing. So a row whose chosen columns are all empty returns false and is
                    // not updated.
                    if (String.IsNullOrEmpty(finalValue))
                    {
                        continue;
                    }

                    // Clearing writes an empty string, not a database null. The cleared value is
                    // revalidated, so required-field errors show up in the local status.
                    aParameterArray.Add(aColumn, "");
                    localStatusModels = ValidCommon.GetLocalStatusModel
                        (ComponentLongChainValid.ValidColumn(aColumn, "", null),
                    localStatusModels, columnName);
                    isReadyToUpdate |= flag;

                }
                if (!isReadyToUpdate)
                {
                    return isReadyToUpdate;
                }

                //    更新本地状态
                var newlocal = MyJson.SerializeObject(localStatusModels);
                aParameterArray.Add(HuiChuan.ComponentLongChainEditor.LocalStatus, newlocal);

                return isReadyToUpdate;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长链-批量编辑-删除发生错误：", ex);
                return false;
            }
        }

        /// <summary>
        /// 批量编辑-替换
        /// </summary>
        public static void WordEditReplace(Progress aProgress, Int64 acc,
            List<Int64> Ids, Object aEditMode)
        {
            ComponentReplaceBatch batch = new ComponentReplaceBatch();
            batch.aProgress = aProgress;
            batch.Seed = acc;
            batch.Ids = Ids;
            try
            {
                // A mode of the wrong type is only logged, and no replacement happens.
                batch.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (batch.aProgress != null && batch.aProgress.IsCancel)
                {
                    return;
                }

                batch._Columns = DistinctColumns(batch.wordReplaceEditModel.Columns);
                // The find pattern is built once and shared by all parallel batches. Replace
                // options in ROpt decide how FindString is matched.
                batch._Regex = WordEditHelper.GetWordEditRegex(batch.wordReplaceEditModel.FindString,
                   batch.wordReplaceEditModel.ROpt);
                batch._Index = DBKeyHelper.GetDBIndex(batch.Seed);
                var listIn = ListSplitHelper<long>.SplitByCount(batch.Ids, AppConfig.TaskCount);
                Parallel.ForEach(listIn, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, batch.ApplyReplaceBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("搜索词-批量编辑编辑-替换异常：", ex);
            }
        }

        #endregion

        // Moved word for word from BComponentLongChain.PasteSelect.cs (out).
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyWordReplace(long acc, string accType, DataReaderItem item, WordReplaceEditModel aEditMode, Regex reg, ref ParameterArray paras)
		{
			bool flag = true;
			try
			{
				string text = null;
				// accType holds the row's LocalStatus JSON, not an account type. It is parsed
				// once, and each column changed below updates its entry.
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(accType);
				bool result = false;
				for (int num = 0; num < aEditMode.Columns.Count; num++)
				{
					Column column = aEditMode.Columns[num].Column;
					string name = column.Name;
					WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)item[name], aEditMode.ReplaceString, reg);
					if (wordEditResult.Result)
					{
						string newValue = wordEditResult.NewValue;
						paras.Add(column, newValue);
						list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column, newValue), list, name);
						// flag is never changed from true, so this only ever sets result to true
						// once some column was replaced.
						result |= flag;
					}
				}
				// When nothing changed, nothing was added to paras and false is returned. The
				// caller then skips the UPDATE and the reused paras stays empty for the next row.
				if (!result)
				{
					return result;
				}
				// LocalStatus is written only after all columns are processed, so it holds every
				// column's validation result from this edit in one value.
				text = MyJson.SerializeObject(list);
				paras.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus, text);
				return result;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), e);
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			try
			{
				WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				List<SqlColumn> columns = DistinctColumns(wordInsertEditModel.Columns);
				DBIndex index = DBKeyHelper.GetDBIndex(acc);
				// Ids are cut into chunks of AppConfig.TaskCount. Each chunk is one SELECT and
				// runs on its own task, with at most 4 chunks at once. Each task builds its own
				// paras, so no parameter list is shared between threads.
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions
				{
					MaxDegreeOfParallelism = 4
				}, delegate (List<long> _IDS)
				{
					ParameterArray paras = new ParameterArray();
					// paras is reused for every row in this chunk. It must be empty before the
					// first row and is cleared after each UPDATE so values never carry over to the
					// next record.
					paras.Clear();
					List<SqlColumn> selectColumns = new List<SqlColumn>(columns);
					// LocalStatus is read with the edited columns because the apply step merges
					// new validation results into the existing status rather than replacing it.
					selectColumns.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus);
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(selectColumns.ToArray());
					command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == _IDS.ToArray());
					DataReader dataReader = command.ExecuteDataReader(index);
					if (dataReader == null)
					{
						return;
					}
					foreach (DataReaderItem row in dataReader.Read())
					{
						// Cancel ends only this chunk's loop. Other chunks stop at their next row
						// check, so rows already updated stay written.
						if (aProgress != null && aProgress.IsCancel)
						{
							break;
						}
						// Appending "" turns a null LocalStatus cell into an empty string before
						// it is parsed. UrlEdit passes the value with "as string", so there a null
						// cell arrives as null.
						if (!ApplyWordInsert(acc, row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus] + "", row, wordInsertEditModel, ref paras))
						{
							continue;
						}
						Command update = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Update(paras.ToArray());
						update.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID]);
						update.ExecuteNonQuery(index);
						paras.Clear();
					}
				});
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyWordInsert(long acc, string accType, DataReaderItem item, WordInsertEditModel aEditMode, ref ParameterArray paras)
		{
			try
			{
				string text = null;
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(accType);
				bool result = false;
				for (int num = 0; num < aEditMode.Columns.Count; num++)
				{
					Column column = aEditMode.Columns[num].Column;
					string text2 = column.Name;
					// Only the column whose lower-cased name equals looked-up message 3716 gets
					// WordEditInsertHttp. Every other column gets the plain WordEditInsert.
					if (text2.ToLower() == StringResources.StringLookup.GetMessage(3716))
					{
						// With IsSkipNull set, null or empty cells are left untouched and not
						// validated. Without it, text is inserted into empty cells too.
						if (!aEditMode.IsSkipNull || !string.IsNullOrEmpty((string)item[text2]))
						{
							WordEditResult wordEditResult = WordEditHelper.WordEditInsertHttp((string)item[text2], aEditMode.InsertString, aEditMode.Post);
							if (wordEditResult.Result)
							{
								paras.Add(column, wordEditResult.NewValue);
								list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column, wordEditResult.NewValue), list, text2);
								result = true;
							}
						}
					}
					else if (!aEditMode.IsSkipNull || !string.IsNullOrEmpty((string)item[text2]))
					{
						WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)item[text2], aEditMode.InsertString, aEditMode.Post);
						if (wordEditResult.Result)
						{
							paras.Add(column, wordEditResult.NewValue);
							list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column, wordEditResult.NewValue), list, text2);
							result = true;
						}
					}
				}
				if (!result)
				{
					return result;
				}
				text = MyJson.SerializeObject(list);
				paras.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus, text);
				return result;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), e);
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
		{
			try
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				List<SqlColumn> columns = DistinctColumns(aModel.Columns);
				DBIndex index = DBKeyHelper.GetDBIndex(acc);
				// Splitting and the 4-way limit match WordEditInsert. Each chunk keeps its own
				// paras.
				List<List<long>> list = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				Parallel.ForEach(list, new ParallelOptions
				{
					MaxDegreeOfParallelism = 4
				}, delegate (List<long> _IDS)
				{
					ParameterArray paras = new ParameterArray();
					paras.Clear();
					List<SqlColumn> selectColumns = new List<SqlColumn>(columns);
					selectColumns.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus);
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(selectColumns.ToArray());
					command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == _IDS.ToArray());
					DataReader dataReader = command.ExecuteDataReader(index);
					if (dataReader == null)
					{
						return;
					}
					foreach (DataReaderItem row in dataReader.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							break;
						}
						if (!ApplyUrlEdit(acc, (string)row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus], row, aModel, ref paras))
						{
							continue;
						}
						Command update = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Update(paras.ToArray());
						update.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID]);
						update.ExecuteNonQuery(index);
						paras.Clear();
					}
				});
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyUrlEdit(long acc, string accType, DataReaderItem item, URLEditModel aModel, ref ParameterArray paras)
		{
			bool flag1 = true;
			try
			{
				bool flag = false;
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(accType);
				string text = null;
				foreach (SqlColumn column in aModel.Columns)
				{
					Column column1 = column.Column;
					string text2 = column1.Name;
					// The column matching message 4506 is edited with URLEdit. All other columns
					// go through URLEditHttp.
					if (text2.ToLower() == StringResources.StringLookup.GetMessage(4506))
					{
						if (!aModel.IsSkipNull || !string.IsNullOrEmpty((string)item[text2]))
						{
							URLEditResult uRLEditResult = URLEditHelper.URLEdit((string)item[text2], aModel);
							// A result equal to the current cell counts as no change. The column
							// is then not written and its status is not revalidated, so untouched
							// rows are not rewritten.
							if (!uRLEditResult.Result || uRLEditResult.NewValue.Equals((string)item[text2]))
							{
								continue;
							}
							// flag1 is always true, so this marks that at least one column
							// changed.
							flag |= flag1;
							paras.Add(column1, uRLEditResult.NewValue);
							list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column1, uRLEditResult.NewValue), list, text2);
						}
						continue;
					}
					if (!aModel.IsSkipNull || !string.IsNullOrEmpty((string)item[text2]))
					{
						URLEditResult uRLEditResult = URLEditHelper.URLEditHttp((string)item[text2], aModel);
						if (!uRLEditResult.Result || uRLEditResult.NewValue.Equals((string)item[text2]))
						{
							continue;
						}
						flag |= flag1;
						paras.Add(column1, uRLEditResult.NewValue);
						list = ValidCommon.GetLocalStatusModel(ComponentLongChainValid.ValidColumn(column1, uRLEditResult.NewValue), list, text2);
					}
				}
				// With no changed column, false is returned before LocalStatus is added, and the
				// caller does not issue an UPDATE.
				if (!flag)
				{
					bool result = flag;
					return result;
				}
				text = MyJson.SerializeObject(list);
				paras.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus, text);
				return flag;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), e);
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetParameterValueOrEmpty(string aAdId, ParameterArray paras)
		{
			string result = aAdId;
			// The value for ComponentName already in paras wins over aAdId. Only the first value
			// of that parameter is used.
			// The chain's name is its editor row's Text (ComponentList holds no name), as LongLabelChain reads its LongTitle.
			Parameter parameter = paras.ToArray().Find((Parameter _Par) => _Par.Name == Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Text.Name);
			if (parameter != null)
			{
				result = parameter.Values[0].ToString();
			}
			// Either of the two looked-up values is treated as no name and becomes an empty
			// string.
			if (result.Equals(StringResources.StringLookup.GetMessage(125974)) || result.Equals(StringResources.StringLookup.GetMessage(125986)))
			{
				result = string.Empty;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumn)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			// DefaultColumns always come first, so every select includes them even if the caller
			// lists none.
			list.AddRange(BComponentLongChain.DefaultColumns);
			using (List<SqlColumn>.Enumerator enumerator = aColumn.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SqlColumn item = enumerator.Current;
					// A requested column already present, including one of the defaults, is not
					// added twice.
					if (list.Find(_SQLCol => _SQLCol == item) == null)
					{
						list.Add(item);
					}
				}
			}
			return list.Distinct().ToList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SaveParameters(DBIndex aDBIndex, ParameterArray paras, long aLongChainId, string adtitle)
		{
			// A new local id is taken for the inserted record. The same id is used for the editor
			// row, its tag and its component-list row, so all three stay linked.
			long getAddID = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.ComponentIdea);
			Parameter[] insertObj = ComponentLongChainData.ComponentLongChainQueries.BuildComponentParametersById(aDBIndex, aLongChainId, getAddID);
			List<Parameter> list = paras.ToArray().ToList();
			Parameter[] array = insertObj;
			for (int i = 0; i < array.Length; i++)
			{
				Parameter para = array[i];
				// Parameters already in paras come first and are kept. A built default is appended
				// only when the same parameter is not already present.
				if (list.Find((Parameter p) => p == para) == null)
				{
					list.Add(para);
				}
			}
			// The editor row is inserted before the tag and list entries that refer to getAddID.
			Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Insert(list.ToArray()).ExecuteNonQuery(aDBIndex);
			BTag.InsertTag(aDBIndex, getAddID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentLongChain, adtitle, StringResources.StringLookup.GetMessage(25322));
			BComponentList.Insert(aDBIndex, getAddID, 102001);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
		{
			try
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return 0;
				}
				// All rows receive the same value, so validation runs once here and its result is
				// merged into each row's status.
				ValidResult valid = ComponentLongChainValid.ValidColumn(aColumn, aValue);
				DBIndex index = DBKeyHelper.GetDBIndex(accId);
				List<List<long>> list = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
				int _SuccessCount = 0;
				// No MaxDegreeOfParallelism is set here, unlike the edit methods, so the default
				// scheduler decides how many chunks run at once.
				Parallel.ForEach(list, delegate (List<long> _IDS)
				{
					ParameterArray paras = new ParameterArray();
					paras.Clear();
					Command command = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Select(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID, aColumn, Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus);
					command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == _IDS.ToArray());
					DataReader dataReader = command.ExecuteDataReader(index);
					if (dataReader == null)
					{
						return;
					}
					foreach (DataReaderItem row in dataReader.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							return;
						}
						// Unlike the find and replace edits, every row read is updated, even when
						// the cell already holds aValue.
						paras.Add(aColumn, aValue);
						List<LocalStatusModel> statusList = MyJson.Deserialize<List<LocalStatusModel>>((string)row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus]);
						statusList = ValidCommon.GetLocalStatusModel(valid, statusList, aColumn.Name);
						paras.Add(Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.LocalStatus, MyJson.SerializeObject(statusList));
						Command update = Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.Update(paras.ToArray());
						update.WhereBuilder = (Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID == row[Prilarix.Data.V3.HuiChuan.ComponentLongChainEditor.ComponentID]);
						update.ExecuteNonQuery(index);
						paras.Clear();
						Interlocked.Increment(ref _SuccessCount);
					}
				});
				// A cancel reports 0 even though rows updated before the cancel remain changed.
				if (aProgress != null && aProgress.IsCancel)
				{
					return 0;
				}
				return _SuccessCount;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), e);
				return 0;
			}
		}

        // The .CopyWorkers delete-edit batch's chunk step, which .cs's WordEditDelete starts and no part holds: the steps of .CopyWorkers's
        // UpdateComponentBatch with the cleared words of ApplyWordDeleteEdit.
        private sealed partial class ComponentDeleteBatch
        {
            internal void ApplyDeleteBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                foreach (var item in ComponentLongChainData.ComponentLongChainQueries.SelectComponents(_Index, _Columns.ToArray(),
                    HuiChuan.ComponentLongChainEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var parameters = new ParameterArray();
                    var _LocalStatus = (string)item[HuiChuan.ComponentLongChainEditor.LocalStatus];
                    if (!ApplyWordDeleteEdit(_LocalStatus, item, wordDeleteEditModel, ref parameters)) { continue; }
                    var _Local_DataContent = GetParameterValueOrEmpty(_LocalStatus, parameters);
                    if (wordDeleteEditModel.NeedBackup)
                    {
                        SaveParameters(_Index, parameters, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID], _Local_DataContent);
                        continue;
                    }
                    UpdateEditedRow(_Index, item, parameters, _Local_DataContent);
                }
                if (aProgress != null)
                lock (WordDeleteLockKey)
                {
                    int value = MyConvert.ToInt(aProgress.Value, 0);
                    value += list.Count;
                    aProgress.SetValue(value);
                }
            }
        }

        // The replace-edit batch .cs's WordEditReplace starts per chunk, which no part holds: the same steps with
        // .PasteSelect's ApplyWordReplace and the shared regex.
        private sealed class ComponentReplaceBatch
        {
            public Progress aProgress;
            public long Seed;
            public List<long> Ids;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public WordReplaceEditModel wordReplaceEditModel;
            public Regex _Regex;

            internal void ApplyReplaceBatch(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel) { return; }
                foreach (var item in ComponentLongChainData.ComponentLongChainQueries.SelectComponents(_Index, _Columns.ToArray(),
                    HuiChuan.ComponentLongChainEditor.ComponentID == list.ToArray()).Read())
                {
                    if (aProgress != null && aProgress.IsCancel) { return; }
                    var parameters = new ParameterArray();
                    var _LocalStatus = (string)item[HuiChuan.ComponentLongChainEditor.LocalStatus];
                    if (!ApplyWordReplace(Seed, _LocalStatus, item, wordReplaceEditModel, _Regex, ref parameters)) { continue; }
                    var _Local_DataContent = GetParameterValueOrEmpty(_LocalStatus, parameters);
                    if (wordReplaceEditModel.NeedBackup)
                    {
                        SaveParameters(_Index, parameters, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID], _Local_DataContent);
                        continue;
                    }
                    UpdateEditedRow(_Index, item, parameters, _Local_DataContent);
                }
                if (aProgress != null)
                lock (WordReplaceLockKey)
                {
                    int value = MyConvert.ToInt(aProgress.Value, 0);
                    value += list.Count;
                    aProgress.SetValue(value);
                }
            }
        }

        // The row update both batches end with, as .CopyWorkers's UpdateComponentBatch writes it: an untagged row becomes Update,
        // and its tag is inserted or amended.
        private static void UpdateEditedRow(DBIndex _Index, DataReaderItem item, ParameterArray parameters, string _Local_DataContent)
        {
            if ((int)item[HuiChuan.ComponentLongChainEditor.EditorTag] == 0)
            {
                parameters.Add(HuiChuan.ComponentLongChainEditor.EditorTag, (int)ETagType.Update);
            }
            ComponentLongChainData.ComponentLongChainQueries.UpdateComponents(_Index, HuiChuan.ComponentLongChainEditor.ComponentID == (string)item[HuiChuan.ComponentLongChainEditor.ComponentID], parameters);
            if (IsEditorTagZero(_Index, item))
            {
                BTag.InsertTag(_Index, ComponentLongChainData.ComponentLongChainQueries.BuildTagParametersById(
                    (long)item[HuiChuan.ComponentLongChainEditor.ComponentID], ETagType.Update, _Local_DataContent));
            }
            else
            {
                BTag.UpdateTag(_Index, (long)item[HuiChuan.ComponentLongChainEditor.ComponentID],
                    ELocalMateriayType.ComponentLongChain, (int)item[HuiChuan.ComponentLongChainEditor.EditorTag],
                    _Local_DataContent, (long)item[HuiChuan.ComponentLongChainEditor.Repeat]);
            }
        }
    }
}

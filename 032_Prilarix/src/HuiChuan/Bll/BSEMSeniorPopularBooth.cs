/*
 * Runs batch operations on booth-style idea records for one account: adding ideas under plans and
 * units, reading a value or a row, copying rows as tab-separated text, deleting, deleting and
 * re-adding, moving a plan's ideas, single-column updates, and word and URL edits. Every operation
 * first gets the database index from the account id through DBKeyHelper.GetDBIndex. Bulk writes
 * collect Command objects and flush them through BCommandHelper once the list passes
 * AppConfig.LargeTaskCount, then flush the rest. Id-list operations split ids into chunks of
 * AppConfig.TaskCount and run a state object's per-chunk method in Parallel.ForEach.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;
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
using QuaveNor.Ellanix;

// ReSharper disable PossibleInvalidOperationException

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorPopularBooth
    {
        /// <summary>
        /// Columns that Copy both selects and writes out, in this order; it must be set before Copy
        /// runs, or the exception is caught and Copy returns whatever text was built so far.
        /// </summary>
        public static List<SqlColumn> mCopyColumn;
        private static List<SqlColumn> SearchColumns;
        private static string ExCommandTitle, CopyProgressText, DefaultTitle, DefaultCaption;
        /// <summary>
        /// BoothColumns plus CommonColumns form the column set read when ideas are re-added;
        /// CommonColumns is also appended to the delete column set.
        /// </summary>
        private static List<SqlColumn> BoothColumns, IdeaListColumns, CommonColumns;
        private static string DefaultMessage, IdeaIdCaption, DefaultSeparator;
        private static SqlColumn[] DefaultColumns;

        public static readonly Dictionary<string, Data.V3.SqlColumn> DisplayColumn;

        public static List<SqlColumn> ColumnsReportDetails;

        public static readonly Dictionary<string, Data.V3.SqlColumn> ExportColumn;

          #region 增加 
        #region add
        
        /// <summary>
        /// Creates one new idea for every unit id listed under every plan key in aParent, all
        /// sharing the same column values from aColumnDic. Returns true only when the summed
        /// IdeaAdd results equal the number of ideas attempted. For example, three units whose
        /// results are 1, 1 and 0 give 2 against 3, so the result is false. Any exception is logged
        /// and yields false, but batches already flushed stay written.
        /// </summary>
        public static bool AddNew
        (
            long AccId
            , Dictionary<long, List<long>> aParent
            , Dictionary<SqlColumn, object> aColumnDic
            , Prilarix.Common.Progress _Progress
        )
        {
            
            try
            {
                var succCount = 0;
                // Validation runs once, and its status is stamped on every inserted row rather
                // than checked per unit.
                var local_status = SEMSeniorPopularBoothValid.ValidColumns(aColumnDic, AccId);
                var index = DBKeyHelper.GetDBIndex(AccId);

                var count = 0;
                // The column parameters are built once and then copied for each unit, so no unit's
                // id or tag parameters leak into another unit's insert.
                var parameterArray = BuildParameters(aColumnDic);

                var command = new List<Data.V3.Command>();
                foreach (var planid in aParent.Keys)
                {
                    foreach (var unitid in aParent[planid])
                    {
                        // Each unit receives its own newly allocated idea id for this account.
                        var ideaid = AddMaterialID.GetAddID(AccId,ELocalMateriayType.Idea);

                        var ps = new List<Parameter>();
                        foreach (var p in parameterArray.ToArray())
                        {
                            ps.Add(p);
                        }
                        // If aColumnDic produces no parameters, nothing is inserted and count
                        // stays 0, so the method still returns true (0 == 0).
                        if (ps != null && ps.Count > 0)
                        {
                            // These four parameters are added after the shared ones and mark the
                            // row as a new editor entry with the fixed state value and the
                            // validated status.
                            ps.Add(HuiChuan.SEMSeniorPopularBoothEditor.IdeaId == ideaid);
                            ps.Add(HuiChuan.SEMSeniorPopularBoothEditor.EditorTag == (short)ETagType.New);
                            ps.Add(HuiChuan.SEMSeniorPopularBoothEditor.State == 8);
                            ps.Add(HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus == local_status);

                            var cmd = HuiChuan.SEMSeniorPopularBoothEditor.Insert(ps.ToArray());

                            // The title passed to IdeaAdd comes from the aColumnDic entry whose
                            // column name matches the editor Title column. It stays empty when
                            // there is none, and a null value there throws from ToString.
                            var title = "";
                            bool find_Title = false, find_ProceEng= false;
                            foreach (var val in aColumnDic)
                            {
                                if (val.Key.Column.Name == HuiChuan.SEMSeniorPopularBoothEditor.Title.Name)
                                {
                                    title = val.Value.ToString();
                                    find_Title = true;
                                }
                              
                                if (find_Title && find_ProceEng)
                                {
                                    break;
                                }
                            }
                          
                            var item= BCommandHelper.IdeaAdd(command, ideaid, planid, unitid, ETemplateType.SEMSeniorPopularBooth,
                                title, local_status, cmd, IdeaBoothQueries.CreateTagInsertForGroup);

                            // Flushes the pending batch once it exceeds AppConfig.LargeTaskCount
                            // and passes a third of its size as the progress amount. Clearing the
                            // list afterwards keeps commands from running twice.
                            if (command.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(index, command, _Progress, ExCommandTitle,
                                    command.Count / 3);
                                command.Clear();
                            }
                            succCount += item;
                            count++;
                        }
                    }
                }

                // Runs whatever is left after the loops. This call is reached even when the list
                // is empty.
                BCommandHelper.ExCommand(index, command, _Progress, ExCommandTitle, command.Count / 3);

                return succCount == count;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(nameof(AddNew), e);
                return false;
            }
        }

        /// <summary>
        /// Turns each column/value pair into parameters by letting BTag.GetParameter append to the
        /// same ParameterArray passed by ref.
        /// </summary>
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumDic)
        {
            var parameterArray = new ParameterArray();
            foreach (var data in aColumDic)
            {
                BTag.GetParameter(data.Key.Column, data.Value, ref parameterArray, false);
            }
            return parameterArray;
        }


        #endregion

        /// <summary>
        /// 获取某值 by Id与标志
        /// </summary>
        /// <returns></returns>
        public static object GetSEMSeniorPopularBooth(int plat, long accId, long SEMSeniorPopularBoothId, SqlColumn column)
        {
            // An account id of 0 returns null before any query runs.
            if (accId == 0)
            {
                return null;
            }

            // Reads from the SEMSeniorPopularBooth table, not the editor table that
            // GetSelectedItem reads, and uses the requested column as a scalar for the given idea
            // id.
            var aIndex = DBKeyHelper.GetDBIndex(accId);
            var select = HuiChuan.SEMSeniorPopularBooth.Select(column);
            select.WhereBuilder = HuiChuan.SEMSeniorPopularBooth.IdeaId == SEMSeniorPopularBoothId;

            var value = select.ExecuteScalar(aIndex);
            // A missing row and a database NULL both come back as null, so callers need only one
            // check.
            if (value == null || Convert.IsDBNull(value))
            {
                return null;
            }
            return value;
        }
        /// <summary>
        /// 获取一行数据
        /// </summary>
        /// <returns></returns>
        public static Data.V3.DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            // Reads the whole editor row for the idea id and returns the first row, or null when
            // the reader yields nothing.
            var index = DBKeyHelper.GetDBIndex(aAccId);
            var sql = HuiChuan.SEMSeniorPopularBoothEditor.Select();
            sql.WhereBuilder = HuiChuan.SEMSeniorPopularBoothEditor.IdeaId == aId;
            var item = sql.ExecuteDataReader(index).Read();

            if (item != null)
            {
                var rows = item.ToList();
                if (rows.Count > 0)
                {
                    return rows.First();
                }
            }

            return null;
        }

        #region 批量操作

        #region 复制

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            // The AccountFilter serves two purposes: its AccountId picks the database index, and
            // its MatchesAccount finds the account name that starts every copied line.
            var filter = new AccountFilter();
            filter.AccountId = acc;
            var CopyStr = new StringBuilder();
            try
            {
                // A cancel before the query returns the empty builder. A cancel during the row
                // loop returns null instead, so callers must handle both.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return CopyStr;
                }

                var index = DBKeyHelper.GetDBIndex(filter.AccountId);
                var command = HuiChuan.SEMSeniorPopularBoothEditor.Select(mCopyColumn.ToArray());
                // The id list is compared as an array, so every selected id is fetched in one
                // query.
                command.WhereBuilder = HuiChuan.SEMSeniorPopularBoothEditor.IdeaId == list.ToArray();
                var items = command.ExecuteDataReader(index);

                // If no account matches, accuser is null and StringBuilder.Append adds nothing, so
                // each line then starts with the tab.
                var accuser = AppConfig.AccountList.Find(filter.MatchesAccount)?.AName;

                foreach (var item in items.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }

                    // Reports one unit of progress for each row read.
                    BCommandHelper.ReportProgress(aProgress, 1, CopyProgressText);

                    // Each row begins with a line break, so the text starts with an empty line.
                    // Every value, the last one included, is followed by a tab.
                    CopyStr.AppendLine();
                    CopyStr.Append(accuser);
                    CopyStr.Append("\t");

                    foreach (var column in mCopyColumn)
                    {
                        CopyStr.Append(FormatColumnValue(column, item));
                        CopyStr.Append("\t");
                    }
                }

                return CopyStr;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("批量复制对象出错", e);
                return CopyStr;
            }
        }

        /// <summary>
        /// The state column, matched case-insensitively by name, is rendered through
        /// CommonTypeManager.GetPauseDesc. Every other column uses the value's ToString, which
        /// throws if the reader returns null for it.
        /// </summary>
        private static string FormatColumnValue(SqlColumn column, DataReaderItem item)
        {
            if (column.Name.ToLower() == "state")
            {
                return CommonTypeManager.GetPauseDesc(item[column.Name]);
            }
            return item[column.Name].ToString();
        }

        #endregion

        #region 删除


        /// <summary>
        /// 删除
        /// </summary>
        /// <returns> 返回值： 成功删除的数量 </returns>
        public static int DeleteSEMSeniorPopularBooth(long acc, List<long> list, Prilarix.Common.Progress aProgress=null)
        {
            // The DeleteState instance carries the progress, database index, column set and
            // running count for every parallel chunk, so _Count holds the total once ForEach
            // returns.
            var state = new DeleteState();
            state.aProgress = aProgress;
            state._Count = 0;
            try
            {
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return state._Count;
                }

                state._Index = DBKeyHelper.GetDBIndex(acc);

                // Columns read for each idea before deleting it: the editor tag, id, local status
                // and repeat tag, plus the shared CommonColumns.
                state._NeedColumn = new List<SqlColumn>
                {
                    HuiChuan.SEMSeniorPopularBoothEditor.EditorTag,
                    HuiChuan.SEMSeniorPopularBoothEditor.IdeaId,
                    HuiChuan.SEMSeniorPopularBoothEditor.LocalStatus,
                    HuiChuan.SEMSeniorPopularBoothEditor.RepeatTag,
                };
                state._NeedColumn.AddRange(CommonColumns);

                // Ids are split into chunks of AppConfig.TaskCount, and each chunk goes to
                // state.ApplyTagChanges on the thread pool.
                Parallel.ForEach(Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(list, AppConfig.TaskCount), state.ApplyTagChanges);

                return state._Count;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(nameof(DeleteSEMSeniorPopularBooth), e);
                // After an exception, the count reached so far is still returned.
                return state._Count;
            }
        }

        /// <summary>
        /// 删除并添加
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static int DeleteReAddSEMSeniorPopularBooth(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            // Works like DeleteSEMSeniorPopularBooth, but each chunk goes to state.CopyIdeas with
            // the booth and common columns, and the result is _SuccessCount.
            var state = new DeleteReAddState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            state._SuccessCount = 0;
            try
            {
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return state._SuccessCount;
                }
                var splitlist = Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(list, AppConfig.TaskCount);

                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);
                state._NeedColumns = new List<SqlColumn>();
                state._NeedColumns.AddRange(BoothColumns);
                state._NeedColumns.AddRange(CommonColumns);

                Parallel.ForEach(splitlist, state.CopyIdeas);

                return state._SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(nameof(DeleteReAddSEMSeniorPopularBooth), e);
                return state._SuccessCount;
            }
        }

        #region 删除 + 重新添加
        /// <summary>
        /// 按计划重新添加后删除原数据
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="aPlanId"></param>
        /// <param name="aNewPlanId"></param>
        /// <param name="aUnitId"></param>
        /// <param name="aProgress"></param>
        internal static void ReAddIdeasByPlan(long accountId, long aPlanId, long aNewPlanId, long aUnitId, Prilarix.Common.Progress aProgress)
        {
            // Moves every idea of aPlanId to aNewPlanId/aUnitId. It first adds copies with new
            // ids, then deletes the originals, so a failure between the two steps leaves copies
            // and originals both present.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var index = DBKeyHelper.GetDBIndex(accountId);

                var needColumns = new List<SqlColumn>();
                needColumns.AddRange(BoothColumns);
                needColumns.AddRange(CommonColumns);

                // Joins IdeaList to the editor table on IdeaId, so only ideas that have an editor
                // row are moved.
                var idea = HuiChuan.IdeaList.Select(needColumns.ToArray());
                idea.InnerJoin(HuiChuan.SEMSeniorPopularBoothEditor, new[]
                {
                    new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPopularBoothEditor.IdeaId)
                });
                idea.WhereBuilder = HuiChuan.IdeaList.PlanId == aPlanId;

                var _deletelist = new List<long>();
                var items = idea.ExecuteDataReader(index);
                var command = new List<Data.V3.Command>();
                foreach (var item in items.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        break;
                    }

                    // The original id is recorded before its copy is queued. These ids are exactly
                    // the rows deleted at the end.
                    _deletelist.Add((long)item[HuiChuan.SEMSeniorPopularBoothEditor.IdeaId]);

                    // Each copy gets a fresh idea id from AddMaterialID. It is added under the new
                    // plan and unit with the row's own title.
                    var ideaid = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Idea);

                    var title = (string)item[HuiChuan.SEMSeniorPopularBoothEditor.Title];
                   
                    BCommandHelper.IdeaDeleteAddByParent(command, ideaid, aNewPlanId, aUnitId, item, IdeaBoothQueries.CreateBoothInsertForIdea, IdeaBoothQueries.CreateTagInsertForGroup, title, 10116);

                    // The same batching threshold as AddNew, but executed without progress
                    // reporting.
                    if (command.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(index, command);
                        command.Clear();
                    }
                }
                BCommandHelper.ExCommandNoProgress(index, command);

                // Called once after all copies are written, with the account id.
                AddMaterialID.SetUUID(accountId);

                // On a cancel the rows already copied are still moved; stop only if none was.
                if (aProgress != null && aProgress.IsCancel && _deletelist.Count == 0)
                {
                    return;
                }

                // Deletes with a null progress, so the copied originals are removed even though
                // the caller's progress may be cancelled.
                DeleteSEMSeniorPopularBooth(accountId, _deletelist, null);
            }
            catch (Exception e)
            {
                // Any exception, for example from casting a NULL id or title, is logged here.
                // Batches already flushed stay written and no delete runs.
                AppLogger.Logger.Error("程序出错", e);
            }
        }

        #endregion



        #endregion

        #region 编辑

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId">id</param>
        /// <param name="aColumn">列</param>
        /// <param name="aValue">值</param>
        /// <param name="aProgress"></param>
        /// <returns>成功处理的数量</returns>
        public static int UpdataEditor(long accId, List<long> aId, Data.V3.Column aColumn, Object aValue, Prilarix.Common.Progress aProgress)
        {
            // A single ColumnUpdateWorker holds the column, value, validation result and index for
            // every parallel chunk.
            var worker = new ColumnUpdateWorker();
            worker.aProgress = aProgress;
            worker.aColumn = aColumn;
            worker.aValue = aValue;
            try
            {
                if (worker.aProgress != null && worker.aProgress.IsCancel)
                {
                    return 0;
                }

                // The value is validated once for the whole batch, and every chunk uses the stored
                // result.
                worker._Valid = SEMSeniorPopularBoothValid.ValidColumn(worker.aColumn, worker.aValue, accId);

                worker._Index = DBKeyHelper.GetDBIndex(accId);
                var splitlist = Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(aId, AppConfig.TaskCount);
                worker._SuccessCount = 0;

                Parallel.ForEach(splitlist, worker.UpdateColumnValues);

                // A cancel seen after the parallel pass returns 0 even though some chunks may
                // already have written their updates.
                if (worker.aProgress != null && worker.aProgress.IsCancel)
                {
                    return 0;
                }

                return worker._SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(nameof(UpdataEditor), e);
                return 0;
            }
        }

        #endregion

        #region 批量替换

        /// <summary>
        /// 查找替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var state = new WordCommonEditState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                // The edit model is cast with as, so a model of another type becomes null and the
                // Columns access below throws into the catch.
                state.wordCommonEditModel = aEditMode as WordCommonEditModel;

                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }

                // The returned column list is not kept here. Only UrlEdit stores it, in
                // state._Columns.
                MergeColumns(state.wordCommonEditModel.Columns);

                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);

                var splitlist = Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);

                // A fresh ConcurrentBag is shared by all chunks and allows concurrent adds; it
                // must exist before ForEach starts.
                state._ParentIds = new ConcurrentBag<long>();

                // At most four chunks run at once, and each chunk goes to state.EditWords.
                Parallel.ForEach(splitlist, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, state.EditWords);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("查找替换", e);
            }
        }

        /// <summary>
        /// 差找删除
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var state = new WordDeleteEditState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                // The same as in WordEditCommon: a wrong model type leaves null and throws at the
                // Columns access, and the exception is only logged.
                state.wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }

                MergeColumns(state.wordDeleteEditModel.Columns);

                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);

                var splitlist = Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);

                state._ParentIds = new ConcurrentBag<long>();

                // Each chunk goes to state.DeleteWords, with at most four running at once.
                Parallel.ForEach(splitlist, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, state.DeleteWords);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("差找删除", e);
            }
        }

        /// <summary>
        /// 查找替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var state = new WordReplaceEditState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                state.wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }

                MergeColumns(state.wordReplaceEditModel.Columns);
                // The find regex is built once from FindString and ROpt before the parallel pass,
                // so every chunk uses the same pattern.
                state._Regex = WordEditHelper.GetWordEditRegex(state.wordReplaceEditModel.FindString, state.wordReplaceEditModel.ROpt);

                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);

                var splitlist = Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);

                state._ParentIds = new ConcurrentBag<long>();


                // Each chunk goes to state.ReplaceWords, with at most four running at once.
                Parallel.ForEach(splitlist, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, state.ReplaceWords);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("查找替换", e);
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var state = new IdeaWordUpdateContext();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                // The model is taken from aEditMode with as, before the cancel check, and a
                // mismatch fails at the Columns access below.
                state.wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }

                MergeColumns(state.wordInsertEditModel.Columns);

                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);

                var splitlist = Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);

                state._ParentIds = new ConcurrentBag<long>();

                // Each chunk goes to state.ApplyIdeaWordEdits, with at most four running at once.
                Parallel.ForEach(splitlist, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, state.ApplyIdeaWordEdits);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("插入", e);
            }
        }

        #endregion

        #region 批量编辑URL

        /// <summary>
        /// Applies the URL edit model to the given ideas in chunks of AppConfig.TaskCount, at most
        /// four chunks at a time. Exceptions are logged and not returned.
        /// </summary>
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            var state = new IdeaUrlUpdateContext();
            state.aProgress = aProgress;
            state.AccountId = acc;
            state.aModel = aModel;
            try
            {
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }

                // Unlike the word edits, the merged column list is stored on the state for the
                // per-chunk method to read.
                state._Columns = MergeColumns(state.aModel.Columns);
                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);

                var splitlist = Prilarix.Common.ListSplitHelper<Int64>.SplitByCount(Ids, AppConfig.TaskCount);

                state._ParentIds = new ConcurrentBag<long>();

                // Each chunk goes to state.ApplyIdeaUrlEdits and shares the state's index, columns
                // and ConcurrentBag.
                Parallel.ForEach(splitlist, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, state.ApplyIdeaUrlEdits);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("批量编辑URL", e);
            }
        }

        #endregion

        #endregion
        #endregion

    }
}

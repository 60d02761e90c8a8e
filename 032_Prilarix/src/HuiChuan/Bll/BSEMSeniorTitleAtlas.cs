/*
 * Manages search-direct title-atlas idea records for an account. It creates them under group and
 * keyword parents, reads single values or rows back, copies rows to tab-separated text, rebuilds a
 * plan's ideas under another parent, and runs batch column, word and URL edits. The database
 * methods first resolve the account's database index with DBKeyHelper.GetDBIndex, then build
 * Command objects on the SEMSeniorTitleAtlasEditor, SEMSeniorTitleAtlas or IdeaList tables. Write
 * paths collect commands in a list, flush it through BCommandHelper whenever it passes
 * AppConfig.LargeTaskCount, and flush the rest at the end. Batch edits split the ids by
 * AppConfig.TaskCount and hand the chunks in parallel to a per-call state object.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using SemTitleAtlas;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 搜索直达组件管理器
    /// </summary>
    public partial class BSEMSeniorTitleAtlas
    {


        private static SqlColumn[] DefaultColumns;


    /// <summary>
    /// 添加
    /// </summary>
    /// <param name="AccId"></param>
    /// <param name="aParent"></param>
    /// <param name="aColumnDic"></param>
    /// <returns></returns>
    public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent,
            Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            // Inserts one idea for every (group key, keyword id) pair in aParent, all with the
            // same column values. It returns true only when the sum of IdeaAdd results equals the
            // number of pairs processed, and false on any exception. Example: groups holding 3 and
            // 2 ids give 5 inserts, so iCount is 5 and the result is true only if the iAdd values
            // total 5.
            try
            {
                // 成功个数
                int iSuccessCount = 0;
                // The validation result does not stop the add; it is written into every inserted
                // row's LocalStatus column.
                string aLocalStatus = SEMSeniorTitleAtlasValid.ValidColumns(aColumnDic,AccId);
                // 数据库索引
                DBIndex _index = DBKeyHelper.GetDBIndex(AccId);
                int iCount = 0;
                // Parameters are built once from the dictionary and copied for each row below, so
                // the per-row id, tag, state and status parameters added later never build up in
                // the shared array.
                ParameterArray _ParameterArray = BuildParameters(aColumnDic);
                List<Command> cList = new List<Command>();
                // 循环推广组
                foreach (long k in aParent.Keys)
                {
                    // 循环推广关键词;
                    foreach (long i in aParent[k])
                    {
                        // Each inserted idea gets its own new local id from AddMaterialID, which
                        // IdeaAdd also receives for the related commands.
                        long ideaId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> parameters = new List<Parameter>();
                        foreach (Parameter _Parameter in _ParameterArray.ToArray())
                        {
                            parameters.Add(_Parameter);
                        }

                        // If the column dictionary yields no parameters, the pair is skipped
                        // before iCount is raised, so a skipped pair does not affect the success
                        // comparison.
                        if (parameters==null ||  parameters.Count==0)
                        {
                            continue;
                        }
                        parameters.Add(SEMSeniorTitleAtlasEditor.IdeaId == ideaId);
                        parameters.Add(SEMSeniorTitleAtlasEditor.EditorTag == (short)ETagType.Add);
                        parameters.Add(SEMSeniorTitleAtlasEditor.State == (int)EIdea.Add);
                        parameters.Add(SEMSeniorTitleAtlasEditor.LocalStatus == aLocalStatus);
                        Command _Add = SEMSeniorTitleAtlasEditor.Insert(parameters.ToArray());

                        // Title stays empty when aColumnDic has no Title column; it is handed to
                        // IdeaAdd for the component log remark.
                        string title = "";
                        // 在组件日志的备注中增加标题
                        bool isContainTitle = false;
                        bool isContainDesctext = false;
                        // Scans the column dictionary by column name, stopping early once both the
                        // title and the description text columns have been seen.
                        foreach (KeyValuePair<SqlColumn, object> o in aColumnDic) {
                            if (o.Key.Column.Name == SEMSeniorTitleAtlasEditor.Title.Name) {
                                title = o.Value.ToString();
                                isContainTitle = true;
                            }
                            if (o.Key.Column.Name == SEMSeniorTitleAtlasEditor.Desctext.Name) {
                                o.Value.ToString();
                                isContainDesctext = true;
                            }
                            if (isContainTitle && isContainDesctext) {
                                break;
                            }
                        }

                        // IdeaAdd appends the insert and its related commands to cList; its return
                        // value is added into iSuccessCount.
                        int iAdd = BCommandHelper.IdeaAdd(cList, ideaId, k, i, ETemplateType.SEMSeniorTitleAtlas, title,
                            aLocalStatus,_Add, SemTitleAtlasQueries.BuildInsertTagRecord);

                        // Flushes once the queue exceeds LargeTaskCount, reporting progress as the
                        // command count divided by three with integer division, e.g. 301 queued
                        // commands report 100. Clearing afterwards keeps each flushed batch from
                        // being sent twice.
                        if (cList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_index, cList, _Progress, TaskName, (cList.Count) / 3);
                            cList.Clear();
                        }

                        iSuccessCount = iSuccessCount + iAdd;
                        iCount++;
                    }
                }
                // Sends whatever is still queued, which also happens when every pair was skipped
                // and the list is empty.
                BCommandHelper.ExCommand(_index, cList, _Progress, TaskName, (cList.Count) / 3);
                return iSuccessCount == iCount;
            }
            catch (Exception e)
            {
                // Nothing here undoes batches that were already flushed before the exception.
                AppLogger.Logger.Error(ELocalErrorCode.Command_AddFail, e);
                return false;
            }
        }

        /// <summary>
        /// 生成参数
        /// </summary>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            // Turns each column/value pair into parameters through BTag.GetParameter, which
            // appends to the same array by ref, so the dictionary's enumeration order sets the
            // parameter order.
            ParameterArray _t = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> item in aColumnDic)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref _t, false);
            }
            return _t;
        }

        /// <summary>
        /// 获取搜索直达
        /// </summary>
        /// <param name="plat"></param>
        /// <param name="accId"></param>
        /// <param name="SEMSeniorTitleAtlasId"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public static object GetSEMSeniorTitleAtlas(int plat, long accId,long SEMSeniorTitleAtlasId, SqlColumn column)
        {
            // An account id of zero returns null without querying the database.
            if (accId == 0)
            {
                return null;
            }
            DBIndex _index = DBKeyHelper.GetDBIndex(accId);
            // Reads one column of the SEMSeniorTitleAtlas row (not the editor table) whose IdeaId
            // matches the given id.
            Command _getIdeaNum = SEMSeniorTitleAtlas.Select(column);
            _getIdeaNum.WhereBuilder = (WhereBuilder)(SEMSeniorTitleAtlas.IdeaId == SEMSeniorTitleAtlasId);
            object result = _getIdeaNum.ExecuteScalar(_index);
            // A database NULL is turned into a plain null, so callers test for a single form of
            // "no value".
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// 获取单个推广单位
        /// </summary>
        /// <param name="aId"></param>
        /// <returns></returns>
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            // Reads every column of the editor row whose IdeaId matches aId and returns the first
            // one, or null when the reader yields nothing.
            DBIndex _index = DBKeyHelper.GetDBIndex(aAccId);
            Command _command = SEMSeniorTitleAtlasEditor.Select();
            _command.WhereBuilder = (WhereBuilder)(SEMSeniorTitleAtlasEditor.IdeaId == aId);
            IEnumerable<DataReaderItem> result = _command.ExecuteDataReader(_index).Read();
            if (result != null)
            {
                // The reader's rows are materialized into a list so that both the count check and
                // First work on the same items.
                List<DataReaderItem> items = result.ToList();
                if (items.Count > 0)
                {
                    return items.First();
                }
            }
            return null;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // Builds tab-separated text with one line per selected editor row: the account name,
            // then each mCopyColumn value in order, each followed by a tab. Every line is started
            // with AppendLine, so two rows give "\nName\tv1\tv2\t\nName\tv1\tv2\t".
            AccountMatcher matcher = new AccountMatcher();
            matcher.AccountId = acc;
            StringBuilder sb = new StringBuilder();
            try
            {
                // Cancelling before the query returns the empty builder, but cancelling during the
                // read returns null, so callers must handle both.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }
                DBIndex _index = DBKeyHelper.GetDBIndex(acc);
                Command _command = SEMSeniorTitleAtlasEditor.Select(mCopyColumn.ToArray());
                // The filter uses the whole id list, so only the selected ideas are read.
                _command.WhereBuilder = (WhereBuilder)(SEMSeniorTitleAtlasEditor.IdeaId == list.ToArray());
                DataReader result = _command.ExecuteDataReader(_index);
                // The account name is looked up in AppConfig.AccountList with the matcher set
                // above; if no account matches, the name is null and Append adds nothing, so the
                // line starts directly with the tab.
                string accName = AppConfig.AccountList.Find(matcher.MatchesAccount)?.AName;
                foreach (DataReaderItem item in result.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    // 进度
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);
                    sb.AppendLine();
                    sb.Append(accName);
                    sb.Append("\t");
                    foreach (SqlColumn column in mCopyColumn)
                    {
                        sb.Append(FormatColumnValue(column, item));
                        sb.Append("\t");
                    }
                }
                return sb;
            }
            catch (Exception e)
            {
                // On error, the text built up to the failing row is returned, not an empty result.
                AppLogger.Logger.Error(ELocalErrorCode.Command_Copy_Grid, e);
                return sb;
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            // The pause column is matched by name regardless of case and turned into its
            // description text; every other column is written with the raw value's ToString.
            if (a.Name.ToLower() == "pause")
            {
                return CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();
        }



        /// <summary>
        /// Re-creates every editor idea that belongs to planId under aAdGerpuId with a new id and
        /// aPauseStatus, then deletes the originals. The inserts run first and the deletion last,
        /// so a cancel or an error in between leaves both the originals and any copies already
        /// flushed.
        /// </summary>
        internal static void DeleteAndReAddByPlan(long accid, long planId, long aAdGerpuId, long aPauseStatus, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DBIndex _index = DBKeyHelper.GetDBIndex(accid);
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                // The selected columns are BaseColumns2 followed by AtlasColumns, so each row
                // carries the fields that the row-based insert builder reads.
                _NeedColumns.AddRange(BaseColumns2);
                _NeedColumns.AddRange(AtlasColumns);
                Command _C = IdeaList.Select(_NeedColumns.ToArray());
                // The inner join limits the plan's IdeaList rows to ideas that also have an editor
                // row.
                _C.InnerJoin(SEMSeniorTitleAtlasEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorTitleAtlasEditor.IdeaId));
                _C.WhereBuilder = (WhereBuilder)(IdeaList.PlanId == planId);
                List<long> iDeletIds = new List<long>();
                DataReader drr = _C.ExecuteDataReader(_index);
                List<Command> cs = new List<Command>();
                foreach (DataReaderItem item in drr.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        // Cancelling here returns before queued-but-unflushed commands run and
                        // before any deletion.
                        return;
                    }
                    // The cast requires IdeaId to come back as a non-null long; each original id
                    // is kept for the deletion at the end.
                    iDeletIds.Add((long)item[SEMSeniorTitleAtlasEditor.IdeaId]);
                    long id = AddMaterialID.GetAddID(accid, ELocalMateriayType.Idea);
                    string title = (string)item[SEMSeniorTitleAtlasEditor.Title];
                    // Queues the delete-and-add commands for this row, passing the new id, target
                    // parent, pause status, the row itself, both insert builders and the row's
                    // title.
                    BCommandHelper.IdeaDeleteAddByParent(cs, id, aAdGerpuId, aPauseStatus, item, SemTitleAtlasQueries.BuildInsertTitleFromRow, SemTitleAtlasQueries.BuildInsertTagRecord, title, 10147);

                    if (cs.Count > AppConfig.LargeTaskCount)
                    {
                        // Large batches are executed without progress reporting and then cleared
                        // so they are not run again.
                        BCommandHelper.ExCommandNoProgress(_index, cs);
                        cs.Clear();
                    }
                }

                BCommandHelper.ExCommandNoProgress(_index, cs);
                // SetUUID is called once for the account after all new ids have been drawn in the
                // loop.
                AddMaterialID.SetUUID(accid);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The originals are deleted only after all copies were executed and no cancel was
                // seen.
                DeleteSEMSeniorTitleAtlas(accid, iDeletIds);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(ELocalErrorCode.Command_DeleteAddFail, e);
                return;
            }
        }

        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="aId">Id</param>
        /// <param name="aColumn">栏位</param>
        /// <param name="aValue">值</param>
        /// <returns></returns>
        public static int UpdataEditor(long accId,
            List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // All parallel chunks share this single updater, which holds the column, value,
            // validation result, index and the success count that the workers update.
            ColumnValueUpdater updater = new ColumnValueUpdater();
            updater.aProgress = aProgress;
            updater.aColumn = aColumn;
            updater.aValue = aValue;
            try
            {
                if (updater.aProgress != null && updater.aProgress.IsCancel)
                {
                    return 0;
                }
                // Validation runs once for the column and value and is handed to every chunk
                // through _Valid.
                updater._Valid = SEMSeniorTitleAtlasValid.ValidColumn(updater.aColumn, updater.aValue, accId);
                updater._Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                updater._SuccessCount = 0;
                // Unlike the word and URL edits, this run sets no limit on parallelism.
                Parallel.ForEach(aIds, updater.UpdateColumnValues);
                // A cancel seen after the run returns 0 even though some chunks may already have
                // written their updates.
                if (updater.aProgress != null && updater.aProgress.IsCancel)
                {
                    return 0;
                }
                return updater._SuccessCount;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("UpdataEditor", e);
                return 0;
            }
        }

        /// <summary>
        /// 批量编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // The four word-edit methods share one shape: cast the edit model, check for cancel,
            // pass the model's columns to MergeColumns, resolve the index, split the ids, create a
            // fresh parent-id bag, and run at most four chunks at once.
            WordCommonEditState state = new WordCommonEditState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                // The as cast gives null for a different model type; reading Columns below then
                // throws, and the catch logs it.
                state.wordCommonEditModel = (aEditMode as WordCommonEditModel);
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(state.wordCommonEditModel.Columns);
                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A ConcurrentBag is used because workers on several threads add parent ids to it
                // at the same time.
                state._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(aIds, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, state.ApplyCommonEdits);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(ELocalErrorCode.Command_Edit, e);
                return;
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteEditState state = new WordDeleteEditState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                // A model of another type gives null here, which fails at the Columns access and
                // is logged by the catch.
                state.wordDeleteEditModel = (aEditMode as WordDeleteEditModel);
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(state.wordDeleteEditModel.Columns);
                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                state._ParentIds = new ConcurrentBag<long>();
                // Deletions run in chunks with at most four processed at once, each chunk handled
                // by ApplyDeleteEdits on the shared state.
                Parallel.ForEach(aIds, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, state.ApplyDeleteEdits);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(ELocalErrorCode.Command_Edit, e);
                return;
            }
        }

        /// <summary>
        /// 批量替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordReplaceEditState state = new WordReplaceEditState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                // A model of another type gives null here, which fails at the Columns access and
                // is logged by the catch.
                state.wordReplaceEditModel = (aEditMode as WordReplaceEditModel);
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(state.wordReplaceEditModel.Columns);
                // The find pattern is built once from FindString and ROpt before the parallel run,
                // so every chunk reuses the same object.
                state._Regex = WordEditHelper.GetWordEditRegex(state.wordReplaceEditModel.FindString, state.wordReplaceEditModel.ROpt);
                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                state._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(aIds, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, state.ApplyReplaceEdits);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(ELocalErrorCode.Command_Edit, e);
                return;
            }
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordEditBatch state = new WordEditBatch();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                // A model of another type gives null here, which fails at the Columns access and
                // is logged by the catch.
                state.wordInsertEditModel = (aEditMode as WordInsertEditModel);
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }
                MergeColumns(state.wordInsertEditModel.Columns);
                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                state._ParentIds = new ConcurrentBag<long>();
                // Insertions run in chunks with at most four processed at once, each chunk handled
                // by ApplyWordEdits on the shared state.
                Parallel.ForEach(aIds, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, state.ApplyWordEdits);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(ELocalErrorCode.Command_Edit, e);
                return;
            }
        }

        /// <summary>
        /// Takes the typed URL model directly, so no cast is needed, and keeps the MergeColumns
        /// result in _Columns for the worker to use.
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            UrlEditBatch state = new UrlEditBatch();
            state.aProgress = aProgress;
            state.AccountId = acc;
            state.aModel = aModel;
            try
            {
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }
                state._Columns = MergeColumns(state.aModel.Columns);
                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                state._ParentIds = new ConcurrentBag<long>();
                // URL edits run in chunks with at most four processed at once, matching the word
                // edits; exceptions are logged and swallowed.
                Parallel.ForEach(aIds, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, state.ApplyUrlEdits);
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error(ELocalErrorCode.Command_Edit, e);
                return;
            }
        }
    }
}

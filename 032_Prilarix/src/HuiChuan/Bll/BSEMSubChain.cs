/*
 * Business-layer operations on editor rows of the senior sub-chain tables for one account:
 * creating rows under parent pairs, reading one value or one row, copying rows to tab-separated
 * text, marking rows deleted or re-added, updating one column, and applying word and URL edits.
 * Each public method resolves a DBIndex from the account id before touching the database. The bulk
 * methods split their id list into chunks of AppConfig.TaskCount and run one state or worker
 * object over the chunks with Parallel.ForEach, so every field of that object is set before the
 * loop starts and shared by all chunks. Exceptions are caught and logged with a numeric error
 * code, and the method returns false, zero, its count so far, or nothing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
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
using SemSeniorEditorQueries;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 二级组件增删改查封装
    /// </summary>
    public partial class BSEMSubChain
    {



        /// <summary>
        /// Columns of the senior sub-chain table that the delete and delete-re-add paths append to
        /// their needed-column lists: local and relative ids for plan, ad group, keyword, creative
        /// and pattern, followed by the content and style columns. The list is static and shared by
        /// every call and thread, and the shown code only reads it through AddRange.
        /// </summary>
        private static List<SqlColumn> KeyDataColumns = new List<SqlColumn>() {
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).QianDaoPlanId,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).RelativePlanId.QianDaoPlanId,

            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).QianDaoAdGroupId,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).RelativeAdGroupId.QianDaoAdGroupId,

            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).KeyWordId,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).RelativeKeyWordId.QianDaoKeyWordId,

            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).QianDaoChuangyiId,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).RelativeChuangyiId.QianDaoChuangyiId,

            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).QianDaoPatternId,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).RelativePatternId.QianDaoPatternId,

            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).YidongCreativeFormat,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).GuidedWord,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).Title,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).Img,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).BackgroundImg,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).IconImg,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).VideoId,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).XuanTuTitle,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).FilmId,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).BackgroundColor,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).TitleImg,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).TitleShowType,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).TempStyleV17,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).TextColor,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).FGColor,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).StrokeColor,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).TraceRateV17,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).FeedMaterialTempLevel,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).TempFontSize,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).TempFontName,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).DescText,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).IntroStyle,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).HyperlinkType,
            ((SEMSeniorEditorTable)HuiChuan.SEMSeniorSubChain).DisplayURL,
        };






        private static SqlColumn[] CachedColumns = new SqlColumn[] {
            HuiChuan.IdeaList.IdeaId,
            HuiChuan.IdeaList.PlanId,
            HuiChuan.IdeaList.AccId,
            HuiChuan.IdeaList.GroupId,
            HuiChuan.IdeaList.Title,
            HuiChuan.IdeaList.NoLogoWordId
        };




        /// <summary>
        /// Creates one editor row per parent pair, where each key of aParent is paired with every
        /// id in its list; for example {1:[10,11], 2:[20]} gives three pairs and three new local
        /// ids. Each row is inserted with the given column values plus IdeaId, the Add tag, the
        /// AddEditing state and the validation result, then handed to BCommandHelper.IdeaAdd.
        /// Commands are buffered and executed in batches. The method returns true only when the
        /// IdeaAdd results add up to the number of pairs processed; in the example they must sum to
        /// 3. Any exception is logged and gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent,
            Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            #region 新建编辑器语句
            try
            {
                int successcount = 0;
                
                
                // Validation runs once for the whole column set, and the same string is stored as
                // LocalStatus on every new row and passed to IdeaAdd.
                string s = SEMSubChainValid.ValidColumns(aColumnDic, AccId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(AccId);

                int allcountNo = 0;
                // Parameters are built once from the dictionary and copied into a fresh list for
                // each pair, so that the per-row IdeaId, tag, state and status parameters never
                // pile up from one pair to the next.
                ParameterArray par = BuildParameters(aColumnDic);
                List<Command> _CommandList = new List<Command>();
                foreach (long TitleId in aParent.Keys)
                {
                    foreach (long ChuangyiId in aParent[TitleId])
                    {
                        // Each pair gets its own id from AddMaterialID for the Idea material type;
                        // that id becomes the IdeaId of the row.
                        long _addid_jihuaId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        #region 组装参数
                        //组装参数
                        List<Parameter> valueList = new List<Parameter>();
                        foreach (var para in par.ToArray())
                        {
                            valueList.Add(para);
                        }
                        #endregion
                        // When the dictionary yields no parameters, the pair is neither inserted
                        // nor counted, so an empty column set inserts nothing and the final
                        // comparison is 0 == 0.
                        if (valueList != null && valueList.Count != 0)
                        {
                            valueList.Add(HuiChuan.SEMSeniorSubChainEditor.IdeaId == _addid_jihuaId);
                            valueList.Add(HuiChuan.SEMSeniorSubChainEditor.EditorTag == (short)SqlControlType.Add);
                            valueList.Add(HuiChuan.SEMSeniorSubChainEditor.State == (int)ESEMSubChainState.AddEditing);
                            valueList.Add(HuiChuan.SEMSeniorSubChainEditor.LocalStatus == s);

                            Command mainCommand = HuiChuan.SEMSeniorSubChainEditor.Insert(valueList.ToArray());
                            // The title defaults to an empty string when aColumnDic has no Title
                            // column. The title and description values must not be null, because
                            // ToString on a null value throws and the whole call then returns
                            // false.
                            string Title = "";
                            bool ft = false;
                            bool ft2 = false;
                            // Columns are matched by name against the editor table, and the scan
                            // stops as soon as both the title and the description column have been
                            // seen.
                            foreach (var item in aColumnDic)
                            {
                                if (item.Key.Column.Name == HuiChuan.SEMSeniorSubChainEditor.Title.Name)
                                {
                                    Title = item.Value.ToString();
                                    ft = true;
                                }
                                if (item.Key.Column.Name == HuiChuan.SEMSeniorSubChainEditor.DescText.Name)
                                {
                                    string DescText = item.Value.ToString();
                                    ft2 = true;
                                }
                                if (ft && ft2) break;
                            }
                            // IdeaAdd appends this pair's commands, including the insert command
                            // and the insert tag, to the shared buffer, and its return value is
                            // added to the success total.
                            int i = BCommandHelper.IdeaAdd(_CommandList,
                                _addid_jihuaId, TitleId, ChuangyiId, ETemplateType.SEMSubChain, Title, s,
                                mainCommand, SemSeniorEditorCommands.InsertTag);
                            // Once the buffer grows past AppConfig.LargeTaskCount it is executed
                            // and cleared, which keeps memory bounded on large inputs; commands
                            // added after the last flush run after the loops.
                            if (_CommandList.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(_Index, _CommandList, _Progress, ProgressTitle, _CommandList.Count / 3);
                                _CommandList.Clear();
                            }
                            successcount += i;
                            allcountNo++;
                        }
                    }
                }

                // The final flush runs even when the buffer is empty, for example when every pair
                // was skipped.
                BCommandHelper.ExCommand(_Index, _CommandList, _Progress, ProgressTitle, _CommandList.Count / 3);
                return successcount == allcountNo;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 120114), ex);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// 获取可用的字段
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            // Turns each column and value into a parameter through BTag.GetParameter, which fills
            // par by reference with the flag set to false; parameter order follows the
            // dictionary's enumeration order.
            ParameterArray par = new ParameterArray();
            foreach (var column in a)
            {
                BTag.GetParameter(column.Key.Column, column.Value, ref par, false);
            }
            return par;
        }

        /// <summary>
        /// Reads one column of the non-editor senior sub-chain table for the row whose IdeaId
        /// matches. An account id of zero returns null before any database access, and a DBNull
        /// result is also turned into null, so callers see null rather than DBNull.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetSeniorSubChain(int plat, long accId, long SeniorSubChainId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChain.Select(column);
            command.WhereBuilder = Prilarix.Data.V3.HuiChuan.SEMSeniorSubChain.IdeaId == SeniorSubChainId;
            object retObj = command.ExecuteScalar(_Index);
            if (retObj == DBNull.Value)
            {
                return null;
            }

            return retObj;
        }

        /// <summary>
        /// Reads every column of the editor row whose IdeaId matches and returns the first row. It
        /// returns null when the reader yields no sequence or no rows, and the cast to the nullable
        /// type is what lets FirstOrDefault produce that null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aSeniorSubChainId)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(aAccId);
            Command command = HuiChuan.SEMSeniorSubChainEditor.Select();
            command.WhereBuilder = HuiChuan.SEMSeniorSubChainEditor.IdeaId == aSeniorSubChainId;
            DataReader dataReader = command.ExecuteDataReader(_Index);
            IEnumerable<DataReaderItem> _ReaderIEnumerable = dataReader.Read();
            if (_ReaderIEnumerable != null)
            {
                return _ReaderIEnumerable.ToList().Cast<DataReaderItem?>().FirstOrDefault();
            }

            return null;
        }

        #region 元素复制
        /// <summary>
        /// Builds tab-separated text for the listed ids: each row starts on a new line with the
        /// account name, followed by every column in mCopyColumn with a tab after each value. For
        /// example, account "A" with two column values x and y gives a newline, then "A\tx\ty\t". A
        /// cancel before the query returns the empty builder, a cancel during the rows returns
        /// null, and an exception returns whatever was appended so far.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            AccountIdFilter filter = new AccountIdFilter();
            filter.AccountId = acc;
            StringBuilder sb = new StringBuilder();

            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return sb;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(filter.AccountId);

                Command _Command = HuiChuan.SEMSeniorSubChainEditor.Select(mCopyColumn.ToArray());
                // The filter compares IdeaId with the whole id array, so one query reads all
                // listed rows.
                _Command.WhereBuilder = HuiChuan.SEMSeniorSubChainEditor.IdeaId == list.ToArray();
                DataReader dataReader = _Command.ExecuteDataReader(_Index);

                // If no account matches, planName is null; StringBuilder.Append with a null string
                // appends nothing, so rows then start with just a tab.
                var account = AppConfig.AccountList.Find(filter.MatchesAccount);
                string planName = account?.AName;


                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }

                    // Progress moves by one step for each row read.
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressMessage);

                    sb.AppendLine();
                    sb.Append(planName);
                    sb.Append("\t");

                    foreach (SqlColumn sqlColumn in mCopyColumn)
                    {
                        sb.Append(FormatColumnValue(sqlColumn, dataReaderItem));
                        sb.Append("\t");
                    }
                }

                return sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 113490), ex);
                return sb;
            }
        }

        /// <summary>
        /// Formats one cell for Copy. When the lower-cased column name equals
        /// HighLevelSubChainName.H, the raw value goes through CommonTypeManager.GetPauseDesc;
        /// every other value uses ToString. Because only the column name is lower-cased, the
        /// constant can match only if it has no upper-case letters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static string FormatColumnValue(SqlColumn aColumn, DataReaderItem aReader)
        {
            if (aColumn.Name.ToLower() == HighLevelSubChainName.H)
            {
                return CommonTypeManager.GetPauseDesc(aReader[aColumn.Name]);
            }
            else
            {
                return aReader[aColumn.Name].ToString();
            }
        }
        #endregion

        #region 删除元素
        /// <summary>
        /// Applies delete tag changes to the listed editor rows in parallel chunks and returns the
        /// count gathered in the shared DeleteState. The needed columns are the tag, id, local
        /// status and repeat tag, followed by KeyDataColumns, and all are set before
        /// Parallel.ForEach so every chunk reads the same list. A cancel before the start returns
        /// 0, and an exception returns the count reached so far. No parallelism limit is given
        /// here, unlike the word and URL edits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteSeniorSubChain(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteState state = new DeleteState();
            state.aProgress = aProgress;
            state._Count = 0;
            try
            {
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return state._Count;
                }

                state._Index = DBKeyHelper.GetDBIndex(acc);

                state._NeedColumn = new List<SqlColumn>() { HuiChuan.SEMSeniorSubChainEditor.EditorTag, HuiChuan.SEMSeniorSubChainEditor.IdeaId, HuiChuan.SEMSeniorSubChainEditor.LocalStatus, HuiChuan.SEMSeniorSubChainEditor.RepeatTag};
                state._NeedColumn.AddRange(KeyDataColumns);

                var splitByCount = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                Parallel.ForEach(splitByCount, state.ApplyTagChanges);

                return state._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 182746), ex);
                return state._Count;
            }
        }

        /// <summary>
        /// Works like the delete method, but each chunk runs AddIdeas with ideaColumns followed by
        /// KeyDataColumns. The result is the success count collected in the shared state; it is 0
        /// when cancelled before the start, and the partial count when an exception is thrown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int DeleteReAddSeniorSubChain(long acc, List<long> list, Progress aProgress)
        {
            DeleteReAddState state = new DeleteReAddState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            state._SuccessCount = 0;
            try
            {
                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return state._SuccessCount;
                }

                List<List<long>> splitByCount = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);

                state._NeedColumns = new List<SqlColumn>();
                state._NeedColumns.AddRange(ideaColumns);
                state._NeedColumns.AddRange(KeyDataColumns);
                Parallel.ForEach(splitByCount, state.AddIdeas);
                return state._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 182790), ex);
                return state._SuccessCount;
            }
        }
        #endregion

        #region 修改编辑器的表
        #endregion

        #region 编辑
        /// <summary>
        /// Sets one column to one value on the listed editor rows. The value is validated once and
        /// the result is shared by all parallel chunks through the worker. The method returns the
        /// worker's success count. A cancel found before or after the parallel run returns 0 even
        /// if rows were already updated, and an exception also returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            ColumnUpdateWorker worker = new ColumnUpdateWorker();
            worker.aProgress = aProgress;
            worker.aColumn = aColumn;
            worker.aValue = aValue;
            try
            {
                if (worker.aProgress != null && worker.aProgress.IsCancel)
                {
                    return 0;
                }

                worker._Valid = SEMSubChainValid.ValidColumn(worker.aColumn, worker.aValue, accId);
                worker._Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> aIds = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                // The counter is reset only after validation and index lookup succeed; the chunks
                // then add to it.
                worker._SuccessCount = 0;
                Parallel.ForEach(aIds, worker.UpdateColumnValues);

                if (worker.aProgress != null && worker.aProgress.IsCancel)
                {
                    return 0;
                }

                return worker._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 120194), ex);
                return 0;
            }
        }
        #endregion

        #region Word 编辑器
        /// <summary>
        /// Applies a common word edit to the listed rows. aEditMode must be a WordCommonEditModel;
        /// any other type makes the cast null, and the following Columns access throws, which is
        /// logged, so the method returns with nothing applied. The cancel check runs after the
        /// cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordCommonEditState state = new WordCommonEditState();
            state.aProgress = aProgress;
            state.AccountId = acc;
            try
            {
                state.wordCommonEditModel = aEditMode as WordCommonEditModel;

                if (state.aProgress != null && state.aProgress.IsCancel)
                {
                    return;
                }

                // The model's columns are merged first, before the index lookup and the parallel
                // run.
                MergeColumns(state.wordCommonEditModel.Columns);
                state._Index = DBKeyHelper.GetDBIndex(state.AccountId);

                List<List<long>> splitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A fresh thread-safe bag is created for every call, because all chunks share it
                // while running at the same time.
                state._ParentIds = new ConcurrentBag<long>();
                // At most four chunks run at once, and the method returns only after all of them
                // finish; no result is reported back to the caller.
                Parallel.ForEach(
                    splitByCount,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    state.ApplyWordCommonEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 125558), ex);
            }
        }

        /// <summary>
        /// Applies a word delete edit in the same way as the common edit. aEditMode must be a
        /// WordDeleteEditModel, otherwise the null model throws at its Columns and the error is
        /// only logged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteEditWorker worker = new WordDeleteEditWorker();
            worker.aProgress = aProgress;
            worker.AccountId = acc;
            try
            {
                worker.wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (worker.aProgress != null && worker.aProgress.IsCancel)
                {
                    return;
                }

                MergeColumns(worker.wordDeleteEditModel.Columns);
                worker._Index = DBKeyHelper.GetDBIndex(worker.AccountId);



                List<List<long>> splitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                worker._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(
                    splitByCount,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    worker.ApplyWordDeleteEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 125646), ex);
            }
        }

        /// <summary>
        /// Applies a word replace edit. aEditMode must be a WordReplaceEditModel; its find string
        /// and options are compiled into one regex before the parallel run, so every chunk uses the
        /// same pattern instead of building its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordReplaceEditWorker worker = new WordReplaceEditWorker();
            worker.aProgress = aProgress;
            worker.AccountId = acc;
            try
            {
                worker.wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if (worker.aProgress != null && worker.aProgress.IsCancel)
                {
                    return;
                }

                MergeColumns(worker.wordReplaceEditModel.Columns);
                worker._Regex = WordEditHelper.GetWordEditRegex(worker.wordReplaceEditModel.FindString, worker.wordReplaceEditModel.ROpt);

                worker._Index = DBKeyHelper.GetDBIndex(worker.AccountId);
                List<List<long>> splitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                worker._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(
                    splitByCount,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    worker.ApplyWordReplaceEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 125734), ex);
            }
        }

        /// <summary>
        /// Applies a word insert edit through the same pattern of cast, merged columns, chunking
        /// and at most four parallel chunks. aEditMode must be a WordInsertEditModel, or the call
        /// ends with only a logged error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordEditWorker worker = new WordEditWorker();
            worker.aProgress = aProgress;
            worker.AccountId = acc;
            try
            {
                worker.wordInsertEditModel = aEditMode as WordInsertEditModel;

                if (worker.aProgress != null && worker.aProgress.IsCancel)
                {
                    return;
                }

                MergeColumns(worker.wordInsertEditModel.Columns);
                worker._Index = DBKeyHelper.GetDBIndex(worker.AccountId);

                List<List<long>> splitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                worker._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(
                    splitByCount,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    worker.ProcessWordEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 125826), ex);
            }
        }
        #endregion

        #region URL编辑
        /// <summary>
        /// Applies a URL edit to the listed rows. The model is already typed, so the only failure
        /// before the run is a null model, which throws at its Columns and is logged. Unlike the
        /// word edits, the merged column list is kept on the state, so all four concurrent chunks
        /// use the same list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            UrlEditState state = new UrlEditState();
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
                List<List<long>> splitByCount = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                state._ParentIds = new ConcurrentBag<long>();
                Parallel.ForEach(
                    splitByCount,
                    new ParallelOptions() { MaxDegreeOfParallelism = 4 },
                    state.ProcessUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(WarpErrorHelper.Warp(TokenConstant.BLLError, 125914), ex);
            }
        }
        #endregion
    }
}

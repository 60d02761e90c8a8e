/*
 * Reads and writes senior goods hologram creatives in an account's database, resolving the
 * database with DBKeyHelper.GetDBIndex from the account id before any query. Inserts are built
 * from a column-to-value map, queued as commands for each parent and id, and flushed in batches
 * once the queue grows past AppConfig.LargeTaskCount. Bulk delete, re-add, update and word or URL
 * edits split the id list into chunks of AppConfig.TaskCount and run one context object's method
 * on the chunks through Parallel.ForEach, so that context holds the state every chunk shares. The
 * bulk operations check the progress object for a cancel first and log exceptions instead of
 * throwing them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using GoodsHologramAds;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorGoodsHologram
    {


        /// <summary>
        /// Extra columns appended after the fixed columns when rows are read for delete, for delete
        /// and re-add, and for the move in DeleteIdeasByPlan; all three paths read the same static
        /// list.
        /// </summary>
        private static List<SqlColumn> mReAddSql;



        /// <summary>
        /// Text passed with the progress object to every batch that BCommandHelper.ExCommand runs
        /// in AddNew.
        /// </summary>
        private static string _BeginText;






        private static SqlColumn[] ColumnBuffer;




        /// <summary>
        /// Inserts one new creative for every id under every parent key in aParent, and all of them
        /// share the column values from aColumnDic. Returns true only when the results from
        /// BCommandHelper.IdeaAdd add up to the number of inserts attempted; any exception is
        /// logged and gives false. Example: two parents with three ids each attempt six inserts, so
        /// true needs the six results to sum to six.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(
      long AccId,
      Dictionary<long, List<long>> aParent,
      Dictionary<SqlColumn, object> aColumnDic,
      Prilarix.Common.Progress _Progress)
        {
            try
            {
                int num1 = 0;
                // Validated once for the whole call; the same status string goes into every
                // inserted row and into each IdeaAdd call.
                string localStatus = SEMSeniorGoodsHologramValid.ValidColumns(aColumnDic, AccId);
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(AccId);
                int num2 = 0;
                // Built once from aColumnDic; each insert copies these parameters into its own
                // list, so the per-row values added below don't pile up across iterations.
                ParameterArray parameters = BuildParameters(aColumnDic);
                List<Command> commandList = new List<Command>();
                foreach (long key1 in aParent.Keys)
                {
                    foreach (long id in aParent[key1])
                    {
                        // A fresh local id for each creative, taken before the command is built so
                        // that the editor row and IdeaAdd get the same id.
                        long addId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        List<Parameter> insertParameter = new List<Parameter>();
                        foreach (Parameter parameter in parameters.ToArray())
                            insertParameter.Add(parameter);
                        // When aColumnDic yields no parameters nothing is inserted and num2 stays
                        // at zero, so the method writes nothing and returns true.
                        if (insertParameter != null && insertParameter.Count != 0)
                        {
                            // Every new row gets the generated id, the constant EditorTag and
                            // State values and the shared local status, on top of the caller's
                            // columns.
                            insertParameter.Add((HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == (Value)addId));
                            insertParameter.Add((HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag == (Value)(short)1));
                            insertParameter.Add((HuiChuan.SEMSeniorGoodsHologramEditor.State == (Value)8));
                            insertParameter.Add((HuiChuan.SEMSeniorGoodsHologramEditor.LocalStatus == localStatus));
                            Command command = HuiChuan.SEMSeniorGoodsHologramEditor.Insert(insertParameter.ToArray());
                            string aIdeaTitle = "";
                            bool flag = false;
                            bool isExcludeTitle = false;
                            // Finds the title for IdeaAdd by matching column names against the
                            // Title column; with no Title entry in aColumnDic the title stays
                            // empty.
                            foreach (KeyValuePair<SqlColumn, object> keyValuePair in aColumnDic)
                            {
                                if (keyValuePair.Key.Column.Name == HuiChuan.SEMSeniorGoodsHologramEditor.Title.Name)
                                {
                                    aIdeaTitle = keyValuePair.Value.ToString();
                                    flag = true;
                                }

                                if (flag & isExcludeTitle)
                                    break;
                            }

                            // IdeaAdd appends this creative's commands to commandList, using
                            // HologramAdRepository.InsertTag to build the tag inserts, and returns
                            // a value that is summed into num1.
                            int num3 = BCommandHelper.IdeaAdd(commandList, addId, key1, id, ETemplateType.SEMSeniorGoodsHologram, aIdeaTitle, localStatus, command, new Func<long, long, long, ETagType, string, Command>(HologramAdRepository.InsertTag));
                            // Flushes the queue once it grows past AppConfig.LargeTaskCount so it
                            // stays bounded; the count argument is a third of the queued commands,
                            // so 300 queued commands pass 100.
                            if (commandList.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper.ExCommand(dbIndex, commandList, _Progress, _BeginText, commandList.Count / 3);
                                commandList.Clear();
                            }

                            num1 += num3;
                            ++num2;
                        }
                    }
                }

                // Runs whatever is left after the last batch; this list may be empty.
                BCommandHelper.ExCommand(dbIndex, commandList, _Progress, _BeginText, commandList.Count / 3);
                return num1 == num2;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ex);
                return false;
            }
        }

        /// <summary>
        /// Turns each column and value in a into a parameter through BTag.GetParameter, which adds
        /// to the array passed by reference; AddNew shares the result across all of its inserts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray parameterArray = new ParameterArray();
            foreach (KeyValuePair<SqlColumn, object> keyValuePair in a)
                BTag.GetParameter(keyValuePair.Key.Column, keyValuePair.Value, ref parameterArray, false);
            return parameterArray;
        }

        /// <summary>
        /// Reads one column of the creative whose IdeaId matches. A zero account id returns null
        /// before any database work, and a DBNull value is also returned as null, so callers only
        /// need to test for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSEMSeniorGoodsHologram(
          int plat,
          long accId,
          long SEMSeniorGoodsHologramId,
          SqlColumn column)
        {
            if (accId == 0L)
                return null;
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.SEMSeniorGoodsHologram.Select(new SqlColumn[1]
            {
        column
            });
            command.WhereBuilder = HuiChuan.SEMSeniorGoodsHologram.IdeaId == (Value)SEMSeniorGoodsHologramId;
            object num = command.ExecuteScalar(dbIndex);
            return num == DBNull.Value ? null : num;
        }

        /// <summary>
        /// Reads the editor row for aId and returns the first row, or an empty nullable when the
        /// reader yields nothing or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(aAccId);
            Command command = HuiChuan.SEMSeniorGoodsHologramEditor.Select(new SqlColumn[0]);
            command.WhereBuilder = HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == (Value)aId;
            IEnumerable<DataReaderItem> dataReaderItems = command.ExecuteDataReader(dbIndex).Read();
            List<DataReaderItem> itemList = dataReaderItems?.ToList<DataReaderItem>();
            return itemList != null && itemList.Count > 0 ? new DataReaderItem?(itemList[0]) : new DataReaderItem?();
        }

        /// <summary>
        /// Builds text for the listed creatives, one line per row: the account name, then each
        /// column of mCopyColumn, with every value followed by the separator from message 26018.
        /// Returns an empty builder if cancelled before the query, null if cancelled while rows are
        /// read, and the text built so far when an exception is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            AccountFilter accountFilter = new AccountFilter();
            accountFilter.AccountId = acc;
            StringBuilder sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return sb;
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(accountFilter.AccountId);
                // mCopyColumn sets both the columns selected and their order in the output.
                Command command = HuiChuan.SEMSeniorGoodsHologramEditor.Select(BSEMSeniorGoodsHologram.mCopyColumn.ToArray());
                // The filter compares IdeaId with the whole list in a single query.
                command.WhereBuilder = HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId == list.ToArray();
                DataReader dataReader = command.ExecuteDataReader(dbIndex);
                // The name comes from AppConfig.AccountList; with no matching account it is null,
                // and appending a null string adds nothing.
                string AccountName = AppConfig.AccountList.Find(new Predicate<AccItem>(accountFilter.MatchesAccount))?.AName;
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    // A cancel mid-read returns null rather than the partial text, so callers must
                    // handle null as well as an empty builder.
                    if (aProgress != null && aProgress.IsCancel)
                        return null;
                    // One progress step for each row read.
                    BCommandHelper.ReportProgress(aProgress, 1, ProgressText);
                    sb.AppendLine();
                    sb.Append(AccountName);
                    sb.Append(StringResources.StringLookup.GetMessage(26018));
                    foreach (SqlColumn column in BSEMSeniorGoodsHologram.mCopyColumn)
                    {
                        sb.Append(FormatCellValue(column, dataReaderItem));
                        sb.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }

                return sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return sb;
            }
        }

        /// <summary>
        /// Gives the text of one cell. The column whose lowercased name equals message 25744 goes
        /// through GetPauseDesc, and every other column uses ToString, which gives an empty string
        /// for DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatCellValue(SqlColumn column, DataReaderItem dr)
        {
            if (column.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
                return QuaveNor.CommonTypeManager.GetPauseDesc(dr[column.Name]);
            return dr[column.Name].ToString();
        }

        /// <summary>
        /// Deletes the listed creatives by splitting list into chunks of AppConfig.TaskCount and
        /// running DeleteTagSync.SyncTags on the chunks in parallel. The method returns the
        /// context's _Count, also after a logged exception, when it holds whatever was counted
        /// before the failure. aProgress is optional, and with null no cancel is checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteSEMSeniorGoodsHologram(
      long acc,
      List<long> list,
      Prilarix.Common.Progress aProgress = null)
        {
            DeleteTagSync context = new DeleteTagSync();
            context.aProgress = aProgress;
            context._Count = 0;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                    return context._Count;
                context._Index = DBKeyHelper.GetDBIndex(acc);
                // The four fixed editor columns come first, followed by mReAddSql; the list is set
                // before Parallel.ForEach starts, so every chunk sees the same columns.
                context._NeedColumn = new List<SqlColumn>()
        {
          (SqlColumn) HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag,
          (SqlColumn) HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId,
          (SqlColumn) HuiChuan.SEMSeniorGoodsHologramEditor.LocalStatus,
          (SqlColumn) HuiChuan.SEMSeniorGoodsHologramEditor.RepeatTag
        };
                context._NeedColumn.AddRange(mReAddSql);
                Parallel.ForEach<List<long>>(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), new Action<List<long>>(context.SyncTags));
                return context._Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136558), ex);
                return context._Count;
            }
        }

        /// <summary>
        /// Deletes and re-adds the listed creatives. The ids are split into chunks of
        /// AppConfig.TaskCount, and AddIdeasContext.AddIdeas runs on the chunks in parallel,
        /// reading rows with BaseColumns followed by mReAddSql. The method returns _SuccessCount,
        /// also after a logged exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAddSEMSeniorGoodsHologram(
      long acc,
      List<long> list,
      Prilarix.Common.Progress aProgress)
        {
            AddIdeasContext context = new AddIdeasContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            context._SuccessCount = 0;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel)
                    return context._SuccessCount;
                List<List<long>> listList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                context._NeedColumns = new List<SqlColumn>();
                context._NeedColumns.AddRange(BaseColumns);
                context._NeedColumns.AddRange(mReAddSql);
                Parallel.ForEach<List<long>>(listList, new Action<List<long>>(context.AddIdeas));
                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(136618), ex);
                return context._SuccessCount;
            }
        }

        /// <summary>
        /// Moves every creative of aOldPlanId to aNewUnitId and aNewPlanId. The copies are inserted
        /// under the new parent first, and the originals are deleted only after all inserts have
        /// been flushed. A failure partway through therefore leaves duplicates rather than losing
        /// creatives; a cancel still deletes the originals of the copies written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteIdeasByPlan(
      long acc,
      long aOldPlanId,
      long aNewUnitId,
      long aNewPlanId,
      Prilarix.Common.Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                DBIndex dbIndex = DBKeyHelper.GetDBIndex(acc);
                // Same column list as the re-add path: BaseColumns, then mReAddSql.
                List<SqlColumn> _NeedColumns = new List<SqlColumn>();
                _NeedColumns.AddRange(BaseColumns);
                _NeedColumns.AddRange(mReAddSql);
                Command command = HuiChuan.IdeaList.Select(_NeedColumns.ToArray());
                // Joins IdeaList to the editor table on IdeaId so that rows can be picked by the
                // IdeaList PlanId of aOldPlanId.
                command.InnerJoin(HuiChuan.SEMSeniorGoodsHologramEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId));
                command.WhereBuilder = HuiChuan.IdeaList.PlanId == (Value)aOldPlanId;
                List<long> longList = new List<long>();
                DataReader dataReader = command.ExecuteDataReader(dbIndex);
                List<Command> commandList = new List<Command>();
                foreach (DataReaderItem dataReaderItem in dataReader.Read())
                {
                    // A cancel stops reading further ideas; the copies queued so far are still
                    // written and their originals deleted below.
                    if (aProgress != null && aProgress.IsCancel)
                        break;
                    // The original id is recorded before its copy is queued; this list is what
                    // gets deleted at the end.
                    longList.Add((long)dataReaderItem[HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId]);
                    // Each copy gets a fresh local id.
                    long ideaId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
                    // The title is read with a direct cast, so a row whose title is DBNull throws
                    // into the catch below before the originals are deleted.
                    string aIdeaTitle = (string)dataReaderItem[HuiChuan.SEMSeniorGoodsHologramEditor.Title];
                    // Queues the commands for the copy under aNewUnitId and aNewPlanId, building
                    // the creative row with CreateInsertHologramAdById and its tags with
                    // InsertTag.
                    BCommandHelper.IdeaDeleteAddByParent(commandList, ideaId, aNewUnitId, aNewPlanId, dataReaderItem, new Func<long, DataReaderItem, string, Command>(HologramAdRepository.CreateInsertHologramAdById), new Func<long, long, long, ETagType, string, Command>(HologramAdRepository.InsertTag), aIdeaTitle, 10135);
                    if (commandList.Count > AppConfig.LargeTaskCount)
                    {
                        // Batches are flushed without progress once the queue passes
                        // AppConfig.LargeTaskCount, as in AddNew.
                        BCommandHelper.ExCommandNoProgress(dbIndex, commandList);
                        commandList.Clear();
                    }
                }

                BCommandHelper.ExCommandNoProgress(dbIndex, commandList);
                // Called after the last flush, once every new id has been taken.
                AddMaterialID.SetUUID(acc);
                // Only a cancel before any idea was copied leaves nothing to delete.
                if (aProgress != null && aProgress.IsCancel && longList.Count == 0)
                    return;
                // No progress object is passed, so the cancel that ended the read loop doesn't
                // stop this delete.
                BSEMSeniorGoodsHologram.DeleteSEMSeniorGoodsHologram(acc, longList);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
            }
        }

        /// <summary>
        /// Sets aColumn to aValue on the listed creatives. The value is validated once into _Valid,
        /// the ids are split into chunks of AppConfig.TaskCount, and UpdateIdeasContext.UpdateIdeas
        /// runs on the chunks in parallel. Returns _SuccessCount, but returns 0 on a cancel seen
        /// before or after the parallel run, even if some chunks already wrote, and 0 after a
        /// logged exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Data.V3.Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            UpdateIdeasContext context = new UpdateIdeasContext();
            context.aProgress = aProgress;
            context.aColumn = aColumn;
            context.aValue = aValue;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel) return 0;
                context._Valid = SEMSeniorGoodsHologramValid.ValidColumn(context.aColumn, context.aValue, accId);
                context._Index = DBKeyHelper.GetDBIndex(accId);
                var _IdList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                // Set to zero before any chunk starts; the returned count is read from this field.
                context._SuccessCount = 0;
                Parallel.ForEach(_IdList, new Action<List<long>>(context.UpdateIdeas));

                if (context.aProgress != null && context.aProgress.IsCancel) return 0;

                return context._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }

        }

        /// <summary>
		/// 批量修改
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Each word and URL edit below follows the same steps: keep the model on a fresh
            // context, stop on cancel, merge the model's columns, resolve the database, split the
            // ids into chunks of AppConfig.TaskCount, and run the context's worker on them. None
            // of these methods returns a value, and failures are only logged.
            WordCommonEditContext context = new WordCommonEditContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            try
            {
                // The as cast gives null for a model of another type; the Columns access below
                // then throws, and the catch only logs it.
                context.wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel) return;
                // Called with the model's columns before any chunk runs; the result is not kept
                // here.
                MergeDistinctColumns(context.wordCommonEditModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> _IdList =
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // A thread-safe bag that every chunk of this call shares, created fresh for each
                // call.
                context._ParentIds = new ConcurrentBag<long>();

                // At most four chunks run at once here, while the update and delete paths use the
                // default Parallel.ForEach options.
                Parallel.ForEach(_IdList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, new Action<List<long>>(context.ApplyWordCommonEdit));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordDeleteEditContext context = new WordDeleteEditContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            try
            {
                // Follows the same steps as WordEditCommon, with WordDeleteEditModel and
                // ApplyWordDelete.
                context.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel) return;
                MergeDistinctColumns(context.wordDeleteEditModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> _IdList =
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();

                Parallel.ForEach(_IdList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, new Action<List<long>>(context.ApplyWordDelete));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        /// 批量查找替换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordReplaceEditContext context = new WordReplaceEditContext();
            context.aProgress = aProgress;
            context.AccountId = acc;
            try
            {
                context.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel) return;
                MergeDistinctColumns(context.wordReplaceEditModel.Columns);
                // The find regex is built once from FindString and the ROpt options, and all
                // chunks share it.
                context._Regex = WordEditHelper.GetWordEditRegex(context.wordReplaceEditModel.FindString, context.wordReplaceEditModel.ROpt);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> _IdList =
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();

                Parallel.ForEach(_IdList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, new Action<List<long>>(context.ApplyWordReplace));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordEditSync context = new WordEditSync();
            context.aProgress = aProgress;
            context.AccountId = acc;
            try
            {
                // Same cast, cancel check and column merge as the other word edits; only the model
                // type and the worker method differ.
                context.wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (context.aProgress != null && context.aProgress.IsCancel) return;
                MergeDistinctColumns(context.wordInsertEditModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> _IdList =
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();

                Parallel.ForEach(_IdList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, new Action<List<long>>(context.SyncWordEdits));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        /// <summary>
		/// 批量修改URL
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            UrlEditSync context = new UrlEditSync();
            context.aProgress = aProgress;
            context.AccountId = acc;
            context.aModel = aModel;
            try
            {
                if (context.aProgress != null && context.aProgress.IsCancel) return;
                // Unlike in the word edits, the merged column list is kept on the context so the
                // chunks can use it.
                context._Columns = MergeDistinctColumns(context.aModel.Columns);
                context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
                List<List<long>> _IdList =
                    ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                context._ParentIds = new ConcurrentBag<long>();

                Parallel.ForEach(_IdList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, new Action<List<long>>(context.SyncUrlEdits));
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }
    }
}

/*
 * Runs batch operations on component structure description rows in an account's database: restore,
 * delete, delete-and-re-add, manual insert, copy to text, paste by copy or cut between accounts,
 * and three column-text edits (set, clear, regex replace). Each public batch method fills one
 * worker or state object with the progress handle, the account's DBIndex and any shared columns or
 * regex. It then splits the ID list with AppConfig.TaskCount and hands the chunks to
 * Parallel.ForEach, so all chunks share that one object. The private column helpers build update
 * parameters and rewrite the row's LocalStatus JSON. Exceptions are logged and swallowed, and the
 * count reached so far is returned.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Common;
using QuaveNor;
using static QuaveNor.Ellanix.Account;

using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Diagnostics;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    /// <summary>
    /// 构件结构说明
    /// </summary>
    public partial class BComponentStructDescription
    {





        //导出类
        static Column[] allColumns = new Column[]
        {
            ComponentStructDescriptionEditor.ComponentID_Column, //Column_ComponentID
            ComponentStructDescriptionEditor.ID_Column, //ID
            ComponentStructDescriptionEditor.PProjectID_Column, //PProjectID
            ComponentStructDescriptionEditor.PName_Column, //PName
            ComponentStructDescriptionEditor.PType_Column, //PType
            ComponentStructDescriptionEditor.PUser_Column, //PUser
            ComponentStructDescriptionEditor.PCounty_Column, //PCounty
            ComponentStructDescriptionEditor.PArea_Column //PArea
        };


        /// <summary>
        /// 批量还原构件要素描述
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // One worker instance is shared by every parallel chunk, so its progress, index and
            // count must be set before Parallel.ForEach starts; the result is read back from
            // _SuccessCount on that same object once all chunks finish.
            DeleteBatchWorker mWorker = new DeleteBatchWorker();
            mWorker.aProgress = aProgress;
            mWorker._SuccessCount = 0;
            try
            {
                // If the progress is already cancelled, the method returns 0 without touching the
                // database.
                if (mWorker.aProgress != null && mWorker.aProgress.IsCancel) return mWorker._SuccessCount;

                mWorker._Index = DBKeyHelper.GetDBIndex(acc);

                // Parallel.ForEach blocks until every chunk returned by SplitByCount has been
                // processed, so the count read on the next line is final.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), mWorker.DeleteByIds);
                return mWorker._SuccessCount;
            }
            catch (Exception ex)
            {
                // Any exception, including one surfacing from a chunk as an AggregateException, is
                // logged, and the count reached so far is returned instead of the exception being
                // rethrown.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(135420), ex);
                return mWorker._SuccessCount;
            }
        }

        /// <summary>
        /// 手工新建
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // GetAddID is called first, before the parameter list is checked, so it runs even
                // when the method later returns false for an empty dictionary.
                long mId = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                // A validation result does not stop the insert; it is stored as the row's
                // LocalStatus and is also passed to the tag record.
                string mLocalStatus = ComponentStructDescriptionValid.ValidColumns(aColumnDic);
                DBIndex mIndex = DBKeyHelper.GetDBIndex(accId);
                int mGoodCount = 0; int mSuccessCount = 0;
                // The parameters are copied into a list so the four fixed columns below can be
                // appended after the caller's columns.
                ParameterArray mParas = BuildParameters(aColumnDic);
                List<Parameter> mListPar = new List<Parameter>();
                foreach (Parameter item in mParas.ToArray())
                {
                    mListPar.Add(item);
                }
                // An empty dictionary yields no parameters, so the method returns false before
                // anything is written.
                if (mListPar == null || mListPar.Count == 0) return false;
                // These values are set by the code itself: the allocated ID, EditorTag 1, Status 5
                // and the validation result.
                mListPar.Add(ComponentStructDescriptionEditor.ComponentID == mId);
                mListPar.Add(ComponentStructDescriptionEditor.EditorTag == (short)1);
                mListPar.Add(ComponentStructDescriptionEditor.Status == 5);
                mListPar.Add(ComponentStructDescriptionEditor.LocalStatus == mLocalStatus);
                // Three writes follow in order: the editor row, the component list entry and the
                // tag. A negative result from either of the first two returns false, and earlier
                // writes are not undone here.
                int mReso = ComponentStructDescriptionEditor.Insert(mListPar.ToArray()).ExecuteNonQuery(mIndex);
                if (mReso < 0) return false;
                if (BComponentList.Insert(mIndex, mId, 105001) < 0) return false;
                // Only the tag insert decides success. mGoodCount is always 1 at the return, so
                // the method returns true exactly when InsertTag returned a positive value.
                if (BTag.InsertTag(mIndex, mId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentStructDescription, mLocalStatus) > 0)
                {
                    Interlocked.Increment(ref mSuccessCount);
                }
                mGoodCount++;
                return mSuccessCount == mGoodCount;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as false, the same result as a failed insert.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(131382), ex);
                return false;
            }
        }

        /// <summary>
        /// Turns the column/value dictionary into a ParameterArray by letting BTag.GetParameter add
        /// to one array passed by ref. Entries follow the dictionary's enumeration order, and an
        /// empty dictionary gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            var mPara = new ParameterArray();
            foreach (var item in a)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref mPara);
            }
            return mPara;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // The filter carries the source account, so one ID serves both the database lookup and
            // the account-name lookup.
            AccountFilter mFilter = new AccountFilter();
            mFilter.AccountId = acc;
            StringBuilder result = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel) return result;

                DBIndex mIndex = DBKeyHelper.GetDBIndex(mFilter.AccountId);
                Command mCommand = ComponentStructDescriptionEditor.Select(mCopyColumn.ToArray());
                // The WHERE condition is built from the whole ID array in a single query, so,
                // unlike the batch methods, no chunking or Parallel.ForEach is used.
                mCommand.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == list.ToArray();
                DataReader reader = mCommand.ExecuteDataReader(mIndex);
                // If no configured account matches, the null-conditional gives null and
                // StringBuilder.Append of null appends nothing, so each row then starts directly
                // with the separator.
                string mSourceAccountName = AppConfig.AccountList.Find(mFilter.MatchesAccount)?.AName;

                int mGoodCount = 0;
                foreach (var row in reader.Read())
                {
                    // Progress advances in steps. The row counter is added to aProgress.Value and
                    // reset each time it reaches AppConfig.LargeTaskCount; for example, with 100
                    // and 250 rows the bar moves by 100 twice and the last 50 rows are not added
                    // here.
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel) return result;
                        Interlocked.Increment(ref mGoodCount);
                        if (mGoodCount >= AppConfig.LargeTaskCount)
                        {
                            // progressLock serialises the read-add-write of the progress value, so
                            // updaters sharing the lock do not overwrite each other's increments.
                            lock (progressLock)
                            {
                                int mCurrent = MyConvert.ToInt(aProgress.Value, 0);
                                mCurrent += mGoodCount;
                                aProgress.SetValue(mCurrent);
                                mGoodCount = 0;
                            }
                        }
                    }

                    // Each row becomes one line: a leading line break, the source account name,
                    // then every mCopyColumn value, each followed by the separator text from
                    // message 26018. The text therefore starts with a line break and every line
                    // ends with a separator.
                    result.AppendLine();
                    result.Append(mSourceAccountName);
                    result.Append(StringResources.StringLookup.GetMessage(26018));

                    foreach (var col in mCopyColumn)
                    {
                        result.Append(GetColumnValue(col, row));
                        result.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // On error, the rows appended so far are still returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return result;
            }
        }

        //复制格式化
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetColumnValue(SqlColumn a, DataReaderItem row)
        {
            // The match is on the exact column name and is case-sensitive, so a differently cased
            // name falls through to the default ToString.
            switch (a.Name)
            {
                case "PMeter":
                    {
                        // PMeter is parsed as a number with 0 as the fallback argument. A value of
                        // -1 is shown as the text of message 26010 and anything else with three
                        // decimals; for example, 2.5 formats as 2.500 under a culture that uses a
                        // point.
                        double mD = MyConvert.ToDouble((string)row[a.Name], 0);
                        if (mD == -1)
                        {
                            return StringResources.StringLookup.GetMessage(26010);
                        }
                        else
                        {
                            return mD.ToString("0.000");
                        }
                    }
                case "DoctorOperation":
                    {
                        return CommonTypeManager.GetPauseDesc(row[a.Name]);
                    }
                case "AudioFileID":
                    {
                        // Three fixed codes map to their labels, and any other value gets the same
                        // label as -1028.
                        switch (row[a.Name].ToString())
                        {
                            case "-1028":
                                return "暂缺";
                            case "-1029":
                                return "删除";
                            case "-1030":
                                return "修改";
                            default:
                                return "暂缺";
                        }
                    }
                case "governorOperation":
                    {
                        // The description comes back through the out parameter; the helper's
                        // return value is ignored.
                        GetCommonType.GetFinanceStateDesc(row[a.Name], out string result);
                        return result;
                    }
                default:
                    // Every other column is copied as its raw text.
                    return row[a.Name].ToString();
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="aTargetAccount">目标账户</param>
        /// <param name="editType">编辑类型，复制或剪切</param>
        /// <param name="indexs">本地账户id=>其中的连续工程项目id集合</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                // Only Copy and Cut do anything; other edit types return silently. Errors from
                // either path are logged and swallowed.
                switch (editType)
                {
                    case CopyCutPasteType.Copy:
                        CopyItems(aTargetAccount, indexs, progress);
                        break;
                    case CopyCutPasteType.Cut:
                        CutItems(aTargetAccount, indexs, progress);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), ex);
            }
        }
        //复制粘贴
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CopyItems(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress progress)
        {
            // One context, holding the target account, progress, target DBIndex and select
            // command, is shared by every job and every parallel chunk.
            CopyContext mContext = new CopyContext();
            mContext.aTargetAccount = aTargetAccount;
            mContext.aProgress = progress;
            try
            {
                // The target index and select command are set once, before any job is created,
                // because every job is handed this same context.
                mContext._TargetIndex = DBKeyHelper.GetDBIndex(mContext.aTargetAccount);

                //读取语句
                mContext._SelectCommand = ComponentStructDescriptionEditor.Select(selectColumns.ToArray());

                // Source accounts are processed one after another, each with its own job and
                // source DBIndex, while the ID chunks of one account run in parallel. This loop
                // itself does not check cancellation between accounts.
                foreach (var item in indexs.Keys)
                {
                    ComponentCopyJob mJob = new ComponentCopyJob();
                    mJob.Context = mContext;
                    mJob._SourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[item], AppConfig.TaskCount), mJob.CopyComponents);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125414), ex);
            }
        }
        //剪切粘贴
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void CutItems(long aTargetAccount, Dictionary<long, List<long>> indexs, Progress progress)
        {
            // Mirrors CopyItems, except that the jobs call SyncComponents and the loop checks
            // cancellation before each source account.
            CutItemsContext mContext = new CutItemsContext();
            mContext.aProgress = progress;
            mContext.aTargetAccount = aTargetAccount;
            try
            {
                mContext._TargetIndex = DBKeyHelper.GetDBIndex(mContext.aTargetAccount);

                //读取语句
                mContext._SelectCommand = ComponentStructDescriptionEditor.Select(selectColumns.ToArray());

                foreach (var item in indexs.Keys)
                {
                    ComponentSyncJob mJob = new ComponentSyncJob();
                    mJob.Context = mContext;
                    // A cancel stops further source accounts from starting; chunks already handed
                    // to Parallel.ForEach are not interrupted by this check.
                    if (mJob.Context.aProgress != null && mJob.Context.aProgress.IsCancel) break;
                    mJob._SourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(indexs[item], AppConfig.TaskCount), mJob.SyncComponents);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125436), ex);
            }
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            // One job object holds the ID list, progress, index and running count for all chunks.
            ApplyTagChangesJob mJob = new ApplyTagChangesJob();
            mJob.aProgress = aProgress;
            mJob.list = list;
            mJob._Count = 0;
            try
            {
                // If the progress is already cancelled, the method returns 0 before any work
                // starts.
                if (mJob.aProgress != null && mJob.aProgress.IsCancel) return 0;
                mJob._Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> mListList = ListSplitHelper<long>.SplitByCount(mJob.list, AppConfig.TaskCount);
                mJob._Lock = StringResources.StringLookup.GetMessage(129016);
                Parallel.ForEach(mListList, mJob.ApplyTagChanges);
                // A cancel observed after the parallel run reports 0, even if some chunks already
                // completed work; otherwise the job's count is returned.
                if (mJob.aProgress != null && mJob.aProgress.IsCancel) return 0;
                return mJob._Count;
            }
            catch (Exception ex)
            {
                // An exception returns the partial count, unlike cancellation, which returns 0.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
                return mJob._Count;
            }
        }

        /// <summary>
        /// 批量删除并再加入
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            // The job takes the account ID itself instead of a DBIndex, so no index is looked up
            // here.
            ComponentImportJob mJob = new ComponentImportJob();
            mJob.aProgress = aProgress;
            mJob.AccountId = acc;
            mJob._SuccessCount = 0;
            try
            {
                if (mJob.aProgress != null && mJob.aProgress.IsCancel) return 0;
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), mJob.ImportComponents);
                // SetUUID runs only after all chunks finish without cancellation or exception. A
                // cancel returns 0, and an exception skips it and returns the partial count.
                if (mJob.aProgress != null && mJob.aProgress.IsCancel) return 0;
                AddMaterialID.SetUUID(mJob.AccountId);
                return mJob._SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129028), ex);
                return mJob._SuccessCount;
            }
        }

        /// <summary>
        /// 单项文字编辑
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            WordCommonEditState mState = new WordCommonEditState();
            mState.aProgress = aProgress;
            mState.AccountId = acc;
            try
            {
                // An edit mode of another type becomes null through as, and the Columns access
                // below then throws into the catch, which logs it. The cast happens before the
                // cancel check.
                mState.wordCommonEditModel = aEditMode as WordCommonEditModel;
                if (mState.aProgress != null && mState.aProgress.IsCancel) { return; }
                // Columns are de-duplicated once here, into the shared state, before any chunk
                // runs.
                mState._Columns = DistinctColumns(mState.wordCommonEditModel.Columns);
                mState._Index = DBKeyHelper.GetDBIndex(mState.AccountId);
                // At most four chunks run at once, unlike the default unlimited degree used by the
                // restore, delete and paste paths.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, mState.UpdateWordComponents);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        /// <summary>
        /// Builds the update for one row in set-text mode. For each chosen column it asks
        /// WordEditHelper whether the row's value should change, adds the column to para and
        /// re-validates it into the LocalStatus list. It returns true only when at least one column
        /// was added, and then also appends the serialized status. When it returns false, para is
        /// left as it came, except after an exception part-way through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool WordEditCommonColumns(long id, string localStatus, DataReaderItem reader, WordCommonEditModel mWordCommonEditModel, ref ParameterArray para)
        {
            bool bol = true;
            try
            {
                string mJson = null;
                // The row's current LocalStatus JSON is loaded so that GetLocalStatusModel can
                // update the edited columns' entries within the existing list.
                List<LocalStatusModel> mStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool mIsValid = false;
                for (int i = 0; i < mWordCommonEditModel.Columns.Count; i++)
                {
                    var mColumn = mWordCommonEditModel.Columns[i].Column;
                    string mCol = mColumn.Name;
                    // The name is lower-cased only for the switch; mCol keeps its original case
                    // for reading the row and for the status entry.
                    switch (mCol.ToLower())
                    {
                        case "pmeter":
                        case "preadygo":
                        case "implementconstruction":
                            // With IsSkipNull set, columns whose current value is null or empty
                            // are left untouched.
                            if (mWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(reader[mCol]))
                            {
                                continue;
                            }
                            // These three columns go through WordEditCommonHttp and store its
                            // NewValue, so the written value can differ from CommonString.
                            var mEditVal = WordEditHelper.WordEditCommonHttp(reader[mCol], mWordCommonEditModel.CommonString);
                            var aResult = mEditVal.NewValue;
                            if (mEditVal.Result)
                            {
                                para.Add(mColumn, aResult);
                                mStatus = ValidCommon.GetLocalStatusModel(ComponentStructDescriptionValid.ValidColumn(mColumn, aResult), mStatus, mCol);
                                mIsValid = bol;
                            }
                            continue;
                    }
                    if (mWordCommonEditModel.IsSkipNull && string.IsNullOrEmpty(reader[mCol]))
                    {
                        continue;
                    }
                    // Other columns use WordEditCommon only as a yes/no check; the value written
                    // is CommonString itself.
                    var aEditVal = WordEditHelper.WordEditCommon(reader[mCol], mWordCommonEditModel.CommonString);
                    if (aEditVal.Result)
                    {
                        para.Add(mColumn, mWordCommonEditModel.CommonString);
                        mStatus = ValidCommon.GetLocalStatusModel(ComponentStructDescriptionValid.ValidColumn(mColumn, mWordCommonEditModel.CommonString), mStatus, mCol);
                        mIsValid = bol;
                    }
                }
                // When nothing changed, LocalStatus is not re-serialized and the caller gets
                // false.
                if (!mIsValid)
                {
                    return mIsValid;
                }
                mJson = MyJson.SerializeObject(mStatus);
                para.Add(ComponentStructDescriptionEditor.LocalStatus, mJson);
                return mIsValid;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                return false;
            }
        }

        /// <summary>
        /// 单项文字删除
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Same layout as WordEditCommon: one shared job, de-duplicated columns and the account
            // index, followed by at most four parallel chunks.
            WordDeleteJob mJob = new WordDeleteJob();
            mJob.aProgress = aProgress;
            mJob.Ids = Ids;
            try
            {
                // As in WordEditCommon, a model of another type yields null, and the Columns
                // access then throws into the logging catch.
                mJob.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
                if (mJob.aProgress != null && mJob.aProgress.IsCancel) { return; }
                mJob._Columns = DistinctColumns(mJob.wordDeleteEditModel.Columns);
                mJob._Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(mJob.Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, mJob.DeleteWordsInBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        /// Clears every chosen column that currently has text by setting it to an empty string and
        /// validating that empty value into the LocalStatus list; columns already null or empty are
        /// skipped. Returns true only when at least one column was cleared, and only then appends
        /// the serialized LocalStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool WordDeleteColumns(string localStatus, DataReaderItem reader, WordDeleteEditModel a, ref ParameterArray para)
        {
            bool bol = true;
            try
            {
                string mJson = null;
                List<LocalStatusModel> mStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool mIsValid = false;
                for (int i = 0; i < a.Columns.Count; i++)
                {
                    var mColumn = a.Columns[i].Column;
                    string mCol = mColumn.Name;
                    mCol.ToLower();
                    // Empty columns are always skipped here; this mode has no IsSkipNull option,
                    // unlike the set mode.
                    if (string.IsNullOrEmpty(reader[mCol]))
                    {
                        continue;
                    }
                    para.Add(mColumn, "");
                    mStatus = ValidCommon.GetLocalStatusModel(ComponentStructDescriptionValid.ValidColumn(mColumn, ""), mStatus, mCol);
                    mIsValid = bol;
                }
                if (!mIsValid)
                {
                    return mIsValid;
                }
                mJson = MyJson.SerializeObject(mStatus);
                para.Add(ComponentStructDescriptionEditor.LocalStatus, mJson);
                return mIsValid;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }

        /// <summary>
        /// 单项文字替换
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="Ids"></param>
        /// <param name="aEditMode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // The account ID is stored in Accumulator on the shared state and used to fetch the
            // DBIndex.
            WordReplaceState mState = new WordReplaceState();
            mState.aProgress = aProgress;
            mState.Accumulator = acc;
            mState.Ids = Ids;
            try
            {
                mState.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
                if (mState.aProgress != null && mState.aProgress.IsCancel) { return; }
                mState._Columns = DistinctColumns(mState.wordReplaceEditModel.Columns);
                // The regex is built once from FindString and the ROpt options, and every chunk
                // and row uses that same instance.
                mState._Regex = WordEditHelper.GetWordEditRegex(mState.wordReplaceEditModel.FindString, mState.wordReplaceEditModel.ROpt);
                mState._Index = DBKeyHelper.GetDBIndex(mState.Accumulator);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(mState.Ids, AppConfig.TaskCount), new ParallelOptions() { MaxDegreeOfParallelism = 4 }, mState.ReplaceWordsInBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        /// <summary>
        /// Runs the shared regex over each chosen column's current value;
        /// WordEditHelper.WordEditReplace reports whether anything was replaced and returns the new
        /// text. Changed columns are added to para with their new text and re-validated into
        /// LocalStatus. The method returns true, and appends the serialized status, only if at
        /// least one column changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool WordReplaceColumns(long id, string localStatus, DataReaderItem reader, WordReplaceEditModel a, Regex r, ref ParameterArray para)
        {
            bool bol = true;
            try
            {
                string mJson = null;
                List<LocalStatusModel> mStatus = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool mIsValid = false;
                for (int i = 0; i < a.Columns.Count; i++)
                {
                    var mColumn = a.Columns[i].Column;
                    string mCol = mColumn.Name;
                    mCol.ToLower();
                    // The replacement text comes from ReplaceString. There is no IsSkipNull check,
                    // so empty values are passed to the helper as well.
                    var mEditVal = WordEditHelper.WordEditReplace(reader[mCol], a.ReplaceString, r);
                    if (mEditVal.Result == false)
                    {
                        continue;
                    }
                    para.Add(mColumn, mEditVal.NewValue);
                    mStatus = ValidCommon.GetLocalStatusModel(ComponentStructDescriptionValid.ValidColumn(mColumn, mEditVal.NewValue), mStatus, mCol);
                    mIsValid = bol;
                }
                if (!mIsValid)
                {
                    return mIsValid;
                }
                mJson = MyJson.SerializeObject(mStatus);
                para.Add(ComponentStructDescriptionEditor.LocalStatus, mJson);
                return mIsValid;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
                return false;
            }
        }
    }
}

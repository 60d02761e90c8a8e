/*
 * Runs bulk operations over the phone component rows of one account's database: restore, copy to
 * tab-separated text, delete and re-add, and three word edits (set a common text, clear, find and
 * replace). Each public method resolves the database index from the account id, splits the id list
 * by AppConfig.TaskCount, and, except for Copy, handles the groups in parallel with one select per
 * group and updates per row or per group. The word edits share one path: the public method selects
 * the merged columns, a static Apply*Edit helper fills a ParameterArray and re-validates the
 * LocalStatus JSON, and the row is updated only when the helper reports a change. When a Progress
 * is passed, it is checked for cancel between steps and raised under a shared lock. Exceptions are
 * caught and logged with a message looked up by number, and where a method has a result, the count
 * or text built so far is returned.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentPhone
    {




        /// <summary>
        /// 恢复单位时间
        /// </summary>
        static List<SqlColumn> cColumnRestore = new List<SqlColumn>()
        {
           SqlColumn.ComponentPhoneEditor.EditorTag,
           SqlColumn.ComponentPhoneEditor.LocalStatus,
        };

        /// <summary>
        /// 表格加载列
        /// </summary>
        static SqlColumn[] columnArray = new SqlColumn[]
        {
            SqlColumn.ComponentPhoneEditor.ComponentID,
            SqlColumn.ComponentPhoneEditor.Landline,
            SqlColumn.ComponentPhoneEditor.PhoneNumber,
            SqlColumn.ComponentPhoneEditor.PhoneType,
            SqlColumn.ComponentPhoneEditor.Alias,
            SqlColumn.ComponentPhoneEditor.Contactor,
            SqlColumn.ComponentPhoneEditor.Gender,
            SqlColumn.ComponentPhoneEditor.Alias,
            SqlColumn.ComponentPhoneEditor.CallInterval,
            SqlColumn.ComponentPhoneEditor.ServiceRate,

            SqlColumn.ComponentPhoneEditor.Status,
            SqlColumn.ComponentPhoneEditor.PauseTime,
            SqlColumn.ComponentPhoneEditor.EditorTag,
            SqlColumn.ComponentPhoneEditor.LocalStatus,
            SqlColumn.ComponentPhoneEditor.ActivityID,
            SqlColumn.ComponentPhoneEditor.Content,

            SqlColumn.Account.AccName,
        };




        /// <summary>
        /// 恢复
        /// </summary>
        public static int Restore(long acc, List<long> list, Progress aProgress)
        {
            // Shared by all parallel groups and changed only through Interlocked.Increment, so the
            // total stays exact when groups finish at the same moment.
            int mSuccessCount = 0;
            try
            {
                // A cancel raised before the start returns 0 without touching the database.
                if (aProgress != null && aProgress.IsCancel) { return mSuccessCount; };

                // The account id picks the database index that every select and update below runs
                // against.
                var mIndex = DBKeyHelper.GetDBIndex(acc);

                // Splits the ids into sub-lists by AppConfig.TaskCount, so each sub-list is
                // handled by one parallel iteration with a single select.
                var grouplist = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);

                // Each group runs as its own iteration; a return inside this lambda ends only the
                // current group, not the other groups or the method.
                Parallel.ForEach(grouplist, (subList) =>
                {
                    if (aProgress != null && aProgress.IsCancel) return;
                    // Only the editor tag and local status columns are requested, as listed in the
                    // restore column set.
                    var SelectCommand = ComponentPhoneEditor.Select(cColumnRestore.ToArray()).Where(ComponentPhoneEditor.ComponentID == subList.ToArray()).ExecuteDataReader(mIndex);
                    if (aProgress != null && aProgress.IsCancel) return;
                    List<long> aList = new List<long>();
                    // A group with no matching rows ends here, so it adds no batch tag entry.
                    if (SelectCommand.Item.Count <= 0) return;

                    foreach (var item in SelectCommand.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                                return;
                            // Progress counts every row read, including rows skipped below; the
                            // lock keeps the read, add and set steps from losing increments
                            // between threads.
                            lock (progressLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value += (1);
                                aProgress.SetValue(value);
                            }
                        }

                        var am_editor_tag = item.IntValue(ComponentPhoneEditor.EditorTag.VirtuleName);
                        // Rows with editor tag 6 are left as they are and are not counted as
                        // restored.
                        if (am_editor_tag == 6) continue;
                        var am_local_status = item.StringValue(ComponentPhoneEditor.LocalStatus.VirtuleName);
                        List<LocalStatusModel> modelList = MyJson.Deserialize<List<LocalStatusModel>>(am_local_status);
                        // Only rows whose local status JSON holds an entry for the call interval
                        // column are restored; other rows are skipped without a database write.
                        if (modelList.Exists(m => m.Column.Column == Prilarix.Data.V3.HuiChuan.ComponentIdeaEditor.CallInterval) == false) continue;
                        ParameterArray mRestoreParameters = new ParameterArray();
                        List<LocalStatusModel> ali_local_status = MyJson.Deserialize<List<LocalStatusModel>>(am_local_status);
                        LocalStatusModel mLocalStatusModel = null;
                        while ((mLocalStatusModel = ali_local_status.Find(m => m.Column.Column == ComponentIdeaEditor.CallInterval)) != null)
                            ali_local_status.Remove(mLocalStatusModel);
                        // A restored row gets editor tag 5 and status 17; GetColumnValueText shows
                        // status 17 as valid.
                        mRestoreParameters.Add(ComponentPhoneEditor.EditorTag, 5, false);
                        mRestoreParameters.Add(ComponentPhoneEditor.Status, 17, false);

                        // A negative update result skips the row, so it is neither tagged nor
                        // counted.
                        if (ComponentPhoneEditor.Update(
                          mRestoreParameters.ParaArray
                          ).Where(
                          ComponentPhoneEditor.ComponentID == item.LongValue(ComponentIdeaEditor.ComponentID.VirtuleName)
                          ).ExecuteNonQuery(mIndex) < 0) continue;
                        aList.Add(item.LongValue(ComponentIdeaEditor.ComponentID.VirtuleName));
                        Interlocked.Increment(ref mSuccessCount);
                    }
                    // After the group's rows, the ids updated in this group are recorded together
                    // as restore tags; if a cancel ends the group early, this call is not reached.
                    BSql.AddBatchTagNotRefresh(mIndex, aList, ETagType.Restore, ELocalMateriayType.ComponentPhone, BatchUploadType.Restore.GetHashCode());

                });

                // Returns the number of rows whose update succeeded across all groups; a cancel
                // during the run returns the partial count.
                return mSuccessCount;
            }
            catch (Exception ex)
            {
                // Any exception stops the whole operation, and the count reached so far is still
                // returned.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(133452), ex);
                return mSuccessCount;
            }
        }



        /// <summary>
        /// Builds tab-separated text for the given ids, one line per row: the account name, then
        /// the display text of each copy column. All rows are read in one select on the calling
        /// thread, without grouping.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            // Each row starts with a line break, so the text begins with an empty line; for an
            // account named A with two copy columns holding x and y, one row adds a line break,
            // then A, tab, x, tab, y, tab.
            StringBuilder mCopyString = new StringBuilder();

            try
            {
                if (aProgress != null && aProgress.IsCancel) { return mCopyString; }
                var mIndex = DBKeyHelper.GetDBIndex(acc);

                var SelectCommand = ComponentPhoneEditor.Select(mCopyColumn.ToArray()).Where(ComponentPhoneEditor.ComponentID == list.ToArray()).ExecuteDataReader(mIndex);
                // The name comes from the loaded account list; if no account matches, AccName is
                // null and appending it adds nothing.
                var AccName = AppConfig.AccountList.Find(item => item.AccountID == acc)?.AName;
                int Count = 0;
                foreach (var item in SelectCommand.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                            return mCopyString;
                        // Progress is pushed in batches: once the counter reaches
                        // AppConfig.LargeTaskCount, it is added to the progress value and reset.
                        // With a batch size of 50, for example, progress moves by 50 at rows 50,
                        // 100 and so on.
                        Interlocked.Increment(ref Count);
                        if (Count >= AppConfig.LargeTaskCount)
                        {
                            lock (progressLock)
                            {
                                int value = MyConvert.ToInt(aProgress.Value, 0);
                                value += Count;
                                aProgress.SetValue(value);

                                Count = 0;
                            }
                        }
                    }
                    mCopyString.AppendLine();
                    mCopyString.Append(AccName);
                    mCopyString.Append("	");

                    // Columns are written in the order of the copy column list, so the fields on
                    // every line follow the same column order.
                    foreach (var subitem in mCopyColumn)
                    {
                        mCopyString.Append(GetColumnValueText(subitem, item));
                        mCopyString.Append("	");
                    }
                }

                // A cancel returns the text built so far, which holds only the rows already read.
                return mCopyString;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
                return mCopyString;
            }
        }

        /// <summary>
        /// Turns one column value of a row into display text by matching the column's name against
        /// the names in ColumnsOrder; any other column falls through to the raw value's ToString.
        /// </summary>
        static string GetColumnValueText(SqlColumn a, DataReaderItem b)
        {
            switch (a.Name)
            {
                case ColumnsOrder.CallInterval:
                    double mCallInterval = MyConvert.ToDouble((string)b[a.Name], 0);
                    // -1 marks an all-day pause and is shown as 全天暂停 instead of a number.
                    if (mCallInterval == -1)
                        return "全天暂停";
                    // Any other interval gets at least two integer digits and one decimal: 5
                    // becomes 05.0 and 12.34 becomes 12.3.
                    return mCallInterval.ToString("00.0");
                case ColumnsOrder.PauseTime:
                    return SDK.CommonTypeManager.GetPauseDesc(b[a.Name]);
                case ColumnsOrder.Status:
                    // Status is compared as text: 17, 18 and 19 map to valid, paused and disabled,
                    // and any other code is shown as valid.
                    switch (b[a.Name].ToString())
                    {
                        case "17":
                            return "有效";
                        case "18":
                            return "暂停";
                        case "19":
                            return "禁用";
                        default:
                            return "有效";
                    }
                case ColumnsOrder.LocalStatus:
                    // The local status value is turned into text by the shared description helper,
                    // which hands it back through the out parameter.
                    Common.GetCommonType.GetFinanceStateDesc((b[a.Name]), out string desc);
                    return desc;
                default:
                    return b[a.Name].ToString();
            }

        }





        /// <summary>
        /// Marks the given rows as deleted, then clears the flag with status 5 and writes an add
        /// tag for each id, so the rows are handled as newly added. Returns the shared counter,
        /// which each successful tag insert raises by one.
        /// </summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            var _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel) { return 0; };

                // Groups run in parallel; inside each group the delete update, the undelete update
                // and the tag inserts run in that order, so the undelete always follows the delete
                // for the same ids.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), subList =>
                {
                    var mIndex = DBKeyHelper.GetDBIndex(acc);
                    ParameterArray deleteParameters = new ParameterArray();
                    // The first pass flags every row of the group as deleted in one update.
                    deleteParameters.Add(ComponentPhoneEditor.IsDeleted, true);

                    #region 代码重复
                    if (ComponentPhoneEditor.Update(
                          deleteParameters.ParaArray
                          ).Where(
                          ComponentPhoneEditor.ComponentID == subList.ToArray()
                          ).ExecuteNonQuery(mIndex) < 0)
                        Interlocked.Increment(ref _SuccessCount);
                    // The second pass clears the flag and sets status 5 for the same ids.
                    ParameterArray aPara = new ParameterArray();
                    aPara.Add(ComponentPhoneEditor.IsDeleted, false);
                    aPara.Add(ComponentPhoneEditor.Status, 5);

                    // One local status list, built for the LocalStatus column with 0 and an empty
                    // text, is shared by every tag insert of this group.
                    var mLocalStatusModels = LocalStatusModel.LocalStatusModels(
                       Prilarix.Data.V3.HuiChuan.ComponentPhoneEditor.LocalStatus, 0, "");

                    if (ComponentPhoneEditor.Update(
                        aPara.ParaArray
                        ).Where(
                        ComponentPhoneEditor.ComponentID == subList.ToArray()
                        ).ExecuteNonQuery(mIndex) < 0)
                        Interlocked.Increment(ref _SuccessCount);
                    // Each id gets its own add tag, and each insert that returns more than zero
                    // raises the success counter.
                    foreach (var aID in subList)
                    {
                        // 插入操作记录表
                        if (BTag.InsertTag(mIndex, aID, 0, 0, ETagType.Add, Prilarix.HuiChuan.Model.ELocalMateriayType.ComponentPhone, mLocalStatusModels) > 0)
                        {
                            Interlocked.Increment(ref _SuccessCount);
                        }
                    }

                    #endregion

                }
                );

                // Cancel is checked only before and after the parallel loop; a cancel raised while
                // groups run lets them finish, then makes the method return 0 and skip the SetUUID
                // call.
                if (aProgress != null && aProgress.IsCancel) { return 0; };

                // SetUUID is called once for the account, after every group has finished.
                Prilarix.HuiChuan.Common.AddMaterialID.SetUUID(acc);

                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(133536), ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// Applies the common edit model to the chosen columns of the given rows: each row is read,
        /// passed to ApplyCommonEdit, and updated only when that helper reports a change.
        /// </summary>
        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The edit mode arrives as object and is cast with as, so a different type gives
                // null here.
                var wordCommonEditModel = aEditMode as WordCommonEditModel;

                if (aProgress != null && aProgress.IsCancel) { return; }
                // The helper reads the chosen columns and LocalStatus from each row by name, so
                // both must come back from this select.
                var mColumns = MergeColumns(wordCommonEditModel.Columns);
                var mIndex = DBKeyHelper.GetDBIndex(acc);
                // At most four groups run at once, each doing one select and then one update per
                // changed row.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    subList =>
                    {
                        // 需要更改的数据
                        var reader = ComponentPhoneEditor.Select(mColumns).Where(ComponentPhoneEditor.ComponentID == subList.ToArray()).ExecuteDataReader(mIndex);
                        if (aProgress != null && aProgress.IsCancel) return;

                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            string _LocalStatus = item.StringValue(Prilarix.Data.V3.HuiChuan.ComponentIdeaEditor.LocalStatus.VirtuleName);
                            // 根据查询到的数据进行sql更改
                            ParameterArray aPara = new ParameterArray();
                            // The helper fills aPara with the new column values and the
                            // re-validated local status; false means nothing changed or the helper
                            // failed, and the row is skipped.
                            bool isChange = ApplyCommonEdit(acc, _LocalStatus, item, wordCommonEditModel, ref aPara);
                            if (!isChange) continue;

                            // A negative update result ends the remaining rows of this group,
                            // while the other groups keep going.
                            if (ComponentPhoneEditor.Update(aPara.ParaArray).Where(ComponentPhoneEditor.ComponentID == item.LongValue(ComponentPhoneEditor.ComponentID.VirtuleName)).ExecuteNonQuery(mIndex) < 0) return;
                        }
                    }
               );
            }
            catch (Exception ex)
            {
                // Exceptions outside the per-row helper end the whole edit and are only logged; no
                // value reports how many rows changed.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        /// <summary>
        /// Builds the update for one row. Title, content and alias go through the HTTP edit helper
        /// and take its new value; any other chosen column, when the helper reports a match, is set
        /// to the common string itself. Each accepted value is re-validated into the row's local
        /// status list, which is serialized and added as one more parameter only if some column
        /// changed.
        /// </summary>
        static bool ApplyCommonEdit(long acc, string _LocalStatus, DataReaderItem row, WordCommonEditModel wordCommonEditModel, ref ParameterArray aPara)
        {
            bool _IsChange = true;
            try
            {
                string mLocalStatus = null;
                var mLocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
                bool isChange = false;
                for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
                {
                    var mCloumn = wordCommonEditModel.Columns[i].Column;
                    var mCloumnName = mCloumn.Name;
                    // Names are lowered so the three named columns match in any letter case.
                    switch (mCloumnName.ToLower())
                    {
                        case "title":
                        case "content":
                        case "alias":
                            // With skip-empty on, an empty current value skips this column;
                            // continue here moves on to the next column of the for loop.
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[mCloumnName]))
                                continue;
                            var mResult = WordEditHelper.WordEditCommonHttp((string)row[mCloumnName], wordCommonEditModel.CommonString);
                            string mNewValue = mResult.NewValue;
                            if (mResult.Result)
                            {
                                aPara.Add(mCloumn, mNewValue);
                                // The validation result for the new value is merged into the local
                                // status list under this column's name.
                                mLocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentPhoneValid.ValidColumn(mCloumn, mNewValue), mLocalStatusModel, mCloumnName);
                                isChange |= _IsChange;
                            }
                            break;
                        default:
                            if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)row[mCloumnName]))
                                continue;
                            if (WordEditHelper.WordEditCommon((string)row[mCloumnName], wordCommonEditModel.CommonString).Result)
                            {
                                // Unlike the three named columns, the value written here is the
                                // common string, not a value returned by the helper.
                                aPara.Add(mCloumn, wordCommonEditModel.CommonString);
                                mLocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentPhoneValid.ValidColumn(mCloumn, wordCommonEditModel.CommonString), mLocalStatusModel, mCloumnName);
                                isChange |= _IsChange;
                            }
                            break;
                    }
                }

                // With no column changed, no local status parameter is added and the caller skips
                // the row.
                if (!isChange) return isChange;
                mLocalStatus = MyJson.SerializeObject(mLocalStatusModel);
                aPara.Add(Data.V3.HuiChuan.ComponentPhoneEditor.LocalStatus, mLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
                // Any exception, such as a chosen column holding a non-string value, reports no
                // change, so the row is left untouched.
                return false;
            }
        }

        /// <summary>
        /// Clears the chosen columns of the given rows, following the same read, apply and update
        /// path as WordEditCommon, with ApplyDeleteEdit as the helper.
        /// </summary>
        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordDeleteEditModel = aEditMode as WordDeleteEditModel;

                if (aProgress != null && aProgress.IsCancel) { return; }
                var mColumns = MergeColumns(wordDeleteEditModel.Columns);
                var mIndex = DBKeyHelper.GetDBIndex(acc);

                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    subList =>
                    {
                        var reader = ComponentPhoneEditor.Select(mColumns).Where(ComponentPhoneEditor.ComponentID == subList.ToArray()).ExecuteDataReader(mIndex);
                        if (aProgress != null && aProgress.IsCancel) return;

                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            string _LocalStatus = item.StringValue(ComponentPhoneEditor.LocalStatus.VirtuleName);

                            ParameterArray aPara = new ParameterArray();

                            // False means every chosen column was already empty or the helper
                            // failed.
                            bool isChange = ApplyDeleteEdit(_LocalStatus, item, wordDeleteEditModel, ref aPara);
                            if (isChange == false) continue;

                            if (ComponentPhoneEditor.Update(aPara.ParaArray).Where(ComponentPhoneEditor.ComponentID == item.LongValue(ComponentPhoneEditor.ComponentID.VirtuleName)).ExecuteNonQuery(mIndex) < 0) return;
                        }
                    }
                );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        /// <summary>
        /// For each chosen column holding a non-empty value, sets it to an empty string and records
        /// the validation of the empty value in the local status list. Columns that are already
        /// empty are skipped, so a row whose chosen columns are all empty yields no update.
        /// </summary>
        static bool ApplyDeleteEdit(string _LocalStatus, DataReaderItem row, WordDeleteEditModel wordEditModel, ref ParameterArray aPara)
        {
            bool _IsChange = true;
            try
            {
                string mLocalStatus = null;
                var mLocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
                bool isChange = false;
                for (int i = 0; i < wordEditModel.Columns.Count; i++)
                {
                    var mCloumn = wordEditModel.Columns[i].Column;
                    var mCloumnName = mCloumn.Name;

                    switch (mCloumnName.ToLower())
                    {
                        default:
                            if (string.IsNullOrEmpty((string)row[mCloumnName]))
                                continue;
                            {
                                // Unlike the common edit, no skip-empty setting is consulted here;
                                // every non-empty chosen column is cleared.
                                aPara.Add(mCloumn, "");
                                mLocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentPhoneValid.ValidColumn(mCloumn, ""), mLocalStatusModel, mCloumnName);
                                isChange |= _IsChange;
                            }
                            break;
                    }
                }

                // As in the other helpers, the local status is serialized and added only when at
                // least one column was cleared.
                if (!isChange) return isChange;
                mLocalStatus = MyJson.SerializeObject(mLocalStatusModel);
                aPara.Add(Data.V3.HuiChuan.ComponentPhoneEditor.LocalStatus, mLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), ex);
                return false;
            }
        }

        /// <summary>
        /// Runs a find and replace over the chosen columns of the given rows, using the same read,
        /// apply and update path as the other word edits.
        /// </summary>
        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                var wordReplaceEditModel = aEditMode as WordReplaceEditModel;

                if (aProgress != null && aProgress.IsCancel) { return; }
                var mColumns = MergeColumns(wordReplaceEditModel.Columns);

                // The regex is built once from the find string and options and shared by all
                // groups; one Regex instance can be used from several threads for matching.
                var regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);


                var mIndex = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    subList =>
                    {
                        var reader = ComponentPhoneEditor.Select(mColumns).Where(ComponentPhoneEditor.ComponentID == subList.ToArray())
                            .ExecuteDataReader(mIndex);
                        if (aProgress != null && aProgress.IsCancel) return;


                        foreach (var item in reader.Read())
                        {
                            if (aProgress != null && aProgress.IsCancel) return;
                            string _LocalStatus = item.StringValue(Prilarix.Data.V3.HuiChuan.ComponentIdeaEditor.LocalStatus.VirtuleName);

                            ParameterArray aPara = new ParameterArray();
                            // Each row gets a fresh ParameterArray, so values from one row never
                            // carry over into another row's update.
                            var isChange = ApplyReplaceEdit(acc, _LocalStatus, item, wordReplaceEditModel, regex, ref aPara);

                            if (isChange == false) continue;

                            // As in the other edits, a negative result stops only this group's
                            // remaining rows.
                            if (ComponentPhoneEditor.Update(
                                        aPara.ParaArray
                                        ).Where(
                                        ComponentPhoneEditor.ComponentID == item.LongValue(ComponentPhoneEditor.ComponentID.VirtuleName)
                                        ).ExecuteNonQuery(mIndex) < 0)

                                return;
                        }
                    }
                );
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        /// <summary>
        /// Applies the shared regex with the replace string to every chosen column; unlike the
        /// common edit there is no skip-empty check, so each column is passed to the helper.
        /// </summary>
        static bool ApplyReplaceEdit(long acc, string _LocalStatus, DataReaderItem row, WordReplaceEditModel wordReplaceEditModel, Regex regex, ref ParameterArray aPara)
        {
            bool _IsChange = true;
            try
            {
                string mLocalStatus = null;
                var mLocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
                bool isChange = false;
                for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
                {
                    var mCloumn = wordReplaceEditModel.Columns[i].Column;
                    var mCloumnName = mCloumn.Name;

                    var mResult = WordEditHelper.WordEditReplace((string)row[mCloumnName], wordReplaceEditModel.ReplaceString, regex);
                    // Only a column the helper reports as changed is written and re-validated.
                    if (mResult.Result == true)
                    {
                        var mNewValue = mResult.NewValue;
                        aPara.Add(mCloumn, mNewValue);
                        mLocalStatusModel = ValidCommon.GetLocalStatusModel(ComponentPhoneValid.ValidColumn(mCloumn, mNewValue), mLocalStatusModel, mCloumnName);
                        isChange |= _IsChange;
                    }
                }

                // The local status parameter is added after all column values, once for each
                // changed row.
                if (!isChange) return isChange;
                mLocalStatus = MyJson.SerializeObject(mLocalStatusModel);
                aPara.Add(Data.V3.HuiChuan.ComponentPhoneEditor.LocalStatus, mLocalStatus);
                return isChange;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
                // A failure while reading or replacing returns false, so the caller leaves the row
                // as it was.
                return false;
            }
        }

    }
}

/*
 * Reads and batch-edits phone component rows in the ComponentPhoneEditor table, looked up in the
 * database that DBKeyHelper resolves for each account id. It rewrites URLs in bulk, exports rows
 * as delimited text, runs single-row, scalar and report queries, checks editor tags and
 * bulk-updates one column or the binding level. The batch methods split the id list into chunks of
 * AppConfig.TaskCount and handle each chunk in parallel as one filtered command. They poll the
 * shared Progress for cancellation before each step and send per-id results and counts back
 * through it. The two bulk updaters reset EditorTag to 0, and GetComponentPhoneObj counts any row
 * whose tag is not 1 as modified. Most methods log exceptions and return 0, false or nothing
 * rather than rethrowing.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentPhone
    {
        #region 追词、正文


        /// <summary>
        /// URL处理
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // Exceptions thrown inside the parallel loop reach this catch together once the loop
            // stops, so the caller gets no failure signal and rows already updated stay updated.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // ApplyUrlEdits reads every model column and LocalStatus from each row, so the
                // merged select list must contain all of them.
                List<SqlColumn> _Columns = MergeColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Each chunk becomes one SELECT filtered on its ComponentIDs and one parallel work
                // item, so the chunk size decides how many rows a single query returns.
                List<List<long>> iDSplitList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                new ConcurrentBag<long>();
                ParallelOptions parallelOptions = new ParallelOptions();
                // No more than four chunks run at once. Each builds its own command and reader
                // against the same DBIndex.
                parallelOptions.MaxDegreeOfParallelism = 4;
                Parallel.ForEach(iDSplitList, parallelOptions,
                    delegate (List<long> ids)
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // This command is built per chunk and reused below through Edit to write
                        // each changed row.
                        Command command = HuiChuan.ComponentPhoneEditor.Select(_Columns.ToArray());
                        command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == ids.ToArray();
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        DataReader dataReader = command.ExecuteDataReader(_Index);
                        if (aProgress != null && aProgress.IsCancel)
                        {
                            return;
                        }
                        // One parameter array serves the whole chunk. It is cleared before each
                        // row so that values from the previous row never reach the next update.
                        ParameterArray _Para = new ParameterArray();
                        foreach (DataReaderItem readerItem in dataReader.Read())
                        {
                            // Returning here ends only this chunk's delegate. Other chunks stop
                            // when they reach their own cancellation checks.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            _Para.Clear();
                            string _Json = readerItem[HuiChuan.ComponentPhoneEditor.LocalStatus.ToString()].ToString();

                            // Only rows where at least one URL value actually changed are written.
                            // Unchanged rows cost no update.
                            if (ApplyUrlEdits(acc, _Json, readerItem, aModel, ref _Para))
                            {
                                if (aProgress != null && aProgress.IsCancel)
                                {
                                    return;
                                }
                                command.Edit(_Para).ExecuteNonQuery(_Index);
                            }
                            // A cancel noticed after a write stops the chunk but keeps the rows
                            // already written, so a cancelled run can leave the data partly
                            // edited.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                break;
                            }

                        }
                    });
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(ConstantString.Error, ex);
            }
        }

        /// <summary>
        /// Deserializes the row's LocalStatus list and passes each model column through a URL
        /// helper. Values that changed are added to para and revalidated into the status list. If
        /// anything changed, the updated list is serialized into the LocalStatus parameter and true
        /// is returned. An exception returns false, so UrlEdit skips the row and the half-filled
        /// para is cleared before the next row.
        /// </summary>
        private static bool ApplyUrlEdits(long accountId, string aLocalStatus, DataReaderItem aItem, URLEditModel aModel, ref ParameterArray para)
        {
            // _IsChange never changes, so OR-ing it in simply latches _Result to true once any
            // column changes.
            bool _IsChange = true;
            try
            {
                bool _Result = false;
                List<LocalStatusModel> listLocalStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                string _LocalStatus = null;
                foreach (SqlColumn sqlColumn in aModel.Columns)
                {
                    Column column = sqlColumn.Column;
                    string key = column.Name;
                    // Only a column named accountid, in any letter case, goes through URLEdit.
                    // Every other column goes through URLEditHttp. The two branches are otherwise
                    // the same.
                    if (key.ToLower() == "accountid")
                    {
                        // With IsSkipNull set, null or empty cells are left alone. Without it they
                        // still reach the helper, which may produce a value for them.
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            continue;
                        }
                        URLEditResult result = URLEditHelper.URLEdit((string)aItem[key], aModel);
                        // A successful helper result that equals the old text adds nothing. For
                        // example, an unchanged URL yields no parameter and no status update.
                        if (result.Result && !result.NewValue.Equals((string)aItem[key]))
                        {
                            _Result |= _IsChange;
                            para.Add(column, result.NewValue);
                            // The validation result for the new value replaces this column's entry
                            // in the status list, so the saved LocalStatus follows what was
                            // written.
                            listLocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.ComponentPhoneValid.ValidColumn(column, result.NewValue), listLocalStatus, key);
                        }
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)aItem[key]))
                        {
                            continue;
                        }
                        URLEditResult result = URLEditHelper.URLEditHttp((string)aItem[key], aModel);
                        if (result.Result && !result.NewValue.Equals((string)aItem[key]))
                        {
                            _Result |= _IsChange;
                            para.Add(column, result.NewValue);
                            listLocalStatus = Valid.ValidCommon.GetLocalStatusModel(Valid.ComponentPhoneValid.ValidColumn(column, result.NewValue), listLocalStatus, key);
                        }
                    }
                }
                // When no column changed, LocalStatus is not re-serialized and the false result
                // tells the caller to skip the update.
                if (!_Result)
                {
                    return _Result;
                }
                _LocalStatus = MyJson.SerializeObject(listLocalStatus);
                para.Add(HuiChuan.ComponentPhoneEditor.LocalStatus, _LocalStatus);
                return _Result;
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(ConstantString.Error, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the pending Post value from para (its first value) if one is present, otherwise
        /// aValue. The two status texts compared below come back as an empty string. For example, a
        /// Post parameter holding "推广中" yields "" and "abc" yields "abc".
        /// </summary>
        private static string GetParameterValue(string aValue, ParameterArray para)
        {
            string _OldPost = aValue;
            Parameter paraold = para.ToArray().Find(p => p.Name == HuiChuan.ComponentPhoneEditor.Post.ToString());
            if (paraold != null)
            {

                _OldPost = paraold.Values[0].ToString();
            }
            if (_OldPost.Equals("暂停投放中") || _OldPost.Equals("推广中"))
            {
                _OldPost = string.Empty;
            }
            return _OldPost;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="aColumn">如果有多个值，返回的是第一个</param>
        static string GetColumnParameterValue(string aPost, ParameterArray para, Column aColumn)
        {
            // Same lookup as GetParameterValue, but for any column and without mapping status
            // texts. The parameter is matched by name against aColumn.ToString().
            string _OldPost = aPost;
            Parameter paraold = para.ToArray().Find(p => p.Name == aColumn.ToString());
            if (paraold != null)
            {

                _OldPost = paraold.Values[0].ToString();
            }
            return _OldPost;
        }

        private static void SaveComponentPhone(DBIndex aDBIndex, ParameterArray para, long aId, string aPost)
        {
            // The new row gets a fresh id before anything is built, because the insert parameters,
            // the tag and the component list entry all refer to it.
            long _NewId = AddMaterialID.GetAddID(aDBIndex.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] InsertPara = ParameterBuilder.PhoneComponentQueries.LoadInsertParameters(aDBIndex, aId, _NewId);
            List<Parameter> add = para.ToArray().ToList<Parameter>();
            // Parameters already in para come first, and insert parameters are appended only when
            // Find does not report them as present, so caller values lead the list.
            foreach (Parameter item in InsertPara)
            {
                if (add.Find(p => p == item) == null)
                {
                    add.Add(item);
                }
            }
            // The row is inserted before the tag and list entry are written, so both refer to a
            // row that already exists.
            HuiChuan.ComponentPhoneEditor.Insert(add.ToArray()).ExecuteNonQuery(aDBIndex);
            BTag.InsertTag(aDBIndex, _NewId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentPhone, aPost, "复制料品");
            BComponentList.Insert(aDBIndex, _NewId, 103006);
        }

        #endregion

        #region  复制打印粘贴
        /// <summary>
        /// 复制的时候
        /// </summary>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            // For each account, joins the editor rows to ComponentList and Account, filters on
            // that account's ids and writes one line per row. Each column's text is followed by
            // spltChar. For example, two columns with a tab give "a\tb\t" and then a newline, with
            // a trailing separator.
            try
            {
                List<long> _AccountId = aDic.Keys.ToList();
                int nowCount = 0;
                for (int i = 0; i < _AccountId.Count; i++)
                {
                    long _AccId = _AccountId[i];
                    DBIndex dBIndex = DBKeyHelper.GetDBIndex(_AccId);
                    List<long> IDs = aDic[_AccId];
                    Command command = HuiChuan.ComponentPhoneEditor.Select(sqlColumns.ToArray());
                    command.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentPhoneEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == IDs.ToArray();
                    IEnumerable<DataReaderItem> datas = command.ExecuteDataReader(dBIndex).Read();

                    foreach (DataReaderItem item in datas)
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // Cancelling returns at once, and the text appended so far stays
                                // in _Builder.
                                return;
                            }
                            // nowCount runs across all accounts, so the progress value is the
                            // total number of rows written so far. For example, the third row
                            // overall reports 3.
                            Interlocked.Increment(ref nowCount);
                            aProgress.SetValue(nowCount);
                        }
                        foreach (SqlColumn sqlColumn in sqlColumns)
                        {
                            _Builder.Append(GetColumnValueText(sqlColumn, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();

                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ConstantString.Error, ex);

            }

        }



        #endregion

        #region 查询数据


        /// <summary>
        /// An account id of 0 returns null without any query. A database null also returns null, so
        /// callers only need to check for null.
        /// </summary>
        public static object GetComponentPhone(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentPhoneEditor.Select(column);
            command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == groupId;
            object obj = command.ExecuteScalar(_DBIndex);
            if (obj == System.DBNull.Value)
            {
                return null;
            }
            return obj;
        }

        /// <summary>
        /// Has no WHERE clause, so it returns the chosen columns for every row in the account's
        /// table.
        /// </summary>
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentPhoneEditor.Select(groupColumns);

            return command.ExecuteDataReader(_DBIndex);
        }

        /// <summary>
        /// Builds the same unfiltered query as Select(accId, columns).
        /// </summary>
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentPhoneEditor.Select(groupColumns);

            return command.ExecuteDataReader(_DBIndex);
        }
        /// <summary>
        /// Returns the first matching row, or null when the reader is null or holds no rows.
        /// </summary>
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentPhoneEditor.Select(columns);
            command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == groupId;
            DataReader dataReader = command.ExecuteDataReader(_DBIndex);

            if (dataReader != null && dataReader.Count > 0)
            {
                return dataReader.Read().FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// Selects every export column for one component. The rows come back from Read for the
        /// caller to enumerate.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentPhoneEditor.Select(BComponentPhone.ExportColumn.Values.ToArray());
            command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == groupid;
            string sql = command.GetSqlText(dBIndex);
            DataReader dataReader = command.ExecuteDataReader(dBIndex);
            return dataReader.Read();
        }

        /// <summary>
        /// Returns the first row the reader yields, or null when the reader is null or yields
        /// nothing.
        /// </summary>
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentPhoneEditor.Select(aColumn);
            command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == groupid;
            DataReader dataReader = command.ExecuteDataReader(_DBIndex);

            if (dataReader != null)
            {
                foreach (DataReaderItem item in dataReader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // An empty or missing key list returns null before any day conversion or query.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Both dates become integer day numbers, and the filter below includes both ends of
            // the range.
            int _BeginDay = DateTimeHelper.GetDay(beginDate);
            int _EndDay = DateTimeHelper.GetDay(endDate);
            List<Value> _AdIds = new List<Value>();

            foreach (long item in searchKey.keys)
            {

                _AdIds.Add(item);
            }
            // The database comes from searchKey.accId, so every key is assumed to belong to that
            // account.
            Command command = HuiChuan.ComponentList.Select(columns);
            command.WhereBuilder = HuiChuan.ComponentList.ComponentId == _AdIds.ToArray() & HuiChuan.ComponentReport.Day >= _BeginDay & HuiChuan.ComponentReport.Day <= _EndDay;
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        #endregion

        #region 校验状态主要是定时任务使用的
        /// <summary>
        /// Returns true only when every row for every account still has EditorTag 1. It returns
        /// false on null input, on the first row with another tag, or on any exception. An empty
        /// dictionary returns true.
        /// </summary>
        public static bool GetComponentPhoneObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }

                foreach (long item in _ids.Keys)
                {
                    DBIndex _DBIndex = DBKeyHelper.GetDBIndex(item);
                    Command command = HuiChuan.ComponentPhoneEditor.Select();
                    command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == _ids[item].ToArray();
                    DataReader dataReader = command.ExecuteDataReader(_DBIndex);
                    //只要有一个编辑状态被修改就任务已经被修改
                    int b = (int)dataReader.Read().First()[HuiChuan.ComponentPhoneEditor.EditorTag];
                    foreach (DataReaderItem dataItem in dataReader.Read())
                    {
                        if (1 != (int)dataItem[HuiChuan.ComponentPhoneEditor.EditorTag])
                        {
                            return false;//被修改了
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {

                AppLogger.Logger.Error(ConstantString.Error, ex);
                return false;
            }

        }
        #endregion


        /// <summary>
        /// 批量修改
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // Validation runs once for the whole batch, so every id gets the same IsAllow
                // result and the same LocalStatus.
                var _Valid = Valid.ComponentPhoneValid.ValidColumn(aColumn, aValue, accId);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> iDSplitList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(iDSplitList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = HuiChuan.ComponentPhoneEditor.EditColumn(aColumn);
                    // EditorTag 0 marks the rows as edited, and GetComponentPhoneObj then reports
                    // these components as modified.
                    command.AddPara(HuiChuan.ComponentPhoneEditor.EditorTag, 0);
                    command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == ids.ToArray();
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    command.ExecuteNonQuery(_Index);
                    foreach (long item in ids)
                    {
                        ProgressModel progressModel = new ProgressModel();
                        progressModel.GroupID = item;
                        progressModel.AccountId = accId;
                        progressModel.Tag = _Valid.IsAllow ? ProgressTag.已提交改词 : ProgressTag.稍后生效;//对应状态
                        progressModel.LocalStatus = _Valid.ValidResult[(Column)aColumn];
                        // Post holds the new value only when validation allows it. The cast
                        // requires aValue to be a string in that case.
                        progressModel.Post = (_Valid.IsAllow) ? (string)aValue : string.Empty;

                        if (aProgress != null)
                        {
                            aProgress.SetValueStringExAsyn(progressModel);
                        }
                    }
                    if (aProgress != null)
                    {
                        aProgress.SetValue(ids.Count);
                    }
                });
                // A cancel noticed after the loop returns 0 even though chunks that already ran
                // have been written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ConstantString.Error, ex);
                return 0;
            }
        }

        /// <summary>
        /// 批量改创意适用层级
        /// </summary>
        /// <param name="aBindIDs">target</param>
        public static int UpdateBindType(long accId, List<long> aId, Prilarix.HuiChuan.Common.EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            // Sets ComponentLevel from the enum's integer value and ComponentBindings from
            // aBindIDs without validating them, and resets EditorTag to 0. Every id is then
            // reported as waiting to take effect.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> iDSplitList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(iDSplitList, ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    Command command = HuiChuan.ComponentPhoneEditor.EditColumn(HuiChuan.ComponentPhoneEditor.ComponentLevel, HuiChuan.ComponentPhoneEditor.ComponentBindings);
                    command.AddPara(HuiChuan.ComponentPhoneEditor.ComponentLevel, (int)aBindLevel);
                    command.AddPara(HuiChuan.ComponentPhoneEditor.ComponentBindings, aBindIDs);
                    command.AddPara(HuiChuan.ComponentPhoneEditor.EditorTag, 0);
                    command.WhereBuilder = HuiChuan.ComponentPhoneEditor.ComponentID == ids.ToArray();
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    command.ExecuteNonQuery(_Index);
                    foreach (long item in ids)
                    {
                        ProgressModel progressModel = new ProgressModel();
                        progressModel.GroupID = item;
                        // Every id in the batch gets the same fixed pending status, because
                        // nothing in this method checks the binding values.
                        progressModel.BClassPhoneSubscript = true;
                        progressModel.Tag = ProgressTag.稍后生效;//对应状态
                        progressModel.LocalStatus = ELocalStatus.等待.ToString();
                        progressModel.Post = (string)"等待生效";

                        if (aProgress != null)
                        {
                            aProgress.SetValueStringExAsyn(progressModel);
                        }
                    }
                    if (aProgress != null)
                    {
                        aProgress.SetValue(ids.Count);
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(ConstantString.Error, ex);
                return 0;
            }
        }



        /// <summary>
        /// Returns true for any non-zero EditorTag. aDBIndex is not read.
        /// </summary>
        static bool HasEditorTag(DBIndex aDBIndex, DataReaderItem dataItem)
        {
            if ((int)dataItem[HuiChuan.ComponentPhoneEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }
    }

}

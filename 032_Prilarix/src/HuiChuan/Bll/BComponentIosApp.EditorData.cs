/*
 * Batch edits, lookups and exports over the iOS-app editor table for components, where every call
 * first turns an account id into a database index through DBKeyHelper. The two batch editors split
 * the requested component ids into groups of AppConfig.TaskCount and run up to four groups at
 * once. For each row they let an Apply helper fill a parameter set, validate it against the stored
 * row, put recovered values back over the results ValidateAll marked valid, write the row, and
 * record maintenance and log entries. PasteFromGrid turns selected columns into delimited text,
 * and the rest are single-value, single-row or multi-row reads and a one-column update; exceptions
 * are logged and swallowed rather than rethrown.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Extensions;
using QuaveNor.Ellanix;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 广告iOS应用管理
    /// </summary>
    public partial class BComponentIosApp
    {

        /// <summary>
        /// 批量文本编辑插入
        /// </summary>
        /// <param name="aProgress">进度</param>
        /// <param name="Ids">待修改的数据库ID</param>
        /// <param name="aEditMode">插入模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // An exception in any group reaches this catch through Parallel.ForEach, and rows
            // already written by other groups stay written.
            try
            {
                // If aEditMode is any other type, model is null and the first use of model.Columns
                // throws, which the outer catch logs.
                var model = aEditMode as WordInsertEditModel;
                // Cancellation is checked once before any work; once the parallel loop starts, a
                // cancel request no longer stops it.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // This column list is shared by all groups and only read; each group copies it
                // before adding LocalStatus, so no two threads change the same list.
                var _Columns = DistinceSqlColumnList(model.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // Each id list from SplitByCount becomes one query; MaxDegreeOfParallelism caps
                // the concurrent queries against the same database index at four.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount),
                    new ParallelOptions { MaxDegreeOfParallelism = 4 }, (idPackage) =>
                    {
                        // _Update is replaced for each row, so values built for one row never
                        // carry into the next.
                        ParameterArray _Update = new ParameterArray();
                        Valid.ValidResult[] valid;
                        var selectColumn = _Columns.ToList();
                        selectColumn.Add(Data.V3.HuiChuan.ComponentIosApp.LocalStatus);
                        // One query per group selects every editor row whose ComponentID is in the
                        // group's ids; the rows are later updated by their own ID.
                        DataReader data = Data.V3.HuiChuan.ComponentIosAppEditor.Select(selectColumn.ToArray())
                            .WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == idPackage.ToArray())
                            .ExecuteDataReader(_Index);

                        foreach (DataReaderItem item in data.Read())
                        {
                            // The direct cast needs LocalStatus to hold a string on each row; the
                            // text is handed to ApplyWordInsert.
                            string json=(string)item[Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus];
                            _Update = new ParameterArray();

                            // ApplyWordInsert fills _Update through ref and returns false for rows
                            // to skip; a skipped row gets no update, no failed-note change and no
                            // log entry.
                            var isTrue = ApplyWordInsert(acc, json, item, model, ref _Update);

                            if (!isTrue)
                            {
                                continue;
                            }

                            long ID = (long)item[Data.V3.HuiChuan.ComponentIosAppEditor.ID];
                            // Log text is the concatenation, with no separator, of one
                            // GetParameterValue result per edited column, each falling back to the
                            // column name with "应用" removed.
                            string logContent = string.Join("", model.Columns.Select(x => GetParameterValue(x.Column.Name.Replace("应用", ""),
                                _Update)));

                            // ValidateAll checks the pending update against the stored row; the
                            // results drive both the failed note and which values are recovered.
                            valid = Validation.ValidateAll(item, _Update);
                            if (valid.Length > 0)
                            {
                                // Failing results produce one message that is appended to the log
                                // text in parentheses and stored as the row's failed note.
                                List<ValidResult> excludeRes = valid.Where(e => !e.IsValid).ToList();
                                if (excludeRes.Count > 0)
                                {
                                    string emsg = BatchFailedMsgHelper.GetEditBatchFailedMsg(excludeRes);
                                    logContent = $"{logContent}({emsg})";
                                    valid = valid.Where(e => e.IsValid).ToArray();
                                    UTLogHelper.SetFailedNote(ID, ELocalMateriayType.ComponentIosApp, emsg);

                                    valid = valid.Where(e => e.IsValid).ToArray();
                                }
                                else
                                {
                                    // When every result passes, an earlier failed note for the row
                                    // is cleared; when ValidateAll returns no results at all,
                                    // neither branch runs and any note is left as it was.
                                    UTLogHelper.ClearFailedNote(ID, ELocalMateriayType.ComponentIosApp);
                                }
                                if (valid.Length > 0)
                                {
                                    // RecoveryValue builds parameters from the stored row, and Set
                                    // writes each over the same column in _Update, so those
                                    // columns are saved with the recovered values.
                                    ParameterArray recoveryPa = Validation.RecoveryValue(item, valid);
                                    foreach (var v in recoveryPa)
                                    {
                                        _Update.Set(v.Column, v.Values);
                                    }
                                }
                            }
                            //广告iOS应用本地日志维护
                            Data.V3.HuiChuan.ComponentIosAppEditor.Update(_Update)
                                .WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ID == ID)
                                .ExecuteNonQuery(_Index);
                            // The update is executed first, then maintenance and both log calls
                            // each run for this single ID, so a row that is logged has already
                            // been written.
                            BLocalMateriayMaintain.SetComponentIosLocalMateriayMaintain(_Index, new List<long> { ID });
                            //操作日志
                            //记录操作日志记录操作人，操作时间
                            BLocalMateriayLog.BatchUpdateLocalLogForComponentIos(_Index, new List<long> { ID }, ELocalMateriayType.ComponentIosApp);
                            //记录log日志
                            BLocalMateriayLog.BatchUpdateLocalLogForComponentIosText(_Index, new List<string> { logContent }, new List<long> { ID }, ELocalMateriayType.ComponentIosApp);
                        }
                    });
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown; the caller cannot tell a partial run from a
                // complete one.
                AppLogger.Logger.Error(ErrorType.LogicErrorCode.CatchException, ex);
            }
        }


        /// <summary>
        /// URL修改
        /// </summary>
        /// <param name="aProgress">进度</param>
        /// <param name="Ids">待修改的数据库ID</param>
        /// <param name="aModel">URL编辑模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // Same flow as the word insert, with ApplyUrlEdit building the update and a different
            // log format.
            try
            {
                // A cancel request is honoured only here, before the groups start.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var _Columns = DistinceSqlColumnList(aModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                // Ids are grouped once; each group is one read query and up to four groups run
                // together.
                List<List<long>> Id = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(Id, new ParallelOptions { MaxDegreeOfParallelism = 4 }, data =>
                {
                    ParameterArray _Update = new ParameterArray();
                    Valid.ValidResult[] valid;

                    var selectColumn = _Columns.ToList();
                    selectColumn.Add(Data.V3.HuiChuan.ComponentIosApp.LocalStatus);

                    // LocalStatus is selected on top of the edit columns so ApplyUrlEdit receives
                    // the row's stored JSON.
                    DataReader _Reader = Data.V3.HuiChuan.ComponentIosAppEditor.Select(selectColumn.ToArray()).WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == data.ToArray()).ExecuteDataReader(_Index);

                    foreach (DataReaderItem item in _Reader.Read())
                    {
                        string json = (string)item[Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus];
                        _Update = new ParameterArray();
                        // A false return means the row is left untouched and not logged.
                        var isTrue = ApplyUrlEdit(acc, json, item, aModel, ref _Update);
                        if (!isTrue)
                        {
                            continue;
                        }

                        long ID = (long)item[Data.V3.HuiChuan.ComponentIosAppEditor.ID];

                        // Log text begins empty and every column adds a leading comma, so two
                        // columns with values a and b give ",a,b".
                        string logContent = "";
                        foreach (var column in aModel.Columns)
                        {
                            // GetColumnParameterValue takes the pending value of this exact
                            // column, or the stripped column name when the update has none.
                            logContent = logContent + "," + GetColumnParameterValue(column.Column.Name.Replace("应用", ""), _Update, column.Column);
                        }

                        // Validation compares the stored row with the pending values before
                        // anything is written.
                        valid = Validation.ValidateAll(item, _Update);
                        if (valid.Length > 0)
                        {
                            var excludeRes = valid.Where(e => !e.IsValid).ToList();
                            if (excludeRes.Count > 0)
                            {
                                // The failure message goes both into the log text and into the
                                // row's failed note.
                                string emsg = BatchFailedMsgHelper.GetEditBatchFailedMsg(excludeRes);
                                logContent = $"{logContent}({emsg})";
                                valid = valid.Where(e => e.IsValid).ToArray();

                                UTLogHelper.SetFailedNote(ID, ELocalMateriayType.ComponentIosApp, emsg);

                                valid = valid.Where(e => e.IsValid).ToArray();
                            }
                            else
                            {
                                // All results passed, so any failed note left from an earlier edit
                                // is cleared.
                                UTLogHelper.ClearFailedNote(ID, ELocalMateriayType.ComponentIosApp);
                            }

                            if (valid.Length > 0)
                            {
                                // Recovered values replace the matching entries in _Update before
                                // the write.
                                ParameterArray recoveryPa = Validation.RecoveryValue(item, valid);
                                foreach (var v in recoveryPa)
                                {
                                    _Update.Set(v.Column, v.Values);
                                }
                            }
                        }

                        // Each row is written by its own ID, one statement per row.
                        Data.V3.HuiChuan.ComponentIosAppEditor.Update(_Update).WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ID == ID).ExecuteNonQuery(_Index);

                        // Maintenance and both log entries are recorded per row, after its update.
                        BLocalMateriayMaintain.SetComponentIosLocalMateriayMaintain(_Index, new List<long> { ID });

                        //操作日志
                        //记录操作日志记录操作人，操作时间
                        BLocalMateriayLog.BatchUpdateLocalLogForComponentIos(_Index, new List<long> { ID }, ELocalMateriayType.ComponentIosApp);
                        //记录log日志
                        BLocalMateriayLog.BatchUpdateLocalLogForComponentIosText(_Index, new List<string> { logContent }, new List<long> { ID }, ELocalMateriayType.ComponentIosApp);
                    }
                });
            }
            catch (Exception ex)
            {
                // Exceptions, including those gathered from parallel groups, are only logged here.
                AppLogger.Logger.Error(ErrorType.LogicErrorCode.CatchException, ex);
            }
        }


        #region 私有方法
        /// <summary>
        /// Builds one log value: the first value of the AppSchemeUniversal parameter if the update
        /// has one, otherwise s.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValue(string s, ParameterArray p)
        {
            string outString = s;
            // The lookup always uses the AppSchemeUniversal column name whatever s is, so every
            // column in the join at 81 gets the same value when that parameter is present.
            Prilarix.Data.V3.Parameter param = p.ToArray().Find(e => e.Column.Name == Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.AppSchemeUniversal.Name);
            if (param != null)
            {
                // Values[0] requires the found parameter to hold at least one value.
                outString = param.Values[0].ToString();
            }
            // When the result equals either ReplaceAdd marker string it becomes empty, so a marker
            // never appears in the log.
            if (outString.Equals(Prilarix.HuiChuan.Const.ConstString_ReplaceAdd.ReplaceAdd_FromString) || outString.Equals(Prilarix.HuiChuan.Const.ConstString_ReplaceAdd.ReplaceAdd_ToString))
            {
                outString = string.Empty;
            }
            return outString;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnParameterValue(string s, ParameterArray p, Column aColumn)
        {
            // Unlike GetParameterValue, this looks up the column passed in and applies no marker
            // filtering.
            string outString = s;
            Prilarix.Data.V3.Parameter param = p.ToArray().Find(e => e.Column.Name == aColumn.Name);
            if (param != null)
            {
                // Only the first value is taken; further values of a multi-value parameter are not
                // shown in the log.
                outString = param.Values[0].ToString();
            }
            return outString;
        }


        /// <summary>
        /// 从设置表格中获取参数
        /// </summary>
        /// <param name="sqlColumns"></param>
        /// <param name="spltChar"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress,
          Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Dictionary keys are account ids that choose the database index; each value lists
                // the component ids read from that account.
                List<long> lst = aDic.Keys.ToList();

                int aIncrement = 0;

                for (int i = 0; i < lst.Count; i++)
                {
                    var ckey = lst[i];
                    DBIndex _Index = DBKeyHelper.GetDBIndex(ckey);
                    List<long> _ids = aDic[ckey];
                    // The joins to ComponentList and Account let sqlColumns include columns from
                    // those tables, and only editor rows with a matching component and account are
                    // returned.
                    var command = Data.V3.HuiChuan.ComponentIosAppEditor.Select(sqlColumns.ToArray());
                    command.InnerJoin(Data.V3.HuiChuan.ComponentList, new ColumnPair(Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID, Data.V3.HuiChuan.ComponentList.ComponentId));
                    command.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(Data.V3.HuiChuan.ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));
                    command.WhereBuilder = Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == _ids.ToArray();
                    foreach (DataReaderItem item in command.ExecuteDataReader(_Index).Read())
                    {
                        // Cancelling returns in the middle of the output, so _Builder keeps the
                        // lines written so far.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The counter runs across all accounts, so with 3 rows in the first
                            // account and 2 in the second the last SetValue is 5.
                            Interlocked.Increment(ref aIncrement);
                            aProgress.SetValue(aIncrement);
                        }

                        // Every cell, including the last, is followed by spltChar; columns A and B
                        // with a tab give "a\tb\t" then a line break.
                        foreach (var item2 in sqlColumns)
                        {
                            _Builder.Append(FormatCellValue(item2, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception exception)
            {
                // On error the builder keeps whatever was appended before the exception.
                AppLogger.Logger.Error(ErrorType.LogicErrorCode.CatchException, exception);
            }
        }

        #endregion

        #region 编辑

        /// <summary>
        /// 按ID查询一个字段的值
        /// </summary>
        /// <param name="column"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentIosApp(long accId, long groupId, SqlColumn column)
        {
            // Account id 0 returns null without querying.
            if (accId == 0) return null;
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command cmd_Select = Data.V3.HuiChuan.ComponentIosAppEditor.Select(column);
            cmd_Select.WhereBuilder = new WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == groupId);
            // A DBNull result is mapped to null, so callers only need to test for null.
            object outObj = cmd_Select.ExecuteScalar(_Index);
            if (outObj == DBNull.Value)
            {
                return null;
            }
            return outObj;
        }

        /// <summary>
        /// 查询应用
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupColumns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            // No filter is set, so every editor row in the account's database is returned with the
            // requested columns.
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command cmd_Select = Data.V3.HuiChuan.ComponentIosAppEditor.Select(groupColumns);
            return cmd_Select.ExecuteDataReader(_Index);
        }
        /// <summary>
        /// 查询广告的所有行
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupColumns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            // Builds the same unfiltered query as Select with columns.
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command cmd_Select = Data.V3.HuiChuan.ComponentIosAppEditor.Select(groupColumns);
            return cmd_Select.ExecuteDataReader(_Index);
        }

        /// <summary>
        /// 查询单个，单行
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            // Returns the first row for the component id, or null when the reader is null or
            // empty.
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command cmd_Select = Data.V3.HuiChuan.ComponentIosAppEditor.Select(columns);
            cmd_Select.WhereBuilder = new WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == groupId);
            DataReader reader = cmd_Select.ExecuteDataReader(_Index);
            if (reader != null && reader.Count > 0)
            {
                return reader.Read().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 按广告计划id查询所有字段
        /// </summary>
        /// <param name="groupid">计划id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            // Selects every column in ExportColumn for the component id.
            Command cmd_Select = Data.V3.HuiChuan.ComponentIosAppEditor.Select(ExportColumn.Values.ToArray());
            cmd_Select.WhereBuilder = new WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == groupid);
            cmd_Select.GetSqlText(_Index);
            // The rows are returned as the reader's enumeration rather than a filled list.
            return cmd_Select.ExecuteDataReader(_Index).Read();
        }

        /// <summary>
        /// 按广告计划id查询所有字段
        /// </summary>
        /// <param name="aColumn">查询字段</param>
        /// <param name="groupid">计划id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            // Returns the first matching row from the loop, or null when there are none or the
            // reader is null.
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            Command cmd_Select = Data.V3.HuiChuan.ComponentIosAppEditor.Select(aColumn);
            cmd_Select.WhereBuilder = new WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == groupid);
            var reader = cmd_Select.ExecuteDataReader(_Index);
            if (reader != null)
            {
                foreach (var item in reader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        #endregion
        /// <summary>
        /// 获取报表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="searchKey"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // Without any component ids, null is returned and no query runs.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Dates become day numbers through DateTimeHelper.GetDay, and the filter includes both
            // the begin and the end day.
            int beginDay = DateTimeHelper.GetDay(beginDate);
            int endDay = DateTimeHelper.GetDay(endDate);
            // Each id is added as a Value so the array comparison below can match any of them.
            List<Value> keyIds = new List<Value>();
            foreach (long id in searchKey.keys)
            {
                keyIds.Add(id);
            }
            var command = Data.V3.HuiChuan.ComponentList.Select(columns);
            command.WhereBuilder = Data.V3.HuiChuan.ComponentList.ComponentId == keyIds.ToArray() & Data.V3.HuiChuan.ComponentReport.Day >= beginDay & Data.V3.HuiChuan.ComponentReport.Day <= endDay;
            // The query runs against the database index of searchKey.accId.
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }


        /// <summary>
        /// 检查广告是否标记为已修改
        /// </summary>
        /// <param name="_ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentIosAppObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // A null dictionary returns false, while an empty one skips the loop and returns
                // true.
                if (_ids == null) return false;
                foreach (KeyValuePair<long, List<long>> element in _ids)
                {
                    #region 广告
                    var _Index = DBKeyHelper.GetDBIndex(element.Key);
                    // The empty column array is passed to Select as given, and EditorTag is then
                    // read from each row.
                    var command = Data.V3.HuiChuan.ComponentIosAppEditor.Select(new SqlColumn[] { });
                    command.WhereBuilder = Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == _ids[element.Key].ToArray();
                    var reader = command.ExecuteDataReader(_Index);
                    var result = (int)reader.Read().First()[Data.V3.HuiChuan.ComponentIosAppEditor.EditorTag];

                    // Any row whose EditorTag is not 已修改 returns false at once; true needs every
                    // row of every account to be marked.
                    foreach (DataReaderItem item in reader.Read())
                    {
                        if ((int)item[Data.V3.HuiChuan.ComponentIosAppEditor.EditorTag] != (int)ELocalMateriayEditorTag.已修改)
                        {
                            return false;
                        }
                    }
                    #endregion
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception counts as not marked and returns false.
                AppLogger.Logger.Error(ErrorType.LogicErrorCode.CatchException, ex);
                return false;
            }
        }

        /// <summary>
        /// 更新字段
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aId">编辑的ID(本地创意表ComponentIosApp)</param>
        /// <param name="aColumn">更新的列</param>
        /// <param name="aValue">要更新的字段</param>
        /// <param name="aProgress">进度条</param>
        /// <returns>更新成功的个数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                // A cancel request before the update returns 0 without writing.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                Valid.ValidResult valid = ComponentIosAppValid.ValidColumn(aColumn, aValue);

                var _Index = DBKeyHelper.GetDBIndex(accId);

                // Ids are grouped so each group becomes one UPDATE statement.
                List<List<long>> _List = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                int _SuccessCount = 0;

                // Unlike the batch edits, no MaxDegreeOfParallelism is given, so the default
                // scheduler sets the concurrency.
                Parallel.ForEach(_List, IdPackage =>
                {
                    // Rows are matched by their editor ID, not by ComponentID as in the batch
                    // edits.
                    var command = Data.V3.HuiChuan.ComponentIosAppEditor.Update(aValue, aColumn);
                    command.WhereBuilder = new WhereBuilder(Data.V3.HuiChuan.ComponentIosAppEditor.ID == IdPackage.ToArray());

                    // Affected-row counts from concurrent groups are summed with Interlocked so no
                    // addition is lost.
                    Interlocked.Add(ref _SuccessCount, command.ExecuteNonQuery(_Index));
                    // Maintenance is recorded for the whole group, including ids whose update
                    // matched no row.
                    BLocalMateriayMaintain.SetComponentIosLocalMateriayMaintain(_Index, IdPackage);
                });

                // A cancel during the run returns 0 even though the rows have already been
                // written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // On an exception the result is 0, even if some groups had already updated rows.
                AppLogger.Logger.Error(ErrorType.LogicErrorCode.CatchException, ex);
                return 0;
            }
        }
    }
}

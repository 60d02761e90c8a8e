/*
 * Bulk edits and reads of per-component content detail rows in the
 * ComponentGoodsContentDetailsEditor table, each routed to the database chosen by DBKeyHelper from
 * an account id. The three batch editors share one pattern: split the ids with ListSplitHelper and
 * AppConfig.TaskCount, query each group of ids in parallel, then handle each returned row in
 * parallel. Each row bumps a counter shared by all threads, which is shown through Progress, and
 * is written back with an Update keyed by ComponentID. Cancellation is checked at the start and
 * again per row, and exceptions are logged and swallowed. The other methods build single selects
 * filtered by ComponentID and return a scalar, one row, a row sequence or the raw reader, and
 * PasteFromGrid turns rows from several accounts into delimited text.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using System.Text.RegularExpressions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using QuaveNor;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using ComponentGoodsContent;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = global::Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentGoodsContentDetails
    {
        #region 本地状态
        /// <summary>
        /// 单元内容批量插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Shared by every chunk and every row thread, so the progress value counts rows across
            // all groups; with two groups returning 3 and 2 rows it ends at 5.
            int _Count = 0;
            try
            {
                // The "as" cast yields null for any other model type; the Columns access below
                // then throws, and the catch logs it.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                    return;
                // The same column list is reused by every parallel chunk, so it is built once
                // before the loop.
                var _Columns = DistinctColumns(wordInsertEditModel.Columns);

                var _Index = DBKeyHelper.GetDBIndex(acc);
                // Each group becomes one query; the ids of a group go into a single IN-style
                // filter on ComponentID.
                var _SplitList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var parallelOptions = new ParallelOptions
                {
                    // 设置使用线程数，控制进程启动数量
                    MaxDegreeOfParallelism = 4
                };
                // Up to four groups run at once, and each may fan out again over its rows below.
                Parallel.ForEach(_SplitList, parallelOptions, (_Ids) =>
                {
                    // The inner join to ComponentList keeps only editor rows whose component still
                    // exists in the component list.
                    var _Command = HuiChuan.ComponentGoodsContentDetailsEditor.Select(_Columns.ToArray());
                    _Command.InnerJoin(HuiChuan.ComponentList, new ColumnPair[] { new ColumnPair(HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID, HuiChuan.ComponentList.ComponentId) });
                    _Command.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == _Ids.ToArray();
                    using (var _DataReader = _Command.ExecuteDataReader(_Index))
                    {
                        var res = _DataReader.Read();
                        // Guards the inner parallel loop so a group with no matching rows does no
                        // further work.
                        if (res.Any())
                        {
                            Parallel.ForEach(res, _Reader =>
                            {
                                if (aProgress != null)
                                {
                                    // Returning here ends only this row's iteration; other rows
                                    // already running still reach this check one by one and stop
                                    // there.
                                    if (aProgress.IsCancel)
                                        return;
                                    Interlocked.Increment(ref _Count);
                                    aProgress.SetValue(_Count);
                                }
                                ParameterArray _Parameters = new ParameterArray();
                                // The row's current LocalStatus string and the edit model go to
                                // InsertWordsInLocalStatus, which fills _Parameters; a true result
                                // is the only case that writes to the database.
                                bool _ResultBool = InsertWordsInLocalStatus(acc, (string)_Reader[HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus], _Reader, wordInsertEditModel, ref _Parameters);
                                if (_ResultBool)
                                {
                                    // The update targets the single component id read from this
                                    // row, using the columns and values collected in _Parameters.
                                    HuiChuan.ComponentGoodsContentDetailsEditor.Update(_Parameters.ToArray()).Where(HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (long)_Reader[HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID]).ExecuteNonQuery(_Index);
                                    return;
                                }
                            });
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        /// <summary>
        /// 单元内容URL批量修改,通过Ids进行筛选
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // Counts rows across all parallel groups and rows for progress display, incremented
            // atomically.
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                var _Columns = DistinctColumns(aModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);

                var _SplitList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var parallelOptions = new ParallelOptions
                {
                    // 设置使用线程数，控制进程启动数量
                    MaxDegreeOfParallelism = 4
                };
                Parallel.ForEach(_SplitList, parallelOptions, (_Ids) =>
                {
                    var _Command = HuiChuan.ComponentGoodsContentDetailsEditor.Select(_Columns.ToArray());
                    _Command.InnerJoin(HuiChuan.ComponentList, new ColumnPair[] { new ColumnPair(HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID, HuiChuan.ComponentList.ComponentId) });
                    _Command.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == _Ids.ToArray();
                    using (var _DataReader = _Command.ExecuteDataReader(_Index))
                    {
                        // Rows are enumerated straight from the reader without an emptiness check;
                        // an empty group simply runs no iterations.
                        Parallel.ForEach(_DataReader.Read(), _Reader =>
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                    return;
                                Interlocked.Increment(ref _Count);
                                aProgress.SetValue(_Count);
                            }
                            ParameterArray _Parameters = new ParameterArray();
                            // ApplyUrlEditToLocalStatus decides from the row's LocalStatus and the
                            // URL model whether anything changes and fills _Parameters with the
                            // new values.
                            bool _ResultBool = ApplyUrlEditToLocalStatus(acc, (string)_Reader[HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus], _Reader, aModel, ref _Parameters);
                            // A second cancel check after building the parameters means a cancel
                            // raised during ApplyUrlEditToLocalStatus still prevents this row's
                            // write.
                            if (aProgress != null && aProgress.IsCancel)
                                return;

                            if(_ResultBool)
                            {
                                HuiChuan.ComponentGoodsContentDetailsEditor.Update(_Parameters.ToArray())
                                    .Where(HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (long)_Reader[HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID]).ExecuteNonQuery(_Index);
                            }
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValueForColumn(string aValue, ParameterArray aParameters, Column aColumn)
        {
            string _Value = aValue;
            // Takes the first parameter whose column name matches; the name comparison is
            // case-sensitive.
            Parameter _Parameter = aParameters.ToArray().Find(t => t.Column.Name == aColumn.Name);
            if (_Parameter != null)
            {
                // Only the first value of the matching parameter is used; for a parameter Url with
                // values ["x"], asking for Url returns "x", while a column that has no parameter
                // returns aValue unchanged.
                _Value = _Parameter.Values[0].ToString();
            }
            return _Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Accounts are handled one after another, each against its own database index, and
                // rows are appended in that order.
                List<long> _AccIds = aDic.Keys.ToList();
                // One counter spans all accounts, so progress rises steadily across the whole
                // paste and does not restart per account.
                int _Count = 0;
                for (int i = 0; i < _AccIds.Count; i++)
                {
                    long _AccId = _AccIds[i];
                    DBIndex _DBIndex = DBKeyHelper.GetDBIndex(_AccId);
                    List<long> _Ids = aDic[_AccId];
                    var _Command = HuiChuan.ComponentGoodsContentDetailsEditor.Select(sqlColumns.ToArray());
                    _Command.InnerJoin(HuiChuan.ComponentList, new ColumnPair[] { new ColumnPair(HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID, HuiChuan.ComponentList.ComponentId) });
                    // The extra join to Account lets sqlColumns include account fields next to the
                    // editor and component fields.
                    _Command.InnerJoin(HuiChuan.Account, new ColumnPair[] { new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId) });
                    _Command.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == _Ids.ToArray();
                    foreach (var _Reader in _Command.ExecuteDataReader(_DBIndex).Read())
                    {
                        if (aProgress != null)
                        {
                            // Returning on cancel leaves whatever lines were already appended in
                            // the caller's builder.
                            if (aProgress.IsCancel)
                                return;
                            Interlocked.Increment(ref _Count);
                            aProgress.SetValue(_Count);
                        }
                        foreach (var column in sqlColumns)
                        {
                            // Every column value is followed by the separator, so each line ends
                            // with one; three columns and ',' give "a,b,c," and then a line break.
                            _Builder.Append(FormatColumnValue(column, _Reader));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentGoodsContentDetails(long accId, long groupId, SqlColumn column)
        {
            // An account id of 0 returns null before any database index is resolved or a query is
            // run.
            if (accId == 0)
                return null;
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            var _Command = HuiChuan.ComponentGoodsContentDetailsEditor.Select(column);
            _Command.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == groupId;
            var _Obj = _Command.ExecuteScalar(_DBIndex);
            // A database null is turned into a plain null, so callers see null both for a missing
            // value and for accId 0.
            if (_Obj == DBNull.Value)
                return null;
            return _Obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            // No filter is set, so every row of the editor table in the account's database comes
            // back with the requested columns.
            var command = HuiChuan.ComponentGoodsContentDetailsEditor.Select(groupColumns);
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            return dataReader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            // Builds the same unfiltered query as the preceding Select overload.
            var command = HuiChuan.ComponentGoodsContentDetailsEditor.Select(groupColumns);
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            return dataReader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            var comand = HuiChuan.ComponentGoodsContentDetailsEditor.Select(columns);
            comand.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == groupId;
            var reader = comand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // Count is checked before reading, so a query with no rows returns null without
            // enumerating.
            if (reader != null && reader.Count > 0)
            {
                return reader.Read().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 获取单元内容
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            Prilarix.Data.V3.DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            // The columns come from ExportColumn.Values, so the row shape follows that collection
            // and not a caller-supplied list.
            var comand = HuiChuan.ComponentGoodsContentDetailsEditor.Select(ExportColumn.Values.ToArray());
            comand.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == groupid;
            comand.GetSqlText(dBIndex);
            var reader = comand.ExecuteDataReader(dBIndex);
            // The row sequence is returned directly from the reader for this one component id.
            return reader.Read();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var comand = HuiChuan.ComponentGoodsContentDetailsEditor.Select(aColumn);
            comand.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == groupid;
            var reader = comand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            
            if (reader != null)
            {
                // Returns the first row that is enumerated; null is returned when the reader is
                // null or has no rows.
                foreach (var item in reader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // With no keys there is nothing to filter on, so null is returned and no query runs.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
                return null;
            // Both dates become day numbers through DateTimeHelper.GetDay, and the range filter
            // below includes both ends.
            int dayStart = DateTimeHelper.GetDay(beginDate);
            int dayEnd = DateTimeHelper.GetDay(endDate);
            List<Value> strings = new List<Value>();
            foreach (var item in searchKey.keys)
            {
                // Each long key is converted to a Value so the set can be used as one multi-value
                // match on ComponentId.
                strings.Add(item);
            }
            var com = HuiChuan.ComponentList.Select(columns);
            com.WhereBuilder = HuiChuan.ComponentList.ComponentId == strings.ToArray() & HuiChuan.ComponentReport.Day >= dayStart & HuiChuan.ComponentReport.Day <= dayEnd;

            // The query runs only against the database of searchKey.accId, so every key must
            // belong to that account.
            var reader = com.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));

            return reader;
        }


        /// <summary>
        /// 获取修改状态
        /// </summary>
        /// <param name="_ids"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentGoodsContentDetailsObj(Dictionary<long, List<long>> _ids)
        {
            // Result rules: a null dictionary gives false and an empty one gives true. Otherwise
            // the result is true only if every row for every account has EditorTag equal to 1.
            try
            {
                // 状态 = 1 可修改
                if (_ids == null)
                    return false;

                foreach (var k in _ids.Keys)
                {
                    DBIndex dBKey = DBKeyHelper.GetDBIndex(k);
                    Command command = HuiChuan.ComponentGoodsContentDetailsEditor.Select();
                    command.WhereBuilder = HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == _ids[k].ToArray();
                    var editorTag = command.ExecuteDataReader(dBKey);
                    // First() throws when an account's ids match no rows; the catch then logs the
                    // error and the method returns false.
                    var firstTag = (int)editorTag.Read().First()[((ComponentEditorTable)HuiChuan.ComponentGoodsContentDetailsEditor).EditorTag];
                    foreach (var tag in editorTag.Read())
                    {
                        // Any row with a tag other than 1 stops the whole check at once with
                        // false, and later accounts are not queried.
                        if (1 != (int)tag[((ComponentEditorTable)HuiChuan.ComponentGoodsContentDetailsEditor).EditorTag])
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(127678), ex);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                // The column and value are validated once for the whole batch; when validation
                // fails, rows are still read and counted but none is written.
                bool _Valid = ComponentGoodsContentDetailsValid.ValidColumn(aColumn, aValue);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var _SplitList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // This loop sets no MaxDegreeOfParallelism, unlike the two editors above, so the
                // number of groups running at once is left to the default scheduler.
                Parallel.ForEach(_SplitList, (_Ids) =>
                {
                    // BuildSelectCommand selects the ComponentID and LocalStatus columns for the
                    // group's ids, which is all each row needs below.
                    using (var _DataReader = BuildSelectCommand(_Ids, HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID, ((ComponentEditorTable)HuiChuan.ComponentGoodsContentDetailsEditor).LocalStatus).ExecuteDataReader(_Index))
                    {
                        var _temp = _DataReader.Read();
                        Parallel.ForEach(_temp, _Reader =>
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                    return;
                                Interlocked.Increment(ref _Count);
                                aProgress.SetValue(_Count);
                            }
                            // The progress count is taken before this check, so an invalid value
                            // still moves progress to the full row count.
                            if (!_Valid)
                                return;
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            ParameterArray _Parameters = new ParameterArray();
                            _Parameters.Add(aColumn, aValue);
                            string _LocalStatus = (string)_Reader[((ComponentEditorTable)HuiChuan.ComponentGoodsContentDetailsEditor).LocalStatus];
                            // Each row writes two columns: the edited column with aValue, and a
                            // LocalStatus rebuilt by GetLocalStatusModel from the component id,
                            // the new value as text, the column and the old status.
                            _Parameters.Add(HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus, GetLocalStatusModel((long)_Reader[HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID], aValue.ToString(), aColumn, _LocalStatus));
                            // The lock keeps the non-atomic addition to _SuccessCount correct
                            // across threads; it also means only one update runs at a time.
                            lock (objHelper)
                            {
                                var resss = HuiChuan.ComponentGoodsContentDetailsEditor.Update(_Parameters.ToArray()).Where(HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID == (long)_Reader[HuiChuan.ComponentGoodsContentDetailsEditor.ComponentID]).ExecuteNonQuery(_Index);
                                // The sum is the affected-row count reported by each update; three
                                // rows that each affect one record give 3.
                                _SuccessCount += (int)resss;
                            }
                        });
                    }
                });
                // Cancellation anywhere in the batch makes the method return 0, even though some
                // rows may already be updated.
                if (aProgress != null && aProgress.IsCancel)
                    return 0;
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }

    }
}

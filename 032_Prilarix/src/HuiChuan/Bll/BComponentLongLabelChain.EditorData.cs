/*
 * Runs batch edits and queries on long label chain editor rows, using a database picked per
 * account by DBKeyHelper.GetDBIndex. The batch editors split component IDs into chunks of
 * AppConfig.TaskCount and process the chunks in parallel. Each chunk reads its rows with one IN
 * query, builds a ParameterArray keyed on ComponentID for each row, and queues an update through
 * its own WordHelper. A shared Progress is polled for cancellation and advanced per row. The query
 * helpers build plain selects, a joined select for grid pasting and a day-range report filter, and
 * the batch methods log and swallow exceptions, returning 0, false or partial output instead.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ComponentLongLabelChainHelpers;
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
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentLongLabelChain
    {
        /// <summary>
        /// 长标签 批量查词更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            // Queues an update for each row whose fields InsertWordFields changes; nothing is
            // returned, so callers learn of failures only through the log.
            try
            {
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                // Cancellation is checked before any query, so an already cancelled progress stops
                // the job with no database access.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The column list is computed once, outside the parallel loop, so every chunk
                // selects the same columns.
                var _Columns = DistinctColumns(wordInsertEditModel.Columns);
                // All IDs are treated as belonging to account acc, so one database index serves
                // every chunk.
                var _Index = DBKeyHelper.GetDBIndex(acc);

                // Each chunk becomes one IN query, and MaxDegreeOfParallelism = 4 lets at most
                // four chunks run at once.
                var wordGroupLists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(wordGroupLists, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Word =>
                {
                    try
                    {
                        // icheck is local to the chunk, so SetValue receives the row count of this
                        // chunk only, and concurrent chunks each report their own count to the
                        // shared progress.
                        var icheck = 0;
                        // Each chunk gets its own WordHelper, so the parallel workers do not share
                        // one update queue.
                        var word = new WordHelper();
                        var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(_Columns.ToArray());
                        // Comparing ComponentID with an array builds the IN filter for this
                        // chunk's IDs.
                        cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == _Word.ToArray();
                        var volist = cmd.ExecuteDataReader(_Index).Read();
                        foreach (var item in volist)
                        {
                            if (aProgress != null)
                            {
                                // The return leaves only this chunk's lambda; the other chunks
                                // stop when they next see IsCancel.
                                if (aProgress.IsCancel == true) return;
                                icheck++;
                                aProgress.SetValue(icheck); //进度条
                            }
                            var accId = (long)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.AccountID];
                            var groupId = (long)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID];
                            // par starts with the ComponentID key so the update targets this row;
                            // InsertWordFields receives it by ref and may add fields to it or
                            // replace it.
                            var par = new ParameterArray(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == groupId);
                            var isUpdate = InsertWordFields(accId, (string)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.LocalStatus], item, wordInsertEditModel, ref par);
                            // A false result means the row needs no change, and no update is
                            // queued for it.
                            if (isUpdate == false)
                            {
                                continue;
                            }
                            // The update is queued under the AccountID read from the row, not
                            // under the acc argument.
                            word.PushUpdate(accId, DBCmd.Update(Data.V3.HuiChuan.ComponentLongLabelChainEditor, par));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged per chunk and leaves the other chunks running.
                        AppLogger.Logger.Error("长标签批量查词更新失败", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                // This handler catches failures during setup, such as reading the model's columns
                // or splitting the IDs.
                AppLogger.Logger.Error("批量修改长标签总体修改失败", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // Uses the same chunked parallel pattern as WordEditInsert, but ApplyUrlEditToRow
            // decides each row's changes, and the model arrives already typed.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }

                var _Columns = DistinctColumns(aModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                var wordGroupLists = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(wordGroupLists, new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Word =>
                {
                    try
                    {
                        // As in WordEditInsert, the progress count is per chunk.
                        var icheck = 0;
                        var word = new WordHelper();
                        var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(_Columns.ToArray());
                        cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == _Word.ToArray();
                        var volist = cmd.ExecuteDataReader(_Index).Read();

                        foreach (var item in volist)
                        {
                            if (aProgress != null)
                            {
                                // Only this chunk's loop ends here; the other chunks check
                                // IsCancel on their own.
                                if (aProgress.IsCancel == true) return;
                                icheck++;
                                aProgress.SetValue(icheck); //进度条
                            }
                            var accId = (long)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.AccountID];
                            var groupId = (long)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID];


                            var par = new ParameterArray(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == groupId);
                            // ApplyUrlEditToRow gets the row's LocalStatus text and the model and
                            // may extend par; a false result skips the row.
                            var isUpdate = ApplyUrlEditToRow(accId, (string)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.LocalStatus], item, aModel, ref par);
                            if (isUpdate == false)
                            {
                                continue;
                            }

                            word.PushUpdate(accId, DBCmd.Update(Data.V3.HuiChuan.ComponentLongLabelChainEditor, par));
                        }
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Logger.Error("长标签批量Url编辑失败", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签批量Url编辑失败", ex);
            }

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static string GetParameterValueForColumn(string beforeStr, ParameterArray par, Column aColumn)
        {
            // Returns the first value of the parameter in par whose column name equals aColumn's
            // name, as a string, and otherwise returns beforeStr unchanged. For example, a par
            // holding only ComponentID = 42 and a LongTitle column return beforeStr.
            var returnStr = beforeStr;
            var para = par.ToArray().Find(p => p.Column.Name == aColumn.Name);
            if (para != null)
            {
                returnStr = para.Values[0].ToString();
            }
            return returnStr;
        }

        /// <summary>
        /// grideditor类型粘贴
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<Data.V3.SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            // Writes one text line per editor row into _Builder, each column's formatted value
            // followed by spltChar, so every line ends with a separator before the newline. For
            // example, two columns reading "a" and "b" with '\t' give "a\tb\t" and then a line
            // break.
            try
            {
                //查询逻辑
                long currentProgress = 0;
                // Accounts are processed one after another, each against its own database index
                // with one IN query for its IDs.
                var accIds = aDic.Keys.ToList();
                for (int x = 0; x < accIds.Count; x++)
                {
                    var accId = accIds[x];
                    var db_index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId);
                    var longTitleIds = aDic[accId];
                    
                    var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(sqlColumns.ToArray());
                    // The inner joins to ComponentList and then Account let sqlColumns include
                    // columns of those tables. Editor rows with no matching component or account
                    // are dropped.
                    cmd.InnerJoin(Data.V3.HuiChuan.ComponentList, new ColumnPair(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID, Data.V3.HuiChuan.ComponentList.ComponentId));
                    cmd.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(Data.V3.HuiChuan.ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));
                    cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == longTitleIds.ToArray();
                    var dataItems = cmd.ExecuteDataReader(db_index).Read();
                    foreach (var dataReaderItem in dataItems)
                    {
                        //进度条相关
                        if (aProgress != null)
                        {
                            // Cancelling returns early, and the rows already appended stay in
                            // _Builder.
                            if (aProgress.IsCancel == true) return;
                            // currentProgress runs across all accounts, so the progress value is
                            // the total number of rows written so far.
                            currentProgress++;
                            aProgress.SetValue(currentProgress); //进度条
                        }

                        // The order of sqlColumns sets the order of fields in each line.
                        foreach (var sqlcolumn in sqlColumns)
                        {
                            var objValue = FormatColumnValue(sqlcolumn, dataReaderItem);
                            _Builder.Append(objValue);
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure, whatever was already appended stays in _Builder, so the caller
                // may receive partial text.
                AppLogger.Logger.Error("长标签粘贴失败", ex);
            }
        }


        /// <summary>
        /// 获取长标签链的某属性
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentLongLabelChain(long accId, long groupId, SqlColumn column)
        {
            // An accId of 0 yields null without a query.
            if (accId == 0)
            {
                return null;
            }
            var dbIndex = HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId);
            var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(column);
            cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == groupId;
            // ExecuteScalar reads the single requested column for the row with this ComponentID.
            var obj = cmd.ExecuteScalar(dbIndex);
            // A database NULL is mapped to null, so callers test a single null case.
            if (obj == DBNull.Value)
            {
                return null;
            }
            return obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            // No WhereBuilder is set, so this reads the chosen columns of every editor row in the
            // database picked for accId; accId only selects the database.
            var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(groupColumns);
            var dbIndex = HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId);
            return cmd.ExecuteDataReader(dbIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            // Runs the same query as Select(accId, columns).
            var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(groupColumns);
            var dbIndex = HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId);
            return cmd.ExecuteDataReader(dbIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(columns);
            cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == groupId;
            var read = cmd.ExecuteDataReader(HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId));
            // Returns the first matching row, or null when the reader is null or has no rows.
            if (read != null && read.Count > 0)
            {
                return read.Read().FirstOrDefault();
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            var db_index = HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId);
            // ExportColumn.Values sets the column list, so the export fields of the rows with this
            // ComponentID are returned.
            var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(ExportColumn.Values.ToArray());
            cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == groupid;
            cmd.GetSqlText(db_index);
            return cmd.ExecuteDataReader(db_index).Read();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            // Unlike the Select overload with columns, this does not check Count. It returns the
            // first item the reader yields, or null when the reader is null or yields nothing.
            var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(aColumn);
            cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == groupid;
            var reader = cmd.ExecuteDataReader(HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId));
            if (reader != null)
            {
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
            // With no keys there is no query, and the result is null.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Dates become integer days through DateTimeHelper.GetDay so they can be compared with
            // ComponentReport.Day; both bounds are inclusive.
            int beginDay = DateTimeHelper.GetDay(beginDate);
            int endDay = DateTimeHelper.GetDay(endDate);
            List<Value> list = new List<Value>();
            // Each long key is turned into a Value so the list can form the IN filter.
            foreach (var planId in searchKey.keys)
            {
                list.Add(planId);
            }
            var cmd = Data.V3.HuiChuan.ComponentList.Select(columns);
            // The filter combines ComponentId IN list with the day range using AND, and the query
            // runs on the database of searchKey.accId.
            cmd.WhereBuilder = Data.V3.HuiChuan.ComponentList.ComponentId == list.ToArray() & Data.V3.HuiChuan.ComponentReport.Day >= beginDay & Data.V3.HuiChuan.ComponentReport.Day <= endDay;
            return cmd.ExecuteDataReader(HuiChuan.Helper.DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentLongLabelChainObj(Dictionary<long, List<long>> _ids)
        {
            // Returns true only when every editor row for every listed ID has EditorTag 1. A null
            // dictionary gives false, and an empty one gives true because the loop never runs.
            try
            {
                if (_ids == null)
                {
                    return false;
                }
                foreach (var accId in _ids.Keys)
                {
                    var dbIndex = DBKeyHelper.GetDBIndex(accId);
                    var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select();
                    cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == _ids[accId].ToArray();
                    var dataReader = cmd.ExecuteDataReader(dbIndex);
                    // First() throws when an account's IDs match no rows, and the catch below
                    // turns that into false.
                    int index = (int)(dataReader.Read().First())[Data.V3.HuiChuan.ComponentLongLabelChainEditor.EditorTag];

                    foreach (var item in dataReader.Read())
                    {
                        //0:机构下所有 1:机构下部分
                        if (1 !=(int)(item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.EditorTag]))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("获取长标签链属性的编辑器标识列失败", ex);
                return false;
            }
        }
        /// <summary>
        /// 长标签链编辑器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId,List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            // Appends aValue to LongTitle, BelongingIndustry, BeamTitle or Talk, or sets any other
            // column to aValue, on each listed row. It records rollback data, queues the update
            // and returns the number of rows handled; a cancellation yields 0.
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // _Valid checks aColumn against the raw aValue once. The general branch uses a
                // clone of it for each row, while the four text branches replace it with a check
                // of the concatenated text.
                var _Valid = ComponentLongLabelChainValid.ValidColumn(aColumn, aValue);
                var _Index = Helper.DBKeyHelper.GetDBIndex(accId);
                var wordGroupLists = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                var _SuccessCount = 0;
                // No MaxDegreeOfParallelism is set here, so the default scheduler decides how many
                // chunks run at once, unlike the limit of four in WordEditInsert and UrlEdit.
                Parallel.ForEach(wordGroupLists, _Word =>
                {
                    try
                    {
                        var word = new WordHelper();
                        // ReplaceSelectColumns must include ComponentID, LocalStatus, LinkID,
                        // AccountID, LongTitle and whichever of BelongingIndustry, BeamTitle or
                        // Talk is edited, because the code below reads them by indexer.
                        var cmd = Data.V3.HuiChuan.ComponentLongLabelChainEditor.Select(ReplaceSelectColumns.ToArray());
                        cmd.WhereBuilder = Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == _Word.ToArray();

                        var volist = cmd.ExecuteDataReader(_Index).Read();
                        foreach (var item in volist)
                        {
                            var editId = ((long)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID]);
                            // Cancellation is checked per row, before any change is prepared.
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }
                            var par = new ParameterArray(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID == editId);
                            var statName = aColumn.Name;
                            var strVal = string.Empty;

                            // LocalStatus holds JSON for a list of LocalStatusModel; the list is
                            // updated for the edited field and written back in the same update.
                            var localstatusList = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.LocalStatus]);
                            //检测黑词白词
                            var valid = _Valid.Clone();

                            //标题拼接
                            if (aColumn == Data.V3.HuiChuan.ComponentLongLabelChainEditor.LongTitle)
                            {
                                var beforeStr = string.Empty;
                                // TryGetValue lets a missing LongTitle start from an empty string;
                                // the other branches index the row directly.
                                if (item.TryGetValue(Data.V3.HuiChuan.ComponentLongLabelChainEditor.LongTitle, out var beforeObjStr) == true)
                                {
                                    beforeStr = (string)beforeObjStr;
                                }
                                // For example, a stored LongTitle "abc" and an aValue of "123"
                                // give newStr "abc123", which is then validated. Because par still
                                // holds only ComponentID, GetParameterValueForColumn returns the
                                // stored text.
                                var newStr = GetParameterValueForColumn(beforeStr, par, Data.V3.HuiChuan.ComponentLongLabelChainEditor.LongTitle) + (string)aValue;

                                valid = ComponentLongLabelChainValid.ValidColumn(Data.V3.HuiChuan.ComponentLongLabelChainEditor.LongTitle, newStr);
                                strVal = valid.Description;//生成描述

                                // par is rebuilt from the validator's output, so the update writes
                                // the validated values rather than the raw concatenation, and the
                                // ComponentID key is added back to this array.
                                par = new ParameterArray(valid.NewValues);
                                par.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID, editId);

                                // The status entry under "LongTitle" is updated from this row's
                                // validation result.
                                localstatusList = ValidCommon.GetLocalStatusModel(valid, localstatusList, "LongTitle");
                            }
                            else if (aColumn.LanguageKey == "L5f2qCel8KVi859Y")
                            {

                                var beforeStr = (string)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.BelongingIndustry];
                                var newStr = GetParameterValueForColumn(beforeStr, par, Data.V3.HuiChuan.ComponentLongLabelChainEditor.BelongingIndustry) + (string)aValue;
                                valid = ComponentLongLabelChainValid.ValidColumn(Data.V3.HuiChuan.ComponentLongLabelChainEditor.BelongingIndustry, newStr);
                                strVal = valid.Description;//生成描述
                                par = new ParameterArray(valid.NewValues);
                                par.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID, editId);
                                localstatusList = ValidCommon.GetLocalStatusModel(valid, localstatusList, "BelongingIndustry");

                            }
                            //束标题拼接
                            else if (aColumn == Data.V3.HuiChuan.ComponentLongLabelChainEditor.BeamTitle)
                            {
                                // BeamTitle goes through the same append, validate and rebuild
                                // steps as LongTitle, with its status stored under "BeamTitle".
                                var beforeStr = (string)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.BeamTitle];
                                var newStr = GetParameterValueForColumn(beforeStr, par, Data.V3.HuiChuan.ComponentLongLabelChainEditor.BeamTitle) + (string)aValue;

                                valid = ComponentLongLabelChainValid.ValidColumn(Data.V3.HuiChuan.ComponentLongLabelChainEditor.BeamTitle, newStr);
                                strVal = valid.Description;//生成描述

                                par = new ParameterArray(valid.NewValues);
                                par.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID, editId);

                                localstatusList = ValidCommon.GetLocalStatusModel(valid, localstatusList, "BeamTitle");
                            }
                            //会话拼接
                            else if (aColumn == Data.V3.HuiChuan.ComponentLongLabelChainEditor.Talk)
                            {
                                // Talk follows the same steps, with its status entry stored under
                                // "Talk".
                                var beforeStr = (string)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.Talk];
                                var newStr = GetParameterValueForColumn(beforeStr, par, Data.V3.HuiChuan.ComponentLongLabelChainEditor.Talk) + (string)aValue;

                                valid = ComponentLongLabelChainValid.ValidColumn(Data.V3.HuiChuan.ComponentLongLabelChainEditor.Talk, newStr);
                                strVal = valid.Description;//生成描述

                                par = new ParameterArray(valid.NewValues);
                                par.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.ComponentID, editId);

                                localstatusList = ValidCommon.GetLocalStatusModel(valid, localstatusList, "Talk");
                            }
                            else
                            {
                                // Other columns are overwritten with aValue instead of appended.
                                // par is not rebuilt, so aValue goes in as given, described by the
                                // one-time check cloned above.
                                strVal = valid.Description;
                                par.Add(aColumn, aValue);

                                localstatusList = ValidCommon.GetLocalStatusModel(valid, localstatusList, aColumn.Name);
                            }

                            // The updated status list is serialized back into LocalStatus as part
                            // of the same update.
                            var statusStr = MyJson.SerializeObject(localstatusList);
                            par.Add(Data.V3.HuiChuan.ComponentLongLabelChainEditor.LocalStatus, statusStr);

                            // Interlocked is needed because chunks run concurrently. The count
                            // rises before the update is queued, so it counts rows prepared, not
                            // rows written.
                            System.Threading.Interlocked.Increment(ref _SuccessCount);
                            //生成回退信息
                            RetroactiveHelper.Retroactive(new EditLongLineEditModel()
                            {
                                GroupId = editId,
                                Param1 = (long)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.LinkID],
                                AccId = (long)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.AccountID],
                                Title = (string)item[Data.V3.HuiChuan.ComponentLongLabelChainEditor.LongTitle],
                                StatName = statName,
                                Value = strVal
                            });
                            //input标记
                            word.PushUpdate(accId, DBCmd.Update(Data.V3.HuiChuan.ComponentLongLabelChainEditor, par));
                        }
                    }
                    catch (Exception ex)
                    {
                        // After a chunk fails, the rows counted before the failure stay in
                        // _SuccessCount.
                        AppLogger.Logger.Error("长标签批量修改", ex);
                    }
                });
                // A cancellation during the run discards the count and returns 0, even if some
                // updates were already queued.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("长标签链编辑器修改失败",ex);
                return 0;
            }
        }
    }
}

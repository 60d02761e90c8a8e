/*
 * Bulk text, URL and single-field edits, row lookups, grid export and inserts for component
 * service booking editor rows, each run against the database that DBKeyHelper.GetDBIndex picks for
 * an account id. The public bulk entry points copy their arguments into a batch or state object,
 * resolve the account's DBIndex, split the ids by AppConfig.TaskCount and hand each chunk to a
 * method on that object through Parallel.ForEach. The private Apply helpers work on one row read
 * from a DataReaderItem: they rewrite the chosen text columns, add each changed value to a
 * ParameterArray and fold that column's validation result into the row's LocalStatus JSON. The
 * other methods build Select commands filtered by ComponentID, or insert a new editor row together
 * with its tag and component-list entry.
 */
using ComponentBookingOps;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
    using ComponentServiceBookingValid = Prilarix.LanmeNia.Valid.ComponentServiceBookingValid;

    public partial class BComponentServiceBooking
    {
        /// <summary>
        /// Runs the regex replacement over each selected column of one row and returns true if any
        /// column changed. The new values and the updated LocalStatus JSON are appended to
        /// ParaArray. Unlike the insert and URL helpers, this one has no IsSkipNull check and does
        /// not compare the new value with the old one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordReplace(long accountId, string aLocalStatus, DataReaderItem dataReader, WordReplaceEditModel editModel, Regex regex, ref ParameterArray ParaArray)
        {
            bool result = true;
            try
            {
                string localStatus = null;

                // aLocalStatus is the row's stored LocalStatus JSON; the list is updated column by
                // column and written back only if something changed.
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool RefreshResult = false;
                for (int i = 0; i < editModel.Columns.Count; i++)
                {
                    Column column = editModel.Columns[i].Column;
                    string temp = column.Name;
                    // The column value is read by name and cast to string, so a non-string column
                    // value makes the cast throw, which the catch turns into a false result.
                    WordEditResult word = WordEditHelper.WordEditReplace((string)dataReader[temp], editModel.ReplaceString, regex);
                    if (!word.Result)
                        continue;
                    // Passing false as the third argument is the same for every value added in
                    // this file.
                    ParaArray.Add(column, word.NewValue, false);
                    // Validates the new value for this column and merges the result into the
                    // status list under the column's name, replacing or adding that column's entry
                    // as ValidCommon decides.
                    localStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(column, word.NewValue), localStatusModel, temp);
                    // result is set to true and never changed, so this makes RefreshResult true as
                    // soon as one column gets a replacement.
                    RefreshResult |= result;
                }

                // With no replacements, neither LocalStatus nor any column is added, so the caller
                // sees false and an untouched ParaArray.
                if (!RefreshResult)
                {
                    return RefreshResult;
                }
                // LocalStatus is added after the column values, once per row, carrying the
                // validation state of every changed column.
                localStatus = MyJson.SerializeObject(localStatusModel);
                ParaArray.Add(HuiChuan.ComponentServiceBookingEditor.LocalStatus, localStatus, false);
                return RefreshResult;
            }
            catch (Exception ex)
            {
                // Any failure (bad regex use, malformed status JSON, failed cast) is logged and
                // reported as false; values already added to ParaArray before the failure stay
                // there.
                AppLogger.Logger.Error("替换语法不正确", ex);
                return false;
            }
        }

        /// <summary>
        /// Entry point for a bulk text insert on the ids of one account. A cancelled progress
        /// returns at once; otherwise the ids are split by AppConfig.TaskCount and the chunks are
        /// processed by batch.ApplyInsert, at most four at a time. Nothing is returned and failures
        /// are only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            InsertBatch batch = new InsertBatch();
            batch.aProgress = aProgress;
            batch.Accumulator = acc;
            batch.Ids = Ids;
            try
            {
                // If aEditMode is not a WordInsertEditModel, the as cast yields null and the
                // Columns access below throws, which the catch logs.
                batch.wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (batch.aProgress?.IsCancel == true)
                    return;
                // The edit columns are merged with DefaultColumns so each chunk reads the fixed
                // columns as well as the ones being edited.
                batch._Columns = MergeColumns(batch.wordInsertEditModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(batch.Accumulator);
                List<List<long>> selIds = ListSplitHelper<long>.SplitByCount(batch.Ids, AppConfig.TaskCount);
                // Caps the work at four chunks running at the same time, whatever the chunk count.
                ParallelOptions parallelOptions = new ParallelOptions { MaxDegreeOfParallelism = 4 };
                Parallel.ForEach(selIds, parallelOptions, batch.ApplyInsert);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEdit", ex);
            }

        }

        /// <summary>
        /// Inserts editModel.InsertString into each selected column of one row and returns true if
        /// any column changed, appending the new values and the updated LocalStatus JSON to
        /// ParaArray. The flow follows ApplyWordReplace except for the URL branch, the IsSkipNull
        /// check and setting RefreshResult directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsert(long accountId, string aLocalStatus, DataReaderItem dataReader, WordInsertEditModel editModel, ref ParameterArray ParaArray)
        {
            try
            {
                string localStatus = null;
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                bool RefreshResult = false;
                for (int i = 0; i < editModel.Columns.Count; i++)
                {
                    Column column = editModel.Columns[i].Column;
                    string temp = column.Name;
                    // The visiturl column is matched case-insensitively and goes through the
                    // HTTP-specific insert helper; every other column uses the plain text insert.
                    if (temp.ToLower() == "visiturl")
                    {
                        // With IsSkipNull set, a null or empty value is left as it is instead of
                        // receiving the inserted text.
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[temp]))
                        {
                            continue;
                        }
                        WordEditResult word = WordEditHelper.WordEditInsertHttp((string)dataReader[temp], editModel.InsertString, editModel.Post);
                        if (!word.Result)
                        {
                            continue;
                        }
                        ParaArray.Add(column, word.NewValue, false);
                        localStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(column, word.NewValue), localStatusModel, temp);
                        RefreshResult = true;
                        continue;
                    }
                    if (editModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[temp]))
                    {
                        continue;
                    }
                    // editModel.Post is passed through to the helper and controls where the text
                    // goes relative to the existing value.
                    WordEditResult word2 = WordEditHelper.WordEditInsert((string)dataReader[temp], editModel.InsertString, editModel.Post);
                    if (!word2.Result)
                    {
                        continue;
                    }
                    ParaArray.Add(column, word2.NewValue, false);
                    localStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(column, word2.NewValue), localStatusModel, temp);
                    RefreshResult = true;
                }

                // Only rows with at least one changed column get a LocalStatus parameter.
                if (!RefreshResult)
                {
                    return RefreshResult;
                }
                localStatus = MyJson.SerializeObject(localStatusModel);
                ParaArray.Add(HuiChuan.ComponentServiceBookingEditor.LocalStatus, localStatus, false);
                return RefreshResult;
            }
            catch (Exception ex)
            {
                // Errors are logged with the same message as the replace helper and reported as
                // false.
                AppLogger.Logger.Error("替换语法不正确", ex);
                return false;
            }
        }

        /// <summary>
        /// Entry point for a bulk URL edit on the ids of one account; it follows WordEditInsert,
        /// but the chunks go to batch.ApplyUrl and aModel is taken as typed. A null aModel throws
        /// at the Columns access and is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            UrlBatch batch = new UrlBatch();
            batch.aProgress = aProgress;
            batch.Accumulator = acc;
            batch.aModel = aModel;
            batch.Ids = Ids;
            try
            {
                if (batch.aProgress?.IsCancel == true)
                    return;
                batch._Columns = MergeColumns(batch.aModel.Columns);
                batch._Index = DBKeyHelper.GetDBIndex(batch.Accumulator);
                List<List<long>> selIds = ListSplitHelper<long>.SplitByCount(batch.Ids, AppConfig.TaskCount);
                ParallelOptions parallelOptions = new ParallelOptions { MaxDegreeOfParallelism = 4 };
                Parallel.ForEach(selIds, parallelOptions, batch.ApplyUrl);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        /// <summary>
        /// Applies the URL edit settings to each selected column of one row and returns true if any
        /// column got a different value. Changed values and the updated LocalStatus JSON go into
        /// ParaArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEdit(long accountId, string aLocalStatus, DataReaderItem dataReader, URLEditModel editModel, ref ParameterArray ParaArray)
        {
            bool result = true;
            try
            {
                bool RefreshResult = false;
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
                string localStatus = null;

                foreach (SqlColumn item in editModel.Columns)
                {
                    Column column = item.Column;
                    string temp = column.Name;
                    // The visiturl column, matched case-insensitively, uses URLEdit; all other
                    // columns use URLEditHttp.
                    if (temp.ToLower() == "visiturl")
                    {
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[temp]))
                        {
                            continue;
                        }
                        URLEditResult word = URLEditHelper.URLEdit((string)dataReader[temp], editModel);
                        // A result equal to the current value is skipped, so a row whose URLs come
                        // out unchanged returns false and adds no LocalStatus.
                        if (!word.Result || word.NewValue.Equals((string)dataReader[temp]))
                        {
                            continue;
                        }
                        RefreshResult |= result;
                        ParaArray.Add(column, word.NewValue, false);
                        localStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(column, word.NewValue), localStatusModel, temp);
                    }
                    else
                    {
                        if (editModel.IsSkipNull && string.IsNullOrEmpty((string)dataReader[temp]))
                        {
                            continue;
                        }
                        URLEditResult word2 = URLEditHelper.URLEditHttp((string)dataReader[temp], editModel);
                        if (!word2.Result || word2.NewValue.Equals((string)dataReader[temp]))
                        {
                            continue;
                        }
                        RefreshResult |= result;
                        ParaArray.Add(column, word2.NewValue, false);
                        localStatusModel = ValidCommon.GetLocalStatusModel(ComponentServiceBookingValid.ValidColumn(column, word2.NewValue), localStatusModel, temp);
                    }
                }
                // RefreshResult is only true if at least one column passed both the Result and the
                // changed-value checks.
                if (!RefreshResult)
                {
                    return RefreshResult;
                }
                localStatus = MyJson.SerializeObject(localStatusModel);
                ParaArray.Add(HuiChuan.ComponentServiceBookingEditor.LocalStatus, localStatus, false);
                return RefreshResult;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("替换语法不正确", ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the value that the editortag column will take for this row: the first value of a
        /// matching parameter in ParaArray (name matched case-insensitively), otherwise aTag.
        /// Either way, "-1" and "0" become an empty string. Example: aTag "2" with no editortag
        /// parameter gives "2"; an editortag parameter of 0 gives "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValue(string aTag, ParameterArray ParaArray)
        {
            string output = aTag;
            Parameter parameter = ParaArray.ToArray().Where((Parameter p) => p.Column.Name.ToLower() == "editortag").ToArray().FirstOrDefault();
            if (parameter != null)
            {
                output = parameter.Values[0].ToString();
            }
            // The check runs on the string form, so only the exact texts "-1" and "0" are cleared.
            if (output.Equals("-1") || output.Equals("0"))
                output = string.Empty;
            return output;
        }

        /// <summary>
        /// Builds the column list for a batch: DefaultColumns first, then each requested column
        /// whose name, ignoring case, is not already there. Example: defaults holding ComponentID
        /// plus a request for "componentid" and "VisitUrl" gives the defaults followed by VisitUrl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeColumns(List<SqlColumn> columns)
        {
            List<SqlColumn> columns2 = new List<SqlColumn>();
            columns2.AddRange(DefaultColumns);
            foreach (var item in columns)
            {
                // Names are compared in lower case, so a requested column that differs from a
                // default only by case is dropped and the default entry is kept.
                if (columns2.Find((SqlColumn p) => p.Column.Name.ToLower() == item.Column.Name.ToLower()) == null)
                {
                    columns2.Add(item);
                }
            }

            // Distinct also removes repeated entries within DefaultColumns, under SqlColumn's own
            // equality, keeping the first of each.
            return columns2.Distinct().ToList();
        }

        /// <summary>
        /// Returns the pending value for aColumn from ParaArray (first value of the parameter whose
        /// name matches, ignoring case), falling back to localStatus when that column is not being
        /// changed. Unlike GetParameterValue, no values are mapped to empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetColumnValue(string localStatus, ParameterArray ParaArray, Column aColumn)
        {
            string output = localStatus;
            Parameter parameter = ParaArray.ToArray().Where((Parameter p) => p.Column.Name.ToLower() == aColumn.Name.ToLower()).ToArray().FirstOrDefault();
            if (parameter != null)
            {
                output = parameter.Values[0].ToString();
            }
            return output;
        }

        /// <summary>
        /// Inserts one new editor row in the given database and then registers it. A new id is
        /// obtained first, the default booking parameters for that id are merged under the caller's
        /// values, and the same id is then used for the insert, for an Add tag on a
        /// ComponentServiceBooking item and for a component-list entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertParameters(DBIndex Index, ParameterArray ParaArray, long accountId, string aUserName)
        {
            // The id is requested for the ComponentIdea material type and then used for the editor
            // row, the tag and the list entry alike.
            long num = AddMaterialID.GetAddID(Index.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] array = BookingCommands.GetBookingParameters(Index, accountId, num);
            List<Parameter> list = ParaArray.ToArray().ToList();
            Parameter[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                Parameter para = array2[i];
                // A default booking parameter is added only if the caller supplied no parameter
                // with exactly the same name, so caller values take precedence. This match is
                // case-sensitive, unlike the lookups above.
                if (list.Find((Parameter p) => p.Column.Name == para.Column.Name) == null)
                {
                    list.Add(para);
                }
            }

            // The editor row is written before the tag and list entry, which refer to its id.
            HuiChuan.ComponentServiceBookingEditor.Insert(list.ToArray()).ExecuteNonQuery(Index);
            BTag.InsertTag(Index, num, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentServiceBooking, aUserName, "组件-行动组件");
            BComponentList.Insert(Index, num, 105020);
        }

        /// <summary>
        /// Exports the chosen columns of the editor rows for each account's component ids into
        /// _Builder as delimited text, one line per row. Each value, as formatted by
        /// FormatColumnValue, is followed by spltChar, so with columns A and B and a tab separator
        /// a row becomes "a\tb\t" and then a newline. Cancelling stops at once and keeps the lines
        /// already written; an exception is logged and also keeps the partial text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                List<long> accIds = aDic.Keys.ToList();
                int processedCount = 0;
                for (int i = 0; i < accIds.Count; i++)
                {
                    long item = accIds[i];
                    DBIndex _Index = DBKeyHelper.GetDBIndex(item);
                    List<long> list = aDic[item];
                    Command sqlCommand_v3 = HuiChuan.ComponentServiceBookingEditor.Select(sqlColumns.ToArray());
                    // The joins to ComponentList and then Account keep only editor rows whose
                    // component exists in the component list and belongs to a known account.
                    sqlCommand_v3.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentServiceBookingEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    sqlCommand_v3.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    // Comparing the column with an array selects all rows whose ComponentID is
                    // among the ids listed for this account.
                    sqlCommand_v3.WhereBuilder = HuiChuan.ComponentServiceBookingEditor.ComponentID == list.ToArray();
                    DataReader dataReader = sqlCommand_v3.ExecuteDataReader(_Index);
                    foreach (DataReaderItem read in dataReader.Read())
                    {
                        // processedCount runs across all accounts, so the progress value is the
                        // total number of rows written so far, not a per-account count.
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            Interlocked.Increment(ref processedCount);
                            aProgress.SetValue(processedCount);
                        }
                        foreach (SqlColumn sqlColumn in sqlColumns)
                        {
                            _Builder.Append(FormatColumnValue(sqlColumn, read));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("PasteFromGrid", ex);
            }
        }

        /// <summary>
        /// Reads one column of the editor row for groupId in the account's database. An account id
        /// of 0 returns null without a query, and a database NULL is also returned as null, so
        /// callers cannot tell a missing row from an empty value by the result alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentServiceBooking(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0L)
            {
                return null;
            }
            DBIndex index = DBKeyHelper.GetDBIndex(accId);
            Command _Command = HuiChuan.ComponentServiceBookingEditor.Select(column);
            _Command.WhereBuilder = HuiChuan.ComponentServiceBookingEditor.ComponentID == groupId;
            object objValue = _Command.ExecuteScalar(index);
            if (objValue == DBNull.Value)
            {
                return null;
            }
            return objValue;
        }

        /// <summary>
        /// Reads the given columns from every editor row in the account's database; no WHERE clause
        /// is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _index = DBKeyHelper.GetDBIndex(accId);
            return HuiChuan.ComponentServiceBookingEditor.Select(groupColumns).ExecuteDataReader(_index);
        }
        /// <summary>
        /// Builds the same unfiltered query as Select(accId, columns).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _index = DBKeyHelper.GetDBIndex(accId);
            return HuiChuan.ComponentServiceBookingEditor.Select(groupColumns).ExecuteDataReader(_index);
        }
        /// <summary>
        /// Returns the first row for groupId with the requested columns, or null when the reader is
        /// null or holds no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            Command sqlCommand_groupdetail = HuiChuan.ComponentServiceBookingEditor.Select(columns);
            // WHERE
            sqlCommand_groupdetail.WhereBuilder = HuiChuan.ComponentServiceBookingEditor.ComponentID == groupId;
            DataReader dataReader_groupdetail = sqlCommand_groupdetail.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader_groupdetail != null && dataReader_groupdetail.Count > 0)
            {
                return dataReader_groupdetail.Read().FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// Returns the rows for groupid with every column in ExportColumn, as the reader's
        /// enumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex dbindex = DBKeyHelper.GetDBIndex(accId);
            Command sqlCommand = HuiChuan.ComponentServiceBookingEditor.Select(ExportColumn.Values.ToArray());
            sqlCommand.WhereBuilder = HuiChuan.ComponentServiceBookingEditor.ComponentID == groupid;
            sqlCommand.GetSqlText(dbindex);
            DataReader dataReader = sqlCommand.ExecuteDataReader(dbindex);
            return dataReader.Read();
        }

        /// <summary>
        /// Returns the first row for groupid with the requested columns, or null if the reader is
        /// null or yields nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            Command sqlCommand = HuiChuan.ComponentServiceBookingEditor.Select(aColumn);
            sqlCommand.WhereBuilder = HuiChuan.ComponentServiceBookingEditor.ComponentID == groupid;
            DataReader dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader != null)
            {
                // Returning inside the foreach yields only the first item, and the enumeration
                // stops there.
                foreach (DataReaderItem item in dataReader.Read())
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Returns the requested ComponentList columns for the given component keys, limited to
        /// report days from beginDate through endDate inclusive, read from the database of
        /// searchKey.accId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, QuaveNor.Ellanix.SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // No keys means no query at all, and the caller gets null rather than an empty reader.
            if (searchKey.keys == null || searchKey.keys.Count == 0)
            {
                return null;
            }
            // Both dates are turned into day numbers by DateTimeHelper.GetDay, and these are
            // compared with ComponentReport.Day.
            int daybegin = DateTimeHelper.GetDay(beginDate);
            int dayend = DateTimeHelper.GetDay(endDate);
            List<Value> ids = new List<Value>();
            foreach (long key in searchKey.keys)
            {
                ids.Add(key);
            }
            Command sqlCommand = HuiChuan.ComponentList.Select(columns);
            // The three conditions are combined with &, so a row must match a key and fall within
            // the day range.
            sqlCommand.WhereBuilder = HuiChuan.ComponentList.ComponentId == ids.ToArray() & HuiChuan.ComponentReport.Day >= daybegin & HuiChuan.ComponentReport.Day <= dayend;
            return sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        /// <summary>
        /// Builds a select on the editor table for the given columns plus ComponentID, LocalStatus
        /// and EditorTag, so each result row carries its id, status JSON and tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildSelectCommand(List<long> aId, params Column[] aColumn)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            Column[] array = aColumn;
            foreach (Column item in array)
            {
                list.Add(item);
            }

            list.Add(HuiChuan.ComponentServiceBookingEditor.ComponentID);
            list.Add(HuiChuan.ComponentServiceBookingEditor.LocalStatus);
            list.Add(HuiChuan.ComponentServiceBookingEditor.EditorTag);
            Command sqlCommand = HuiChuan.ComponentServiceBookingEditor.Select(list.ToArray());
            // With a null or empty id list, no WHERE clause is set and the command selects every
            // row in the table.
            if (aId != null && aId.Count > 0)
            {
                sqlCommand.WhereBuilder = HuiChuan.ComponentServiceBookingEditor.ComponentID == aId.ToArray();
            }
            return sqlCommand;
        }

        /// <summary>
        /// Checks, for each account in _ids, the editor rows of that account's component ids and
        /// returns false as soon as a row read has an EditorTag other than 1. It returns true when
        /// every row checked has tag 1, false for a null dictionary, and logs and returns false on
        /// any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentServiceBookingObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }
                foreach (long id in _ids.Keys)
                {
                    DBIndex dBIndex = DBKeyHelper.GetDBIndex(id);
                    Command sqlCommand_ComponentServiceBooking = HuiChuan.ComponentServiceBookingEditor.Select();
                    sqlCommand_ComponentServiceBooking.WhereBuilder = HuiChuan.ComponentServiceBookingEditor.ComponentID == _ids[id].ToArray();
                    DataReader dataReader_all = sqlCommand_ComponentServiceBooking.ExecuteDataReader(dBIndex);
                    // First throws when the reader yields no rows, and the catch then returns
                    // false.
                    int eTag = (int)(dataReader_all.Read().First()[HuiChuan.ComponentServiceBookingEditor.EditorTag]);
                    foreach (DataReaderItem hasRead2 in dataReader_all.Read())
                    {
                        // The tag is cast straight to int, so a non-int value throws and ends in
                        // the catch.
                        if (1 != (int)hasRead2[HuiChuan.ComponentServiceBookingEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("GetComponentServiceBookingObj", ex);
                return false;
            }
        }

        /// <summary>
        /// Sets one column to aValue for the given ids in one account and returns the success
        /// count. A cancelled progress returns 0, before the work or after it. The value is
        /// validated once and the result is shared by all chunks; the ids are split by
        /// AppConfig.TaskCount, and the chunks run through state.UpdateFieldValues with no limit on
        /// parallelism.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            EditorUpdateState state = new EditorUpdateState();
            state.aProgress = aProgress;
            state.aColumn = aColumn;
            state.aValue = aValue;
            try
            {
                if (state.aProgress?.IsCancel == true)
                    return 0;
                // Validation depends only on the column and value, so it runs once here instead of
                // once per row.
                state._Valid = ComponentServiceBookingValid.ValidColumn(state.aColumn, state.aValue);
                state._Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> selIds = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                // The count is reset before the parallel pass and read afterward as the return
                // value.
                state._SuccessCount = 0;
                Parallel.ForEach(selIds, state.UpdateFieldValues);
                if (state.aProgress?.IsCancel == true)
                    return 0;
                return state._SuccessCount;

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
                return 0;

            }
        }
    }
}

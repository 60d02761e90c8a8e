/*
 * Runs bulk edits and reads against the ComponentAndroidAppDetailEditor table. The replace, insert
 * and URL edits merge the requested columns with BaseColumns, split the component IDs into chunks
 * and process up to four chunks in parallel. Each row of a chunk goes to a per-row helper, which
 * computes new column values, re-validates them and merges the results into the row's JSON
 * LocalStatus list. The helpers add their results to a ParameterArray passed by ref and return
 * whether any column changed; only a change moves the progress. Public methods resolve the
 * database with DBKeyHelper.GetDBIndex before they run any command.
 */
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
using System;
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
    using ComponentAndroidAppDetailValid = Prilarix.LanmeNia.Valid.ComponentAndroidAppDetailValid;

    public partial class BComponentAndroidAppDetail
    {
        /// <summary>
        /// Deserializes the row's LocalStatus list and runs WordEditReplace with the caller's regex
        /// on each selected column. When a column succeeds, it adds the new value as a parameter
        /// and replaces that column's entry in the status list with the validation result of the
        /// new value. Returns true if any column changed, and only then adds the serialized status
        /// as a LocalStatus parameter. Any exception is logged and yields false, but parameters
        /// added before the failure stay in the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordReplaceRow(long componentId, string localStatus, DataReaderItem row, WordReplaceEditModel model, Regex regex, ref ParameterArray parameters)
        {
            bool flag = true;
            try
            {
                string valueJson = null;
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool flag2 = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    Column column = model.Columns[i].Column;
                    string name = column.Name;
                    // The row is indexed by column name, so every column in model.Columns must be
                    // among the columns the caller selected.
                    WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)row[name], model.ReplaceString, regex);
                    if (wordEditResult.Result)
                    {
                        parameters.Add(column, wordEditResult.NewValue, false);
                        localStatusModel = ValidCommon.GetLocalStatusModel(ComponentAndroidAppDetailValid.ValidColumn(column, wordEditResult.NewValue, null), localStatusModel, name);
                        // flag stays true throughout, so this line only records that at least one
                        // column was rewritten.
                        flag2 |= flag;
                    }
                }
                // When nothing changed, no LocalStatus parameter is added, so an unchanged row
                // leaves the array as it was.
                if (!flag2)
                {
                    return flag2;
                }
                valueJson = MyJson.SerializeObject(localStatusModel, "");
                parameters.Add(HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus, valueJson, false);
                return flag2;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
                return false;
            }
        }

        /// <summary>
        /// Applies a text insert to every listed component. It returns at once if the progress is
        /// already cancelled, then reads each chunk's rows with the merged column set. Each row
        /// goes to ApplyWordInsertRow. The edit mode arrives as object and is cast with as, so it
        /// must be a WordInsertEditModel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // Merging with BaseColumns gives each chunk's query the base columns, with no
                // duplicates, as well as the requested ones.
                List<SqlColumn> _Columns = MergeColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // IDs are split with AppConfig.TaskCount, and at most four chunks run at once.
                // Every delegate issues its own select against the same DBIndex.
                ParallelLoopResult _Result = Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4
                }, delegate (List<long> ids)
                {
                    Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(_Columns.ToArray());
                    command.WhereBuilder = HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray();
                    DataReader dataReader = command.ExecuteDataReader(_Index);
                    // Each chunk builds its own ParameterArray, so parallel chunks never share
                    // one, while every row of the chunk adds to that same array through ref.
                    ParameterArray _ParaArray = new ParameterArray();
                    if (dataReader != null && dataReader.Count > 0)
                    {
                        foreach (DataReaderItem _Item in dataReader.Read())
                        {
                            long _Id = (long)_Item[HuiChuan.ComponentAndroidAppDetailEditor.ComponentID];
                            string localStatus = (string)_Item[HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus];
                            // Progress and cancellation are checked only after a row the helper
                            // reports as changed. Rows that stay the same neither advance the
                            // progress nor stop the loop.
                            if (ApplyWordInsertRow(_Id, localStatus, _Item, wordInsertEditModel, ref _ParaArray) && aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    // break leaves only this chunk's row loop; other chunks
                                    // running in parallel go on until they reach their own check.
                                    break;
                                }
                                aProgress.SetValue(0);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                // Parallel.ForEach rethrows chunk failures as an AggregateException, which is
                // logged here. The method then returns normally, without signalling failure to its
                // caller.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        /// <summary>
        /// Inserts model.InsertString into each selected column using model.Post. A column named
        /// intent, in any letter case, goes through WordEditInsertHttp, and every other column goes
        /// through WordEditInsert. Status handling, the return value and failure handling match
        /// ApplyWordReplaceRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyWordInsertRow(long componentId, string localStatus, DataReaderItem row, WordInsertEditModel model, ref ParameterArray parameters)
        {
            try
            {
                string valueJson = null;
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool flag = false;
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    Column column = model.Columns[i].Column;
                    string name = column.Name;
                    // ToLower makes the match ignore case, so a column named Intent or INTENT also
                    // takes the Http branch.
                    if (name.ToLower() == ("intent"))
                    {
                        // With IsSkipNull set, a null or empty value leaves the column untouched.
                        // Without it, empty values are still passed to the insert helper.
                        if (!(model.IsSkipNull && string.IsNullOrEmpty((string)row[name])))
                        {
                            WordEditResult wordEditResult = WordEditHelper.WordEditInsertHttp((string)row[name], model.InsertString, model.Post);
                            if (wordEditResult.Result)
                            {
                                parameters.Add(column, wordEditResult.NewValue, false);
                                localStatusModel = ValidCommon.GetLocalStatusModel(ComponentAndroidAppDetailValid.ValidColumn(column, wordEditResult.NewValue, null), localStatusModel, name);
                                flag = true;
                            }
                        }
                    }
                    else if (!(model.IsSkipNull && string.IsNullOrEmpty((string)row[name])))
                    {
                        WordEditResult wordEditResult2 = WordEditHelper.WordEditInsert((string)row[name], model.InsertString, model.Post);
                        if (wordEditResult2.Result)
                        {
                            parameters.Add(column, wordEditResult2.NewValue, false);
                            localStatusModel = ValidCommon.GetLocalStatusModel(ComponentAndroidAppDetailValid.ValidColumn(column, wordEditResult2.NewValue, null), localStatusModel, name);
                            flag = true;
                        }
                    }
                }
                if (!flag)
                {
                    return flag;
                }
                valueJson = MyJson.SerializeObject(localStatusModel, "");
                parameters.Add(HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus, valueJson, false);
                return flag;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
                return false;
            }
        }

        /// <summary>
        /// Applies a URL edit to every listed component, following the same steps as
        /// WordEditInsert: an early cancellation check, merged columns, chunks and a ParameterArray
        /// per chunk. Each row goes to ApplyUrlEditRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _Columns = MergeColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // The chunk list is built first and then handed to Parallel.ForEach, which runs at
                // most four chunks at once.
                List<List<long>> _IdItems = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                ParallelLoopResult _Result = Parallel.ForEach(_IdItems, new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4
                }, delegate (List<long> ids)
                {
                    Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(_Columns.ToArray());
                    command.WhereBuilder = HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray();
                    DataReader dataReader = command.ExecuteDataReader(_Index);
                    ParameterArray _ParaArray = new ParameterArray();
                    if (dataReader != null && dataReader.Count > 0)
                    {
                        foreach (DataReaderItem _Item in dataReader.Read())
                        {
                            long _Id = (long)_Item[HuiChuan.ComponentAndroidAppDetailEditor.ComponentID];
                            string localStatus = (string)_Item[HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus];
                            if (ApplyUrlEditRow(_Id, localStatus, _Item, aModel, ref _ParaArray) && aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    break;
                                }
                                aProgress.SetValue(0);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }

        /// <summary>
        /// Runs the URL edit on each selected column and keeps the result only when the helper
        /// succeeds and the text actually differs. A column named intent, in any case, uses
        /// URLEdit, and all other columns use URLEditHttp. The LocalStatus parameter is added only
        /// when at least one column changed; exceptions are logged and return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ApplyUrlEditRow(long componentId, string localStatus, DataReaderItem row, URLEditModel model, ref ParameterArray parameters)
        {
            bool flag = true;
            try
            {
                bool flag2 = false;
                List<LocalStatusModel> localStatusModel = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                foreach (SqlColumn column in model.Columns)
                {
                    Column column2 = column.Column;
                    string name = column2.Name;
                    string value;
                    if (name.ToLower() == ("intent"))
                    {
                        if (!(model.IsSkipNull && string.IsNullOrEmpty((string)row[name])))
                        {
                            // value is assigned inside the call so the original text is kept for
                            // the comparison on the next line.
                            URLEditResult uRLEditResult = URLEditHelper.URLEdit(value = (string)row[name], model);
                            // A success that returns the original text does not count. For
                            // example, "a" coming back as "a" adds no parameter and leaves the
                            // status unchanged.
                            if (uRLEditResult.Result && !uRLEditResult.NewValue.Equals(value))
                            {
                                flag2 |= flag;
                                parameters.Add(column2, uRLEditResult.NewValue, false);
                                localStatusModel = ValidCommon.GetLocalStatusModel(ComponentAndroidAppDetailValid.ValidColumn(column2, uRLEditResult.NewValue, null), localStatusModel, name);
                            }
                        }
                    }
                    else if (!(model.IsSkipNull && string.IsNullOrEmpty((string)row[name])))
                    {
                        URLEditResult uRLEditResult2 = URLEditHelper.URLEditHttp(value = (string)row[name], model);
                        if (uRLEditResult2.Result && !uRLEditResult2.NewValue.Equals(value))
                        {
                            flag2 |= flag;
                            parameters.Add(column2, uRLEditResult2.NewValue, false);
                            localStatusModel = ValidCommon.GetLocalStatusModel(ComponentAndroidAppDetailValid.ValidColumn(column2, uRLEditResult2.NewValue, null), localStatusModel, name);
                        }
                    }
                }
                if (!flag2)
                {
                    return flag2;
                }
                string valueJson = MyJson.SerializeObject(localStatusModel, "");
                parameters.Add(HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus, valueJson, false);
                return flag2;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the LocalStatus value that the edit has set in the parameters, if there is one, and
        /// otherwise the given value. Either of the two fixed root URLs compared below becomes an
        /// empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ResolveParameterValue(string value, ParameterArray parameters)
        {
            string result = value;
            // Only the first parameter whose column is LocalStatus is used, and only its first
            // value is read.
            Parameter @object = parameters.ToArray().Find((Parameter parameter) => parameter.Column == HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus);
            if (@object != null)
            {
                result = @object.Values[0].ToString();
            }
            // The comparison is exact and case-sensitive, so a variant without the trailing slash
            // or in other letter case is returned unchanged.
            if (result.Equals("https://www.aliyun.com/") || result.Equals("http://www.aliyun.com/"))
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Builds a column list that starts with BaseColumns and then appends each requested column
        /// not already present by Equals. The final Distinct also drops repeats within BaseColumns
        /// itself. For example, base {A, B} and requested {B, C, C} give A, B, C: B is already
        /// there, the first C is added and the second C is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> MergeColumns(List<SqlColumn> aColumns)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            list.AddRange(BaseColumns);
            using (List<SqlColumn>.Enumerator enumerator = aColumns.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SqlColumn item = enumerator.Current;
                    if (list.Find((SqlColumn column) => column.Equals(item)) == null)
                    {
                        list.Add(item);
                    }
                }
            }
            return list.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of the first parameter set for aColumn, as a string, or the
        /// given value when no such parameter exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValueForColumn(string value, ParameterArray parameters, Column aColumn)
        {
            string result = value;
            Parameter @object = parameters.ToArray().Find((Parameter parameter) => parameter.Column == aColumn);
            if (@object != null)
            {
                result = @object.Values[0].ToString();
            }
            return result;
        }

        /// <summary>
        /// Inserts a new row copied from sourceId. A fresh ID comes from AddMaterialID, and
        /// BuildParametersById builds the source row's parameters under that ID. Parameters already
        /// in the edit take precedence, and a source parameter is appended only if its column is
        /// not yet in the list. After the insert, the row is tagged as an addition and registered
        /// in the component list. Exceptions are not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertAsCopy(DBIndex index, ParameterArray parameters, long sourceId, string tag)
        {
            long addID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] array = AppDetailData.AppDetailQueries.BuildParametersById(index, sourceId, addID);
            List<Parameter> list = parameters.ToArray().ToList();
            Parameter[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                Parameter para = array2[i];
                // For example, if the edit sets Title and the source also has Title, the edited
                // Title is kept and the source one is dropped.
                if (list.Find((Parameter parameter) => parameter.Column == para.Column) == null)
                {
                    list.Add(para);
                }
            }
            // The row is inserted before the tag and the component-list entry are written, so
            // those point to an existing ID. A failed insert stops both.
            HuiChuan.ComponentAndroidAppDetailEditor.Insert(list.ToArray()).ExecuteNonQuery(index);
            BTag.InsertTag(index, addID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentAndroidAppDetail, tag, "作为副本新创建");
            BComponentList.Insert(index, addID, 105010);
        }

        /// <summary>
        /// Writes the chosen columns of the listed components to _Builder as text, one line per
        /// row. Each dictionary key selects a database, and its list gives the component IDs to
        /// read. The inner joins with ComponentList and Account drop any row that lacks a matching
        /// entry in either table. Cancellation returns at once and leaves the partial text in the
        /// builder; exceptions are logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                List<long> list = aDic.Keys.ToList();
                int num = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    long num2 = list[i];
                    DBIndex dBIndex = DBKeyHelper.GetDBIndex(num2);
                    List<long> list2 = aDic[num2];
                    Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(sqlColumns.ToArray());
                    command.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentAndroidAppDetailEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    command.WhereBuilder = (HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == list2.ToArray());
                    foreach (DataReaderItem item in command.ExecuteDataReader(dBIndex).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // num counts rows across all keys, so the progress value keeps rising
                            // from one database to the next.
                            Interlocked.Increment(ref num);
                            aProgress.SetValue(num);
                        }
                        foreach (SqlColumn item2 in sqlColumns)
                        {
                            // A separator follows every column, including the last. For columns A
                            // and B with a comma, a row is written as "a,b," and then a line
                            // break.
                            _Builder.Append(GetColumnText(item2, item));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), ex);
            }
        }

        /// <summary>
        /// Reads one column of one component. An accId of 0 returns null without a query, and a
        /// database NULL is also turned into null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentAndroidAppDetail(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(column);
            command.WhereBuilder = HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == groupId;
            object result = command.ExecuteScalar(dBIndex);
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Has no Where clause, so the reader holds the given columns of every row in that
        /// account's table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(groupColumns);
            return command.ExecuteDataReader(dBIndex);
        }

        /// <summary>
        /// Builds the same unfiltered query as Select(long, params SqlColumn[]).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(groupColumns);
            return command.ExecuteDataReader(dBIndex);
        }

        /// <summary>
        /// Returns the first row for the component, or null when the reader is null or has no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(columns);
            command.WhereBuilder = HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == groupId;
            DataReader dataReader = command.ExecuteDataReader(dBIndex);
            if (dataReader != null && dataReader.Count > 0)
            {
                return Enumerable.FirstOrDefault(dataReader.Read());
            }
            return null;
        }

        /// <summary>
        /// Always selects the ExportColumn column set rather than a set chosen by the caller, and
        /// returns the rows for the component as an enumeration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
            Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(ExportColumn.Values.ToArray());
            command.WhereBuilder = (HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == groupid);
            command.GetSqlText(dBIndex);
            return command.ExecuteDataReader(dBIndex).Read();
        }

        /// <summary>
        /// Returns the first row read, or null. Unlike the Select overload with the same
        /// parameters, it checks only that the reader is not null, not its Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(aColumn);
            command.WhereBuilder = (HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == groupid);
            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dataReader != null)
            {
                foreach (DataReaderItem item in dataReader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when no keys are given. Otherwise it turns both dates into day numbers with
        /// DateTimeHelper.GetDay and filters on the key IDs and an inclusive Day range. For
        /// example, equal begin and end dates keep a single day.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            int day = DateTimeHelper.GetDay(beginDate);
            int day2 = DateTimeHelper.GetDay(endDate);
            List<Value> list = new List<Value>();
            foreach (long key in searchKey.keys)
            {
                list.Add(key);
            }
            Command command = HuiChuan.ComponentList.Select(columns);
            command.WhereBuilder = ((HuiChuan.ComponentList.ComponentId == list.ToArray()) & (HuiChuan.ComponentReport.Day >= day) & (HuiChuan.ComponentReport.Day <= day2));
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }

        /// <summary>
        /// Appends ComponentID, LocalStatus and EditorTag to the given columns without removing
        /// duplicates. A null or empty ids list leaves the command without a filter, so it would
        /// cover the whole table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildEditorSelect(List<long> ids, params Column[] aColumn)
        {
            List<SqlColumn> list = new List<SqlColumn>();
            Column[] array = aColumn;
            Command command;
            foreach (Column item in array)
            {
                list.Add(item);
            }
            list.Add(HuiChuan.ComponentAndroidAppDetailEditor.ComponentID);
            list.Add(HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus);
            list.Add(HuiChuan.ComponentAndroidAppDetailEditor.EditorTag);
            command = HuiChuan.ComponentAndroidAppDetailEditor.Select(list.ToArray());
            if (ids != null && ids.Count > 0)
            {
                command.WhereBuilder = (HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray());
            }
            return command;
        }

        /// <summary>
        /// Returns true only if every row read for every key has an EditorTag of 1. A null
        /// dictionary returns false, and any exception is logged and returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentAndroidAppDetailObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }
                foreach (long key in _ids.Keys)
                {
                    DBIndex dBIndex = DBKeyHelper.GetDBIndex(key);
                    Command command = HuiChuan.ComponentAndroidAppDetailEditor.Select(new SqlColumn[0]);
                    command.WhereBuilder = (HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == _ids[key].ToArray());
                    DataReader dataReader = command.ExecuteDataReader(dBIndex);
                    // First throws on an empty result, so a key whose IDs match no rows ends in
                    // the catch and the method returns false.
                    int num = (int)Enumerable.First(dataReader.Read())[HuiChuan.ComponentAndroidAppDetailEditor.EditorTag];
                    foreach (DataReaderItem item in dataReader.Read())
                    {
                        int num2 = (int)item[HuiChuan.ComponentAndroidAppDetailEditor.EditorTag];
                        if (1 != num2)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126728), ex);
                return false;
            }
        }

        /// <summary>
        /// Sets one column to one value on all listed components and returns the number of affected
        /// rows. The value is validated once, before the chunks run, so every row gets the same
        /// LocalStatus. The chunks run through Parallel.ForEach without a set maximum degree. A
        /// cancellation found before or after the updates, or an exception, returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var valid = ComponentAndroidAppDetailValid.ValidColumn(aColumn, aValue, null);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> source = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(source, delegate (List<long> ids)
                {
                    // The row's LocalStatus takes the validation result and the column the value.
                    ParameterArray parameters = new ParameterArray();
                    parameters.Add(HuiChuan.ComponentAndroidAppDetailEditor.LocalStatus, valid);
                    // BTag.GetParameter adds the parameters for aColumn and aValue to the array,
                    // after the LocalStatus parameter.
                    BTag.GetParameter(aColumn, aValue, ref parameters, true);
                    Command command = HuiChuan.ComponentAndroidAppDetailEditor.Update(parameters.ToArray());
                    command.WhereBuilder = (HuiChuan.ComponentAndroidAppDetailEditor.ComponentID == ids.ToArray());
                    int num = command.ExecuteNonQuery(_Index);
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            // return ends only this chunk's delegate, after its update has already
                            // been executed.
                            return;
                        }
                        // The count is added only in this branch, after the cancellation check.
                        // Interlocked keeps the total correct while chunks finish in parallel.
                        Interlocked.Add(ref _SuccessCount, num);
                        aProgress.SetValue(_SuccessCount);
                        aProgress.SetText("更新完毕" + _SuccessCount);
                    }
                });
                // A cancellation seen here returns 0 even though chunks that already ran have
                // written their updates.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
                return 0;
            }
        }
    }
}

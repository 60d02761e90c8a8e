/*
 * Applies bulk edits to component structure description editor rows and reads those rows back,
 * working against the database that DBKeyHelper.GetDBIndex resolves from an account id. The
 * word-insert and URL edits split the component IDs into batches and run up to four batches at
 * once. Each batch reads its rows joined to ComponentList and Account, lets a row method compute
 * new column values plus a re-serialized LocalStatus JSON list, and writes one UPDATE per changed
 * row. Other methods set one column or the binding fields across batches, copy rows into delimited
 * text, insert a new row with default parameters, or fetch single values and rows by ComponentID.
 * Long-running methods check Progress.IsCancel between steps, and most catch and log exceptions
 * rather than throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Data;

using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Valid;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.Data.V3.Huichuan;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentStructDescription
    {
        /// <summary>
        /// Applies the word-insert edit described by aEditMode to the editor rows whose ComponentID
        /// is in Ids, for account acc. Each batch of Ids gets its own Command and ParameterArray,
        /// so batches share only _Columns, _Index and aProgress. Any exception is logged and
        /// swallowed, so the caller gets no failure signal and some batches may already be written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as cast yields null when aEditMode is another type; reading Columns below
                // then throws and lands in the catch.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The selected set is baseColumns followed by any model column whose name is not
                // already present, so the loop below can read the account id, LocalStatus and
                // ComponentID from each row.
                List<SqlColumn> _Columns = DistinctColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, list =>
                {
                    Command _Command = ComponentStructDescriptionEditor.Select(_Columns.ToArray());
                    // Both joins are inner joins, so a row with no matching ComponentList or
                    // Account entry is not read and is never edited.
                    _Command.InnerJoin(ComponentList, new ColumnPair(ComponentStructDescriptionEditor.ComponentID, ComponentList.ComponentId));
                    _Command.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));
                    _Command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == list.ToArray();
                    DataReader dataReader = _Command.ExecuteDataReader(_Index);
                    // Returning here ends only this batch's lambda; other batches keep running
                    // until they reach their own cancellation check.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    // One ParameterArray is reused for every row in the batch and is cleared after
                    // each update.
                    ParameterArray _parameterDic = new ParameterArray();
                    foreach (DataReaderItem _item in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                        }
                        // WordEditInsertRow fills _parameterDic and returns true only when at
                        // least one column changed; only then is an update issued.
                        if (WordEditInsertRow((long)_item["I_account_id"], (string)_item[ComponentStructDescriptionEditor.LocalStatus.Name], _item, wordInsertEditModel, ref _parameterDic))
                        {
                            // The update carries only the changed columns plus LocalStatus, keyed
                            // on this row's ComponentID. Reassigning _Command is possible because
                            // the reader has already been executed.
                            _Command = ComponentStructDescriptionEditor.Update(_parameterDic.ToArray());
                            _Command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == _item[ComponentStructDescriptionEditor.ComponentID];
                            _Command.ExecuteNonQuery(_Index);
                            _parameterDic.Clear();
                        }
                    }
                    
                });
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        /// <summary>
        /// Computes the word-insert result for every model column of one row. A column whose
        /// lowercased name equals a name from the string resources goes through WordEditInsertHttp,
        /// and every other column goes through WordEditInsert. With IsSkipNull set, null or empty
        /// cells are left alone. Each successful result is added to _parameterDic and its
        /// validation is merged into the LocalStatus list. Returns false when nothing changed or
        /// when an exception occurs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool WordEditInsertRow(long acc, string sourceJson, DataReaderItem _item, WordInsertEditModel wordInsertEditModel, ref ParameterArray _parameterDic)
        {
            try
            {
                string json = null;
                // LocalStatus holds a JSON list of LocalStatusModel. GetLocalStatusModel merges
                // each changed column's validation result into this list under that column's name.
                List<LocalStatusModel> lstStatus = MyJson.Deserialize<List<LocalStatusModel>>(sourceJson);
                bool isChanged = false;
                for (int i = 0; i < wordInsertEditModel.Columns.Count; i++)
                {
                    Column column = wordInsertEditModel.Columns[i].Column;
                    string name = column.Name;
                    if (name.ToLower() == StringResources.StringLookup.GetMessage(3716))
                    {
                        if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)_item[name]))
                        {
                            continue;
                        }
                        WordEditResult result = WordEditHelper.WordEditInsertHttp((string)_item[name], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                        // Unlike UrlEditRow, this path counts any successful result as a change,
                        // even when the new text equals the old one.
                        if (result.Result)
                        {
                            _parameterDic.Add(column, result.NewValue, false);
                            lstStatus = ValidCommon.GetLocalStatusModel(ComponentStructDescriptionValid.ValidColumn(column, result.NewValue), lstStatus, name);
                            isChanged = true;
                        }
                    }
                    else
                    {
                        if (wordInsertEditModel.IsSkipNull && string.IsNullOrEmpty((string)_item[name]))
                        {
                            continue;
                        }
                        WordEditResult result = WordEditHelper.WordEditInsert((string)_item[name], wordInsertEditModel.InsertString, wordInsertEditModel.Post);
                        if (result.Result)
                        {
                            _parameterDic.Add(column, result.NewValue, false);
                            lstStatus = ValidCommon.GetLocalStatusModel(ComponentStructDescriptionValid.ValidColumn(column, result.NewValue), lstStatus, name);
                            isChanged = true;
                        }
                    }
                }
                // With no change, neither the columns nor LocalStatus are added, so the caller
                // skips the update for this row.
                if (!isChanged)
                {
                    return isChanged;
                }
                // The updated status list is serialized once, after all columns are processed, and
                // added as a single LocalStatus parameter.
                json = MyJson.SerializeObject(lstStatus);
                _parameterDic.Add(ComponentStructDescriptionEditor.LocalStatus, json, false);
                return isChanged;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), ex);
                return false;
            }
        }

        /// <summary>
        /// Has the same batched read-edit-update flow as WordEditInsert, but takes a URLEditModel
        /// directly and delegates each row to UrlEditRow.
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
                List<SqlColumn> _Columns = DistinctColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Ids are split with AppConfig.TaskCount, and at most four of the resulting
                // batches run at the same time.
                List<List<long>> idList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                Parallel.ForEach(idList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, list =>
                {
                    Command _Command = ComponentStructDescriptionEditor.Select(_Columns.ToArray());
                    _Command.InnerJoin(ComponentList, new ColumnPair(ComponentStructDescriptionEditor.ComponentID, ComponentList.ComponentId));
                    _Command.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));
                    _Command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == list.ToArray();
                    DataReader dataReader = _Command.ExecuteDataReader(_Index);
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _parameterDic = new ParameterArray();
                    foreach (DataReaderItem _item in dataReader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                        }
                        // An update is issued only for rows where UrlEditRow reports at least one
                        // changed URL column.
                        if (UrlEditRow((long)_item["I_account_id"], (string)_item[ComponentStructDescriptionEditor.LocalStatus.Name], _item, aModel, ref _parameterDic))
                        {
                            _Command = ComponentStructDescriptionEditor.Update(_parameterDic.ToArray());
                            _Command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == _item[ComponentStructDescriptionEditor.ComponentID];
                            _Command.ExecuteNonQuery(_Index);
                            _parameterDic.Clear();
                        }
                    }
                    
                }
                );
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }

        /// <summary>
        /// Computes URL edits for one row. A column whose lowercased name equals a name from the
        /// string resources goes through URLEdit, and every other column goes through URLEditHttp.
        /// A failed result, or one that equals the current cell text, is skipped, so an unchanged
        /// URL never causes an update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UrlEditRow(long acc, string sourceJson, DataReaderItem _item, URLEditModel aModel, ref ParameterArray _parameterDic)
        {
            // isSuccess is never reassigned, so each isChanged |= isSuccess below simply sets
            // isChanged to true once a column has actually changed.
            bool isSuccess = true;
            try
            {
                bool isChanged = false;
                List<LocalStatusModel> lstStatus = MyJson.Deserialize<List<LocalStatusModel>>(sourceJson);
                string json = null;
                foreach (SqlColumn column in aModel.Columns)
                {
                    Column col = column.Column;
                    string name = col.Name;
                    if (name.ToLower() == StringResources.StringLookup.GetMessage(4506))
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)_item[name]))
                        {
                            continue;
                        }
                        URLEditResult result = URLEditHelper.URLEdit((string)_item[name], aModel);
                        if (!result.Result || result.NewValue.Equals((string)_item[name]))
                        {
                            continue;
                        }
                        isChanged |= isSuccess;
                        _parameterDic.Add(col, result.NewValue, false);
                        lstStatus = ValidCommon.GetLocalStatusModel(ComponentStructDescriptionValid.ValidColumn(col, result.NewValue), lstStatus, name);
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)_item[name]))
                        {
                            continue;
                        }
                        URLEditResult result = URLEditHelper.URLEditHttp((string)_item[name], aModel);
                        if (!result.Result || result.NewValue.Equals((string)_item[name]))
                        {
                            continue;
                        }
                        isChanged |= isSuccess;
                        _parameterDic.Add(col, result.NewValue, false);
                        lstStatus = ValidCommon.GetLocalStatusModel(ComponentStructDescriptionValid.ValidColumn(col, result.NewValue), lstStatus, name);
                    }
                }
                // Returning false with nothing added lets UrlEdit skip the update entirely.
                if (!isChanged)
                {
                    return isChanged;
                }
                json = MyJson.SerializeObject(lstStatus);
                _parameterDic.Add(ComponentStructDescriptionEditor.LocalStatus, json, false);
                return isChanged;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                return false;
            }
        }

        /// <summary>
        /// Starts from aValue and replaces it with the first value of a LocalStatus parameter when
        /// aPara holds one. The result is then set to empty when it equals either of two strings
        /// from the string resources. If aPara has no LocalStatus parameter, aValue must not be
        /// null, because Equals is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ReadParameterValue(string aValue, ParameterArray aPara)
        {
            string value = aValue;
            // The LocalStatus parameter that the word edit has just set supplies the new value.
            Parameter para = aPara.ToArray().Find(o => o.Column.Name == ComponentStructDescriptionEditor.LocalStatus.Name);
            if (para != null) { value = para.Values[0].ToString(); }
            if (value.Equals(StringResources.StringLookup.GetMessage(125974)) || value.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                value = string.Empty;
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 将传来的列名集合与构造链表同名的SqlColumn集合合并
        /// </summary>
        /// <param name="aColumns"></param>
        /// <returns></returns>
        private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumns)
        {
            // baseColumns always come first, so their order and presence do not depend on the
            // caller's list.
            List<SqlColumn> sqlColumns = new List<SqlColumn>();
            sqlColumns.AddRange(baseColumns);
            foreach (SqlColumn item in aColumns)
            {
                // Names are compared lowercased. For example, if baseColumns holds ComponentID and
                // aColumns holds componentid and Title, only Title is appended.
                if (sqlColumns.Find(i => i.Column.Name.ToLower() == item.Column.Name.ToLower()) == null)
                {
                    sqlColumns.Add(item);
                }
            }
            // The final Distinct uses SqlColumn's own equality, after the name-based filtering
            // above.
            return sqlColumns.ToList().Distinct().ToList();
        }

        /// <summary>
        /// Returns the first value of the parameter in aPara whose column name matches aColumn
        /// exactly, case-sensitively, as text; otherwise it returns aValue unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValueForColumn(string aValue, ParameterArray aPara, Prilarix.Data.V3.Column aColumn)
        {
            string value = aValue;
            Parameter para = aPara.ToArray().Find(o => o.Column.Name == aColumn.Name);
            if (para != null) { value = para.Values[0].ToString(); }
            return value;
        }

        /// <summary>
        /// Inserts a new editor row under a freshly allocated material ID. The row starts from the
        /// default parameters built from row aId, and the caller's paras take precedence. After the
        /// insert, the material is tagged with aPreID and registered in the component list, in that
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertComponentParameters(DBIndex aIndex, ParameterArray paras, long aId, string aPreID)
        {
            long materialID = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);
            Parameter[] paraDefault = ComponentStructDescriptionData.ComponentStructDescriptionQueries.BuildEditorRowParametersById(aIndex, aId, materialID);
            List<Parameter> paraList = paras.ToArray().ToList();
            foreach (Parameter para in paraDefault)
            {
                // A default parameter is added only when no parameter in paras has the same column
                // name, compared case-insensitively, so the caller's values override the defaults.
                if (paraList.Find(i => i.Column.Name.ToLower() == para.Column.Name.ToLower()) == null)
                {
                    paraList.Add(para);
                }
            }
            ComponentStructDescriptionEditor.Insert(paraList.ToArray()).ExecuteNonQuery(aIndex);
            BTag.InsertTag(aIndex, materialID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentStructDescription, aPreID, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(aIndex, materialID, 105001);
        }


        /// <summary>
        /// Writes rows for every account in aDic into _Builder, one line per row. Each column value
        /// is followed by spltChar, so with columns A and B holding x and y and a comma separator,
        /// the line is "x,y," and then a newline. The progress count runs across all accounts. On
        /// cancellation, the text already appended stays in _Builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                List<long> _acclong = aDic.Keys.ToList();
                int _count = 0;
                for (int a = 0; a < _acclong.Count; a++)
                {
                    long _acc = _acclong[a];
                    DBIndex _index = DBKeyHelper.GetDBIndex(_acc);
                    List<long> _componentlong = aDic[_acc];
                    // This read is not batched, so all component IDs of one account go into a
                    // single query.
                    Command _Command = ComponentStructDescriptionEditor.Select(sqlColumns.ToArray());
                    _Command.InnerJoin(ComponentList, new ColumnPair(ComponentStructDescriptionEditor.ComponentID, ComponentList.ComponentId));
                    _Command.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));
                    _Command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == _componentlong.ToArray();
                    DataReader _Reader = _Command.ExecuteDataReader(_index);
                    foreach (DataReaderItem _item in _Reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The counter is reported to aProgress only when aProgress is
                            // supplied, and it counts rows rather than accounts.
                            Interlocked.Increment(ref _count);
                            aProgress.SetValue(_count);
                        }
                        foreach (SqlColumn _column in sqlColumns)
                        {
                            _Builder.Append(GetColumnValue(_column, _item));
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
        /// Reads one column of the editor row whose ComponentID equals groupId. Returns null when
        /// accId is 0 or when the value is DBNull. Unlike the edit methods, it does not join
        /// ComponentList or Account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetComponentStructDescription(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0) return null;
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            Command mComand = ComponentStructDescriptionEditor.Select(column);
            mComand.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == groupId;
            object value = mComand.ExecuteScalar(_DBIndex);
            if (value == DBNull.Value) return null;
            return value;
        }
        // 获取项目单元表列
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            // The command has no WHERE clause, so every editor row in the account's database is
            // returned for the given columns.
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            Command mComand = ComponentStructDescriptionEditor.Select(groupColumns);
            DataReader mDateReader = mComand.ExecuteDataReader(_DBIndex);
            return mDateReader;
        }

        /// <summary>
        /// Builds the same unfiltered query as Select(accId, groupColumns).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            DBIndex _DBIndex = DBKeyHelper.GetDBIndex(accId);
            Command mComand = ComponentStructDescriptionEditor.Select(groupColumns);
            DataReader mDateReader = mComand.ExecuteDataReader(_DBIndex);
            return mDateReader;
        }

        /// <summary>
        /// Returns the first row whose ComponentID equals groupId, or null when the reader is null
        /// or empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            Command mComand = ComponentStructDescriptionEditor.Select(columns);
            mComand.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == groupId;
            DataReader mDateReader = mComand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (mDateReader != null && mDateReader.Count > 0)
            {
                return mDateReader.Read().FirstOrDefault();
            }
            return default(DataReaderItem?);
        }

        /// <summary>
        /// Selects the ExportColumn columns for the row with this groupid and returns the reader's
        /// rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex _index = DBKeyHelper.GetDBIndex(accId);
            Command mComand = ComponentStructDescriptionEditor.Select(ExportColumn.Values.ToArray());
            mComand.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == groupid;
            string str = mComand.GetSqlText(_index);
            DataReader mDateReader = mComand.ExecuteDataReader(_index);
            return mDateReader.Read();
        }

        /// <summary>
        /// Gives the same outcome as Select(accId, groupId, columns), but relies on the enumeration
        /// being empty instead of checking Count: the first row, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            Command mComand = ComponentStructDescriptionEditor.Select(aColumn);
            mComand.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == groupid;
            DataReader mDateReader = mComand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (mDateReader != null)
            {
                foreach (DataReaderItem item in mDateReader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        // 获取项目列
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // Returns null when there are no keys, so callers must handle a null reader.
            if (searchKey.keys == null || searchKey.keys.Count <= 0) return null;
            // Both dates are turned into day numbers with DateTimeHelper.GetDay, and both bounds
            // are included in the filter.
            int _from = DateTimeHelper.GetDay(beginDate);
            int _to = DateTimeHelper.GetDay(endDate);
            List<Value> _value = new List<Value>();
            foreach (long item in searchKey.keys)
            {
                _value.Add(item);
            }
            Command mComand = ComponentList.Select(columns);
            mComand.WhereBuilder = ComponentList.ComponentId == _value.ToArray() &
                ComponentReport.Day >= _from & ComponentReport.Day <= _to;
            DataReader mDateReader = mComand.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
            return mDateReader;
        }

        #region 封装方法

        /// <summary>
        /// Appends ComponentID, LocalStatus and EditorTag after the requested columns. When aId is
        /// null or empty, no filter is set and the command selects every row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildSelectCommand(List<long> aId, params Column[] aColumn)
        {
            List<SqlColumn> sqlColumns = new List<SqlColumn>();
            foreach (Column i in aColumn)
            {
                sqlColumns.Add(i);
            }
            sqlColumns.Add(ComponentStructDescriptionEditor.ComponentID);
            sqlColumns.Add(ComponentStructDescriptionEditor.LocalStatus);
            sqlColumns.Add(ComponentStructDescriptionEditor.EditorTag);
            Command command = ComponentStructDescriptionEditor.Select(sqlColumns.ToArray());
            if (aId != null && aId.Count > 0)
            {
                command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == aId.ToArray();
            }
            return command;
        }

        /// <summary>
        /// Returns true only when every row found for every account has EditorTag equal to 1. A
        /// null dictionary returns false, and so does any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetComponentStructDescriptionObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }
                foreach (long _acc in _ids.Keys)
                {
                    DBIndex _index = DBKeyHelper.GetDBIndex(_acc);
                    Command _Command = ComponentStructDescriptionEditor.Select();
                    _Command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == _ids[_acc].ToArray();
                    DataReader _Reader = _Command.ExecuteDataReader(_index);
                    // First() throws when an account's IDs match no rows, so such an account makes
                    // the method return false through the catch.
                    int _tag = (int)_Reader.Read().First()[ComponentStructDescriptionEditor.EditorTag];
                    foreach (DataReaderItem item in _Reader.Read())
                    {
                        if ((int)item[ComponentStructDescriptionEditor.EditorTag] != 1)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(129106), ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Validates aValue against aColumn once, then for each batch of aId sets LocalStatus to
        /// that validation result and aColumn to aValue. Returns the summed affected-row counts, or
        /// 0 on cancellation or error.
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
                // The validation runs once, outside the batches, because every row receives the
                // same value.
                var _Valid = ComponentStructDescriptionValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // No MaxDegreeOfParallelism is set here, unlike WordEditInsert and UrlEdit.
                Parallel.ForEach(Ids, list =>
                {
                    ParameterArray _parameter = new ParameterArray();
                    _parameter.Add(0, ComponentStructDescriptionEditor.LocalStatus, _Valid);
                    _parameter.Add(0, aColumn, aValue, true);
                    Command _Command = ComponentStructDescriptionEditor.Update(_parameter.ToArray());
                    _Command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == list.ToArray();
                    _SuccessCount += _Command.ExecuteNonQuery(_Index);
                });
                // Cancellation seen after the updates does not undo them; it only makes the method
                // report 0.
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

        /// <summary>
        /// Sets LocalStatus to 0 and writes aBindLevel, as its integer value, together with the
        /// aBindIDs string for each batch of aId. Returns the summed affected-row counts, or 0 on
        /// cancellation or error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                List<List<long>> Ids = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                Parallel.ForEach(Ids, list =>
                {
                    ParameterArray _parameter = new ParameterArray();
                    _parameter.Add(0, ComponentStructDescriptionEditor.LocalStatus, 0);
                    _parameter.Add(0, ComponentStructDescriptionEditor.ComponentLevel, (int)aBindLevel);
                    _parameter.Add(0, ComponentStructDescriptionEditor.ComponentBindings, aBindIDs);
                    Command _Command = ComponentStructDescriptionEditor.Update(_parameter.ToArray());
                    _Command.WhereBuilder = ComponentStructDescriptionEditor.ComponentID == list.ToArray();
                    _SuccessCount += _Command.ExecuteNonQuery(_Index);
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns true for any nonzero EditorTag. This is the exact complement of IsSubmitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasEditorTag(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[ComponentStructDescriptionEditor.EditorTag] != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when EditorTag is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsSubmitted(DBIndex aIndex, DataReaderItem aItem)
        {
            if ((int)aItem[ComponentStructDescriptionEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
    }

}

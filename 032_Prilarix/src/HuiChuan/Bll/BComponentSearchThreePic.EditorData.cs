/*
 * Applies bulk edits to rows of the three-picture component editor table and reads rows back from
 * it, with each account's data held in its own database found through DBKeyHelper.GetDBIndex.
 * WordEditInsert and UrlEdit share one path: they split the ids into chunks, run the chunks in
 * parallel, load each row with SelectSingle using the columns from DistinctColumns, and pass it to
 * a per-row processor. The processor fills a ParameterArray and reports whether anything changed,
 * and only then is an Update issued for that row. The other methods handle single and multi-row
 * selects, copying rows out as separated text, report queries and a one-column update that also
 * records the column's validation result.
 */
namespace Prilarix.HuiChuan.Bll
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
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
    using ComponentSearchThreePicValid = Prilarix.LanmeNia.Valid.ComponentSearchThreePicValid;

    public partial class BComponentSearchThreePic
    {
        #region 批量换词历史
        /// <summary>
        /// Works through the ids in chunks, up to four chunks at a time, and for each row whose
        /// LocalStatus text can be deserialized lets ProcessWordEditRow decide the new values; the
        /// update runs only when it reports a change. A row that fails is logged and the loop moves
        /// on to the next id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // aEditMode is cast with as, so any other type gives null, and reading its Columns
                // then throws; the outer catch only logs it and no rows are touched.
                WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;

                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }

                // The select always includes the display columns plus each requested column once,
                // so the row read back has every value the processor and the WHERE builder need.
                List<SqlColumn> _Columns = DistinctColumns(wordInsertEditModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                var tParallelOptions = new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4
                };
                // SplitByCount cuts Ids into chunks sized by AppConfig.TaskCount, and each chunk
                // runs sequentially inside its own delegate.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), tParallelOptions, delegate (List<long> list)
                {
                    // This counter belongs to one chunk, so the value passed to SetValue counts
                    // only the ids seen in that chunk.
                    int _SubSuccessCount = 0;

                    foreach (var aId in list)
                    {
                        try
                        {
                            #region 插入换词历史
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel == true)
                                {
                                    // break leaves only this chunk's loop; other chunks stop when
                                    // they reach their own cancel check.
                                    break;
                                }
                                // The progress count rises before the row is read, so ids that are
                                // then skipped or that fail are counted as well.
                                Interlocked.Increment(ref _SubSuccessCount);
                                aProgress.SetValue(_SubSuccessCount);
                            }

                            // No row for this id in the account's database means there is nothing
                            // to edit, so the id is skipped.
                            DataReaderItem? found = SelectSingle(acc, aId, _Columns.ToArray());
                            if (found == null)
                            {
                                continue;
                            }
                            DataReaderItem item = found.Value;

                            // LocalStatus holds the per-column validation state as serialized
                            // JSON, and it is rewritten together with any edited columns.
                            string _LocalStatus = (string)item[((ComponentEditorTable)HuiChuan.ComponentSeacherThreePicEditor).LocalStatus];
                            ParameterArray parameterArray = new ParameterArray();
                            // Rows whose LocalStatus text does not pass Deserializable are skipped
                            // without being updated or logged.
                            if (StringExtension.Deserializable(_LocalStatus) == true)
                            {
                                bool isChange = ProcessWordEditRow(aId, _LocalStatus, item, wordInsertEditModel, ref parameterArray);
                                //只有发生修改，才执行更新。
                                if (isChange == true)
                                {
                                    Command command = HuiChuan.ComponentSeacherThreePicEditor.Update(parameterArray.ToArray());
                                    // The WHERE clause comes from ValidHelper.GetLogic for this id
                                    // and the row just read, not from a plain id match.
                                    command.WhereBuilder = Valid.ValidHelper.GetLogic(aId, item);
                                    command.ExecuteNonQuery(_Index);
                                }
                            }
                            #endregion

                        }
                        catch (Exception ex)
                        {
                            Diagnostics.AppLogger.Logger.Error(ex);
                        }

                    }
                });
            }
            catch (Exception ex)
            {
                // Reached only when setup or the parallel loop itself throws; errors on single
                // rows are caught and logged inside the loop.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }

        }

        #endregion 批量换词历史

        #region 批量修改链接

        /// <summary>
        /// 批量修改链接
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // Follows the same chunked, parallel, change-only update path as WordEditInsert, with
            // ProcessUrlEditRow deciding each row's new link values.
            try
            {
                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return;
                }
                // aModel.Columns is also what ProcessUrlEditRow loops over, so each of those
                // columns must be present in this select.
                List<SqlColumn> _Columns = DistinctColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);

                var tArray = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                var tParallelOptions = new ParallelOptions()
                {
                    MaxDegreeOfParallelism = 4
                };
                Parallel.ForEach(tArray, tParallelOptions, delegate (List<long> list)
                {
                    int _SubSuccessCount = 0;
                    foreach (long aId in list)
                    {
                        try
                        {
                            #region 修改链接

                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel == true)
                                {
                                    break;
                                }
                                // As in WordEditInsert, the count is kept per chunk and rises
                                // before the row is read.
                                Interlocked.Increment(ref _SubSuccessCount);
                                aProgress.SetValue(_SubSuccessCount);
                            }

                            DataReaderItem? found = SelectSingle(acc, aId, _Columns.ToArray());
                            if (found == null)
                            {
                                continue;
                            }
                            DataReaderItem e = found.Value;
                            string _LocalStatus = (string)e[((ComponentEditorTable)HuiChuan.ComponentSeacherThreePicEditor).LocalStatus];
                            ParameterArray parameterArray = new ParameterArray();
                            // A row whose LocalStatus cannot be deserialized is left as it is.
                            if (StringExtension.Deserializable(_LocalStatus) == true)
                            {
                                // When an exception occurs inside ProcessUrlEditRow it returns
                                // false, so a row whose processing failed partway is never
                                // written, even though parameterArray may already hold some
                                // values.
                                bool isChange = ProcessUrlEditRow(aId, _LocalStatus, e, aModel, ref parameterArray);
                                //只有发生修改，才执行更新。
                                if (isChange == true)
                                {
                                    Command command = HuiChuan.ComponentSeacherThreePicEditor.Update(parameterArray.ToArray());
                                    command.WhereBuilder = Valid.ValidHelper.GetLogic(aId, e);
                                    command.ExecuteNonQuery(_Index);
                                }
                            }

                            #endregion 修改链接
                        }
                        catch (Exception ex)
                        {
                            Diagnostics.AppLogger.Logger.Error(ex);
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
        /// Builds the update for one row: for each column in aModel.Columns it computes a new link
        /// value, and for each value that differs it adds a parameter and refreshes that column's
        /// entry in the LocalStatus list. The serialized LocalStatus is added last, and only when
        /// at least one column changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ProcessUrlEditRow(long aId, string _LocalStatus, DataReaderItem e, URLEditModel aModel, ref ParameterArray aParameterArray)
        {
            // hasChange starts true and is never changed, so each accepted replacement below sets
            // _isChagne to true.
            bool hasChange = true;

            try
            {
                bool _isChagne = false;
                // The current validation state is parsed once and then updated column by column,
                // so the JSON written back reflects every column edited here.
                List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);

                string newJson = null;

                foreach (SqlColumn selectedCell in aModel.Columns)
                {
                    Column tItemColumn = selectedCell.Column;
                    string tColName = tItemColumn.Name;
                    // The creative summary column is matched by name, ignoring case, and goes
                    // through URLEdit; every other column goes through URLEditHttp.
                    if (tColName.ToLower() == HuiChuan.ComponentSeacherThreePicEditor.ComponentCreativeSummary.Name.ToLower())
                    {
                        //本地化组件类型为字符串
                        if (aModel.IsSkipNull == true && string.IsNullOrEmpty((string)e[tColName]) == true)
                        {
                        }
                        else
                        {
                            // A replacement is kept only when the helper reports success and the
                            // new value differs from the stored one; for example, an unchanged
                            // link adds no parameter and does not count as a change.
                            URLEditResult result = URLEditHelper.URLEdit((string)e[tColName], aModel);
                            if (result.Result == false || result.NewValue.Equals((string)e[tColName]) == true)
                            {

                            }
                            else
                            {
                                _isChagne = _isChagne || hasChange;
                                aParameterArray.Add(tItemColumn, result.NewValue);
                                // ValidColumn checks the new value, and GetLocalStatusModel stores
                                // that result under this column's name in the status list.
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchThreePicValid.ValidColumn(tItemColumn, result.NewValue), localStatus, tColName);
                            }
                        }
                    }
                    else
                    {

                        // When IsSkipNull is set, null or empty cells are left alone, just as in
                        // the summary branch.
                        if (aModel.IsSkipNull == true && string.IsNullOrEmpty((string)e[tColName]) == true)
                        {
                        }
                        else
                        {
                            URLEditResult result = URLEditHelper.URLEditHttp((string)e[tColName], aModel);
                            if (result.Result == false || result.NewValue.Equals((string)e[tColName]) == true)
                            {

                            }
                            else
                            {
                                _isChagne = _isChagne || hasChange;
                                aParameterArray.Add(tItemColumn, result.NewValue);
                                localStatus = ValidCommon.GetLocalStatusModel(ComponentSearchThreePicValid.ValidColumn(tItemColumn, result.NewValue), localStatus, tColName);
                            }
                        }

                    }
                }

                // With no changed column, the LocalStatus parameter is not added and the caller
                // skips the update.
                if (_isChagne == false)
                {
                    return _isChagne;
                }
                // The LocalStatus parameter is appended after the column values, so the same
                // Update writes both the new links and their validation state.
                newJson = MyJson.SerializeObject(localStatus);
                aParameterArray.Add(((ComponentEditorTable)HuiChuan.ComponentSeacherThreePicEditor).LocalStatus, newJson);
                return _isChagne;
            }
            catch (Exception ex)
            {
                // Any failure, including a parse failure of LocalStatus, is logged and reported as
                // no change.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), ex);
                return false;
            }

        }
        #endregion 批量修改链接

        /// <summary>
        /// Gets the creative summary text for a row, preferring the value queued in aParameterArray
        /// over oRow, and turns the replace-to-null marker or the looked-up message text into an
        /// empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string _ReplaceToNull(string oRow, ParameterArray aParameterArray)
        {
            string Content = oRow;

            // Parameters are matched by exact column name, and only the first value of a match is
            // used.
            Parameter _Parameter1 = aParameterArray.ToArray().Find(x => x.Name == HuiChuan.ComponentSeacherThreePicEditor.ComponentCreativeSummary.Name);
            if (_Parameter1 != null)
            {
                Content = _Parameter1.Values[0].ToString();
            }
            // When no parameter matches, Content is oRow itself, so oRow must not be null here
            // because Equals is called on it.
            if (Content.Equals(OtherHelper.ReplaceToNull) || Content.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                Content = string.Empty;
            }
            return Content;
        }

        /// <summary>
        /// 合并查找列
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static List<SqlColumn> DistinctColumns(List<SqlColumn> aColumns)
        {
            //最终的结果集
            List<SqlColumn> aResultColumns = new List<SqlColumn>();
            // The display columns come first, so they are always selected whatever the caller asks
            // for.
            aResultColumns.AddRange(DisplayColumnList); //添加必要的列
            // A requested column is added only when no column with the same Name is already
            // present; for example, display columns A, B and requested B, C give A, B, C.
            foreach (var _Column in aColumns)
            {
                if (aResultColumns.Find(x => x.Name == _Column.Name) == null)
                {
                    aResultColumns.Add(_Column);
                }
            }
            // Distinct then removes any remaining entries that compare equal, which can only
            // happen among the display columns themselves.
            return aResultColumns.Distinct().ToList();
        }

        /// <summary>
        /// Returns the first queued value for aColumn from aParameterArray when there is one, and
        /// otherwise the value passed as oRow, unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetColumnParameterValue(string oRow, ParameterArray aParameterArray, Column aColumn)
        {
            string Content = oRow;

            Parameter _Parameter1 = aParameterArray.ToArray().Find(x => x.Name == aColumn.Name);
            if (_Parameter1 != null)
            {
                Content = _Parameter1.Values[0].ToString();
            }

            return Content;
        }

        /// <summary>
        /// 按列拼接选中行的文本，列之间以分隔符隔开
        /// </summary>
        /// <param name="sqlColumns"></param>
        /// <param name="spltChar"></param>
        /// <param name="_Builder"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(
            Progress aProgress,
            Dictionary<long, List<long>> aDic,
            List<SqlColumn> sqlColumns,
            char spltChar,
            ref StringBuilder _Builder)
        {

            // Runs one joined query per account key in aDic and writes each returned row to
            // _Builder as one line of formatted column values.
            try
            {
                List<long> _AccIds = aDic.Keys.ToList();
                // pasteCount keeps running across accounts, so progress shows the total rows
                // written so far.
                int pasteCount = 0;
                for (int i = 0; i < _AccIds.Count; i++)
                {
                    long _AccId = _AccIds[i];
                    DBIndex index = DBKeyHelper.GetDBIndex(_AccId);
                    List<long> ids = aDic[_AccId];

                    Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(sqlColumns.ToArray());

                    // The inner joins to the component list and the account table drop editor rows
                    // whose component or account row is missing, and they allow sqlColumns to
                    // include columns from those tables.
                    command.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentSeacherThreePicEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    command.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));

                    // Assigning an id array to ComponentID builds a match against any of those
                    // ids.
                    command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == ids.ToArray();

                    foreach (DataReaderItem dataReader in command.ExecuteDataReader(index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel == true)
                            {
                                // Cancelling returns at once, leaving _Builder with the rows
                                // written up to that point.
                                return;
                            }
                            Interlocked.Increment(ref pasteCount);
                            aProgress.SetValue(pasteCount);
                        }
                        foreach (SqlColumn sqlColumn in sqlColumns)
                        {
                            // Each value is followed by the separator, including the last one; for
                            // example, columns A, B with a tab give "a\tb\t" and then a line
                            // break.
                            _Builder.Append(FormatColumnValue(sqlColumn, dataReader));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }

            }
            catch (Exception ex)
            {
                // An error is logged and swallowed, so the caller gets whatever text was built
                // before the failure.
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125994), ex);
            }

        }


        /// <summary>
        /// Reads a single column for one component id from the account's database and returns it as
        /// an object, or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetComponentStructDescription(long accId, long groupId, SqlColumn column)
        {
            // An account id of 0 returns null before any database lookup is made.
            if (accId == 0)
            {
                return null;
            }
            DBIndex oDBIndex = DBKeyHelper.GetDBIndex(accId);

            Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(column);
            command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == groupId;

            object getComponentStructDescription = command.ExecuteScalar(oDBIndex);
            // A database null is turned into a plain null so callers only need one check.
            if (getComponentStructDescription == DBNull.Value)
            {
                return null;
            }

            return getComponentStructDescription;
        }


        /// <summary>
        /// 多个列查询
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            // No WHERE clause is set, so every row of the editor table in this account's database
            // is read.
            DBIndex oDBIndex = DBKeyHelper.GetDBIndex(accId);

            Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(groupColumns);

            DataReader he = command.ExecuteDataReader(oDBIndex);
            return he;
        }


        /// <summary>
        /// 多个列查询
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            // Builds the same query as Select(accId, columns): all rows, with only the given
            // columns.
            DBIndex oDBIndex = DBKeyHelper.GetDBIndex(accId);

            Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(groupColumns);

            DataReader he = command.ExecuteDataReader(oDBIndex);
            return he;
        }


        /// <summary>
        /// 单行查询，同类的多个值
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {

            // Reads the given columns for one component id and returns its first row, or null when
            // the reader is null or empty.
            Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(columns);

            command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == groupId;

            DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            // Checking Count first means FirstOrDefault here always finds a row.
            if (dataReader != null && dataReader.Count > 0)
            {

                return dataReader.Read().FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Reads every export column for one component id and returns the reader's rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex oDBIndex = DBKeyHelper.GetDBIndex(accId);

            Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(ExportColumn.Values.ToArray());

            command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == groupid;
            command.GetSqlText(oDBIndex);

            return command.ExecuteDataReader(oDBIndex).Read();

        }



        /// <summary>
        /// Returns the first row for the component id, or null when the reader is null or gives no
        /// rows; the bulk edit methods use it to load each row before editing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            DBIndex oDBIndex = DBKeyHelper.GetDBIndex(accId);

            Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(aColumn);

            command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == groupid;
            DataReader he = command.ExecuteDataReader(oDBIndex);
            if (he != null)
            {
                // Returning inside the loop takes the first row and stops reading there.
                foreach (DataReaderItem dataReader1 in he.Read())
                {
                    return dataReader1;
                }
            }
            return null;
        }


        /// <summary>
        /// Queries component list columns for the ids in searchKey, limited to report days between
        /// the two dates inclusive, against the database of searchKey.accId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // With a null or empty key list the method returns null without querying.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Both dates are turned into the integer day form that ComponentReport.Day is compared
            // with.
            int _BeginDate = DateTimeHelper.GetDay(beginDate);
            int _EndDate = DateTimeHelper.GetDay(endDate);
            List<Value> parameters = new List<Value>();

            foreach (long _SearchKeys in searchKey.keys)
            {
                parameters.Add(_SearchKeys);
            }

            Command commend = HuiChuan.ComponentList.Select(columns);

            commend.WhereBuilder = HuiChuan.ComponentList.ComponentId == parameters.ToArray()
                 & HuiChuan.ComponentReport.Day >= _BeginDate
                 & HuiChuan.ComponentReport.Day <= _EndDate;

            return commend.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }


        /// <summary>
        /// Builds a select of the given columns plus ComponentID, LocalStatus and EditorTag, so the
        /// rows it returns can always be matched and their status and tag checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Command BuildSelectCommand(List<long> aIds, params Column[] aColumn)
        {
            List<SqlColumn> _SqlColumns = new List<SqlColumn>();
            foreach (Column item in aColumn)
            {
                _SqlColumns.Add(item);
            }
            _SqlColumns.Add(HuiChuan.ComponentSeacherThreePicEditor.ComponentID);
            _SqlColumns.Add(((ComponentEditorTable)HuiChuan.ComponentSeacherThreePicEditor).LocalStatus);
            _SqlColumns.Add(((ComponentEditorTable)HuiChuan.ComponentSeacherThreePicEditor).EditorTag);
            Command command = HuiChuan.ComponentSeacherThreePicEditor.Select(_SqlColumns.ToArray());

            // When aIds is null or empty no filter is applied, and the command selects all rows.
            if (aIds != null && aIds.Count > 0)
            {
                command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == aIds.ToArray();
            }

            return command;
        }



        /// <summary>
        /// Returns true only when every row for every account's ids has the Single editor tag, and
        /// false as soon as one row has another tag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool GetComponentStructDescriptionObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // A null dictionary returns false, while an empty one returns true because the
                // loop never runs.
                if (_ids == null)
                {
                    return false;
                }
                foreach (long _AccId in _ids.Keys)
                {
                    DBIndex oDBIndex = DBKeyHelper.GetDBIndex(_AccId);
                    Command command = HuiChuan.ComponentSeacherThreePicEditor.Select();
                    command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == _ids[_AccId].ToArray();
                    DataReader dataReader = command.ExecuteDataReader(oDBIndex);
                    // If an account's query gives no rows, First throws and the catch below
                    // returns false.
                    int newtag = (int)dataReader.Read().First()[((ComponentEditorTable)HuiChuan.ComponentSeacherThreePicEditor).EditorTag];
                    foreach (DataReaderItem dataReader1 in dataReader.Read())
                    {
                        if ((int)dataReader1[((ComponentEditorTable)HuiChuan.ComponentSeacherThreePicEditor).EditorTag] != (int)ComponentEditorTag.Single)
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


        #region 创意编辑对话框的方法
        /// <summary>
        /// Writes aValue into aColumn for each id, in parallel chunks, and records the column's
        /// validation result for each id through BEditorLocalStatus.Insert; the return value is the
        /// count of ids processed, or 0 on cancel or failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<Int64> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {

                if (aProgress != null && aProgress.IsCancel == true)
                {
                    return 0;
                }
                // The value is validated once, and the same result is stored for every id.
                string _Valid = ComponentSearchThreePicValid.ValidColumn(aColumn, aValue);
                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                var tListArray = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;
                // No ParallelOptions are passed here, so the number of chunks running at once is
                // left to Parallel.ForEach.
                Parallel.ForEach(tListArray, delegate (List<long> list)
                {
                    int _SubSuccessCount = 0;
                    foreach (long aSearchThreePicId in list)
                    {
                        try
                        {
                            // The column is updated before the status row is inserted, so a
                            // failing Insert leaves the new value written without its status.
                            Command command = HuiChuan.ComponentSeacherThreePicEditor.Update(aColumn.Assign(aValue));
                            command.WhereBuilder = HuiChuan.ComponentSeacherThreePicEditor.ComponentID == aSearchThreePicId.ToLong();
                            command.ExecuteNonQuery(_Index);

                            BEditorLocalStatus.Insert(aSearchThreePicId, aColumn, _Valid, _Index);

                            // The cancel check comes after the writes, so the current id is always
                            // finished before the chunk stops.
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel == true)
                                {
                                    break;
                                }
                                // The success count rises only inside this progress check, so with
                                // a null aProgress the method returns 0 even when rows were
                                // updated.
                                Interlocked.Increment(ref _SubSuccessCount);
                                aProgress.SetValue(_SubSuccessCount);
                            }
                        }
                        catch (Exception ex)
                        {
                            Diagnostics.AppLogger.Logger.Error(ex);
                        }

                    }
                    // Each chunk adds its own count to the shared total atomically when it
                    // finishes, since chunks end on different threads.
                    Interlocked.Add(ref _SuccessCount, _SubSuccessCount);
                });

                // A cancel seen after all chunks finish makes the method return 0, even though
                // some rows have already been updated.
                if (aProgress != null && aProgress.IsCancel == true)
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
        #endregion
    }
}

/*
 * Batch-edits component short-chain editor rows in a per-account database and offers small query
 * helpers for the same tables. The word-insert and URL edit entry points split the id list into
 * chunks and run up to four chunks in parallel. Each chunk reads its rows joined to the component
 * list and account tables and asks TagHelper whether the row's editor tag allows an update. It
 * then hands the row to a per-row helper that fills a parameter array with changed columns and a
 * revalidated LocalStatus JSON. An UPDATE runs only when that helper reports a change, and the
 * only state shared between chunks is the progress counter, which is raised with Interlocked.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
    using ComponentShortChainValid = Prilarix.LanmeNia.Valid.ComponentShortChainValid;

    public partial class BComponentShortChain
    {
        #region   常规编辑

        /// <summary>
        ///     使用替换编辑方式 更改对象的值
        /// </summary>
        static bool WordEditReplaceRow(long id, string localStatus, DataReaderItem dItem, WordReplaceEditModel wordReplace, Regex aRegex, ref ParameterArray _Para)
        {
            try
            {
                // LocalStatus holds JSON for a list of per-column status entries; each changed
                // column has its validation result merged into this list, so the stored status
                // keeps pace with the new values.
                var li = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool IsModify = false;
                for (int i = 0; i < wordReplace.Columns.Count; i++)
                {
                    var column = wordReplace.Columns[i].Column;
                    var ColumnName = column.Name;
                    // A cell that is not a string reaches the helper as null; the helper applies
                    // the regex and the replacement text and reports whether anything changed.
                    var result = WordEditHelper.WordEditReplace(dItem[ColumnName] as string, wordReplace.ReplaceString, aRegex);
                    if (result.Result)
                    {
                        // _Para already holds the tag, time and flag fields the caller added, so
                        // changed columns are appended after them.
                        _Para.Add(column, result.NewValue);
                        li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, result.NewValue), li, ColumnName);
                        IsModify = true;
                    }
                }
                // When no column changed, LocalStatus is not added and false is returned, so the
                // caller issues no UPDATE for this row.
                if (!IsModify)
                {
                    return IsModify;
                }
                var outLS = MyJson.SerializeObject(li);
                _Para.Add(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus, outLS);
                return IsModify;
            }
            catch (Exception er)
            {
                // Any exception is logged and reported as "no change", so a failing row is skipped
                // rather than half-written.
                AppLogger.Logger.Error("出错了", er);
                return false;
            }
        }

        /// <summary>
        ///     使用通常的编辑方式 更改对象的值
        ///     前置验证由 显示程序 验证。
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The 'as' cast gives null for a mode of another type; the first member access
                // then throws and lands in the catch below.
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                // Cancelling before any work means no query runs at all.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                // The merged list always starts with the AcOTcxRawm columns, so the fields the row
                // loop reads are selected even if the model omits them.
                var _Columns = MergeColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                int _SuccessCount = 0;

                // Ids are split into sublists using AppConfig.TaskCount, and each sublist becomes
                // one query and one parallel work item.
                var dataList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var po = new ParallelOptions { MaxDegreeOfParallelism = 4 };
                Parallel.ForEach(dataList, po, item =>
                  {
                      // Each chunk builds its own command, reader, update command and
                      // ParameterArray, so none of these objects is shared between threads.
                      var table = HuiChuan.ComponentShortChainEditor;
                      var cols = _Columns.ToArray();
                      var cmd = table.Select(cols);
                      // Comparing a column with an array builds a filter matching any id in this
                      // chunk.
                      cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == item.ToArray());
                      // Both inner joins mean only editor rows that have a component list row and
                      // an account row are read and edited.
                      cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentShortChainEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                      cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                      var reader = cmd.ExecuteDataReader(_Index);
                      var updUrl = table.Update();
                      var _Para = new ParameterArray();
                      int Tag = (int)ETagType.Update;

                      foreach (DataReaderItem i in reader.Read())
                      {
                          if (aProgress != null)
                          {
                              if (aProgress.IsCancel)
                              {
                                  // This return leaves only the current chunk's delegate; chunks
                                  // already running stop when they reach their own IsCancel check.
                                  return;
                              }
                              // The counter tracks rows read, not rows updated, and uses
                              // Interlocked because several chunks raise it at once.
                              System.Threading.Interlocked.Increment(ref _SuccessCount);
                              aProgress.SetValue(_SuccessCount);
                          }
                          // TagHelper combines the row's current EditorTag with the Update tag and
                          // decides whether the row may be edited.
                          var dbModify = TagHelper.WordEditTag((int)i[HuiChuan.ComponentShortChainEditor.EditorTag], Tag);
                          if (dbModify)
                          {
                              var longid = (long)i[HuiChuan.ComponentShortChainEditor.ComponentID];
                              // _Para is reused for each row in the chunk, so it is cleared first;
                              // the tag, edit time and the zeroed IsUpdate and ExportGmv flags
                              // then go in ahead of the edited columns.
                              _Para.Clear();
                              _Para.Add(HuiChuan.ComponentShortChainEditor.EditorTag, Tag);
                              _Para.Add(HuiChuan.ComponentShortChainEditor.EditeTime, DateTime.Now);
                              _Para.Add(HuiChuan.ComponentShortChainEditor.IsUpdate, 0);
                              _Para.Add(HuiChuan.ComponentShortChainEditor.ExportGmv, 0);
                              // The helper appends the changed columns and LocalStatus and returns
                              // whether any column changed.
                              dbModify = WordInsertRow(longid, i[HuiChuan.ComponentShortChainEditor.LocalStatus] as string, i, wordInsertEditModel, ref _Para);


                              if (dbModify)
                              {
                                  // The update is limited to this row's ComponentID and carries
                                  // every parameter gathered for it.
                                  updUrl.Set(_Para.ToArray());
                                  updUrl.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == longid;
                                  updUrl.ExecuteNonQuery(_Index);
                              }
                          }
                      }
                  });
            }
            catch (Exception er)
            {
                // Exceptions from the parallel loop arrive here wrapped in an AggregateException
                // and are only logged; rows already updated stay updated.
                AppLogger.Logger.Error("出错了", er);
            }
        }


        /// <summary>
        ///     使用通常的编辑方式 更改对象的值
        /// </summary>
        static bool WordInsertRow(long id, string localStatus, DataReaderItem dItem, WordInsertEditModel wordInsert, ref ParameterArray _Para)
        {
            try
            {
                // Same pattern as the replace helper, but text is inserted instead of replaced.
                var li = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                bool IsModify = false;
                for (int i = 0; i < wordInsert.Columns.Count; i++)
                {
                    var column = wordInsert.Columns[i].Column;
                    var ColumnFirstName = column.Name;
                    // The column name is lowercased before it is compared with ChainHttp's name; a
                    // match is edited with the HTTP-specific insert helper.
                    if (ColumnFirstName.ToLower() == HuiChuan.ComponentShortChainEditor.ChainHttp.Name)
                    {
                        // With IsSkipNull set, null or empty cells are left untouched instead of
                        // receiving the inserted text.
                        if (wordInsert.IsSkipNull && string.IsNullOrEmpty(dItem[ColumnFirstName] as string))
                        {
                            continue;
                        }
                        // InsertString is placed according to Post, and Result tells whether a new
                        // value was produced.
                        var result = WordEditHelper.WordEditInsertHttp(dItem[ColumnFirstName] as string, wordInsert.InsertString, wordInsert.Post);
                        if (result.Result)
                        {
                            _Para.Add(column, result.NewValue);
                            li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, result.NewValue), li, ColumnFirstName);
                            IsModify = true;
                        }
                        continue;
                    }
                    if (wordInsert.IsSkipNull && string.IsNullOrEmpty(dItem[ColumnFirstName] as string))
                    {
                        continue;
                    }
                    // Every other column uses the plain insert helper with the same InsertString
                    // and Post settings.
                    var outstr = WordEditHelper.WordEditInsert(dItem[ColumnFirstName] as string, wordInsert.InsertString, wordInsert.Post);
                    if (outstr.Result)
                    {
                        _Para.Add(column, outstr.NewValue);
                        li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, outstr.NewValue), li, ColumnFirstName);
                        IsModify = true;
                    }
                }
                // No changed column means no LocalStatus parameter and a false result, so the
                // caller skips the UPDATE.
                if (!IsModify)
                {
                    return IsModify;
                }
                var outLS = MyJson.SerializeObject(li);
                _Para.Add(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus, outLS);
                return IsModify;
            }
            catch (Exception er)
            {
                AppLogger.Logger.Error("出错了", er);
                return false;
            }

        }
        #endregion



        #region  地址编辑

        /// <summary>
        ///     使用地址编辑方式 更改对象的值
        ///     前置验证由 显示程序 验证。
        /// </summary>
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                // Runs the same chunked, parallel read-check-update pipeline as the word insert,
                // but applies the URL edit model to each row.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(aModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                int _SuccessCount = 0;

                var dataList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                var ids = new ConcurrentBag<long>();

                var po = new ParallelOptions { MaxDegreeOfParallelism = 4 };
                Parallel.ForEach(dataList, po, item =>
                {
                    var table = HuiChuan.ComponentShortChainEditor;
                    var cols = _Columns.ToArray();
                    var cmd = table.Select(cols);
                    cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == item.ToArray());
                    cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentShortChainEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    var reader = cmd.ExecuteDataReader(_Index);
                    var updUrl = table.Update();
                    var _Para = new ParameterArray();
                    int Tag = (int)ETagType.Update;
                    foreach (DataReaderItem i in reader.Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            System.Threading.Interlocked.Increment(ref _SuccessCount);
                            aProgress.SetValue(_SuccessCount);
                        }

                        var dbModify = TagHelper.WordEditTag((int)i[HuiChuan.ComponentShortChainEditor.EditorTag], Tag);
                        if (dbModify)
                        {
                            var longid = (long)i[HuiChuan.ComponentShortChainEditor.ComponentID];
                            _Para.Clear();
                            _Para.Add(HuiChuan.ComponentShortChainEditor.EditorTag, Tag);
                            _Para.Add(HuiChuan.ComponentShortChainEditor.EditeTime, DateTime.Now);
                            _Para.Add(HuiChuan.ComponentShortChainEditor.IsUpdate, 0);
                            _Para.Add(HuiChuan.ComponentShortChainEditor.ExportGmv, 0);
                            // The URL helper adds only columns whose value really changes, plus
                            // LocalStatus when at least one does.
                            dbModify = UrlEditRow(longid, i[HuiChuan.ComponentShortChainEditor.LocalStatus] as string, i, aModel, ref _Para);
                            if (dbModify)
                            {
                                updUrl.Set(_Para.ToArray());
                                updUrl.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == longid;
                                updUrl.ExecuteNonQuery(_Index);
                            }
                        }

                    }
                });
            }
            catch (Exception er)
            {
                AppLogger.Logger.Error("出错了", er);
            }
        }


        /// <summary>
        ///     使用地址编辑方式 更改对象的值
        /// </summary>
        static bool UrlEditRow(long id, string localStatus, DataReaderItem dItem, URLEditModel UrlEdit, ref ParameterArray _Para)
        {
            try
            {
                var IsModify = false;
                // LocalStatus JSON is parsed once per row; each changed column then updates its
                // own entry in the list.
                var li = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
                var ColumnName = string.Empty;
                foreach (var item in UrlEdit.Columns)
                {
                    var column = item.Column;
                    ColumnName = column.Name;
                    // ChainHttp goes through URLEdit, and all other columns go through
                    // URLEditHttp.
                    if (ColumnName.ToLower() == HuiChuan.ComponentShortChainEditor.ChainHttp.Name)
                    {
                        if (UrlEdit.IsSkipNull && string.IsNullOrEmpty(dItem[ColumnName] as string))
                        {
                            continue;
                        }
                        var result = URLEditHelper.URLEdit(dItem[ColumnName] as string, UrlEdit);
                        // A result equal to the current cell is treated as no change. For example,
                        // "a" edited to "a" is skipped, while a null cell given any new value
                        // counts as changed.
                        if (!result.Result || (result.NewValue.Equals(dItem[ColumnName] as string)))
                        {
                            continue;
                        }
                        IsModify = true;
                        _Para.Add(column, result.NewValue);
                        li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, result.NewValue), li, ColumnName);
                        continue;
                    }

                    if (UrlEdit.IsSkipNull && string.IsNullOrEmpty(dItem[ColumnName] as string))
                    {
                        continue;
                    }
                    var outstr = URLEditHelper.URLEditHttp(dItem[ColumnName] as string, UrlEdit);
                    // The same unchanged-value check applies to non-ChainHttp columns, so IsModify
                    // becomes true only on a real difference.
                    if (!outstr.Result || (outstr.NewValue.Equals(dItem[ColumnName] as string)))
                    {
                        continue;
                    }

                    IsModify = true;
                    _Para.Add(column, outstr.NewValue);
                    li = ValidCommon.GetLocalStatusModel(ComponentShortChainValid.ValidColumn(column, outstr.NewValue), li, ColumnName);
                }
                // Returning false without LocalStatus keeps the caller from writing a row that has
                // no column changes.
                if (!IsModify)
                {
                    return IsModify;
                }
                var outLS = MyJson.SerializeObject(li);
                _Para.Add(Data.V3.HuiChuan.ComponentShortChainEditor.LocalStatus, outLS);
                return IsModify;
            }
            catch (Exception er)
            {
                AppLogger.Logger.Error("出错了", er);
                return false;
            }

        }
        #endregion

        #region 

        static string GetParameterValue(string InValue, ParameterArray _Para)
        {
            // A ChainHttp value already pending in _Para takes precedence over InValue, so a value
            // edited earlier in the same pass is used.
            string longurl = InValue;
            var para = _Para.ToArray().Find(o => o.Column == HuiChuan.ComponentShortChainEditor.ChainHttp);
            if (para != null)
            {
                longurl = para.Values[0].ToString();
            }
            // If the result equals either of two lookup messages, it is replaced with an empty
            // string.
            if (longurl.Equals(StringResources.StringLookup.GetMessage(125974)) || longurl.Equals(StringResources.StringLookup.GetMessage(125986)))
            {
                longurl = string.Empty;
            }
            return longurl;
        }

        private static List<SqlColumn> MergeColumns(List<SqlColumn> aSqlColumns)
        {
            // The AcOTcxRawm columns come first, and requested columns follow in their given order
            // when not already present by ==.
            var des = new List<SqlColumn>();
            des.AddRange(AcOTcxRawm);

            foreach (var item in aSqlColumns)
            {
                if (des.Find((o) => { return o == item; }) == null)
                {
                    des.Add(item);
                }
            }
            // Distinct removes any remaining duplicates under the default equality of SqlColumn
            // while keeping the first occurrence's order.
            return des.Distinct().ToList();
        }

        static string GetColumnParameterValue(string Value, ParameterArray _Para, Column aColumn)
        {
            // Returns the first pending value for aColumn from _Para as a string, or Value
            // unchanged when that column has no parameter.
            var result = Value;
            var para = _Para.ToArray().Find(o => o.Column == aColumn);
            if (para != null)
            {
                result = para.Values[0].ToString();
            }
            return result;
        }

        static void InsertParameters(DBIndex aIndex, ParameterArray _Para, long aId, string aName)
        {
            // A fresh id is allocated in this account's database for the new row.
            var newId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.ComponentIdea);
            // The default editor parameters are built from the existing row aId, keyed to the new
            // id.
            var defaults = ComponentShortChainData.ComponentShortChainQueries.BuildEditorParametersById(aIndex, aId, newId);
            var paras = _Para.ToArray().ToList();
            // Caller-supplied parameters win, and a default is added only for columns the caller
            // did not set.
            foreach (var para in defaults)
            {
                if (paras.Find(o => o.Column == para.Column) == null)
                {
                    paras.Add(para);
                }
            }
            // The editor row is inserted first, and only then are the tag row and component list
            // entry created for the new id.
            HuiChuan.ComponentShortChainEditor.Insert(paras.ToArray()).ExecuteNonQuery(aIndex);
            // The new row is tagged as Add, with aName and a lookup message stored on the tag.
            BTag.InsertTag(aIndex, newId, 0, 0, ETagType.Add, ELocalMateriayType.ComponentShortChain, aName, StringResources.StringLookup.GetMessage(25322));
            BComponentList.Insert(aIndex, newId, 102002);
        }
        #endregion

        #region 粘贴的地址编辑


        /// <summary>
        ///     粘贴编辑。拼接编辑。
        /// </summary>
        /// <param name="aProgress">线程读进条</param>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Accounts are handled one after another, and each has its own database index and
                // id list.
                var accIds = aDic.Keys.ToList();
                int SuccessCount = 0;
                for (int i = 0; i < accIds.Count; i++)
                {
                    var accId = accIds[i];
                    var index = DBKeyHelper.GetDBIndex(accId);
                    var editeIds = aDic[accId];

                    var cmd = HuiChuan.ComponentShortChainEditor
                        .Select(sqlColumns.ToArray());
                    cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentShortChainEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                    cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                    cmd.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == editeIds.ToArray();
                    // Each account runs one query restricted to its ids, with the same joins as
                    // the edit pipeline.
                    var reader = cmd.ExecuteDataReader(index).Read();

                    foreach (var row in reader)
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            // The progress counter runs across all accounts, so its value is the
                            // total number of rows written so far.
                            System.Threading.Interlocked.Increment(ref SuccessCount);
                            aProgress.SetValue(SuccessCount);
                        }
                        foreach (var item in sqlColumns)
                        {
                            // Every column value is followed by spltChar, so each line ends with a
                            // trailing separator before the newline. For example, columns A and B
                            // with '\t' give "a\tb\t".
                            _Builder.Append(FormatColumnValue(item, row));
                            _Builder.Append(spltChar);
                        }
                        // Cancel or an exception leaves _Builder holding the lines written up to
                        // that point.
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception er)
            {
                AppLogger.Logger.Error("出错了", er);
            }



        }
        #endregion


        /// <summary>
        /// 查询组件的一个字段值。
        /// </summary>
        public static object GetComponentShortChain(long accId, long groupId, SqlColumn column)
        {
            // An account id of 0 yields null without touching any database.
            if (accId == 0)
            {
                return null;
            }
            var index = DBKeyHelper.GetDBIndex(accId);
            var cmd = HuiChuan.Plan.Select(column);
            cmd.WhereBuilder = (HuiChuan.ComponentList.ComponentId == groupId);
            // ExecuteScalar returns the first value of the result; DBNull is mapped to null so
            // callers test only for null.
            var obj = cmd.ExecuteScalar(index);
            return  obj== DBNull.Value?null: obj;
        }

        public static DataReader Select(long accId,params SqlColumn[] groupColumns)
        {
            // No WHERE clause is set, so every editor row in the account's database is read.
            var command = HuiChuan.ComponentShortChainEditor.Select(groupColumns);
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            return reader;
        }

        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            // Same query as the overload above: all editor rows of the account with the given
            // columns.
            var command = HuiChuan.ComponentShortChainEditor.Select(groupColumns);
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            return reader;
        }

        public static DataReaderItem? Select(long accId,long groupId, params SqlColumn[] columns)
        {
            var command = HuiChuan.ComponentShortChainEditor.Select(columns);
            // The filter is on ComponentList.ComponentId, and only the first matching row is
            // returned.
            command.WhereBuilder = (HuiChuan.ComponentList.ComponentId == groupId);
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // A null reader or zero rows returns null instead of an empty item.
            if (reader != null && reader.Count > 0)
            {
                return reader.Read().FirstOrDefault();
            }
            return null;
        }

        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {

            var index = DBKeyHelper.GetDBIndex(accId);
            // The selected columns are taken from ExportColumn's values, so the result carries the
            // export field set for one component.
            var cmd = HuiChuan.ComponentShortChainEditor
                .Select(ExportColumn.Values.ToArray());
            cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == groupid);
            var sqlString = cmd.GetSqlText(index);
            return cmd.ExecuteDataReader(index).Read();
        }

        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var cmd = HuiChuan.ComponentShortChainEditor.Select(aColumn);
            // Only the first row read is returned; null means no row or no reader.
            cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == groupid);
            var index = DBKeyHelper.GetDBIndex(accId);
            var reader = cmd.ExecuteDataReader(index);
            if (reader != null)
            {
                foreach (var item in reader.Read())
                {
                    return item;
                }
            }
            return null;
        }

        public static DataReader GetComponentReport(DateTime beginDate,DateTime endDate,SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // Missing or empty keys return null, so callers must handle null rather than an empty
            // reader.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Both dates are turned into day values, and the range check below includes both ends.
            var beginDay = Prilarix.Common.DateTimeHelper.GetDay(beginDate);
            var endDay = Prilarix.Common.DateTimeHelper.GetDay(endDate);
            var listvalue = new List<Value>();
            foreach (long item in searchKey.keys)
            {
                listvalue.Add(item);
            }
            var cmd = HuiChuan.ComponentList.Select(columns);
            // Matches any of the given component ids whose report day lies between beginDay and
            // endDay inclusive.
            cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == listvalue.ToArray() & HuiChuan.ComponentReport.Day >= beginDay & HuiChuan.ComponentReport.Day <= endDay;
            var res = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
            return res;
        }


        private static Data.V3.Command BuildEditorSelect(List<long> aIds, params Column[] aColumn)
        {
            var colums = new List<SqlColumn>();
            foreach (var item in aColumn)
            {
                colums.Add(item);
            }
            // ComponentID, LocalStatus and EditorTag are always appended, because the row-edit
            // steps read these three fields.
            colums.Add(HuiChuan.ComponentShortChainEditor.ComponentID);
            colums.Add(HuiChuan.ComponentShortChainEditor.LocalStatus);
            colums.Add(HuiChuan.ComponentShortChainEditor.EditorTag);
            var cmd = HuiChuan.ComponentShortChainEditor.Select(colums.ToArray());
            // A null or empty id list adds no filter, so the command selects every editor row.
            if (aIds != null && aIds.Count > 0)
            {
                cmd.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == aIds.ToArray();
            }
            return cmd;
        }

        /// <summary>
        ///  所有短链接都没有修改过。
        /// </summary>
        public static bool GetComponentShortChainObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                // A null dictionary yields false; an empty one passes the loop and yields true.
                if (_ids == null)
                {
                    return false;
                }
                foreach (var key in _ids.Keys)
                {
                    var Index = DBKeyHelper.GetDBIndex(key);
                    var cmd = HuiChuan.ComponentShortChainEditor.Select();
                    cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == _ids[key].ToArray());
                    var reader = cmd.ExecuteDataReader(Index);
                    var ntag = (int)reader.Read().First()[HuiChuan.ComponentShortChainEditor.EditorTag];
                    foreach (var item in reader.Read())
                    {
                        // Any row whose EditorTag is not 1 makes the whole result false at once,
                        // across all accounts.
                        if (1 != (int)item[HuiChuan.ComponentShortChainEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception er)
            {
                // A failed query or conversion is logged and reported as false.
                AppLogger.Logger.Error("出错了", er);
                return false;
            }

        }


        /// <summary>
        /// 更新编辑状态。
        /// </summary>
        public static int UpdataEditor(long accId, List<long> aId, Data.V3.Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                // The value is validated once, and the same parameters are applied to every chunk.
                var _Valid = ComponentShortChainValid.ValidColumn(aColumn, aValue);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var dataList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                int _SuccessCount = 0;
                // Unlike the edit pipelines, this loop sets no limit on parallelism.
                Parallel.ForEach(dataList, (item) =>
                {
                    var table = HuiChuan.ComponentShortChainEditor;
                    var cmd = table.Update();
                    cmd.Set(_Valid.ToParameter());
                    cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == item.ToArray());

                    // Affected row counts are summed with Interlocked.Add. For example, chunks
                    // updating 3 and 2 rows give 5.
                    var count = cmd.ExecuteNonQuery(_Index);
                    if (count > 0)
                    {
                        System.Threading.Interlocked.Add(ref _SuccessCount, count);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                });
                // Cancelling returns 0 even when some chunks already committed their updates.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("出错了", ex);
                return 0;
            }
        }
    }
}

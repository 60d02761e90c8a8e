/*
 * Runs batch edits, text export and lookups on the short-chain editor rows of components. Each
 * call works on the database picked from an account id by DBKeyHelper.GetDBIndex. The two bulk
 * editors split the id list into chunks and query the chunks in parallel, joined to the component
 * list and account tables. For each row, TagHelper.WordEditTag decides whether it may take the
 * update tag; if so, an update parameter set is filled by WordInsertRow or UrlEditRow and written
 * back for that component when they accept. Progress objects are shared by all workers and checked
 * for cancellation before each row.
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
        ///     使用通常的编辑方式 更改对象的值
        ///     前置验证由 显示程序 验证。
        /// </summary>
        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as-cast yields null for any other model type, so MergeColumns on the next
                // step would throw, and the catch below only logs it.
                var wordInsertEditModel = aEditMode as WordInsertEditModel;
                // A cancel requested before the call starts returns before any query is run.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                var _Columns = MergeColumns(wordInsertEditModel.Columns);
                var _Index = DBKeyHelper.GetDBIndex(acc);
                int _SuccessCount = 0;

                // Each chunk produced here becomes one select with an id-list filter, so chunking
                // bounds the size of each query.
                var dataList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
                // At most four chunks are queried and updated at the same time.
                var po = new ParallelOptions { MaxDegreeOfParallelism = 4 };
                Parallel.ForEach(dataList, po, item =>
                  {
                      // Every worker builds its own command objects, so no command is shared
                      // between threads.
                      var table = HuiChuan.ComponentShortChainEditor;
                      var cols = _Columns.ToArray();
                      var cmd = table.Select(cols);
                      cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == item.ToArray());
                      // The inner joins drop editor rows whose component or account row is
                      // missing, so those ids are silently not edited.
                      cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentShortChainEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
                      cmd.InnerJoin(HuiChuan.Account, new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId));
                      var reader = cmd.ExecuteDataReader(_Index);
                      var updUrl = table.Update();
                      // The parameter array and update command are reused for every row of this
                      // chunk and are local to the worker, which keeps rows of different chunks
                      // from mixing.
                      var _Para = new ParameterArray();
                      int Tag = (int)ETagType.Update;

                      foreach (DataReaderItem i in reader.Read())
                      {
                          if (aProgress != null)
                          {
                              if (aProgress.IsCancel)
                              {
                                  // This return ends only the current chunk's lambda; other
                                  // running chunks stop on their own next row check, and rows
                                  // already written stay written.
                                  return;
                              }
                              // The counter is shared by all workers, hence the interlocked
                              // increment; it counts rows read, not rows actually updated.
                              System.Threading.Interlocked.Increment(ref _SuccessCount);
                              aProgress.SetValue(_SuccessCount);
                          }
                          // The row's current tag and the update tag together decide whether this
                          // row may be edited; when false the row is skipped entirely.
                          var dbModify = TagHelper.WordEditTag((int)i[HuiChuan.ComponentShortChainEditor.EditorTag], Tag);
                          if (dbModify)
                          {
                              var longid = (long)i[HuiChuan.ComponentShortChainEditor.ComponentID];
                              // Clearing is required because the array is reused per row; without
                              // it, values staged for the previous row would be written again.
                              _Para.Clear();
                              // These four fields are written on every accepted row: the tag
                              // becomes Update, the edit time is now, and IsUpdate and ExportGmv
                              // are reset to 0.
                              _Para.Add(HuiChuan.ComponentShortChainEditor.EditorTag, Tag);
                              _Para.Add(HuiChuan.ComponentShortChainEditor.EditeTime, DateTime.Now);
                              _Para.Add(HuiChuan.ComponentShortChainEditor.IsUpdate, 0);
                              _Para.Add(HuiChuan.ComponentShortChainEditor.ExportGmv, 0);
                              // WordInsertRow receives the row, its LocalStatus (null when that
                              // field is not a string) and the model, adds its own columns to the
                              // array, and its result decides whether the update runs.
                              dbModify = WordInsertRow(longid, i[HuiChuan.ComponentShortChainEditor.LocalStatus] as string, i, wordInsertEditModel, ref _Para);


                              if (dbModify)
                              {
                                  updUrl.Set(_Para.ToArray());
                                  // One update statement is issued per accepted row, keyed by its
                                  // component id.
                                  updUrl.WhereBuilder = HuiChuan.ComponentShortChainEditor.ComponentID == longid;
                                  updUrl.ExecuteNonQuery(_Index);
                              }
                          }
                      }
                  });
            }
            catch (Exception er)
            {
                // Exceptions thrown in workers reach here wrapped by Parallel.ForEach and are only
                // logged; the caller gets no signal and earlier writes are kept.
                AppLogger.Logger.Error("出错了", er);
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
            // Follows the same chunked, parallel read-check-write path as WordEditInsert, but with
            // a typed URL model, so no cast can fail.
            try
            {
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
                    // Cancellation and progress counting behave as in WordEditInsert: counted per
                    // row read, checked before each row, ending only this chunk.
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
                            // UrlEditRow adds the URL edit's column values to the shared array and
                            // returns whether this row should be written.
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


        #endregion

        #region 



        /// <summary>
        /// Returns the first value already staged in the parameter array for the given column, as a
        /// string, or the passed value when that column is not staged. For example, with EditorTag
        /// staged as 2, asking for EditorTag gives "2" whatever Value was.
        /// </summary>
        static string GetColumnParameterValue(string Value, ParameterArray _Para, Column aColumn)
        {
            var result = Value;
            var para = _Para.ToArray().Find(o => o.Column == aColumn);
            if (para != null)
            {
                result = para.Values[0].ToString();
            }
            return result;
        }

        #endregion

        #region 粘贴的地址编辑


        /// <summary>
        ///     粘贴编辑。拼接编辑。
        /// </summary>
        /// <param name="aProgress">线程读进条</param>
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            // Accounts are processed one after another, with a single query per account covering
            // all of its selected ids.
            try
            {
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
                    // Rows come from the same joined query shape as the bulk editors, so ids
                    // without a component or account row produce no output line.
                    var reader = cmd.ExecuteDataReader(index).Read();

                    foreach (var row in reader)
                    {
                        if (aProgress != null)
                        {
                            // Cancelling returns at once, leaving the text of the rows already
                            // appended in the builder.
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                            System.Threading.Interlocked.Increment(ref SuccessCount);
                            aProgress.SetValue(SuccessCount);
                        }
                        // Each row becomes the formatted values of sqlColumns in their given
                        // order, each followed by the separator, then a line break. With columns A
                        // and B and a tab separator a row reads "a", tab, "b", tab, newline, so
                        // every line ends with a trailing separator.
                        foreach (var item in sqlColumns)
                        {
                            _Builder.Append(FormatColumnValue(item, row));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception er)
            {
                // On error the builder keeps whatever was appended before the failure.
                AppLogger.Logger.Error("出错了", er);
            }



        }
        #endregion


        /// <summary>
        /// 查询组件的一个字段值。
        /// </summary>
        public static object GetComponentShortChain(long accId, long groupId, SqlColumn column)
        {
            // An account id of 0 returns null without touching the database.
            if (accId == 0)
            {
                return null;
            }
            var index = DBKeyHelper.GetDBIndex(accId);
            var cmd = HuiChuan.ComponentShortChainEditor.Select(column);
            cmd.InnerJoin(HuiChuan.ComponentList, new ColumnPair(HuiChuan.ComponentShortChainEditor.ComponentID, HuiChuan.ComponentList.ComponentId));
            // The filter is on the component list's id, reached through the join, rather than on
            // the editor table's own id column.
            cmd.WhereBuilder = (HuiChuan.ComponentList.ComponentId == groupId);
            var obj = cmd.ExecuteScalar(index);
            // A database null is returned as a plain null so callers need only one empty check.
            return  obj== DBNull.Value?null: obj;
        }

        /// <summary>
        /// Has no where clause, so it reads the chosen columns of every editor row in that
        /// account's database.
        /// </summary>
        public static DataReader Select(long accId,params SqlColumn[] groupColumns)
        {
            var command = HuiChuan.ComponentShortChainEditor.Select(groupColumns);
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            return reader;
        }

        /// <summary>
        /// Builds the same unfiltered select as Select(accId, columns) and returns its reader
        /// unchanged.
        /// </summary>
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            var command = HuiChuan.ComponentShortChainEditor.Select(groupColumns);
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            return reader;
        }

        /// <summary>
        /// Returns the first row for the component when the reader reports at least one row,
        /// otherwise null.
        /// </summary>
        public static DataReaderItem? Select(long accId,long groupId, params SqlColumn[] columns)
        {
            var command = HuiChuan.ComponentShortChainEditor.Select(columns);
            command.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == groupId);
            var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (reader != null && reader.Count > 0)
            {
                return reader.Read().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Reads the ExportColumn columns for one component id from that account's database.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {

            var index = DBKeyHelper.GetDBIndex(accId);
            var cmd = HuiChuan.ComponentShortChainEditor
                .Select(ExportColumn.Values.ToArray());
            cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == groupid);
            var sqlString = cmd.GetSqlText(index);
            return cmd.ExecuteDataReader(index).Read();
        }

        /// <summary>
        /// Returns the first row the reader yields, or null when there is no reader or no row.
        /// </summary>
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var cmd = HuiChuan.ComponentShortChainEditor.Select(aColumn);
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
            // With no keys there is nothing to filter on, so null is returned instead of a query.
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Both dates are turned into day values so they can be compared with the report's Day
            // column.
            var beginDay = Prilarix.Common.DateTimeHelper.GetDay(beginDate);
            var endDay = Prilarix.Common.DateTimeHelper.GetDay(endDate);
            var listvalue = new List<Value>();
            // Each key is cast to long and converted to a Value to build the id list for the
            // filter.
            foreach (long item in searchKey.keys)
            {
                listvalue.Add(item);
            }
            var cmd = HuiChuan.ComponentList.Select(columns);
            // Both day bounds are inclusive, so equal begin and end dates select that single day.
            cmd.WhereBuilder = HuiChuan.ComponentList.ComponentId == listvalue.ToArray() & HuiChuan.ComponentReport.Day >= beginDay & HuiChuan.ComponentReport.Day <= endDay;
            var res = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
            return res;
        }



        /// <summary>
        ///  所有短链接都没有修改过。
        /// </summary>
        public static bool GetComponentShortChainObj(Dictionary<long, List<long>> _ids)
        {
            // Returns true only when every editor row of every listed account has EditorTag 1. A
            // null dictionary gives false and an empty one gives true.
            try
            {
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
                    // Taking the first row throws when an account's query returns no rows, and the
                    // catch below turns that into false.
                    var ntag = (int)reader.Read().First()[HuiChuan.ComponentShortChainEditor.EditorTag];
                    foreach (var item in reader.Read())
                    {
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
                // The column and value are validated once and reused as the set clause for every
                // chunk.
                var _Valid = ComponentShortChainValid.ValidColumn(aColumn, aValue);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                var dataList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);

                int _SuccessCount = 0;
                // Unlike the bulk editors, no parallelism limit is set here, and each chunk is a
                // single update statement over its id list.
                Parallel.ForEach(dataList, (item) =>
                {
                    var table = HuiChuan.ComponentShortChainEditor;
                    var cmd = table.Update();
                    cmd.Set(_Valid.ToParameter());
                    cmd.WhereBuilder = (HuiChuan.ComponentShortChainEditor.ComponentID == item.ToArray());

                    var count = cmd.ExecuteNonQuery(_Index);
                    if (count > 0)
                    {
                        // Affected row counts from all chunks are summed with an interlocked add
                        // because the total is shared.
                        System.Threading.Interlocked.Add(ref _SuccessCount, count);
                    }
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                });
                // A cancel reports 0 even though chunks that already ran have been written.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as 0 updated rows.
                AppLogger.Logger.Error("出错了", ex);
                return 0;
            }
        }
    }
}

/*
 * Batch editing and querying of goods-card editor rows, each call resolved to a per-account
 * database through DBKeyHelper.GetDBIndex. UrlEdit and WordEditInsert share one pipeline: split
 * the component IDs into chunks, read the chosen columns for each chunk in parallel, let a per-row
 * helper fill a ParameterArray, then issue one UPDATE per row that produced parameters and report
 * each outcome through Progress. PasteFromGrid renders rows from several accounts as delimited
 * text into a caller-owned StringBuilder. The Select overloads, GetComponentGoodsCard and
 * GetComponentReport each wrap a single query. UpdataEditor writes one column value to many rows
 * and returns how many IDs were in chunks that succeeded.
 */
using ComponentEditors;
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
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using Table = Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    public partial class BComponentGoodsCard
    {
        #region 复制到预览框内

        /// <summary>
        ///修改Url
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            // Any exception, including one raised inside a parallel chunk (Parallel.ForEach
            // surfaces it as an AggregateException), is logged here and swallowed, so callers get
            // no failure signal and rows already updated stay updated.
            try
            {
                // A cancel before the start returns before any query is issued. A null aProgress
                // means the run cannot be cancelled and nothing is reported.
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }

                List<SqlColumn> _Columns = DistinctColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                // Each chunk produced here becomes one SELECT filtered by that chunk's IDs, so
                // chunk size trades statement count against the size of each ID filter.
                List<List<long>> children = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                // At most four chunks run at once. Each one reads and updates its rows on its own
                // worker thread, so aProgress and the per-row helpers are used concurrently.
                Parallel.ForEach(children, new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    (idList) =>
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // This return leaves only the current chunk's delegate. Chunks
                                // already running continue until they reach their own cancel
                                // check.
                                return;
                            }
                        }

                        // The columns are used exactly as derived from aModel.Columns. ComponentID
                        // and LocalStatus are cast directly from each row below, so they must be
                        // among them or the cast fails and the catch ends the run.
                        Command acommand = Table.ComponentGoodsCardEditor.Select(_Columns.ToArray());
                        acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == idList.ToArray();
                        DataReader dr = acommand.ExecuteDataReader(_Index);
                        string _strEditorTemp;

                        foreach (DataReaderItem t in dr.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    // Cancelling partway through a chunk stops it after the last
                                    // completed update, and earlier rows in the chunk remain
                                    // changed.
                                    return;
                                }
                            }

                            ParameterArray parameters = new();

                            // The helper receives the row's ID and LocalStatus and fills
                            // parameters with the changes. A false result or an empty list leaves
                            // the row untouched, and no statement is sent for it.
                            bool result = UrlEditColumns((long)t[Table.ComponentGoodsCardEditor.ComponentID.Name], (string)t[Table.ComponentGoodsCardEditor.LocalStatus.Name],
                                t, aModel, ref parameters);
                            if (!result)
                            {
                                continue;
                            }

                            if (parameters.Count <= 0)
                            {
                                continue;
                            }

                            // The update targets only this row's ComponentID, so each changed row
                            // costs one statement and a failed statement affects only that row.
                            acommand = Table.ComponentGoodsCardEditor.Update(parameters.ToArray());
                            acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == (long)t[Table.ComponentGoodsCardEditor.ComponentID.Name];
                            // ExecuteNonQuery reports its outcome as text, and only "succeed",
                            // compared case-insensitively, counts as success.
                            _strEditorTemp = acommand.ExecuteNonQuery(_Index);
                            if ("succeed".Equals(_strEditorTemp, StringComparison.OrdinalIgnoreCase))
                            {
                                if (aProgress is not null)
                                {
                                    // Both branches identify the row by the title from
                                    // BComponentIdea.GetMaxTitleById, which is one more call per
                                    // row. The success text carries a fixed prefix, while the
                                    // failure text is the title alone.
                                    aProgress.SetInfo("成功的结果 {0} ".Replace("{0}", BComponentIdea.GetMaxTitleById((long)t[Table.ComponentGoodsCardEditor.ComponentID.Name], acc)));
                                }
                            }
                            else
                            {
                                if (aProgress is not null)
                                {
                                    aProgress.SetInfo("{0} ".Replace("{0}", BComponentIdea.GetMaxTitleById((long)t[Table.ComponentGoodsCardEditor.ComponentID.Name], acc)));
                                }
                            }
                        }

                    });


            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsCard.UrlEdit", ex);
            }
        }


        #endregion

        #region　替换
        /// <summary>
        ///修改替换
        /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WordEditInsert(Progress aProgress,long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                // The as cast yields null when aEditMode is not a WordInsertEditModel. The access
                // to aModel.Columns then throws, the catch logs it, and nothing is updated.
                WordInsertEditModel aModel = aEditMode as WordInsertEditModel;
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return;
                }

                List<SqlColumn> _Columns = DistinctColumns(aModel.Columns);
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                List<List<long>> children = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);

                Parallel.ForEach(children, new ParallelOptions { MaxDegreeOfParallelism = 4 },
                    (idList) =>
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }
                        }

                        Command acommand = Table.ComponentGoodsCardEditor.Select(_Columns.ToArray());
                        // The inner join gives every row a ComponentTitle for the progress
                        // messages without a per-row lookup. A card with no matching ComponentList
                        // row is not read and therefore not edited.
                        acommand.InnerJoin(Table.ComponentList, new ColumnPair(Table.ComponentGoodsCardEditor.ComponentID, Table.ComponentList.ComponentId));
                        acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == idList.ToArray();
                        DataReader dr = acommand.ExecuteDataReader(_Index);
                        string _strEditorTemp;

                        foreach (DataReaderItem t in dr.Read())
                        {
                            if (aProgress != null)
                            {
                                if (aProgress.IsCancel)
                                {
                                    return;
                                }
                            }

                            ParameterArray parameters = new ParameterArray();

                            // Same contract as UrlEditColumns: false or an empty parameter list
                            // means no update is issued for this row.
                            bool result = BComponentGoodsCard.InsertWordEditColumns((long)t[Table.ComponentGoodsCardEditor.ComponentID.Name], (string)t[Table.ComponentGoodsCardEditor.LocalStatus.Name],
                                 t, aModel, ref parameters);
                            if (!result)
                            {
                                continue;
                            }

                            if (parameters.Count <= 0)
                            {
                                continue;
                            }

                            acommand = Table.ComponentGoodsCardEditor.Update(parameters.ToArray());
                            acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == (long)t[Table.ComponentGoodsCardEditor.ComponentID.Name];
                            _strEditorTemp = acommand.ExecuteNonQuery(_Index);
                            if ("succeed".Equals(_strEditorTemp, StringComparison.OrdinalIgnoreCase))
                            {
                                if (aProgress is not null)
                                {
                                    // The title comes from the joined ComponentList column already
                                    // in the row.
                                    aProgress.SetInfo("成功的结果 {0} ".Replace("{0}", (string)t[Table.ComponentList.ComponentTitle.Name]));
                                }
                            }
                            else
                            {
                                if (aProgress is not null)
                                {
                                    aProgress.SetInfo("{0}".Replace("{0}", (string)t[Table.ComponentList.ComponentTitle.Name]));
                                }
                            }
                        }

                    });

            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsCard.UrlEdit", ex);
            }
        }




        #endregion





        #region 复制到预览程序使用

        /// <summary>
        ///复制到预览框内
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // Accounts are processed one after another in the dictionary's key order, each
                // against its own database index, and all their rows go into the same builder.
                var queryAccids = aDic.Keys.ToList();
                // The counter runs across all accounts and is passed to SetValue, so progress
                // keeps climbing instead of restarting per account. It only advances when
                // aProgress is given.
                int _ExportNumSuccess = 0;

                for (int i = 0; i < queryAccids.Count; i++)
                {
                    var accId = queryAccids[i];
                    DBIndex index = DBKeyHelper.GetDBIndex(accId);
                    var getComponentIds = aDic[accId];


                    Command acommand = Table.ComponentGoodsCardEditor.Select(sqlColumns.ToArray());
                    // The two inner joins let sqlColumns include ComponentList and Account
                    // columns. A card whose component or account row is missing is left out of the
                    // output.
                    acommand.InnerJoin(Table.ComponentList, new ColumnPair(Table.ComponentGoodsCardEditor.ComponentID, Table.ComponentList.ComponentId));
                    acommand.InnerJoin(Table.Account, new ColumnPair(Table.ComponentList.AccountId, Table.Account.AccountId));
                    acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == getComponentIds.ToArray();

                    DataReader dr = acommand.ExecuteDataReader(index);
                    foreach (DataReaderItem drr in dr.Read())
                    {
                        if (aProgress is not null)
                        {
                            if (aProgress.IsCancel)
                            {
                                // The cancel check comes before a row is appended, so the caller
                                // keeps the text written so far, ending on a complete line.
                                return;
                            }
                            Interlocked.Increment(ref _ExportNumSuccess);
                            aProgress.SetValue(_ExportNumSuccess);
                        }

                        // Each value is followed by spltChar, including the last. With two columns
                        // holding a and b and a tab separator, the line reads a, tab, b, tab
                        // before the line break.
                        foreach (SqlColumn column in sqlColumns)
                        {
                            // Turning a value into text is left to FormatColumnValue, which
                            // receives the column and the whole row.
                            _Builder.Append(FormatColumnValue(column, drr));
                            _Builder.Append(spltChar);
                        }

                        _Builder.AppendLine();
                    }

                }




            }
            catch (Exception ex)
            {
                // An exception stops the export at that point. Text already appended stays in
                // _Builder, and the caller sees no error.
                AppLogger.Logger.Error("BComponentGoodsCard.PasteFromGrid", ex);
            }
        }

        /// <summary>
        /// 查询（单行）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetComponentGoodsCard(long accId, long groupId, SqlColumn column)
        {
            // Account 0 returns null without touching the database, the same result as a NULL
            // column value, so callers cannot tell the two apart.
            if (accId == 0)
            {
                return null;
            }
            DBIndex index = DBKeyHelper.GetDBIndex(accId);
            Command command = Table.ComponentGoodsCardEditor.Select(column);
            command.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == groupId;
            object obj = command.ExecuteScalar(index);
            // DBNull is mapped to null so callers need only one null check.
            if (obj == DBNull.Value)
            {
                return null;
            }
            return obj;
        }
        /// <summary>
        /// 查询（【本地状态】、编辑器ID、编辑器标签）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {

            // No filter is applied: every row of the table in the account's database is read with
            // the given columns.
            return Table.ComponentGoodsCardEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// 查询（【本地状态】、编辑器ID、编辑器标签）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {

            // Runs the same unfiltered query as the two-argument Select.
            return Table.ComponentGoodsCardEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }




        /// <summary>
        /// 单行查询（某列）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accId);

            Command command = Table.ComponentGoodsCardEditor.Select(columns);

            command.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == groupId;
            DataReader dr = command.ExecuteDataReader(index);
            // A null reader or a zero Count yields null. Otherwise only the first row is returned,
            // even if several rows share the ComponentID.
            if (dr is not null && dr.Count > 0)
            {
                return dr.Read().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 查询（某列）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long groupid)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accId);

            // The columns come from ExportColumn.Values, so the row shape follows that collection
            // rather than a caller's choice.
            Command command = Table.ComponentGoodsCardEditor.Select(ExportColumn.Values.ToArray());
            command.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == groupid;

            string asgg = command.GetSqlText(index);
            // All rows with this ComponentID are returned as Read() yields them, and callers that
            // want one row must pick it themselves.
            return command.ExecuteDataReader(index).Read();
        }

        /// <summary>
        /// 单行查询
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            DBIndex index = DBKeyHelper.GetDBIndex(accId);

            Command command = Table.ComponentGoodsCardEditor.Select(aColumn);
            command.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == groupid;
            DataReader dr = command.ExecuteDataReader(index);
            // Returns on the first row the reader yields. No rows or a null reader gives null, and
            // no Count check is made first.
            if (dr is not null)
            {
                foreach (DataReaderItem item in dr.Read())
                {
                    return item;
                }
            }

            return null;
        }
        /// <summary>
        /// 获取创意报表
        /// </summary>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            // Returns null rather than an empty reader when there are no keys, so callers must
            // null-check before reading.
            if (searchKey.keys is null || searchKey.keys.Count <= 0)
            {
                return null;
            }
            // Both dates are converted with DateTimeHelper.GetDay and compared inclusively against
            // ComponentReport.Day, so equal begin and end dates select a single day.
            int beginDay = DateTimeHelper.GetDay(beginDate);
            int endDay = DateTimeHelper.GetDay(endDate);
            // The keys are copied into a list of Value because the ID filter below is built from a
            // Value array.
            List<Value> groupids = new List<Value>();
            foreach (var key in searchKey.keys)
            {
                groupids.Add(key);
            }
            // All keys are queried in the single database of searchKey.accId.
            DBIndex index = DBKeyHelper.GetDBIndex(searchKey.accId);
            Command command = Table.ComponentList.Select(columns);
            command.WhereBuilder = (Table.ComponentList.ComponentId == groupids.ToArray())
                & (Table.ComponentReport.Day >= beginDay)
                & (Table.ComponentReport.Day <= endDay);

            return command.ExecuteDataReader(index);
        }

        #endregion



        /// <summary>
        /// Returns true only when every editor row of every listed account has EditorTag equal to
        /// ETagType.Add. A null dictionary or any exception gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool GetComponentGoodsCardObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                /*结果不相同，返回false；否则，返回true*/
                if (_ids is null)
                {
                    return false;
                }

                // Each account's IDs are read from that account's database, and the first row with
                // any other tag ends the check at once.
                foreach (var accId in _ids.Keys)
                {
                    DBIndex index = DBKeyHelper.GetDBIndex(accId);
                    Command acommand = Table.ComponentGoodsCardEditor.Select();
                    acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == _ids[accId].ToArray();
                    DataReader dr = acommand.ExecuteDataReader(index);
                    // First throws when an account has no matching rows, and the catch below turns
                    // that into false.
                    int _firstTag = (int)dr.Read().First()[Table.ComponentGoodsCardEditor.EditorTag];
                    foreach (DataReaderItem dritem in dr.Read())
                    {
                        // Both sides are compared as int, so the stored tag must unbox as int or
                        // the cast throws and the method returns false.
                        if ((int)ETagType.Add != (int)dritem[Table.ComponentGoodsCardEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }




                return true;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BComponentGoodsCard.GetComponentGoodsCardObj", ex);
                return false;
            }
        }
        #region 添加/修改/删除
        /// <summary>
        ///批量修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            try
            {
                // Cancellation is checked only here and after all chunks finish. Chunks already
                // started are not interrupted.
                if (aProgress is not null && aProgress.IsCancel)
                {
                    return 0;
                }

                object _Valid = ComponentGoodsCardValid.ValidColumn(aColumn, aValue);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                // Each chunk gets one read and one UPDATE, both filtered by that chunk's IDs.
                List<List<long>> children = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
                int _SuccessCount = 0;

                // This loop runs with the default degree of parallelism, not the cap of four used
                // by UrlEdit and WordEditInsert.
                Parallel.ForEach(children, (ids) =>
                {
                    Command acommand = Table.ComponentGoodsCardEditor.Select(Table.ComponentGoodsCardEditor.ComponentID, Table.ComponentGoodsCardEditor.ImportSource);
                    acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == ids.ToArray();
                    DataReader dr = acommand.ExecuteDataReader(_Index);
                    string _strEditorTemp;

                    // One UPDATE sets aColumn to aValue for the whole chunk, so a chunk succeeds
                    // or fails as a unit.
                    acommand = Table.ComponentGoodsCardEditor.Update(aColumn, aValue);
                    acommand.WhereBuilder = Table.ComponentGoodsCardEditor.ComponentID == ids.ToArray();
                    _strEditorTemp = acommand.ExecuteNonQuery(_Index);
                    if ("succeed".Equals(_strEditorTemp, StringComparison.OrdinalIgnoreCase))
                    {
                        // Interlocked.Add is needed because chunks finish on different threads.
                        // The count is the number of IDs in the chunk, not the number of rows the
                        // database reports as changed.
                        Interlocked.Add(ref _SuccessCount, ids.Count);
                        if (aProgress != null)
                        {
                            aProgress.SetInfo($"{aColumn.Name}更改成功!");
                        }

                    }
                    else
                    {
                        if (aProgress != null)
                        {
                            aProgress.SetInfo($"{aColumn.Name}更改失败!");
                        }

                    }
                });

                // A cancel during the run returns 0 even though finished chunks were already
                // written, so the return value then undercounts what is in the database.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return _SuccessCount;

            }
            catch (Exception ex)
            {
                // A failure also returns 0 after logging, the same as a cancel, so the caller
                // cannot tell the two apart.
                AppLogger.Logger.Error("BComponentGoodsCard.UpdataEditor", ex);
                return 0;
            }

        }

      
        #endregion
    }
}

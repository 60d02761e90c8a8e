/*
 * Runs static queries against the component goods window editor table, and each query goes to the
 * database picked from an account id by DBKeyHelper.GetDBIndex. PasteFromGrid turns the selected
 * columns into delimited text. For every account key it queries that account's component ids,
 * joined to the component list and account tables, and appends one text line per row. Several
 * lookup helpers read a scalar, a first row or all export columns for one component id.
 * GetComponentReport filters component rows by id and by a day range. GetComponentGoodsWindowObj
 * checks the editor tag of every row across grouped ids. The methods share no state, and each call
 * builds its own command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ComponentGoodsWindowData;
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
using Parameter = Prilarix.Data.V3.Parameter;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentGoodsWindow
    {
        #region 文本替换


        #endregion







        #region 导出

        /// <summary>
        /// aDic maps an account id to its component ids, and each account is queried on its own
        /// database. Rows are appended to _Builder in key order, so a cancel or an exception leaves
        /// the text appended so far in the caller's builder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void PasteFromGrid(Progress aProgress, Dictionary<long, List<long>> aDic, List<SqlColumn> sqlColumns, char spltChar, ref StringBuilder _Builder)
        {
            try
            {
                // The keys are copied to a list so they can be walked by index while aDic is read
                // by key.
                var _Account = aDic.Keys.ToList();
                int Index = 0;
                for (int i = 0; i < _Account.Count; i++)
                {
                    var _AccoutId = _Account[i];

                    DBIndex _Index = DBKeyHelper.GetDBIndex(_AccoutId);

                    var _Ids = aDic[_AccoutId];

                    Command cmd = ComponentGoodsWindowEditor.Select(sqlColumns.ToArray());

                    cmd.InnerJoin(ComponentList, new ColumnPair(ComponentGoodsWindowEditor.ComponentID, ComponentList.ComponentId));

                    cmd.InnerJoin(Account, new ColumnPair(ComponentList.AccountId, Account.AccountId));

                    // Limits the query to the component ids listed for this account only.
                    cmd.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == _Ids.ToArray());

                    foreach (var item1 in cmd.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel)
                            {
                                return;
                            }

                            // The counter runs across all accounts rather than restarting per
                            // account. With two accounts of 3 rows each, progress goes 1 to 6.
                            Interlocked.Increment(ref Index);

                            aProgress.SetValue(Index);
                        }
                        // A separator follows every value, the last one included. Three columns
                        // give "a,b,c," before the line break, so the column order matches
                        // sqlColumns.
                        foreach (var bb in sqlColumns)
                        {
                            _Builder.Append(FormatColumnValue(bb, item1));
                            _Builder.Append(spltChar);
                        }
                        _Builder.AppendLine();
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, and the caller gets no signal apart from the
                // partial text.
                AppLogger.Logger.Error("Goods_PasteFromGrid错误,ClipboardDt列名不正确", e);
            }
        }
        #endregion

        #region 自由Goods
        /// <summary>
        /// Returns null without querying when accId is 0, and it also returns null when the stored
        /// value is DBNull. Callers therefore cannot tell a missing account from an empty column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetComponentGoodsWindow(long accId, long groupId, SqlColumn column)
        {
            if (accId == 0)
            {
                return null;
            }
            DBIndex Index = DBKeyHelper.GetDBIndex(accId);

            Command command = ComponentGoodsWindowEditor.Select(column);
            command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == groupId);

            object obj = command.ExecuteScalar(Index);

            if (obj == DBNull.Value)
            {
                return null;
            }

            return obj;
        }

        /// <summary>
        /// Reads the given columns from every row in the account's database, with no filter on
        /// component id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] groupColumns)
        {
            return ComponentGoodsWindowEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Same query as the column-only Select overload: all rows, no where filter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectRows(long accId, params SqlColumn[] groupColumns)
        {
            return ComponentGoodsWindowEditor.Select(groupColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Returns the first row for the component id, or null when the reader is null or reports
        /// no rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long groupId, params SqlColumn[] columns)
        {
            Command command = ComponentGoodsWindowEditor.Select(columns);
            command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == groupId);

            DataReader Re = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            if (Re != null && Re.Count > 0)
            {
                return Re.Read().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Reads every ExportColumn value for the rows of one component id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId,long groupid)
        {
            DBIndex Index = DBKeyHelper.GetDBIndex(accId);

            var command = ComponentGoodsWindowEditor.Select(ExportColumn.Values.ToArray());
            command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == groupid);

            command.GetSqlText(Index);

            return command.ExecuteDataReader(Index).Read();
        }

        /// <summary>
        /// Returns the first row by stopping the loop at its first item. It returns null for a null
        /// reader or an empty result, and unlike the Select overload it does not check Count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSingle(long accId, long groupid, params SqlColumn[] aColumn)
        {
            var cmd = ComponentGoodsWindowEditor.Select(aColumn);
            cmd.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == groupid);

            DataReader Re = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            if (Re != null)
            {
                foreach (var item in Re.Read())
                {
                    return item;
                }
            }
            return null;
        }
        #endregion

        #region 图表

        /// <summary>
        /// Returns null, and runs no query, when searchKey has no keys. Otherwise the database
        /// comes from searchKey.accId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetComponentReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
        {
            if (searchKey.keys == null || searchKey.keys.Count <= 0)
            {
                return null;
            }

            int SatrtDate = beginDate.GetDay();
            int EndDate = endDate.GetDay();

            List<Value> tempValue = new List<Value>();
            // Each long key is converted to a Value so the array can be used in the id filter.
            foreach (var item in searchKey.keys)
            {
                tempValue.Add(item);
            }

            Command _Cmd = ComponentList.Select(columns);
            // Both day bounds are inclusive. Begin and end dates that map to day 10 and day 12
            // match days 10, 11 and 12.
            _Cmd.WhereBuilder = ComponentList.ComponentId == tempValue.ToArray() & ComponentReport.Day >= SatrtDate & ComponentReport.Day <= EndDate;

            return _Cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(searchKey.accId));
        }
        #endregion





        #region 计划组导出

        #endregion


        #region 验证

        /// <summary>
        /// Returns true only when every row found for every account has EditorTag equal to 1. A
        /// null dictionary gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool GetComponentGoodsWindowObj(Dictionary<long, List<long>> _ids)
        {
            try
            {
                if (_ids == null)
                {
                    return false;
                }

                foreach (var item in _ids.Keys)
                {
                    DBIndex dbIndex = DBKeyHelper.GetDBIndex(item);
                    Command command = ComponentGoodsWindowEditor.Select();
                    command.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == _ids[item].ToArray());
                    DataReader dataReader = command.ExecuteDataReader(dbIndex);
                    // First throws when an account has no matching rows. The catch below then
                    // turns that into false.
                    var model = dataReader.Read().First();
                    int _EditorTag = (int)model[ComponentGoodsWindowEditor.EditorTag];
                    foreach (var item1 in dataReader.Read())
                    {
                        // One row with any other tag ends the whole check at once, without looking
                        // at the remaining accounts.
                        if (1 != (int)item1[ComponentGoodsWindowEditor.EditorTag])
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception gives false, the same answer as a failed tag check.
                AppLogger.Logger.Error("GetComponentGoodsWindowJsonObj", e);
                return false;
            }
        }
        #endregion

    }
}

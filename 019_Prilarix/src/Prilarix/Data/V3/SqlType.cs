/*
 * Builds pieces of SQL text for ordering and joins. ColumnSort and SqlColumnSort pair a column
 * with a direction flag and render the column text followed by DESC or ASC; implicit conversions
 * let a plain Column stand wherever a sort is expected, and SqlColumnSort converts onward to Sort.
 * CommandJoin1 renders a JOIN whose right side is another Command's SELECT, wrapped as an aliased
 * subquery and tied to the main table by equality on each column pair.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common.Ipcc;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Data.SQLite;
using MySql.Data.MySqlClient;
using Prilarix.Common;
using System.Data.Common;
using System.Collections.Concurrent;

namespace Prilarix.Data.V3
{
    /// <summary> 排序
    /// </summary>
    public struct ColumnPair
    {
        public ColumnPair(Column columnA, Column columnB)
        {
            ColumnA = columnA;
            ColumnB = columnB;
        }

        public ColumnPair(SqlColumn columnA, SqlColumn columnB)
        {
            ColumnA = columnA;
            ColumnB = columnB;
        }

        public SqlColumn ColumnA { get; internal set; }
        public SqlColumn ColumnB { get; internal set; }
    }

    /// <summary> 排序
    /// </summary>
    public class ColumnSort
    {
        public ColumnSort(Column column, bool sort = true)
        {
            SetValue(column, sort);
        }

        /// <summary> 名称
        /// </summary>
        public Column Column { get; set; }

        /// <summary> 升序或降序
        /// </summary>
        public bool Sort { get; set; }

        public void SetValue(Column column, bool sort)
        {
            this.Column = column;
            this.Sort = sort;
        }

        public string GetText(DBIndex dbIndex, ColumnNameStyle nameType, bool asName)
        {
            // A true Sort flag yields DESC, so the default of true in the constructor and in the
            // implicit conversion produces descending order.
            return Column.GetText(dbIndex, nameType, asName) + (Sort ? " DESC" : " ASC");
        }

        public static implicit operator ColumnSort(Column column)
        {
            return new ColumnSort(column);
        }
    }

    /// <summary> 排序
    /// </summary>
    public class SqlColumnSort
    {
        public SqlColumnSort(SqlColumn column, bool sort = true)
        {
            SetValue(column, sort);
        }

        /// <summary> 名称
        /// </summary>
        public SqlColumn SqlColumn { get; set; }

        /// <summary> 升序或降序
        /// </summary>
        public bool Sort { get; set; }

        public void SetValue(SqlColumn column, bool sort)
        {
            this.SqlColumn = column;
            this.Sort = sort;
        }

        public string GetText(DBIndex dbIndex, ColumnNameStyle nameType)
        {
            // Passes false for asName, whereas ColumnSort forwards the caller's choice.
            string text = SqlColumn.GetText(dbIndex, nameType, false);

            // When the column renders no text but carries a Value, that value's ToString() becomes
            // the sort expression, e.g. a Value of 1 gives "1 DESC".
            if (string.IsNullOrEmpty(text) && SqlColumn.Value != null)
            {
                text = SqlColumn.Value.ToString();
            }

            return text + (Sort ? " DESC" : " ASC");
        }

        public static implicit operator SqlColumnSort(Column column)
        {
            // A Column converted this way always sorts descending.
            return new SqlColumnSort(column, true);
        }

        public static implicit operator Sort(SqlColumnSort column)
        {
            return new Sort(column);
        }
    }

    /// <summary> 
    /// 命令连接1
    /// </summary>
    public class CommandJoin1
    {
        private readonly string TableMainName;
        private readonly string TableJoinName;
        private readonly TableJoin JoinType;
        private readonly Command JoinCommand;
        private readonly Dictionary<string, string> JoinColumnPairs;

        public CommandJoin1(string table, string tableJoin, TableJoin join, Command command, Dictionary<string, string> columnPairs)
        {
            JoinType = join;
            JoinCommand = command;
            JoinColumnPairs = columnPairs;
            TableMainName = table;
            TableJoinName = tableJoin;

        }

        public string TableMain => TableMainName;
        public string TableJoin => TableJoinName;
        public TableJoin Join => JoinType;
        public Command Command => JoinCommand;
        public Dictionary<string, string> ColumnPairs => JoinColumnPairs;

        /// <summary>
        /// Qualifies a column with a table or alias, e.g. T("u", "Id") gives "u.Id".
        /// </summary>
        private string T(string table, string column)
        {
            return table + "." + column;
        }

        /// <summary> 文本
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <returns></returns>
        public string GetText(DBIndex dbIndex)
        {
            StringBuilder text = new StringBuilder();
            string op = string.Empty;
            // The enum cases are written fully qualified because inside this class the name
            // TableJoin resolves to the string property, not the enum; a value not listed leaves
            // op empty, so the text starts directly with the subquery.
            switch (Join)
            {
                case Prilarix.Data.V3.TableJoin.InnerJoin:
                    op = "INNER JOIN ";
                    break;
                case Prilarix.Data.V3.TableJoin.LeftJoin:
                    op = "LEFT OUTER JOIN ";
                    break;
                case Prilarix.Data.V3.TableJoin.RightJoin:
                    op = "RIGHT OUTER JOIN ";
                    break;
            }

            // The subquery is aliased with the TableJoin name, which is also the prefix the ON
            // conditions use for join-side columns.
            text.Append(op + "( " + Command.GetText_Select(dbIndex) + " ) AS " + TableJoin);

            string on = string.Empty;

            foreach (var pair in ColumnPairs)
            {
                // Each pair maps a main-table column (key) to a join-side column (value), and
                // every condition is appended with a leading " AND ".
                on += " AND " + T(TableMain, pair.Key) + " = " + T(TableJoin, pair.Value);
            }

            // With no column pairs there is no ON clause, and the whole join renders as an empty
            // string rather than a join without conditions.
            if (string.IsNullOrEmpty(on) || on.Length < 4) return string.Empty;
            // Substring(4) drops " AND" but keeps its trailing space; e.g. main "u", alias "o",
            // pair Id→UserId with InnerJoin gives "INNER JOIN ( ... ) AS o ON  u.Id = o.UserId".
            text.Append(" ON " + on.Substring(4));

            return text.ToString();
        }

    }
}

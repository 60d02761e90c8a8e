using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// The ORDER BY of a command: its sort columns in order. Written from its callers in
    /// Command, SqlType (SqlColumnSort), AdapterSort, SearchCache and the managers.
    /// </summary>
    public class Sort
    {
        public Sort()
        {
            Items = new SqlColumnSort[0];
        }

        public Sort(params SqlColumnSort[] items)
        {
            Items = items ?? new SqlColumnSort[0];
        }

        /// <summary>
        /// Sorts by one column, ascending unless isAsc is false.
        /// </summary>
        public Sort(SqlColumn column, bool isAsc = true)
        {
            Items = new[] { new SqlColumnSort(column, !isAsc) };
        }

        public SqlColumnSort[] Items { get; set; }

        public void AddValue(SqlColumnSort item)
        {
            Items = (Items ?? new SqlColumnSort[0]).Concat(new[] { item }).ToArray();
        }

        public void AddValue(SqlColumn column, bool isAsc = true) => AddValue(new SqlColumnSort(column, !isAsc));

        /// <summary>
        /// " order by a DESC,b ASC" for the command's column name style; empty when there is
        /// nothing to sort by.
        /// </summary>
        public string GetText(DBIndex dbIndex, Command command)
        {
            if (Items == null || Items.Length == 0) return string.Empty;
            ColumnNameStyle style = command != null ? command.GetColumnNameStyle() : ColumnNameStyle.Name;
            return " order by " + string.Join(",", Items.Select(item => item.GetText(dbIndex, style)));
        }

        public static implicit operator Sort(Column column) => new Sort(column);
    }
}

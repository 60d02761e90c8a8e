/*
 * Serializable form of a SqlColumnSort that pairs an AdapterSqlColumn with its Sort flag and
 * converts back against a Database.
 */
using System;

namespace Prilarix.Data.V3
{
    [Serializable]
    public class AdapterSqlSort
    {
        /// <summary>
        /// 字段
        /// </summary>
        public AdapterSqlColumn Column { get; set; }
        /// <summary>
        /// 升序降序
        /// </summary>
        public bool Sort { get; set; }

        public static implicit operator AdapterSqlSort(SqlColumnSort columnSort)
        {
            if (columnSort == null)
            {
                return null;
            }
            return new AdapterSqlSort() { Column = (AdapterSqlColumn)columnSort.SqlColumn, Sort = columnSort.Sort };
        }

        /// <summary>
        /// Returns null instead of a sort when the column does not convert to a SqlColumn.
        /// </summary>
        public SqlColumnSort ToSqlColumnSort(Database db)
        {
            SqlColumn column = Column.ToSqlColumn(db);
            if (column == null)
            {
                return null;
            }
            return new SqlColumnSort(column, Sort);
        }
    }
}

using System.Linq;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// The GROUP BY of a command. Written from its callers in Command, AdapterGroupBy and the
    /// managers.
    /// </summary>
    public class GroupBy
    {
        public GroupBy(params Column[] columns)
        {
            Columns = columns ?? new Column[0];
        }

        public Column[] Columns { get; }

        /// <summary>A single column set as a command's Group (013 FeedDataHelper).</summary>
        public static implicit operator GroupBy(Column column) => new GroupBy(column);

        /// <summary>
        /// " group by a,b"; empty with no columns.
        /// </summary>
        public string GetText(DBIndex dbIndex, ColumnNameStyle nameStyle)
        {
            var names = Columns.Where(c => !ReferenceEquals(c, null)).Select(c => c.GetText(dbIndex, nameStyle, false)).ToArray();
            if (names.Length == 0) return string.Empty;
            return " group by " + string.Join(",", names);
        }
    }
}

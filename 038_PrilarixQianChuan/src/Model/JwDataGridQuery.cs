using Prilarix.Data.V3;

namespace Prilarix.QianChuan.Model
{
    /// <summary>
    /// The grid's leading custom column that BaseReport_IdeaStatic inserts first and exports as its
    /// date range; it is matched on the name "adname" (its switch and its export).
    /// </summary>
    public static class JwDataGridQuery
    {
        public static SqlColumn CustomColumn
        {
            get { return new SqlColumn(SqlFunction.NONE, "adname").As("adname"); }
        }
    }
}

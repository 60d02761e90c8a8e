using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BTag
    {
        /// <summary>
        /// The value of one column of the first row that matches the filter, read from the column's own
        /// table; null when no row matches. Called by BComponentHotGuide.LacksEditorTag.
        /// </summary>
        public static object GetObj(DBIndex aIndex, Column aColumn, WhereBuilder aWhere)
        {
            foreach (DataReaderItem item in aColumn.Table.Select(aIndex, new Column[] { aColumn }, aWhere).ExecuteDataReader(aIndex).Read())
            {
                return item[aColumn];
            }
            return null;
        }
    }
}

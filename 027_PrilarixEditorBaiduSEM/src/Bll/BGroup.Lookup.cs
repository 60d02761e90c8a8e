using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// BGroup.cs's SelectSinge, moved here word for word: AccountExport reads a group by it while BGroup.cs is out of the build.
    /// </summary>
    public partial class BGroup
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? SelectSinge(long accId, long aGroupID, List<SqlColumn> Columns)
        {
            var index = DBKeyHelper.GetTableIndex(0, accId);
            var column = new List<SqlColumn>();
            // Plan bid coefficients are aliased to fixed names so that they do not clash with the
            // group's own ratio columns. mImportSource uses the same aliases.
            column.Add(Sem.PlanEditor.PriceRatio.As("工具_计划出价系数"));
            column.Add(Sem.PlanEditor.PcPriceRatio.As("工具_计划PC出价系数"));
            column.Add(Sem.PlanEditor.BidPrefer);
            column.AddRange(Columns);
            // The group id is appended last, so it is present even when Columns omits it.
            column.Add(Sem.GroupEditor.GroupId);
            var command = Sem.GroupEditor.Select(column.ToArray());
            command.WhereBuilder = Sem.GroupEditor.GroupId == aGroupID;
            var dr = command.ExecuteDataReader(index);
            // Only the first row is returned. No match, or a null reader, gives null.
            if (dr != null && dr.Read().Count() > 0)
            {
                foreach (var druse in dr.Read())
                {
                    return druse;
                }
            }
            return null;
        }
    }
}

using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BGroup
    {
        // BGroup.3's word edits take their select list under this name: GetColumn (BGroup.4), the
        // group's base columns followed by the edited ones.
        private static List<SqlColumn> _GetColumns(List<SqlColumn> aColumns) => GetColumn(aColumns);
    }
}

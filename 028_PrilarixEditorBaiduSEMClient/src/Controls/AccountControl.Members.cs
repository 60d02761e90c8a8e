// AccountControl's members in the forms MainControl calls, handing on to what the screen already does.
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class AccountControl
    {
        /// <summary>Reloads the report figures of the given accounts (LoadReportStatis).</summary>
        internal void RefreshDataGridData(List<long> accountIds)
        {
            LoadReportStatis(accountIds);
        }

        /// <summary>Re-applies the column settings after the column dialog saves (RefreshColumns).</summary>
        internal void ReFillGridData()
        {
            RefreshColumns();
        }
    }
}

// The members SearchWordControl, SearchWordReportStaticItem and the negative-word edits call on
// SearchWordReport_Static: the clearing of the report (an empty tree selection, so the grid shows no rows),
// the report-wide day text its rows read, and the negative-word kind of the edits.
using System.Collections.Generic;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class SearchWordReport_Static
    {
        internal void ClearReport() => RefreshData(this._sDate, this._eDate, this._searchDevice, new List<MLeftTreeFilter>());

        /// <summary> The date range text of the most recently built page (_dateRangeText). </summary>
        internal static string Day() => _dateRangeText?.Invoke() ?? "";

        /// <summary> The negative-word kinds the edits set. </summary>
        private static class NegativeWords
        {
            // value chosen: the kind SearchWordReport_Day sets for the same edit (all devices)
            internal const int Default = (int)QuaveNor.EDevice.All;
        }
    }

    public partial class SearchWordReport_Day
    {
        internal void ClearReport() => RefreshData(this.sdate, this.edate, this.device, new List<MLeftTreeFilter>());
    }
}

// The report-wide day text BaseReport_PlanStatic's rows read (ReportDateRangeText): the screen's date range,
// set when it is made, as its export writes it.
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_PlanStatic
    {
        internal static Func<string> ReportDateRangeText;
    }
}

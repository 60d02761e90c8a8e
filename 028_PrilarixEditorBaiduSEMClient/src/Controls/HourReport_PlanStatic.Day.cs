// The report-wide day text HourReport_PlanStatic's rows read (DayProvider), which the screen keeps as its
// date range text (GetDateRangeText), as HourReport_AccountStatic.Day does.
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class HourReport_PlanStatic
    {
        internal static Func<string> DayProvider => GetDateRangeText;
    }
}

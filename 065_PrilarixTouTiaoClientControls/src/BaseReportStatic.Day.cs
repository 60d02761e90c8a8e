// The TouTiao summary report screens whose report-wide day text the BaseReport*StaticItem rows read; no part
// holds these screens, so each stands here in its plainest form: the day member its rows call, in the form
// each row calls it. The day text is the report's to set (Day); until a report sets it the rows show none.
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class BaseReport_AccountStatic
    {
        internal static string Day { get; set; }
        internal static string GetDay() => Day;
    }

    public partial class BaseReport_GroupStatic
    {
        internal static Func<string> DayProvider { get; set; }
    }

    public partial class BaseReport_IdeaStatic
    {
        internal static string Day { get; set; }
        internal static string GetIdeaDay() => Day;
    }

    public partial class BaseReport_KeywordStatic
    {
        internal static string Day { get; set; }
        internal static string GetReportDay() => Day;
    }

    public partial class BaseReport_PlanStatic
    {
        internal static string Day { get; set; }
        internal static string GetDay() => Day;
    }

    public partial class BaseReport_SearchwordStatic
    {
        internal static string statisticsDay;
    }
}

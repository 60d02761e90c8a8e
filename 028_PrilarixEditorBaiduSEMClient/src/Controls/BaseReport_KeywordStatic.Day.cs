// The report-wide day text BaseReport_KeywordStatic's rows read (DayProvider), which the screen keeps as its
// export title's date range (_getDate).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReport_KeywordStatic
    {
        internal static Func<string> DayProvider => _getDate;
    }
}

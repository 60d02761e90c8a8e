using System.Collections.Generic;

namespace Prilarix.ExControl
{
    public partial class ExColumnSet
    {
        /// <summary>
        /// 设置控件所需的数据源 (the two-argument form the client column dialogs call, e.g. 039
        /// ColumnConfig.InitView): no customer type (0, as 013/030 pass it) and not a report template.
        /// </summary>
        public void SetSource(Dictionary<int, string> aTypeSource, List<int> aReportType)
        {
            SetSource(aTypeSource, aReportType, 0, false);
        }

        /// <summary>
        /// The one-argument form (033 ReportTempColumnConfig): no report types and no customer type, as 013
        /// ColumnConfig passes them.
        /// </summary>
        public void SetSource(Dictionary<int, string> aTypeSource)
        {
            SetSource(aTypeSource, new List<int>(), 0, false);
        }
    }
}

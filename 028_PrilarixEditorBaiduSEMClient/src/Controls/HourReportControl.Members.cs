// HourReportControl's member in the form MainControl calls: the shown sub-screen re-reads its columns.
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class HourReportControl
    {
        /// <summary>
        /// After the column settings change: the account-by-day report, the one sub-screen that resets its columns
        /// (ResetColumns), re-reads them when it is shown.
        /// </summary>
        public void RefreshColumn() => (ContentControl_Report.Content as HourReport_AccountDay)?.ResetColumns();
    }
}

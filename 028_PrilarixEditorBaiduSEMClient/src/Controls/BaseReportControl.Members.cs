// BaseReportControl's and SearchWordControl's member in the form MainControl calls, as
// HourReportControl.Members.cs: after the column settings change, the shown report screen re-reads its columns
// through the method each screen already has for it.
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class BaseReportControl
    {
        public void RefreshColumn()
        {
            switch (ContentControl_Report.Content)
            {
                case BaseReport_AccountDay s: s.ResetDataGridColumn(); break;
                case BaseReport_AccountStatic s: s.reSetAccountReportCloumns(); break;
                case BaseReport_PlanDay s: s.RefreshColumnConfig(); break;
                case BaseReport_PlanStatic s: s.ReloadColumns(); break;
                case BaseReport_GroupDay s: s.RefreshColumns(); break;
                case BaseReport_GroupStatic s: s.ResertColumn(); break;
                case BaseReport_KeywordDay s: s.ResetControlGrid(); break;
                case BaseReport_KeywordStatic s: s.ReloadColumns(); break;
                case BaseReport_IdeaDay s: s.IniGridColumn(); break;
                case BaseReport_IdeaStatic s: s.ResetGrid(); break;
            }
        }
    }

    public partial class SearchWordControl
    {
        public void RefreshColumn()
        {
            switch (ContentControl_Report.Content)
            {
                case SearchWordReport_Day s: s.Ini_Click(); break;
                case SearchWordReport_Static s: s.BeginLoadColumn(); break;
            }
        }
    }
}

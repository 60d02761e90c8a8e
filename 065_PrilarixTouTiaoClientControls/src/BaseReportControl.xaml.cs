// Written because the part lacks the basic report screen that MainControl names: the plainest one its
// callers imply (the date range and report type MainControl reads, RefreshData for the selected
// accounts, RefreshColumnSet after the column dialog). The account and group reports show their grids
// (BaseReport_AccountStatic, BaseReport_GroupStatic); the part holds no grid for the other report types.
using System;
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.TouTiao.Model;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 基本报告
    /// </summary>
    public partial class BaseReportControl : MainControlContent
    {
        private BaseReport_AccountStatic _AccountReport;
        private BaseReport_GroupStatic _GroupReport;

        public BaseReportControl()
        {
            InitializeComponent();

            SelectTreeItems = new List<MLeftTreeFilter>();

            // Same default range as the region and live-room reports: the seven days ending
            // yesterday, back one year at most.
            this.JwCalendarFrame_SelectRange.HideNoneType = true;
            this.JwCalendarFrame_SelectRange.SelectedDateType = Prilarix.Control.EReportDateType.SevenDays;
            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
            this.JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
            this.JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;

            this.JwGroupBox_ReportType.Selected += item => RefreshData();
        }

        /// <summary>
        /// 刷新 (the selected accounts and dates are kept by MainControlContent)
        /// </summary>
        public override void RefreshData()
        {
            _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
            _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;
            int reportType = this.JwGroupBox_ReportType.GetSelectedKey<int>();
            this.ContentControl_Report.Content = reportType == 0 ? (_AccountReport ?? (_AccountReport = new BaseReport_AccountStatic()))
                : reportType == 1 ? (_GroupReport ?? (_GroupReport = new BaseReport_GroupStatic())) : (object)null;
            (this.ContentControl_Report.Content as MainControlContent)?.RefreshData(_SDate, _EDate, _Device, SelectTreeItems);
        }

        /// <summary>
        /// 列设置后刷新
        /// </summary>
        public void RefreshColumnSet()
        {
            RefreshData();
        }
    }
}

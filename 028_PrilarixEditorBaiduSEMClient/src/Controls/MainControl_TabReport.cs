/*
 * Forwards left-tree filters to the current report page and re-applies column settings to the
 * visible report grid after the column dialog is closed.
 */
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls {
    public partial class MainControl {


        void TabControl_ReportItem_MainTreeSelectionChanged(List<MLeftTreeFilter> list) {
            // Uses currentReportIndex, which the root handler refreshes only when the report root
            // page is active.
            var tabControl = TabControl_Report.Items[currentReportIndex] as JwTabControlItem;

            (tabControl?.Content as IMainControlContent)?.RefreshData(list);
        }



        /// <summary>
        /// 列设置
        /// </summary>
        /// <param name="obj"></param>
        private void ColumnDownLoadEvent(object obj, RoutedEventArgs e) {

            var downloat = new ColumnConfig();
            ShellWindow.PopupShowDialog("表格设置", downloat, Window.GetWindow(this));


            // Report page 1 maps to search words, 2 to hourly and 3 to regional reports. Page 0
            // and any other index refresh the base report.
            switch (TabControl_Report.SelectedIndex) {

                case 1: {

                        Control_SearchWord.RefreshColumn();
                        break;
                    }
                case 2: {

                        Control_HourReport.RefreshColumn();
                        break;
                    }
                case 3: {
                        Control_RegionReport.RefreshColumn();
                        break;
                    }
                default: {
                        Control_BaseReport.RefreshColumn();
                        break;
                    }
            }
        }

    }
}

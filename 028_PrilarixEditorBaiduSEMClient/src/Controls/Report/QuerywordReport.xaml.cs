/*
 * Code-behind for a report view; its constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// QuerywordReport.xaml 的交互逻辑
    /// </summary>
    public partial class QuerywordReport : UserControl
    {
        public QuerywordReport()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a region report view whose constructor only loads its XAML through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// RegionReport.xaml 的交互逻辑
    /// </summary>
    public partial class RegionReport : UserControl
    {
        public RegionReport()
        {
            InitializeComponent();
        }
    }
}

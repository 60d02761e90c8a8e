using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// One cell of the conversion report panel (ConvReport.xaml): shows the value ConvReport sets as its
    /// Content. Written from its callers, which set only Content.
    /// </summary>
    public class ConvReportItem : ContentControl
    {
    }
}

/*
 * Holds one row of report-download detail: a title, content and description text, plus the WPF
 * brush used to color the text.
 */
using System.Windows.Media;

namespace Prilarix.Baidu.Feed.Model
{
    /// <summary>
    /// 报告下载详情单项
    /// </summary>
    public class DownloadReportDetailItemModel
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string Desc { get; set; }
        public SolidColorBrush TextColor { get; set; }
    }
}

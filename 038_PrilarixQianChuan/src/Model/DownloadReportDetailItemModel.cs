/*
 * Holds one line of a download report: a title, content, a description and the text colour.
 */
using System.Windows.Media;

namespace Prilarix.QianChuan.Model
{
    public class DownloadReportDetailItemModel
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string Desc { get; set; }
        public SolidColorBrush TextColor { get; set; }
    }
}

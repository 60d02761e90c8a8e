using System.Windows.Media;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// One line of the download report, shown as a title, content and description in the given text
    /// colour.
    /// </summary>
    public class DownloadReportDetailItemModel
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 文本颜色
        /// </summary>
        public SolidColorBrush TextColor { get; set; }
    }
}

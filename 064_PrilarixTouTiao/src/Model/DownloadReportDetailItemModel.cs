/*
 * A plain data row for a download report detail, with a brush for its text colour and no change
 * notification.
 */
using System;
using System.Windows.Media;

namespace Prilarix.TouTiao.Model
{
    public class DownloadReportDetailItemModel
    {
        public String Title { get; set; }
        public String Content { get; set; }
        public String Desc { get; set; }
        public SolidColorBrush TextColor { get; set; }
    }
}

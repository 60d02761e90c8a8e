using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// The report download the report screens start (028, 033, 036, 039, 064, 065, 012, 013, 030, 032).
    /// </summary>
    public static partial class ReportManager
    {
        /// <summary>
        /// 统计以及报表下载: builds the report download and statistics jobs of every account in
        /// sbuilder (MyDownload.StatisReportWithDownload), announces each on GenReportEvent, and
        /// returns them; an empty array when nothing needs downloading.
        /// </summary>
        public static IProgress[] StatisReportWithDownload(MStatisBuild sbuilder)
        {
            List<IProgress> progresses = MyDownload.StatisReportWithDownload(sbuilder);
            foreach (IProgress progress in progresses)
            {
                GenReportEvent?.Invoke(progress);
            }
            return progresses.ToArray();
        }
    }
}

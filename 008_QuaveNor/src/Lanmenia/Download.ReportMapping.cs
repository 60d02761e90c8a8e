/*
 * Turns one row's string fields from a downloaded report into an IdeaHcReport by passing them
 * through an adapter.
 */
using QuaveNor.Model;

namespace QuaveNor.Lanmenia {
    /// <summary>
    /// 下载组件
    /// </summary>
    public partial class Download : BasicApiHuichuan, IReportDownload {

        private sealed partial class ReportMapping {

            internal IdeaHcReport CreateReport(int row, string[] arry, IdeaHcReportIndex ind) {
                // Each call builds a new adapter from the fields and the index, then returns its
                // ToModel result directly.
                return new AdapterIdeaReportFile(arry, ind).ToModel();
            }
        }
    }
}

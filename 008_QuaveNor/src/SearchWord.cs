/*
 * Downloads one account's search-term report and, on success, writes the fetched range into the
 * search-word report index. Report.DownLoadReport receives the account's earlier index entry and a
 * fetcher lambda that routes by platId to Bd, Qh, So or Sm.
 */
using Prilarix.Data;
using QuaveNor;
using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// Downloads search-term reports for Baidu, Qh360, Sogou and Velsalix accounts and records the
    /// date range that was fetched.
    /// </summary>
    public class SearchWord
    {
        public static bool DownloadReport(Report.DownLoadReportItem downItem)
        {
            ReportIndex.MInfo old = ReportIndex.SearchWord(downItem.platId, downItem.accountId);
            ReportIndex.MInfo dbInfo;
            if (Report.DownLoadReport(downItem, old, (d) =>
            {
                if (d.platId == (int)EPlatform.Baidu)
                {
                    return Bd.DownloadReport(d);
                }
                else if (d.platId == (int)EPlatform.Qh360)
                {
                    return Qh.DownloadReport(d);
                }
                else if (d.platId == (int)EPlatform.Sogou)
                {
                    return So.DownloadReport(d);
                }
                else if (d.platId == (int)EPlatform.Velsalix)
                {
                    return Sm.DownloadReport(d);
                }
                // Any other platform reports failure to DownLoadReport, so nothing is indexed.
                return false;
            }, out dbInfo))
            {
                // The index row is written only when DownLoadReport returns true, and it copies
                // its fields from dbInfo rather than from downItem.
                ReportIndex.Insert(new ReportIndex.MSearchWordInsert()
                {
                    accountId = dbInfo.accountId,
                    createTime = dbInfo.createTime,
                    platId = dbInfo.platId,
                    reportEnd = dbInfo.reportEnd,
                    reportStart = dbInfo.reportStart,
                    updateTime = dbInfo.updateTime,
                });
                return true;
            }
            return false;
        }
    }
}

/*
 * Downloads a JiMuYu report for one account through Report.DownLoadReport. BdJiMuYu is the fetcher
 * and the account's earlier index entry is an input. On success the returned range and times are
 * written into the JiMuYu report index.
 */
using Prilarix.Data;

namespace QuaveNor
{
    /// <summary>
    /// 极目娱下载对象
    /// </summary>
    public class JiMuYu
    {

        public static bool DownloadReport(Report.DownLoadReportItem downItem)
        {
            // Any nonzero platId returns true without downloading or indexing.
            if (downItem.platId != 0)
                return true;

            ReportIndex.MInfo old = ReportIndex.JiMuYu(downItem.platId, downItem.accountId);
            ReportIndex.MInfo dbInfo;
            if (Report.DownLoadReport(downItem, old, (d) => BdJiMuYu.DownloadReport(d), out dbInfo))
            {
                ReportIndex.Insert(new ReportIndex.MJiMuYuInsert()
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

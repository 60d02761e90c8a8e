using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor
{
    /// <summary>
    /// 平台下载: the account and report downloads of one platform, as MyDownload sends them to the
    /// Download class it holds for auth.Plat. Written from MyDownload's calls, the members it names;
    /// the same list stands, unused, as Baidu.Report.Model.IDownloadSource.
    /// </summary>
    public interface IDownload
    {
        void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup);
        void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup);
        void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup);
    }
}

/*
 * Contract for pulling account data and reports, with one method per report kind. Every method
 * takes an Auth first and a ProgressGroup last, and returns void, so results are not passed back
 * through the return value. The interface has no access modifier, so it is internal to its
 * assembly.
 */
namespace QuaveNor.Baidu
{
    interface IDownloadSource
    {
        /// <summary>
        /// The only member taking an AccountDown; every other method here takes a DownReport.
        /// </summary>
        void DownloadAccountFull(QuaveNor.Auth auth, QuaveNor.Model.AccountDown down, Prilarix.Common.ProgressGroup progress);
        void DownloadAccountReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadPlanReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadGroupReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadIdeaReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadKeywordReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadSearchwordReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadConvReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadConvCustomReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadBribevikReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadOcpcReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        /// <summary>
        /// Hour and region breakdowns are separate members rather than options on one method, so a
        /// new breakdown needs a new method here and an implementation in every class that
        /// implements this interface.
        /// </summary>
        void DownloadKeywordHourReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadAccountRegionReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadPlanRegionReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadGroupRegionReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadAccountHourReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
        void DownloadPlanHourReport(QuaveNor.Auth auth, QuaveNor.DownReport down, Prilarix.Common.ProgressGroup progress);
    }
}

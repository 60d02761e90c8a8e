using System;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    public partial class Download
    {
        /// <summary>
        /// The report download in the form Download.AllObjects calls it (a row builder given the row's number,
        /// cells and index; no per-row log): DownloadReport.
        /// </summary>
        private void DownloadReportRows<TReport, TIndex>(Auth auth, int reportType, int levelOfDetails, int unitOfTime, DownReport down, ProgressGroup progressGroup,
            Action<string, int, TIndex> action, Func<int, string[], TIndex, TReport> func, Func<Auth, TReport[], int> funcIn)
            where TReport : new() where TIndex : new()
        {
            DownloadReport<TReport, TIndex>(auth, reportType, levelOfDetails, unitOfTime, down, progressGroup, action, func, funcIn);
        }

        // The bulk job service and the plan and group file readers in the form Download.AllObjects calls them:
        // bulkJobApi, getPlans, getGroups (its group reader has no auth, so it reads the download
        // folder's file).
        private static Api.BulkJobService bulkJobClient => bulkJobApi;
        private System.Collections.Generic.IEnumerable<PlanInfo> readPlanFile(Auth auth, Progress task, string fileId) => getPlans(auth, task as StepProgress, fileId);
        private System.Collections.Generic.IEnumerable<GroupInfo> readGroupFile(Progress task, string fileId) => getGroups(null, task as StepProgress, fileId);
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using RegionReport = QuaveNor.Toutiao.Model.RegionReport;

namespace QuaveNor.Toutiao
{
    public partial class Download
    {
        // The province region reports (the 065 region screen's X_StatByArea): the region report of each
        // level grouped by province instead of city; MyDownload's Toutiao branch starts them.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadTtRegionReport(auth, down, progressGroup, EGroupCondition.STAT_GROUP_BY_ADVERTISER_ID, EReportType.AccountProvRegion, ETouTiao.Report.STAT_GROUP_BY.STAT_GROUP_BY_PROVINCE_NAME);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadTtRegionReport(auth, down, progressGroup, EGroupCondition.STAT_GROUP_BY_AD_ID, EReportType.PlanProvRegion, ETouTiao.Report.STAT_GROUP_BY.STAT_GROUP_BY_PROVINCE_NAME);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadTtRegionReport(auth, down, progressGroup, EGroupCondition.STAT_GROUP_BY_CAMPAIGN_ID, EReportType.GroupProvRegion, ETouTiao.Report.STAT_GROUP_BY.STAT_GROUP_BY_PROVINCE_NAME);
        }

        /// <summary>
        /// The region report of one level, in the form of the day reports (DownloadTtAccountReport).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadTtRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup, EGroupCondition level, EReportType rType, string area = ETouTiao.Report.STAT_GROUP_BY.STAT_GROUP_BY_CITY_NAME)
        {
            SetTtReportSteps(progressGroup, rType, prg => GetRegionReports(auth, down, level, prg, area), rows => Report.OnRegionReport(rType, auth, rows));
        }

        /// <summary>
        /// The two steps of a region or live-room report: getReport keeps the lazy rows, saveReport
        /// enumerates them (which makes the API calls) and hands them to the report's event, whose 025
        /// handler writes the table the screen reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTtReportSteps<T>(ProgressGroup progressGroup, EReportType rType, Func<Progress, IEnumerable<T>> getRows, Func<T[], int> save)
        {
            var getReport = new Progress(GetLang("GetData"));
            var saveReport = new Progress(GetLang("save") + rType + GetLang("report"));

            getReport.SetNext(saveReport);

            progressGroup.SetChild(getReport, saveReport);
            progressGroup.StartRunFunction = (prg) => prg.SetChild(getReport);

            getReport.StartRunFunction = (prg) =>
            {
                prg.Result = getRows(prg);
            };

            saveReport.StartRunFunction = (prg) =>
            {
                var localinfos = ((IEnumerable<T>)getReport.Result).ToArray();

                prg.Total += localinfos.Length;
                prg.Result = save(localinfos);
            };
        }

        /// <summary>
        /// Same paging scheme as the account report (GetAccountReports), on the region report of
        /// the level the grouping names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<RegionReport> GetRegionReports(Auth auth, DownReport down, EGroupCondition level, Progress prg, string area)
        {
            var s_days = from day in down.Days
                         group day by new { start = day.Start, end = day.End } into gd
                         select gd;

            foreach (var d in s_days)
            {
                var result = s_report.GetRegion(auth, level, d.Key.start, d.Key.end, 1, area);
                if (result == null || result.Status != EErrorMessage.E0.ToString()) continue;

                foreach (var r in result.Report)
                    yield return r.ToRegionModel(auth.AccountID);

                int page = result.PageInfo.Page + 1;
                int totalPage = result.PageInfo.TotalPage;
                prg.TotalRate = totalPage;

                while (page <= totalPage)
                {
                    result = s_report.GetRegion(auth, level, d.Key.start, d.Key.end, page, area);
                    foreach (var r in result.Report)
                        yield return r.ToRegionModel(auth.AccountID);

                    page++;
                    prg.TotalRateText = page.ToString();
                }
            }
        }
    }
}

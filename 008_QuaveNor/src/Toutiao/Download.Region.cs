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
        /// <summary>
        /// The region report of one level, in the form of the day reports (DownloadTtAccountReport):
        /// getReport keeps the lazy sequence of GetRegionReports, saveReport enumerates it (which
        /// makes the API calls) and hands the rows to the level's region report event
        /// (Report.OnRegionReport), whose 025 handler writes the table the region screens read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadTtRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup, EGroupCondition level, EReportType rType)
        {
            var getReport = new Progress(GetLang("GetData"));
            var saveReport = new Progress(GetLang("save") + rType + GetLang("report"));

            getReport.SetNext(saveReport);

            progressGroup.SetChild(getReport, saveReport);
            progressGroup.StartRunFunction = (prg) => prg.SetChild(getReport);

            getReport.StartRunFunction = (prg) =>
            {
                prg.Result = GetRegionReports(auth, down, level, prg);
            };

            saveReport.StartRunFunction = (prg) =>
            {
                var localinfos = ((IEnumerable<RegionReport>)getReport.Result).ToArray();

                prg.Total += localinfos.Length;
                prg.Result = Report.OnRegionReport(rType, auth, localinfos);
            };
        }

        /// <summary>
        /// Same paging scheme as the account report (GetAccountReports), on the region report of
        /// the level the grouping names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<RegionReport> GetRegionReports(Auth auth, DownReport down, EGroupCondition level, Progress prg)
        {
            var s_days = from day in down.Days
                         group day by new { start = day.Start, end = day.End } into gd
                         select gd;

            foreach (var d in s_days)
            {
                var result = s_report.GetRegion(auth, level, d.Key.start, d.Key.end);
                if (result == null || result.Status != EErrorMessage.E0.ToString()) continue;

                foreach (var r in result.Report)
                    yield return r.ToRegionModel(auth.AccountID);

                int page = result.PageInfo.Page + 1;
                int totalPage = result.PageInfo.TotalPage;
                prg.TotalRate = totalPage;

                while (page <= totalPage)
                {
                    result = s_report.GetRegion(auth, level, d.Key.start, d.Key.end, page);
                    foreach (var r in result.Report)
                        yield return r.ToRegionModel(auth.AccountID);

                    page++;
                    prg.TotalRateText = page.ToString();
                }
            }
        }
    }
}

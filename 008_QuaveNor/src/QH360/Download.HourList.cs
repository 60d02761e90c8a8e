/*
 * Streams hourly plan-level report rows for an account by splitting the range into a partial
 * current day and a span of earlier full days. Each part builds an hourList request and pages it
 * through OperManager.GetByPage with a page size of 1000. Every row is then converted by
 * NaeNBRIaHvG. Because the method uses yield return, no request is sent and down.EndDate is not
 * changed until the caller enumerates the sequence.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.QH360.Api;
using Newtonsoft.Json.Linq;
using VF = Prilarix.Control.VisualHelper;
using STATUS = Prilarix.Common.ProgressState;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360下载广告数据
    /// </summary>
    public partial class Download : BasicApiQH360, IDownload
    {
        #region 小时报告

        /// <summary>  查询小时报告 </summary>
        public IEnumerable<PlanHourReport> HourList(Auth auth, DownReport down, Progress getReport)
        {
            DateTime now = DateTime.Now;
            // When the range ends today, the full-day span stops at yesterday and today is fetched
            // on its own. During hour 0, Hour is 0 and today is not fetched at all.
            if (down.EndDate.Date == now.Date)
            {
                down.EndDate = down.EndDate.AddDays(-1);
                if (now.Hour > 0)
                {
                    // The partial-day window runs from the start of the day one hour before now to
                    // 23:59:59 of that same day. At 14:20 it asks for 00:00:00 through 23:59:59 today.
                    var reqNow = new ReportService.reportHourListRequest
                    {
                        startDate = now.AddHours(-1).ToString("yyyy-MM-dd 00:00:00"),
                        endDate = now.AddHours(-1).ToString("yyyy-MM-dd 23:59:59"),
                        type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "pcMobile",
                        groupBy = "planId"
                    };
                    foreach (var x in QuaveNor.OperManager.GetByPage(
                        (int page, int pageSize) =>
                        {
                            // The lambda ignores page and pageSize and sends the same request each
                            // time. A null body becomes an empty array instead of null.
                            var resultNow = xxgNBJZg29l.hourList(Convert(auth), reqNow).body;

                            return resultNow == null ? new ReportService.reportHourListInfo[] { } : resultNow.results;
                        },
                        getReport,
                        1000))
                    {
                        yield return NaeNBRIaHvG(x, auth.AccountId, down.Device);
                    }
                }
            }

            // This part is skipped when the start falls after the adjusted end. For example, if
            // StartDate and EndDate are both today, EndDate becomes yesterday, so only the
            // partial-day window is requested.
            if (down.StartDate.Date <= down.EndDate.Date)
            {
                // Device 1 maps to pc, 2 to mobile, and any other value to pcMobile. The start
                // keeps its time of day, while the end is extended to 23:59:59.
                var req = new ReportService.reportHourListRequest
                {
                    startDate = down.StartDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    endDate = down.EndDate.ToString("yyyy-MM-dd 23:59:59"),
                    type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "pcMobile",
                    groupBy = "planId"
                };

                foreach (var x in QuaveNor.OperManager.GetByPage(
                    (int page, int pageSize) =>
                    {
                        var result = xxgNBJZg29l.hourList(Convert(auth), req).body;

                        return result == null ? new ReportService.reportHourListInfo[] { } : result.results;
                    },
                    getReport,
                    1000))
                {
                    yield return NaeNBRIaHvG(x, auth.AccountId, down.Device);
                }
            }

        }

        #endregion
    }
}

/*
 * Downloads day-level report rows for one advertiser account at three levels (account,
 * campaign-grouped and ad-grouped) and hands them to DataManager for saving. Each public method
 * builds a Progress from three steps: run the supplied getReport progress, store a lazily
 * evaluated sequence of report rows in Tag, then pass a Tag sequence to DataManager.SaveData with
 * the matching AddArray method. The private iterator behind each sequence walks the requested date
 * range in windows of at most 30 days. It fetches each window through OperManager.GetByPage and
 * the Results helper, maps the API rows to models, and yields them one by one while advancing a
 * progress counter. Because the iterators are lazy, no request is made until the sequence is
 * enumerated, and a failed window ends the sequence early instead of yielding the remaining
 * windows.
 */
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ReportService;
using QuaveNor.Toutiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Progress = Prilarix.Common.Progress;

namespace QuaveNor.Toutiao
{
    public partial class Download : BasicApiToutiao, Solutions.Api.ISDK
    {
        /// <summary>
        /// Returns a Progress without starting it; the three lambdas are the steps handed to its
        /// constructor, and the progress argument of the second step is passed into AccountReports
        /// so row counts are reported on it.
        /// </summary>
        public Progress Account(Auth auth, DownReport down, Progress getReport)
        {
            // The first step only runs the supplied getReport; this method itself never reads its
            // result.
            return new Progress((parent) => getReport.Run(), (progress, parent) =>
            {
                // Only builds the iterator: the body of AccountReports, and so every API request,
                // runs only once the sequence stored in Tag is enumerated.
                progress.Tag = AccountReports(
                    auth,
                    down,
                    progress
                );
                // Continue is returned unconditionally, since nothing has been fetched yet at this
                // point.
                return Common.ProgressState.Continue;
            }, (progress, parent) =>
            {
                // Reads parent.Tag, not progress.Tag; the as cast yields null when that Tag holds
                // no IEnumerable<AccountTtReport>. A false result from SaveData maps to
                // ProgressState.Error, true to Continue.
                return DataManager.SaveData(auth, parent.Tag as IEnumerable<AccountTtReport>, progress, DataManager.Methods.AccountReport_AddArray) ? Common.ProgressState.Continue : Common.ProgressState.Error;
            });
        }

        /// <summary>
        /// Lazily yields account rows for down.StartDate through down.EndDate. tDate marks the
        /// first day not yet fetched; date walks forward one day at a time, and a window is fetched
        /// whenever date reaches 29 days past tDate, which is 30 days inclusive. For a 45-day range
        /// this makes two requests: days 1–30 inside the loop, then days 31–45 after it. If
        /// StartDate is after EndDate, the loop never runs and nothing is requested.
        /// </summary>
        private IEnumerable<AccountTtReport> AccountReports(Auth auth, DownReport down, Progress getReport)
        {
            // Running count of rows yielded across all windows, so the progress value keeps rising
            // from one window to the next instead of restarting at each request.
            int myProgress = 0;
            ReturnArray<AccountTtReport> reportResp;
            {
                DateTime tDate = down.StartDate;
                DateTime date;
                // Only the Date parts are compared, so a time of day on either bound does not
                // change how many days are covered; date keeps StartDate's time, which the
                // requests drop again with .Date.
                for (date = down.StartDate; date.Date <= down.EndDate.Date; date = date.AddDays(1))
                {
                    // A difference of 29 days means the window tDate..date holds 30 days; no
                    // request made inside the loop spans more than that.
                    if ((date.Date - tDate.Date).Days >= 29)
                    {
                        // The lambdas capture tDate and date as variables, so they read whatever
                        // values those hold when GetByPage invokes them; tDate is reassigned only
                        // after the response has been taken, which keeps each request on its own
                        // window. GetByPage supplies page and pageSize, and these are copied into
                        // each request.
                        reportResp = QuaveNor.OperManager.GetByPage((page, pageSize) =>
                       {
                           return Results<QuaveNor.Toutiao.Api.ReportService.ReportAdvertiserGetRsp, AccountTtReport>(auth, head =>
                           {
                               return report_advertiser_get(head, new QuaveNor.Toutiao.Api.ReportService.ReportAdvertiserGetReq
                               {
                                   advertiser_id = auth.AccountId,
                                   start_date = tDate.Date,
                                   end_date = date.Date,
                                   fields = QuaveNor.Toutiao.Api.ReportService.ReportAdvertiserGetReq.defaultFields,
                                   page = page,
                                   page_size = pageSize
                               });
                           }, data =>
                           {
                               // A missing response body or list maps to null rather than to an
                               // empty array.
                               if (data == null || data.list == null)
                                   return null;
                               var list = new List<AccountTtReport>(data.list.Count);
                               foreach (var item in data.list)
                               {
                                   var info = new AdapterAccountReport(item);
                                   // The account id comes from auth, not from the API row, so
                                   // every model carries the account the request was made for.
                                   info.AccountId = auth.AccountId;
                                   list.Add(info.ToModel());
                               }
                               return list.ToArray();
                           });
                       }, 100);
                        // Any non-OK status ends the whole sequence: rows from earlier windows
                        // have already been yielded, and no later window is requested.
                        if (reportResp.Status != ReturnStatus.OK)
                        {
                            yield break;
                        }

                        foreach (var item in reportResp.Datas)
                        {
                            // The counter is advanced before each yield, so the progress value
                            // equals the number of rows handed out so far, counted across windows.
                            getReport.SetValue(++myProgress);
                            yield return item;
                        }
                        // Drops this response's array reference once all its rows have been
                        // yielded.
                        reportResp.Datas = null;
                        // The next chunk starts on the day after this chunk's end date.
                        tDate = date.AddDays(1);
                    }
                }
                // When the loop ends, date is one day past EndDate, so stepping back one day makes
                // it the last day of the range.
                date = date.AddDays(-1);
                // The remainder runs from tDate to that last day; a negative difference means the
                // last window already ended on EndDate, or the range was empty.
                if ((date.Date - tDate.Date).Days >= 0)
                {
                    // Same request and mapping as inside the loop, for the final partial window,
                    // which holds at most 29 days because the loop fetches as soon as a window
                    // reaches 30.
                    reportResp = QuaveNor.OperManager.GetByPage((page, pageSize) =>
                   {
                       return Results<QuaveNor.Toutiao.Api.ReportService.ReportAdvertiserGetRsp, AccountTtReport>(auth, head =>
                       {
                           return report_advertiser_get(head, new QuaveNor.Toutiao.Api.ReportService.ReportAdvertiserGetReq
                           {
                               advertiser_id = auth.AccountId,
                               end_date = date.Date,
                               start_date = tDate.Date,
                               fields = QuaveNor.Toutiao.Api.ReportService.ReportAdvertiserGetReq.defaultFields,
                               page = page,
                               page_size = pageSize
                           });
                       }, data =>
                       {
                           if (data == null || data.list == null)
                               return null;
                           var list = new List<AccountTtReport>(data.list.Count);
                           foreach (var item in data.list)
                           {
                               var info = new AdapterAccountReport(item);
                               info.AccountId = auth.AccountId;
                               list.Add(info.ToModel());
                           }
                           return list.ToArray();
                       });
                   }, 100);
                    if (reportResp.Status != ReturnStatus.OK)
                    {
                        yield break;
                    }

                    foreach (var item in reportResp.Datas)
                    {
                        getReport.SetValue(++myProgress);
                        yield return item;
                    }
                    reportResp.Datas = null;
                }

            }
        }

        /// <summary>
        /// Same three-step Progress as Account, over GroupReports rows saved with
        /// GroupReport_AddArray.
        /// </summary>
        public Progress Group(Auth auth, DownReport down, Progress getReport)
        {
            return new Progress((parent) => getReport.Run(), (progress, parent) =>
            {
                progress.Tag = GroupReports(
                    auth,
                    down,
                    progress
                );
                return Common.ProgressState.Continue;
            }, (progress, parent) =>
            {
                return DataManager.SaveData(auth, parent.Tag as IEnumerable<GroupTtReport>, progress, DataManager.Methods.GroupReport_AddArray) ? Common.ProgressState.Continue : Common.ProgressState.Error;
            });
        }

        /// <summary>
        /// Same 30-day windowing, counter and failure handling as AccountReports, but each request
        /// goes to ReportApi.campaign_get with the field-id and stat-time-day group_by constants
        /// and sets no fields list.
        /// </summary>
        private IEnumerable<GroupTtReport> GroupReports(Auth auth, DownReport down, Progress getReport)
        {
            int myProgress = 0;
            ReturnArray<GroupTtReport> reportResp;
            {
                DateTime tDate = down.StartDate;
                DateTime date;
                for (date = down.StartDate; date.Date <= down.EndDate.Date; date = date.AddDays(1))
                {
                    if ((date.Date - tDate.Date).Days >= 29)
                    {
                        reportResp = QuaveNor.OperManager.GetByPage((page, pageSize) =>
                        {
                            return Results<QuaveNor.Toutiao.Api.ReportService.ReportCampaignGetRsp, GroupTtReport>(auth, head =>
                            {
                                // The two group_by constants are sent in this order on every
                                // request, both inside the loop and in the remainder.
                                return ReportApi.campaign_get(head, new QuaveNor.Toutiao.Api.ReportService.ReportCampaignGetReq
                                {
                                    group_by = new List<string> { QuaveNor.Toutiao.Api.ReportService.ReportCampaignGetReq.group_by_STAT_GROUP_BY_FIELD_ID, QuaveNor.Toutiao.Api.ReportService.ReportCampaignGetReq.group_by_STAT_GROUP_BY_FIELD_STAT_TIME_DAY },
                                    advertiser_id = auth.AccountId,
                                    start_date = tDate.Date,
                                    end_date = date.Date,
                                    page = page,
                                    page_size = pageSize
                                });
                            }, data =>
                            {
                                if (data == null || data.list == null)
                                    return null;
                                var list = new List<GroupTtReport>(data.list.Count);
                                foreach (var item in data.list)
                                {
                                    var info = new AdapterGroupReport(item);
                                    info.AccountId = auth.AccountId;
                                    list.Add(info.ToModel());
                                }
                                return list.ToArray();
                            });
                        }, 100);
                        // Stops the sequence on a failed window, keeping the rows already yielded
                        // from earlier windows.
                        if (reportResp.Status != ReturnStatus.OK)
                        {
                            yield break;
                        }

                        foreach (var item in reportResp.Datas)
                        {
                            // Progress counts rows, not requests, and carries on across windows.
                            getReport.SetValue(++myProgress);
                            yield return item;
                        }
                        reportResp.Datas = null;
                        // The next chunk starts on the day after this chunk's end date.
                        tDate = date.AddDays(1);
                    }
                }
                // date is one past EndDate here, so this makes it the range's last day.
                date = date.AddDays(-1);
                // The remainder is fetched when days are left from tDate on. A range whose last
                // chunk ended exactly on EndDate makes no further request.
                if ((date.Date - tDate.Date).Days >= 0)
                {
                    reportResp = QuaveNor.OperManager.GetByPage((page, pageSize) =>
                    {
                        return Results<QuaveNor.Toutiao.Api.ReportService.ReportCampaignGetRsp, GroupTtReport>(auth, head =>
                        {
                            return ReportApi.campaign_get(head, new QuaveNor.Toutiao.Api.ReportService.ReportCampaignGetReq
                            {
                                group_by = new List<string> { QuaveNor.Toutiao.Api.ReportService.ReportCampaignGetReq.group_by_STAT_GROUP_BY_FIELD_ID, QuaveNor.Toutiao.Api.ReportService.ReportCampaignGetReq.group_by_STAT_GROUP_BY_FIELD_STAT_TIME_DAY },
                                advertiser_id = auth.AccountId,
                                end_date = date.Date,
                                start_date = tDate.Date,
                                page = page,
                                page_size = pageSize
                            });
                        }, data =>
                        {
                            if (data == null || data.list == null)
                                return null;
                            var list = new List<GroupTtReport>(data.list.Count);
                            foreach (var item in data.list)
                            {
                                var info = new AdapterGroupReport(item);
                                info.AccountId = auth.AccountId;
                                list.Add(info.ToModel());
                            }
                            return list.ToArray();
                        });
                    }, 100);
                    if (reportResp.Status != ReturnStatus.OK)
                    {
                        yield break;
                    }

                    foreach (var item in reportResp.Datas)
                    {
                        getReport.SetValue(++myProgress);
                        yield return item;
                    }
                    reportResp.Datas = null;
                }

            }
        }

        /// <summary>
        /// Same three-step Progress as Account, over PlanReports rows saved with
        /// PlanReport_AddArray.
        /// </summary>
        public Progress Plan(Auth auth, DownReport down, Progress getReport)
        {
            return new Progress((parent) => getReport.Run(), (progress, parent) =>
            {
                progress.Tag = PlanReports(
                    auth,
                    down,
                    progress
                );
                return Common.ProgressState.Continue;
            }, (progress, parent) =>
            {
                return DataManager.SaveData(auth, parent.Tag as IEnumerable<PlanTtReport>, progress, DataManager.Methods.PlanReport_AddArray) ? Common.ProgressState.Continue : Common.ProgressState.Error;
            });
        }

        /// <summary>
        /// Same windowing as AccountReports against ReportApi.ad_get with the same two group_by
        /// constants as GroupReports. Unlike the other two iterators, response rows are mapped by
        /// AdapterPlanReport.Block instead of an inline lambda that sets AccountId from auth.
        /// </summary>
        private IEnumerable<PlanTtReport> PlanReports(Auth auth, DownReport down, Progress getReport)
        {
            int myProgress = 0;
            ReturnArray<PlanTtReport> reportResp;
            {
                DateTime tDate = down.StartDate;
                DateTime date;
                for (date = down.StartDate; date.Date <= down.EndDate.Date; date = date.AddDays(1))
                {
                    if ((date.Date - tDate.Date).Days >= 29)
                    {
                        reportResp = QuaveNor.OperManager.GetByPage((page, pageSize) =>
                       {
                           return Results<QuaveNor.Toutiao.Api.ReportService.ReportAdGetRsp, PlanTtReport>(auth, head =>
                           {
                               return ReportApi.ad_get(head, new QuaveNor.Toutiao.Api.ReportService.ReportAdGetReq
                               {
                                   group_by = new List<string> { QuaveNor.Toutiao.Api.ReportService.ReportAdGetReq.group_by_STAT_GROUP_BY_FIELD_ID, QuaveNor.Toutiao.Api.ReportService.ReportAdGetReq.group_by_STAT_GROUP_BY_FIELD_STAT_TIME_DAY },
                                   advertiser_id = auth.AccountId,
                                   start_date = tDate.Date,
                                   end_date = date.Date,
                                   page = page,
                                   page_size = pageSize
                               });
                           }, AdapterPlanReport.Block);
                       }, 100);
                        // Stops the sequence on a failed window, as in AccountReports.
                        if (reportResp.Status != ReturnStatus.OK)
                        {
                            yield break;
                        }

                        foreach (var item in reportResp.Datas)
                        {
                            getReport.SetValue(++myProgress);
                            yield return item;
                        }
                        reportResp.Datas = null;
                        // The next chunk starts on the day after this chunk's end date.
                        tDate = date.AddDays(1);
                    }
                }
                // Steps date back from one past EndDate to the range's last day.
                date = date.AddDays(-1);
                // Same remainder rule as GroupReports: a final request is made when days are left
                // from tDate on.
                if ((date.Date - tDate.Date).Days >= 0)
                {
                    reportResp = QuaveNor.OperManager.GetByPage((page, pageSize) =>
                   {
                       return Results<QuaveNor.Toutiao.Api.ReportService.ReportAdGetRsp, PlanTtReport>(auth, head =>
                       {
                           return ReportApi.ad_get(head, new QuaveNor.Toutiao.Api.ReportService.ReportAdGetReq
                           {
                               group_by = new List<string> { QuaveNor.Toutiao.Api.ReportService.ReportAdGetReq.group_by_STAT_GROUP_BY_FIELD_ID, QuaveNor.Toutiao.Api.ReportService.ReportAdGetReq.group_by_STAT_GROUP_BY_FIELD_STAT_TIME_DAY },
                               advertiser_id = auth.AccountId,
                               start_date = tDate.Date,
                               end_date = date.Date,
                               page = page,
                               page_size = pageSize
                           });
                       }, AdapterPlanReport.Block);
                   }, 100);
                    if (reportResp.Status != ReturnStatus.OK)
                    {
                        yield break;
                    }

                    foreach (var item in reportResp.Datas)
                    {
                        getReport.SetValue(++myProgress);
                        yield return item;
                    }
                    // Last step of the sequence; enumeration ends after the remainder's rows have
                    // been yielded.
                    reportResp.Datas = null;
                }

            }
        }
    }
}

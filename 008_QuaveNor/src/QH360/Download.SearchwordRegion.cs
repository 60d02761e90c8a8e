/*
 * Downloads search-word and city (region) reports page by page and streams each row out as a
 * lazily evaluated sequence, so no request is sent until the caller starts enumerating. Both
 * methods follow the same path: when the range ends today, they first read today's data through
 * the real-time count and page calls, then step the end date back one day, then walk the remaining
 * range one day at a time through the dated count and page calls. A shared progress object
 * receives a running row count, and enumeration ends with either a completion state or an error
 * state carrying the failing call's message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using Newtonsoft.Json;
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.QH360.Api.ReportService;
using static QuaveNor.QH360.Api.KeywordService;
using static QuaveNor.QH360.Api.CreativeService;
using static QuaveNor.QH360.Api.AccountService;
using log4net;

namespace QuaveNor.QH360
{
    public partial class Download:BasicApiQH360, IDownload
    {
        /// <summary>
        /// 实时搜索词报告
        /// cpc=1实时搜索词报告-pc端
        /// cpc=2实时搜索词报告-移动端
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="getReport"></param>
        /// <returns></returns>
        public IEnumerable<SearchwordReport> downloadSearchwordReport(Auth auth, DownReport down, Progress getReport)
        {
            // Running total of yielded rows, shared by the today pass and every historical day, so
            // the progress value never restarts between days.
            int processCount = 0;
            // Only the date parts are compared, so an end date of today at any time of day takes
            // the real-time path; those calls carry no dates.
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                var ideaRCountReq = new reportQuerywordNowCountRequest();
                // Device 1 and device 2 each select their own type code, and any other device
                // value, including 0, falls through to the third code; the same mapping is
                // repeated for every request below.
                ideaRCountReq.type = (down.Device == 1) ? "317030" : (down.Device == 2) ? "317014" : "317004";
                var totalPageR = 0;
                // The count call only fills totalPageR through its callback; a status of 0 is
                // treated as success, and any other status goes to the error branch.
                var resR = Result<reportCountResponse>(auth, header => { return service.querywordNowCount(header, ideaRCountReq); }, data => { totalPageR = data.totalPage; });
                if (resR.Status == 0)
                {
                    // Pages are requested from 1 up to totalPageR inclusive, so a total of 0 sends
                    // no page requests and yields nothing for today.
                    for (var pageR = 1; pageR <= totalPageR; pageR++)
                    {
                        var ideaRReq = new reportQuerywordNowRequest();
                        ideaRReq.type = (down.Device == 1) ? "317030" : (down.Device == 2) ? "317014" : "317004"; ;
                        ideaRReq.page = pageR;
                        var resR2 = Results<reportQuerywordResponse, reportQuerywordInfo>(auth, header => { return service.querywordNow(header, ideaRReq); }, response => { return response.datas; });
                        if (resR2.Status == 0)
                        {
                            var reportInfos = resR2.Datas;
                            foreach (var reportInfo in reportInfos)
                            {
                                getReport.SetValue(++processCount);
                                // Real-time rows have no date of their own, so each one is tagged
                                // with the end date, which is today here.
                                yield return translatbrilaViawordReport(reportInfo, down.Device, down.EndDate.Date);
                            }
                        }
                        else
                        {
                            // On the first failing page the message is shown, the progress is
                            // marked as an error, and enumeration stops; rows yielded before the
                            // failure have already been consumed by the caller.
                            getReport.SetText(resR2.Message);
                            getReport.SetComplete(ProgressState.Error);
                            yield break;
                        }
                    }
                }
                else
                {
                    getReport.SetText(resR.Message);
                    getReport.SetComplete(ProgressState.Error);
                    yield break;
                }
                // This writes back to the caller's DownReport, so today is not fetched a second
                // time by the dated loop below, and the object keeps the shortened end date after
                // enumeration.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            // This is reached when the range covered only today, for example start and end both
            // today, where the end date is now yesterday, or when the caller passed an end before
            // the start; it completes without any dated calls.
            if (down.EndDate.Date < down.StartDate.Date)
            {
                getReport.SetText("下载完成");
                getReport.SetComplete(ProgressState.Complete);
                yield break;
            }
            // The loop runs one day per iteration. For example, with a start two days ago and an
            // end of today, today's rows come first, then the day two days ago, then yesterday, so
            // the output is not in date order.
            for (DateTime perDate = down.StartDate; perDate <= down.EndDate; perDate = perDate.AddDays(1))
            {
                var ideaCountReq = new reportQuerywordCountRequest();
                // Start and end are set to the same day, so each count and page request covers
                // exactly that one day.
                ideaCountReq.startDate = perDate.ToString("yyyy-MM-dd");
                ideaCountReq.endDate = perDate.ToString("yyyy-MM-dd");
                ideaCountReq.type = (down.Device == 1) ? "317030" : (down.Device == 2) ? "317014" : "317004"; ;
                var totalPage = 0;
                var res = Result<reportCountResponse>(auth, header => { return service.querywordCount(header, ideaCountReq); }, data => { totalPage = data.totalPage; });
                if (res.Status == 0)
                {
                    for (var page = 1; page <= totalPage; page++)
                    {
                        var ideaReq = new reportQuerywordRequest();
                        ideaReq.startDate = perDate.ToString("yyyy-MM-dd");
                        ideaReq.endDate = perDate.ToString("yyyy-MM-dd");
                        ideaReq.type = (down.Device == 1) ? "317030" : (down.Device == 2) ? "317014" : "317004"; ;
                        ideaReq.page = page;
                        var res2 = Results<reportQuerywordResponse, reportQuerywordInfo>(auth, header => { return service.queryword(header, ideaReq); }, response => { return response.datas; });
                        if (res2.Status == 0)
                        {
                            var reportInfos = res2.Datas;
                            foreach (var reportInfo in reportInfos)
                            {
                                getReport.SetValue(++processCount);
                                // Each historical row is tagged with the day of the loop, not with
                                // the range end.
                                yield return translatbrilaViawordReport(reportInfo, down.Device, perDate.Date);
                            }
                        }
                        else
                        {
                            getReport.SetText(res2.Message);
                            getReport.SetComplete(ProgressState.Error);
                            yield break;
                        }
                    }
                }
                else
                {
                    getReport.SetText(res.Message);
                    getReport.SetComplete(ProgressState.Error);
                    yield break;
                }
            }
            // Completion is reported only after every day and page has succeeded; any error above
            // leaves the method through yield break before this point.
            getReport.SetText("下载完成");
            getReport.SetComplete(ProgressState.Complete);
        }

        /// <summary>
        /// 城市明细报告
        /// cpc=1城市明细报告-pc端
        /// cpc=2城市明细报告-移动端
        /// cpc=3城市明细报告-汇总
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="getReport"></param>
        /// <returns></returns>
        public IEnumerable<GroupRegionReport> downloadRegionReport(Auth auth, DownReport down, Progress getReport)
        {
            // The counter works as in the search-word download, counting rows across the today
            // pass and all days.
            int processCount = 0;
            // This follows the same today-first flow as the search-word download, but uses the
            // city count and page calls.
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                var regionRCountReq = new reportCityNowCountRequest();
                // Devices 1 and 2 produce the same type code here, and every other value selects
                // the second code.
                regionRCountReq.type = (down.Device == 1) ? "500062" : (down.Device == 2) ? "500062" : "500074"; ;
                var totalPageR = 0;
                var resR = Result <reportCountResponse>(auth, header => { return service.cityNowCount(header, regionRCountReq); }, data => { totalPageR = data.totalPage; });
                if (resR.Status == 0)
                {
                    for (var pageR = 1; pageR <= totalPageR; pageR++)
                    {
                        var regionRReq = new reportCityNowRequest();
                        regionRReq.type = (down.Device == 1) ? "500062" : (down.Device == 2) ? "500062" : "500074"; ;
                        regionRReq.page = pageR;
                        var resR2 = Results<reportCityNowResponse, reportCityInfo>(auth, header => { return service.cityNow(header, regionRReq); }, response => { return response.datas; });
                        if (resR2.Status == 0)
                        {
                            var reportInfos = resR2.Datas;
                            foreach (var reportInfo in reportInfos)
                            {
                                getReport.SetValue(++processCount);
                                // Even in the real-time pass, the row's cityYesterday data is
                                // converted, tagged with today's date, and paired with the city
                                // name wrapped in a RegionMap.
                                yield return translateConstructPlanReport(reportInfo.cityYesterday, down.Device, down.EndDate.Date, new RegionMap(reportInfo.cityName, false));
                            }
                        }
                        else
                        {
                            getReport.SetText(resR2.Message);
                            getReport.SetComplete(ProgressState.Error);
                            yield break;
                        }
                    }
                }
                else
                {
                    getReport.SetText(resR.Message);
                    getReport.SetComplete(ProgressState.Error);
                    yield break;
                }
                // As above, this shortens the caller's end date, so the dated loop never requests
                // today.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            if (down.EndDate.Date < down.StartDate.Date)
            {
                getReport.SetText("下载完成");
                getReport.SetComplete(ProgressState.Complete);
                yield break;
            }
            // Each day gets its own count call, and its total page count bounds the page requests
            // for that day only.
            for (DateTime perDate = down.StartDate; perDate <= down.EndDate; perDate = perDate.AddDays(1))
            {
                var regionCountReq = new reportCityCountRequest();
                regionCountReq.startDate = perDate.ToString("yyyy-MM-dd");
                regionCountReq.endDate = perDate.ToString("yyyy-MM-dd");
                regionCountReq.type = (down.Device == 1) ? "500062" : (down.Device == 2) ? "500062" : "500074"; ;
                var totalPage = 0;
                var res = Result <reportCountResponse>(auth, header => { return service.cityCount(header, regionCountReq); }, data => { totalPage = data.totalPage; });
                if (res.Status == 0)
                {
                    for (var page = 1; page <= totalPage; page++)
                    {
                        var regionReq = new reportCityRequest();
                        regionReq.startDate = perDate.ToString("yyyy-MM-dd");
                        regionReq.endDate = perDate.ToString("yyyy-MM-dd");
                        regionReq.type = (down.Device == 1) ? "500062" : (down.Device == 2) ? "500062" : "500074"; ;
                        regionReq.page = page;
                        var res2 = Results<reportCityResponse, reportCityInfo>(auth, header => { return service.city(header, regionReq); }, response => { return response.datas; });
                        if (res2.Status == 0)
                        {                                
                            var reportInfos = res2.Datas;
                            foreach (var reportInfo in reportInfos)
                            {
                                getReport.SetValue(++processCount);
                                // Historical city rows are tagged with the loop day and take their
                                // city name from each response row.
                                yield return translateConstructPlanReport(reportInfo.cityYesterday, down.Device, perDate.Date, new RegionMap(reportInfo.cityName, false));
                            }
                        }
                        else
                        {
                            getReport.SetText(res2.Message);
                            getReport.SetComplete(ProgressState.Error);
                            yield break;
                        }
                    }
                }
                else
                {
                    getReport.SetText(res.Message);
                    getReport.SetComplete(ProgressState.Error);
                    yield break;
                }
            }
            // This is reached only when every count and page request in the range returned status
            // 0.
            getReport.SetText("下载完成");
            getReport.SetComplete(ProgressState.Complete);
        }
    }
}

/*
 * Streams creative and keyword report rows from the report service, splitting a requested date
 * range into a live part for today and a historical part for the earlier days. Each public method
 * asks a count endpoint for the number of pages, then fetches those pages one at a time through
 * the base class's Result and Results helpers and converts every row with ToIdea or ToKeyword.
 * Both methods are lazy iterators, so no request is sent until the caller enumerates, and the
 * Progress object is updated per row and marked 完成 or 错误 when a pass ends. When the range ends
 * today, both methods move down.EndDate back one day on the caller's own object.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
namespace QuaveNor.QH360
{
    // 【360推广开放平台】数据下载
    public partial class Download : BasicApiQH360
	{
		/// <summary>
		/// Yields creative rows for the range in down, with today's rows first from the live
		/// endpoints and then the remaining days from the dated endpoints.
		/// </summary>
		public IEnumerable<IdeaReport> IdeaNow(Auth auth, DownReport down, Progress getReport)
        {
            // Counts rows across both passes, so progress keeps rising from the live pass into the
            // historical one instead of restarting at zero.
            int reqValue = 0;
            // Only the date part is compared with the local clock. The live endpoints take no date
            // range, so today's rows can only come from them and not from the dated request below.
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                // Device 1 maps to pc, 2 maps to phone, and any other value, zero included, maps
                // to all. Every request in this file uses the same mapping.
                Api.ReportService.reportCreativeNowCountRequest ideaRCountReq = new Api.ReportService.reportCreativeNowCountRequest
                {
                    type = down.Device == 1 ? Model.Enum.QH360.deviceType.pc.ToString() : down.Device == 2 ? Model.Enum.QH360.deviceType.phone.ToString() : Model.Enum.QH360.deviceType.all.ToString()
                };
                int totalPageR = 0;
                // totalPageR is set only through the callback. If the callback never runs it stays
                // 0, and the page loop below makes no requests.
                var ideaRCountQuery = base.Result<Api.ReportService.reportCountResponse>(auth, (Func<AuthHeader, Result<Api.ReportService.reportCountResponse>>)(header => XApi.creativeNowCount(header, ideaRCountReq)), (Action<Api.ReportService.reportCountResponse>)(data => totalPageR = data.totalPage));

                // A status of 0 counts as success. Any other status ends the enumeration with 错误
                // before the historical pass, so no earlier days are fetched either.
                if (ideaRCountQuery.Status == 0)
                {
                    int page = 1;
                    // Pages are 1-based and the bound is inclusive: a totalPageR of 3 requests
                    // pages 1, 2 and 3.
                    while (page <= totalPageR)
                    {
                        Api.ReportService.reportCreativeNowRequest ideaRReq = new Api.ReportService.reportCreativeNowRequest
                        {
                            type = down.Device == 1 ? Model.Enum.QH360.deviceType.pc.ToString() : down.Device == 2 ? Model.Enum.QH360.deviceType.phone.ToString() : Model.Enum.QH360.deviceType.all.ToString(),
                            page = page
                        };


                        ReturnArray<Api.ReportService.reportCreativeInfo> ideaRArray = base.Results<Api.ReportService.reportCreativeResponse, Api.ReportService.reportCreativeInfo>(auth, (Func<AuthHeader, Result<Api.ReportService.reportCreativeResponse>>)(header => XApi.creativeNow(header, ideaRReq)), data => data.results);
                        if (ideaRArray.Status == 0)
                        {
                            foreach (var i in ideaRArray.Datas)
                            {
                                // Progress is updated before the yield, so the value already
                                // includes the row being handed to the caller.
                                getReport.SetValue(++reqValue);
                                yield return ToIdea(i, down.Device);
                            }
                        }
                        else
                        {
                            // One failed page stops the whole run. Rows already yielded stay with
                            // the caller, so a consumer can hold a partial result while Progress
                            // shows 错误.
                            getReport.SetText(ConstSDK.Data[9]);
                            getReport.SetComplete(ProgressState.错误);
                            yield break;
                        }

                        page++;
                    }
                }
                else
                {
                    getReport.SetText(ConstSDK.Data[9]);
                    getReport.SetComplete(ProgressState.错误);
                    yield break;
                }
                // Today is removed from the range for the historical pass. For example, Start on
                // the 1st and End today on the 5th gives End the 4th, and the dated request then
                // covers the 1st to the 4th.
                down.EndDate = down.EndDate.AddDays(-1);
                // True only when the range was today alone. Completion is reported here because
                // the historical block below will be skipped.
                if (down.EndDate.Date < down.StartDate.Date)
                {
                    getReport.SetText(ConstSDK.Data[10]);
                    getReport.SetComplete(ProgressState.完成);
                    yield break;
                }
            }

            // Runs for every range whose end is on or after its start, including the range left
            // after today was cut off. When the range was today only, EndDate is now yesterday, so
            // this block is skipped and completion is reported above.
            if (down.EndDate.Date >= down.StartDate.Date)
            {
                // Both dates are formatted with the same ConstSDK entry, and the range is the one
                // left after any cut made above.
                Api.ReportService.reportCreativeCountRequest ideaCountReq = new Api.ReportService.reportCreativeCountRequest
                {
                    startDate = down.StartDate.ToString(ConstSDK.Data[54]),
                    endDate = down.EndDate.ToString(ConstSDK.Data[54]),
                    type = down.Device == 1 ? Model.Enum.QH360.deviceType.pc.ToString() : down.Device == 2 ? Model.Enum.QH360.deviceType.phone.ToString() : Model.Enum.QH360.deviceType.all.ToString()
                };
                int totalPage = 0;
                // Same count-then-page pattern as the live pass, but with a date range. totalPage
                // stays 0 if the callback does not run.
                var ideaCountQuery = base.Result<Api.ReportService.reportCountResponse>(auth, (Func<AuthHeader, Result<Api.ReportService.reportCountResponse>>)(header => XApi.creativeCount(header, ideaCountReq)), (Action<Api.ReportService.reportCountResponse>)(data => totalPage = data.totalPage));
                if (ideaCountQuery.Status == 0)
                {
                    int page = 1;
                    while (page <= totalPage)
                    {
                        Api.ReportService.reportCreativeRequest ideaReq = new Api.ReportService.reportCreativeRequest
                        {
                            startDate = down.StartDate.ToString(ConstSDK.Data[54]),
                            endDate = down.EndDate.ToString(ConstSDK.Data[54]),
                            type = down.Device == 1 ? Model.Enum.QH360.deviceType.pc.ToString() : down.Device == 2 ? Model.Enum.QH360.deviceType.phone.ToString() : Model.Enum.QH360.deviceType.all.ToString(),
                            page = page
                        };
                        // A new request object is built for each page because the lambda captures
                        // it and the page number changes on every pass.
                        ReturnArray<Api.ReportService.reportCreativeInfo> ideaArray = base.Results<Api.ReportService.reportCreativeResponse, Api.ReportService.reportCreativeInfo>(auth, (Func<AuthHeader, Result<Api.ReportService.reportCreativeResponse>>)(header => XApi.creative(header, ideaReq)), data => data.results);
                        if (ideaArray.Status == 0)
                        {
                            foreach (var i in ideaArray.Datas)
                            {
                                getReport.SetValue(++reqValue);
                                yield return ToIdea(i, down.Device);
                            }
                        }
                        else
                        {
                            getReport.SetText(ConstSDK.Data[9]);
                            getReport.SetComplete(ProgressState.错误);
                            yield break;
                        }

                        page++;
                    }

                    // Completion is reported once, after the last historical page. When the live
                    // pass also ran, this is the only completion signal for the whole run.
                    getReport.SetText(ConstSDK.Data[10]);
                    getReport.SetComplete(ProgressState.完成);
                }
                else
                {
                    // No yield break is needed here because the method ends right after this
                    // branch.
                    getReport.SetText(ConstSDK.Data[9]);
                    getReport.SetComplete(ProgressState.错误);
                }
            }
        }

        /// <summary>
        /// Mirrors IdeaNow for keywords. Live rows arrive as reportKeywordNowInfo and historical
        /// rows as reportKeywordInfo, so ToKeyword is called with both types.
        /// </summary>
        public IEnumerable<KeywordReport> KeywordNow(Auth auth, DownReport down, Progress getReport)
        {
            int reqValue = 0;
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                Api.ReportService.reportKeywordNowCountRequest keywordRCountReq = new Api.ReportService.reportKeywordNowCountRequest
                {
                    type = down.Device == 1 ? Model.Enum.QH360.deviceType.pc.ToString() : down.Device == 2 ? Model.Enum.QH360.deviceType.phone.ToString() : Model.Enum.QH360.deviceType.all.ToString()
                };
                int totalPageR = 0;
                // The count result is stored in ideaRCountQuery even though it comes from the
                // keyword count endpoint.
                var ideaRCountQuery = base.Result<Api.ReportService.reportCountResponse>(auth, (Func<AuthHeader, Result<Api.ReportService.reportCountResponse>>)(header => XApi.keywordNowCount(header, keywordRCountReq)), (Action<Api.ReportService.reportCountResponse>)(data => totalPageR = data.totalPage));
                if (ideaRCountQuery.Status == 0)
                {
                    int page = 1;
                    while (page <= totalPageR)
                    {
                        Api.ReportService.reportKeywordNowRequest keywordRReq = new Api.ReportService.reportKeywordNowRequest
                        {
                            type = down.Device == 1 ? Model.Enum.QH360.deviceType.pc.ToString() : down.Device == 2 ? Model.Enum.QH360.deviceType.phone.ToString() : Model.Enum.QH360.deviceType.all.ToString(),
                            page = page
                        };
                        // The live keyword page request carries only the device type and the page
                        // number, with no dates.
                        ReturnArray<Api.ReportService.reportKeywordNowInfo> keywordRArray = base.Results<Api.ReportService.reportKeywordNowResponse, Api.ReportService.reportKeywordNowInfo>(auth, (Func<AuthHeader, Result<Api.ReportService.reportKeywordNowResponse>>)(header => XApi.keywordNow(header, keywordRReq)), data => data.results);
                        if (keywordRArray.Status == 0)
                        {
                            foreach (var i in keywordRArray.Datas)
                            {
                                // Progress is set before each yield, as in IdeaNow, so the counter
                                // is one ahead of the rows the caller has processed.
                                getReport.SetValue(++reqValue);
                                yield return ToKeyword(i, down.Device);
                            }
                        }
                        else
                        {
                            // A failed live page ends the run with 错误 and skips the historical
                            // pass entirely.
                            getReport.SetText(ConstSDK.Data[9]);
                            getReport.SetComplete(ProgressState.错误);
                            yield break;
                        }

                        page++;
                    }
                }
                else
                {
                    getReport.SetText(ConstSDK.Data[9]);
                    getReport.SetComplete(ProgressState.错误);
                    yield break;
                }
                // Modifies the caller's DownReport, so after enumeration EndDate reads one day
                // earlier than the value passed in.
                down.EndDate = down.EndDate.AddDays(-1);
                if (down.EndDate.Date < down.StartDate.Date)
                {
                    getReport.SetText(ConstSDK.Data[10]);
                    getReport.SetComplete(ProgressState.完成);
                    yield break;
                }
            }

            // If the range on entry ends before its start and the end is not today, both passes
            // are skipped: nothing is yielded and Progress is never touched.
            if (down.EndDate.Date >= down.StartDate.Date)
            {
                Api.ReportService.reportKeywordCountRequest keywordCountReq = new Api.ReportService.reportKeywordCountRequest
                {
                    startDate = down.StartDate.ToString(ConstSDK.Data[54]),
                    endDate = down.EndDate.ToString(ConstSDK.Data[54]),
                    type = down.Device == 1 ? Model.Enum.QH360.deviceType.pc.ToString() : down.Device == 2 ? Model.Enum.QH360.deviceType.phone.ToString() : Model.Enum.QH360.deviceType.all.ToString()
                };
                int totalPage = 0;
                // The historical count request uses the same start, end and device as the page
                // requests below, so the page count matches the pages fetched.
                var ideaCountQuery = base.Result<Api.ReportService.reportCountResponse>(auth, (Func<AuthHeader, Result<Api.ReportService.reportCountResponse>>)(header => XApi.keywordCount(header, keywordCountReq)), (Action<Api.ReportService.reportCountResponse>)(data => totalPage = data.totalPage));
                if (ideaCountQuery.Status == 0)
                {
                    int page = 1;
                    while (page <= totalPage)
                    {
                        Api.ReportService.reportKeywordRequest keywordReq = new Api.ReportService.reportKeywordRequest
                        {
                            startDate = down.StartDate.ToString(ConstSDK.Data[54]),
                            endDate = down.EndDate.ToString(ConstSDK.Data[54]),
                            type = down.Device == 1 ? Model.Enum.QH360.deviceType.pc.ToString() : down.Device == 2 ? Model.Enum.QH360.deviceType.phone.ToString() : Model.Enum.QH360.deviceType.all.ToString(),
                            page = page
                        };
                        // Results pulls the results collection out of each response. Only Status
                        // is checked before Datas is enumerated.
                        ReturnArray<Api.ReportService.reportKeywordInfo> keywordArray = base.Results<Api.ReportService.reportKeywordResponse, Api.ReportService.reportKeywordInfo>(auth, (Func<AuthHeader, Result<Api.ReportService.reportKeywordResponse>>)(header => XApi.keyword(header, keywordReq)), data => data.results);
                        if (keywordArray.Status == 0)
                        {
                            foreach (var i in keywordArray.Datas)
                            {
                                getReport.SetValue(++reqValue);
                                yield return ToKeyword(i, down.Device);
                            }
                        }
                        else
                        {
                            getReport.SetText(ConstSDK.Data[9]);
                            getReport.SetComplete(ProgressState.错误);
                            yield break;
                        }

                        page++;
                    }

                    // Reached only when every historical page succeeded, including the case where
                    // the count was zero pages.
                    getReport.SetText(ConstSDK.Data[10]);
                    getReport.SetComplete(ProgressState.完成);
                }
                else
                {
                    // A failed historical count reports 错误 even when the live pass already yielded
                    // today's rows.
                    getReport.SetText(ConstSDK.Data[9]);
                    getReport.SetComplete(ProgressState.错误);
                }
            }
        }
	}
}

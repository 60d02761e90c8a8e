/*
 * Downloads 360 marketing report rows for plans and units as lazy sequences, reporting progress
 * and the final outcome through the given Progress object. Both methods follow the same two-phase
 * path. When the requested end date is today, they first page through the real-time endpoints and
 * then pull back the end date by one day. Any remaining date range is then paged through the
 * regular report endpoints. Each phase first asks a count endpoint for the page total and then
 * requests pages 1 to that total, mapping each returned row through an overload of the same name.
 */
using System;
using System.Collections.Generic;
using static QuaveNor.QH360.Api.ReportService;
using QuaveNor.Model;
using Prilarix.Common;
using Prilarix.Data;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360营销效果数据下载
    /// </summary>
    public partial class Download : BasicApiQH360
    {
        #region 拉取计划
        /// <summary>
        /// This is an iterator, so no request is sent until the caller enumerates it, and progress
        /// updates happen as rows are consumed. The first failed call on any page sets the error
        /// state and stops the sequence, but rows already yielded stay with the caller.
        /// </summary>
        public IEnumerable<PlanReport> Plan(DownReport down, Auth auth, Progress getReport)
        {
            // The running count is shared by the real-time and date-range phases, so the progress
            // value is cumulative across both.
            var count = 0;

            //实时
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                // Device 1 maps to "pc" and 2 to "mobile". Any other value, including 0, requests
                // "all". The same mapping is repeated in every request below.
                var planRCountReq = new reportCampaignNowCountRequest
                {
                    type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "all"
                };

                var totalPageR = 0;

                // The callback copies the page total out of the count response. If the call fails,
                // totalPageR stays 0 and the error branch below is taken instead of the loop.
                var dataR = Result<reportCountResponse>(auth, header => ReportClient.campaignNowCount(header, planRCountReq), data => totalPageR = data.totalPage);

                if (dataR.Status == ResultCode.SUCCESS)
                {
                    // Pages are 1-based and inclusive of the total. A total of 0 skips the loop,
                    // and the phase counts as finished with no rows.
                    for (var pageR = 1; pageR <= totalPageR; pageR++)
                    {
                        var planRReq = new reportCampaignNowRequest
                        {
                            type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "all",
                            page = pageR
                        };

                        var result = Results<reportCampaignResponse, reportCampaignInfo>(auth, header => ReportClient.campaignNow(header, planRReq), data => data.data);

                        if (result.Status == ResultCode.SUCCESS)
                        {
                            foreach (var subData in result.Datas)
                            {
                                getReport.SetValue(++count);

                                // Real-time rows are stamped with today's date, because the
                                // real-time request carries no date range of its own.
                                yield return Plan(subData, auth.AccountId, down.Device, DateTime.Now.Date);
                            }
                        }
                        else
                        {
                            // The text is set before the completion state, so a listener reacting
                            // to completion already sees the failure message.
                            getReport.SetText("拉取数据失败！");

                            getReport.SetComplete(ProgressState.出错);

                            yield break;
                        }
                    }
                }
                else
                {
                    getReport.SetText("拉取数据失败！");

                    getReport.SetComplete(ProgressState.出错);

                    yield break;
                }

                // EndDate is moved back one day so the range query below does not cover today a
                // second time. For example, start and end both today gives one real-time pass.
                // EndDate then becomes yesterday, which is earlier than StartDate, so the else
                // branch ends with success.
                down.EndDate = down.EndDate.AddDays(-1);
            }

            #region 正式数据
            // This is reached either directly, when the end date is not today, or after the
            // real-time pass. An end date before the start date skips the range query entirely.
            if (down.EndDate.Date >= down.StartDate.Date)
            {
                var planCountReq = new reportCampaignCountRequest
                {
                    startDate = down.StartDate.ToString(AppConfig.DATE_FORMAT),
                    endDate = down.EndDate.ToString(AppConfig.DATE_FORMAT),
                    type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "all"
                };

                var totalPage = 0;

                // The count and page requests use the same start date, end date and type, so the
                // page total matches the pages that are then fetched.
                var dataN = Result<reportCountResponse>(auth, header => ReportClient.campaignCount(header, planCountReq), data => totalPage = data.totalPage);

                if (dataN.Status == ResultCode.SUCCESS)
                {
                    for (var page = 1; page <= totalPage; page++)
                    {
                        var planReq = new reportCampaignRequest
                        {
                            startDate = down.StartDate.ToString(AppConfig.DATE_FORMAT),
                            endDate = down.EndDate.ToString(AppConfig.DATE_FORMAT),
                            type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "all",
                            page = page
                        };

                        var result = Results<reportCampaignResponse, reportCampaignInfo>(auth, header => ReportClient.campaign(header, planReq), data => data.data);

                        if (result.Status == ResultCode.SUCCESS)
                        {
                            foreach (var subData in result.Datas)
                            {
                                getReport.SetValue(++count);

                                // Rows from the range query are mapped without an explicit date,
                                // unlike the real-time rows above.
                                yield return Plan(subData, auth.AccountId, down.Device);
                            }
                        }
                        else
                        {
                            getReport.SetText("拉取数据失败！");

                            getReport.SetComplete(ProgressState.出错);

                            yield break;
                        }
                    }
                }
                else
                {
                    getReport.SetText("拉取数据失败！");

                    getReport.SetComplete(ProgressState.出错);

                    yield break;
                }
            }
            else
            {
                // This branch reports success because an empty remaining range is not an error,
                // for example after a today-only real-time download.
                getReport.SetText("拉取数据成功！");

                getReport.SetComplete(ProgressState.完毕);

                yield break;
            }
            #endregion

            // Success is reported here only after every page of the range query has been yielded.
            // Failure paths and the empty-range branch exit earlier through yield break.
            getReport.SetText("拉取数据成功！");

            getReport.SetComplete(ProgressState.完毕);
        }
        #endregion

        #region 拉取单元
        /// <summary>
        /// Same two-phase flow as Plan, using the unit (group) endpoints. The row mapping here
        /// receives only the device, plus the date for real-time rows, and no account id.
        /// </summary>
        public IEnumerable<GroupReport> Group(DownReport down, Auth auth, Progress getReport)
        {
            // This counter is shared by both phases, as in Plan.
            var count = 0;

            //实时
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                var groupRCountReq = new reportGroupNowCountRequest
                {
                    type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "all"
                };

                var totalPageR = 0;

                // The page total comes from the callback. A failed count call leaves it at 0 and
                // leads to the error branch.
                var dataR = Result<reportCountResponse>(auth, header => ReportClient.groupNowCount(header, groupRCountReq), data => totalPageR = data.totalPage);

                if (dataR.Status == ResultCode.SUCCESS)
                {
                    for (var pageR = 1; pageR <= totalPageR; pageR++)
                    {
                        var groupRReq = new reportGroupNowRequest
                        {
                            type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "all",
                            page = pageR
                        };

                        var result = Results<reportGroupResponse, reportGroupInfo>(auth, header => ReportClient.groupNow(header, groupRReq), data => data.data);

                        if (result.Status == ResultCode.SUCCESS)
                        {
                            foreach (var subData in result.Datas)
                            {
                                getReport.SetValue(++count);

                                // Real-time unit rows are stamped with today's date.
                                yield return Group(subData, down.Device, DateTime.Now.Date);
                            }
                        }
                        else
                        {
                            getReport.SetText("拉取数据失败！");

                            getReport.SetComplete(ProgressState.出错);

                            yield break;
                        }
                    }
                }
                else
                {
                    getReport.SetText("拉取数据失败！");

                    getReport.SetComplete(ProgressState.出错);

                    yield break;
                }

                // Excludes today from the range query that follows, because it has already been
                // fetched in real time.
                down.EndDate = down.EndDate.AddDays(-1);
            }

            #region 正式数据
            // When today was the only day requested, EndDate is now before StartDate, and the
            // method goes straight to the success branch.
            if (down.EndDate.Date >= down.StartDate.Date)
            {
                var groupCountReq = new reportGroupCountRequest
                {
                    startDate = down.StartDate.ToString(AppConfig.DATE_FORMAT),
                    endDate = down.EndDate.ToString(AppConfig.DATE_FORMAT),
                    type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "all"
                };

                var totalPage = 0;

                var dataN = Result<reportCountResponse>(auth, header => ReportClient.groupCount(header, groupCountReq), data => totalPage = data.totalPage);

                if (dataN.Status == ResultCode.SUCCESS)
                {
                    for (var page = 1; page <= totalPage; page++)
                    {
                        var groupReq = new reportGroupRequest
                        {
                            startDate = down.StartDate.ToString(AppConfig.DATE_FORMAT),
                            endDate = down.EndDate.ToString(AppConfig.DATE_FORMAT),
                            type = down.Device == 1 ? "pc" : down.Device == 2 ? "mobile" : "all",
                            page = page
                        };

                        var result = Results<reportGroupResponse, reportGroupInfo>(auth, header => ReportClient.group(header, groupReq), data => data.data);

                        if (result.Status == ResultCode.SUCCESS)
                        {
                            foreach (var subData in result.Datas)
                            {
                                getReport.SetValue(++count);

                                // Range rows are mapped without a date argument.
                                yield return Group(subData, down.Device);
                            }
                        }
                        else
                        {
                            getReport.SetText("拉取数据失败！");

                            getReport.SetComplete(ProgressState.出错);

                            yield break;
                        }
                    }
                }
                else
                {
                    getReport.SetText("拉取数据失败！");

                    getReport.SetComplete(ProgressState.出错);

                    yield break;
                }
            }
            else
            {
                // An empty remaining range still completes successfully.
                getReport.SetText("拉取数据成功！");

                getReport.SetComplete(ProgressState.完毕);

                yield break;
            }
            #endregion

            // This is reached only when every range page was fetched without error.
            getReport.SetText("拉取数据成功！");

            getReport.SetComplete(ProgressState.完毕);
        }
        #endregion
    }
}

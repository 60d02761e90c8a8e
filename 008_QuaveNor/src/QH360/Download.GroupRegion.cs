/*
 * Streams region (city/province) and hourly report rows from the QH360 report service as lazy
 * iterators, so no request is sent until the caller enumerates. Each method splits the requested
 * range into two parts. Same-day data is fetched separately, and the historical part ends the day
 * before. Each part is paged through, and every record is converted by an overload of the same
 * name. Progress goes to the supplied Progress object. A status other than zero sets an error
 * state and ends enumeration early instead of throwing.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.QH360;
using static QuaveNor.QH360.Api.ReportService;

namespace QuaveNor.QH360
{
    public partial class Download : BasicApiQH360, IDownloadBasic
    {
        /// <summary>
        /// 分地区报告
        /// </summary>
        public IEnumerable<GroupRegionReport> GroupRegionReport(Auth auth, DownReport down, Progress getReport)
        {
            // Running count shared by both passes, so the progress value keeps rising across the
            // today and historical requests rather than restarting.
            int total = 0;
            // Today's rows come from the reportCityNow endpoints, whose requests carry only a
            // device type and no dates.
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                var cityNow = new reportCityNowCountRequest()
                {
                    type = DeviceToString(down.Device)
                };
                int totalPageNow = 0;
                // The count call is used only for its page total, captured through the callback;
                // if that total is zero the loop below sends no page requests.
                var nowCountRes = Result(auth, r =>
                {
                    return reportService.reportCityNowCount(r, cityNow);
                }, p => { totalPageNow = p.totalPage; });
                if (nowCountRes.Status != 0)
                {
                    getReport.SetText("调用API出错");
                    getReport.SetComplete(ProgressState.Error);
                    yield break;
                }
                // Pages are requested from 1 through totalPageNow inclusive.
                for (int page = 1; page <= totalPageNow; page++)
                {
                    var req = new reportCityNowRequest()
                    {
                        type = DeviceToString(down.Device),
                        page = page
                    };
                    var res = Results(auth, r =>
                    {
                        return reportService.reportCityNow(r, req);
                    }, p => { return p.data; });
                    if (res.Status != 0)
                    {
                        getReport.SetText("调用API出错");
                        getReport.SetComplete(ProgressState.Error);
                        yield break;
                    }
                    foreach (var info in res.Datas)
                    {
                        getReport.SetValue(++total);
                        // Rows naming neither a city nor a province are skipped, but they have
                        // already been counted in progress, so the progress value can exceed the
                        // number of rows yielded.
                        if (info.cityName == null && info.provinceName == null) continue;
                        // Today's rows are stamped with today's date, while historical rows below
                        // pass null instead.
                        yield return GroupRegionReport(info, auth.AccountId, down.Device, DateTime.Now.Date);
                    }
                }
                // Moves the end date back so the historical pass does not fetch today again. For
                // example, a range from the 1st to the 10th, run on the 10th, becomes a historical
                // request for the 1st to the 9th. This changes down itself.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            // If the range was only today, the end date is now before the start date and this
            // block is skipped; success is still reported below.
            if (down.EndDate.Date >= down.StartDate.Date)
            {

                var count = new reportCityCountRequest()
                {
                    startDate = down.StartDate.ToString(DateFormat.YMD),
                    endDate = down.EndDate.ToString(DateFormat.YMD),
                    type = DeviceToString(down.Device)
                };
                int totalPage = 0;
                var countRes = Result(auth, r =>
                {
                    return reportService.reportCityCount(r, count);
                }, p => { totalPage = p.totalPage; });
                if (countRes.Status != 0)
                {
                    getReport.SetText("调用API出错");
                    getReport.SetComplete(ProgressState.Error);
                    yield break;
                }
                for (int page = 1; page <= totalPage; page++)
                {
                    var req = new reportCityRequest()
                    {
                        startDate = down.StartDate.ToString(DateFormat.YMD),
                        endDate = down.EndDate.ToString(DateFormat.YMD),
                        type = DeviceToString(down.Device),
                        page = page
                    };
                    var res = Results(auth, r =>
                    {
                        return reportService.reportCity(r, req);
                    }, p => { return p.data; });
                    if (res.Status != 0)
                    {
                        getReport.SetText("调用API出错");
                        getReport.SetComplete(ProgressState.Error);
                        yield break;
                    }
                    foreach (var info in res.Datas)
                    {
                        getReport.SetValue(++total);
                        // Unlike the today pass, historical rows are not filtered on empty city
                        // and province names.
                        yield return GroupRegionReport(info, auth.AccountId, down.Device, null);
                    }
                }
            }
            // Success is reported only here, after every page of both passes has been read.
            getReport.SetText("下载成功");
            getReport.SetComplete(ProgressState.Success);
            yield break;
        }
             

        /// <summary>
        /// 账户小时报告
        /// </summary>
        public IEnumerable<AccountHourReport> AccountHourReport(Auth auth, DownReport down, Progress getReport)
        {
            // Captured once, so the date check and the hour used below refer to the same moment.
            var now = DateTime.Now;
            if (down.EndDate.Date == now.Date)
            {
                down.EndDate = down.EndDate.AddDays(-1);
                // At hour 0 the same-day request is skipped, and only the historical pass, which
                // now ends yesterday, can run.
                if (now.Hour != 0)
                {
                    // Steps back one hour. For example, at 14:30 the request uses 13:30, formatted
                    // with DateFormat.YMD for startDate and DateFormat.HH for endDate.
                    now = now.AddHours(-1);
                    var reqNow = new reportHourListRequest()
                    {
                        startDate = now.ToString(DateFormat.YMD),
                        endDate = now.ToString(DateFormat.HH),
                        type = DeviceToString(down.Device),
                        groupBy = "adgroup"
                    };
                    // GetByPage calls the delegate with successive page numbers and a page size of
                    // 1000, which the delegate ignores; on error the delegate returns null rather
                    // than throwing.
                    foreach (var info in OperManager.GetByPage<reportHourListInfo>(
                        delegate (int page, int pageSize)
                        {
                            // The same request object is reused for every call, with only its page
                            // changed.
                            reqNow.page = page;
                            var resNow = Results(auth, r =>
                            {
                                return reportService.hourList(r, reqNow);
                            }, p => { return p.data; });
                            if (resNow.Status != 0)
                            {
                                getReport.SetText("调用API出错");
                                getReport.SetComplete(ProgressState.Error);
                                return null;
                            }
                            return resNow.Datas;
                        }, getReport, 1000))
                    {
                        yield return AccountHourReport(info, auth.AccountId, down.Device);
                    }
                }
            }
            // Runs when any day before today remains in the range, because the branch above has
            // already moved EndDate back when it was today.
            if (down.EndDate.Date >= down.StartDate.Date)
            {
                var req = new reportHourListRequest()
                {
                    startDate = down.StartDate.ToString(DateFormat.YMD),
                    endDate = down.EndDate.ToString(DateFormat.HH),
                    type = DeviceToString(down.Device),
                    groupBy = "adgroup"
                };
                foreach (var info in OperManager.GetByPage<reportHourListInfo>(
                    delegate (int page, int pageSize)
                    {
                        req.page = page;
                        var res = Results(auth, r =>
                        {
                            return reportService.hourList(r, req);
                        }, p => { return p.data; });
                        if (res.Status != 0)
                        {
                            getReport.SetText("调用API出错");
                            getReport.SetComplete(ProgressState.Error);
                            return null;
                        }
                        return res.Datas;
                    }, getReport, 1000))
                {
                    yield return AccountHourReport(info, auth.AccountId, down.Device);
                }
            }
        }
    }
}

/*
 * Downloads two kinds of report rows through the shared Results helper and streams them lazily
 * while updating a Progress object. Both methods are iterators, so no request is sent until the
 * caller starts enumerating. The first sends one request per calendar day and reuses a single
 * request object across days. The second sends one request for the whole date range. Both pass
 * down.Device to their converters and record a failure state when the returned status is non-zero.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.QH360;
using static QuaveNor.Baidu.Api.TongJiService;
using static QuaveNor.Baidu.Api.OcpcService;
using ICSharpCode.SharpZipLib.Zip;

namespace QuaveNor.Baidu
{
    public partial class Download : BasicApiBaidu
    {
        /// <summary>
        /// 下载奔雷报告
        /// </summary>
        /// <param name="auth">账户</param>
        /// <param name="down">条件</param>
        /// <param name="getReport">获取进度</param>
        /// <returns>数据集合</returns>
        IEnumerable<BribevikReport> getBRIBEVIKReports(Auth auth, DownReport down, Progress getReport)
        {
            // 设置请求选项
            getJimuyuDataRequest jiMuYuReq = new getJimuyuDataRequest
            {
                metrics = new List<string>()
                                {
                                    j2t7m43cT.taCbZ9Bzs,j2t7m43cT.qTv3mesSnh,j2t7m43cT.kkBTnHW3T,j2t7m43cT.fpRAHKiEp,j2t7m43cT.v4nr46mt7,j2t7m43cT.vWCOghfVv,j2t7m43cT.JzITQBV0y,j2t7m43cT.S1EeqrRDs,
                                    j2t7m43cT.KteilxaEN,j2t7m43cT.rC1L6cYJs,j2t7m43cT.Pwg2VzmiE,j2t7m43cT.vFqUsJCZi,j2t7m43cT.YfJ7ddrM1,j2t7m43cT.EB9WR0n6L,j2t7m43cT.BYsUKFFk4,j2t7m43cT.GpkIRkE74,
                                    j2t7m43cT.jKThXwWMx,j2t7m43cT.nqPj2gPCT,j2t7m43cT.ZuhtxAXxF,j2t7m43cT.nMmMTwXqA,j2t7m43cT.g6olWrWXJ,j2t7m43cT.Wp9Yp84DA,j2t7m43cT.eVuHCEuyF,j2t7m43cT.Usl1FZOXU,
                                    j2t7m43cT.FK1Wz8luQ,j2t7m43cT.l7YehZ9gI,j2t7m43cT.loZMFALc7,j2t7m43cT.ntASTppik,j2t7m43cT.vOYlPabXW,j2t7m43cT.tKBUjGLTD,j2t7m43cT.nmbdHwTBV,j2t7m43cT.c54FOQLk1,
                                    j2t7m43cT.eUoakaJOR,j2t7m43cT.ZwkuLr4JN,j2t7m43cT.CcFJibZsF,j2t7m43cT.FZF7rnPuN,j2t7m43cT.kLTJTpJDd,j2t7m43cT.HoHiSOOUM,j2t7m43cT.qngjGrTSe,j2t7m43cT.fBGMUWbJU,
                                    j2t7m43cT.Zx04v0eoB,j2t7m43cT.KfMJDEdDU,j2t7m43cT.MAUUQUAF8,j2t7m43cT.gvi60Kz8L,j2t7m43cT.RgtsOa1FS,j2t7m43cT.dYI3dxo39,j2t7m43cT.ucryeQO7Z,j2t7m43cT.aVKQqLGkD,
                                    j2t7m43cT.sZ5bzicjL
                                },
                dimensions = new List<string>()
                                {
                                    j2t7m43cT.fZ0U88nXT,j2t7m43cT.zP9GcHlow,j2t7m43cT.vy6YgvuSU,j2t7m43cT.zHksIQMJ3,j2t7m43cT.wbRHqiUyk
                                },
                gran = j2t7m43cT.qjCAr6maB,
                max_results = 5000
            };

            // 组装条件
            var items = new List<JimuyuWhereItem>();
            // 设备
            if (down.Device == 1 || down.Device == 2)
            {
                // Only Device values 1 and 2 add this extra dimension and a device filter. Any
                // other value leaves the request without a device condition.
                jiMuYuReq.dimensions.Add(j2t7m43cT.Yuwlfk37j);
                var item = new JimuyuWhereItem
                {
                    key = j2t7m43cT.HQO0OBbJ6,
                    op = j2t7m43cT.okztnMtc1
                };
                // Device 1 selects the first filter value and Device 2 selects the other.
                if (down.Device == 1)
                    item.val = new List<string>() { j2t7m43cT.gUPuQnMeC };
                else item.val = new List<string>() { j2t7m43cT.qSyF7vXd8 };
                items.Add(item);
            }

            // 计划ID选择
            items.Add(new JimuyuWhereItem { key = j2t7m43cT.ooIPAZNPt, op = j2t7m43cT.okztnMtc1, val = new List<string>() { j2t7m43cT.WhereItemValue } });
            // The where clause joins the items with one operator. It holds only the plan item when
            // there is no device filter, and two items when Device is 1 or 2.
            jiMuYuReq.where = new JimuyuWhereType { op = j2t7m43cT.cdExTvG4b, items = items };

            // 循环日期
            int iReportCount = 0;
            // The loop compares dates only, so the end day is inclusive whatever the time part.
            // For example, a start on the 3rd and an end on the 5th gives three requests. If the
            // start date is after the end date, nothing is requested and the sequence is empty.
            for (var dayTime = down.StartDate; dayTime.Date <= down.EndDate.Date; dayTime = dayTime.AddDays(1))
            {
                // Start and end are set to the same day, so each request covers exactly one day.
                // The same request object is overwritten on each pass instead of being rebuilt.
                jiMuYuReq.start_date = dayTime.ToString(j2t7m43cT.ktlsMFM2F);
                jiMuYuReq.end_date = dayTime.ToString(j2t7m43cT.ktlsMFM2F);

                // 获取奔雷接口数据
                var resultBribevik = Results<JimuyuDataType, BribevikReport>(auth,
                    (header) => { return getJimuyuData(header, jiMuYuReq); },
                    (d) => { return BribevikReport.toBribevikReportArray(d, down.Device); });

                // 请求失败
                if (resultBribevik.Status != 0)
                {
                    // A failing day ends the loop. Rows from earlier days have already been
                    // yielded to the caller, and later days are never requested.
                    getReport.SetText(jd6aI7QCeY2h.Y80UmDbY4e4);
                    getReport.SetComplete(ProgressState.Fail);
                    break;
                }

                // iReportCount is not reset for each day, so the progress value is the running row
                // count across the whole range.
                foreach (var data in resultBribevik.Datas)
                {
                    // 进度条
                    getReport.SetValue(++iReportCount);
                    yield return data;
                }
            }
        }

        /// <summary>
        /// 下载惊雷报告
        /// </summary>
        /// <param name="auth">账户</param>
        /// <param name="down">条件</param>
        /// <param name="getReport">获取进度</param>
        /// <returns>数据集合</returns>
        IEnumerable<OcpcReport> getOcpcReports(Auth auth, DownReport down, Progress getReport)
        {
            // Because this is an iterator, Run executes when enumeration begins, not when the
            // method is called.
            getReport.Run();
            // 获取惊雷接口数据
            var ocpcReq = new getPackageReportQueryRequest { startDate = down.StartDate.ToString(j2t7m43cT.ktlsMFM2F), endDate = down.EndDate.ToString(j2t7m43cT.ktlsMFM2F) };
            // A single request covers the full range from StartDate to EndDate, unlike the per-day
            // loop above.
            var resultJL = Results<getPackageReportQueryResponse, OcpcReport>(auth,
                (header) => { return OcpcApi.getOcpcPackageReportData(header, ocpcReq); },
                (data) => { return toModel(data, down.Device); });

            if (resultJL.Status == 0)
            {
                // Success is reported before any row is yielded, so progress reads complete while
                // rows are still being handed out. The value then counts up once per row.
                getReport.SetText(jd6aI7QCeY2h.Zse7ZghbHOA);
                getReport.SetComplete(ProgressState.Success);

                int iReportCount = 0;
                foreach (var data in resultJL.Datas)
                {
                    getReport.SetValue(++iReportCount);
                    yield return data;
                }
            }
            else
            {
                // On failure, no rows are yielded and the sequence ends empty.
                getReport.SetText(jd6aI7QCeY2h.Y80UmDbY4e4);
                getReport.SetComplete(ProgressState.Fail);
            }
        }
    }
}

/*
 * Downloads creative-level Toutiao report rows for one account over a date range and hands them to
 * DataManager to save, driven by a tree of Progress nodes. CreativeCSV only wires handlers. When
 * the root fires, it runs getReport, whose handler stores the lazy sequence from CreativeCSVGetter
 * in its Tag. The runGetReport2 child casts the Tag of the parent it is handed and passes it to
 * SaveData. Because CreativeCSVGetter is an iterator, no report request is sent until SaveData
 * enumerates the sequence, so fetching and saving interleave.
 */
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ReportService;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Toutiao
{
    public partial class Download : BasicApiToutiao, IDownload
    {
        #region 方案文件(计划级别)

        public DownProject CreativeCSV(Auth auth, DownReport down, Progress progress)
        {
            #region 获取报表
            Progress getReport = progress.CreateChild(Geter.Instance);
            Progress runGetReport2 = getReport.CreateChild(Geter.Instance);
            progress.OnAction += parent =>
            {
                getReport.Run();
            };

            getReport.OnAction += (p, parent) =>
            {
                // Only the iterator object is stored here and no request is made yet, so this step
                // reports Success even if every later fetch fails.
                p.Tag = CreativeCSVGetter(auth, down, p);
                return ProgressState.Success;
            };

            runGetReport2.OnAction += (p, parent) =>
            {
                // The cast relies on the parent handed in being getReport, whose Tag was set to
                // the sequence above; the bool from SaveData becomes the progress state.
                bool bl = DataManager.SaveData<IdeaTtReport>(auth, (IEnumerable<IdeaTtReport>)parent.Tag, p, DataManager.Methods.IdeaReport_AddArray);
                return bl ? ProgressState.Success : ProgressState.Error;
            };

            #endregion
            // The handlers attached above do not run here; they fire only when progress raises
            // OnAction.
            return DownProjectBuilder.Build(auth, down);
        }

        private IEnumerable<IdeaTtReport> CreativeCSVGetter(Auth auth, DownReport down, Progress getReport)
        {
            // index counts rows yielded across all windows, so the progress value is a running
            // total rather than a count per window.
            int index = 0;
            DateTime tDate = down.StartDate;
            DateTime date = down.StartDate;
            TimeSpan ts;
            #region 报表数据处理

            // The window from tDate to date is fetched once it spans 29 days. For example,
            // starting on day 1, the first request covers day 1 to day 30 and the next starts on
            // day 31, so no day is requested twice.
            while (date.Date <= down.EndDate.Date)
            {
                ts = date.Date - tDate.Date;
                if (ts.Days >= 29)
                {
                    // GetByPage fetches pages of 100 rows through this callback; each page asks
                    // for creative stats grouped by advertiser and stat date for the window from
                    // tDate to date.
                    ReturnArray<IdeaTtReport> reData = OperManager.GetByPage<IdeaTtReport>(
                        (page, pageSize) =>
                        {
                            return Results(auth, (head) =>
                            {
                                return Reports.creative_get(head, new ReportCreativeGetReq()
                                {
                                    group_by = new List<string>() 
                                    { 
                                        ReportGroup.ADVERTISER_ID.EX_ToString(),
                                        ReportGroup.STAT_DATETIME.EX_ToString()
                                    },
                                    advertiser_id = auth.AccountId,
                                    start_date = tDate.Date,
                                    end_date = date.Date,
                                    page = page,
                                    page_size = pageSize,
                                });
                            }, getada =>
                            {
                                // Each row in the response list is converted to an IdeaTtReport
                                // bound to this auth.
                                return getada.list.EX_ToList(f => f.EP_IdeaTtReport(auth)).ToArray();
                            });
                        }, 100);
                    if (reData.Status == ReturnStatus.Success)
                    {
                        var items = reData.Datas;
                        for (int i = 0; i < items.Length; i++)
                        {
                            var item = items[i];
                            getReport.SetValue(++index);

                            yield return item;
                        }
                        items = null;
                        // The next window starts on the day after the end date just fetched.
                        tDate = date.AddDays(1);
                    }
                    else
                    {
                        // A failed window ends the sequence without an exception: rows from
                        // earlier windows have already been yielded and no later window is
                        // requested.
                        yield break;
                    }
                }
                date = date.AddDays(1);
            }
            // When StartDate is not after EndDate, the loop exits with date one day past EndDate,
            // so stepping back makes it EndDate again. For example, with StartDate day 1 and
            // EndDate day 45, the loop fetches days 1 to 30 and sets tDate to day 31. It stops at
            // day 46, and this tail request covers days 31 to 45.
            date = date.AddDays(-1);
            ts = date.Date - tDate.Date;
            // A remaining span of 0 days is a single day and is fetched. If the last window already
            // ended on EndDate, or StartDate is after EndDate, ts is negative and nothing is
            // requested.
            if (ts.Days >= 0)
            {
                // Same request and page size as inside the loop, here for the last partial window.
                ReturnArray<IdeaTtReport> reData = OperManager.GetByPage<IdeaTtReport>((page, pageSize) =>
                {
                    return Results(auth, (head) =>
                    {
                        return Reports.creative_get(head, new ReportCreativeGetReq()
                        {
                            group_by = new List<string>() 
                            { 
                                ReportGroup.ADVERTISER_ID.EX_ToString(),
                                ReportGroup.STAT_DATETIME.EX_ToString()
                            },
                            advertiser_id = auth.AccountId,
                            start_date = tDate.Date,
                            end_date = date.Date,
                            page = page,
                            page_size = pageSize,
                        });
                    }, getada =>
                    {
                        return getada.list.EX_ToList(f => f.EP_IdeaTtReport(auth)).ToArray();
                    });
                }, 100);

                #region 处理流程
                if (reData.Status == ReturnStatus.Success)
                {
                    var items = reData.Datas;
                    for (int i = 0; i < items.Length; i++)
                    {
                        var item = items[i];
                        getReport.SetValue(++index);

                        yield return item;
                    }
                    items = null;
                }
                else
                {
                    yield break;
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}

/*
 * Downloads advertiser account reports by two routes and stores the rows through DataManager.
 * GetAccountReport queries the paged report API in windows of up to 30 days and saves what comes
 * back. ReportFileTask instead creates an asynchronous report task, polls it until it completes,
 * downloads the result as a CSV file and imports that file. Each step is a callback registered on
 * a Progress object. It receives its parent step and reads the value the previous step left in
 * Tag. It returns Successful or Exception, and later steps refuse to run after a failed parent.
 */
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Toutiao.Api;
using static QuaveNor.Toutiao.Api.ReportService;
using static QuaveNor.Toutiao.Api.ToolsService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace QuaveNor.Toutiao
{
    public partial class Download : BasicApiToutiao
    {
        /// <summary>
        ///  获取账户报表
        /// </summary>
        /// <param name="auth">  授权</param>
        /// <param name="down">  需要获取的内容  </param>
        /// <param name="getReport">  状态  </param>
        /// <returns></returns>
        public    Progress GetAccountReport(Auth auth, DownReport down, Progress getReport) 
        {
            // The child progress holds the steps below, so the fetch, the save and the final run
            // are reported under one entry.
            var getReportToutiaoSub = getReport.AddChild("下载报表", "报表");
            // GetAccountReportData is an iterator, so this step only stores the unstarted sequence
            // in Tag and returns Successful at once. No request is sent until the sequence is
            // enumerated.
            getReportToutiaoSub.Add((progress, parent) =>
            {
                progress.Tag = GetAccountReportData(auth, down, progress);
                return ProgressState.Successful;
            });
            getReportToutiaoSub.Add((progress, parent) =>
            {
                // The save step enumerates the sequence taken from the fetch step's Tag, so the
                // actual API calls and any paging failures happen inside SaveData. A false result
                // becomes Exception.
                return DataManager.SaveData(auth, (IEnumerable<AccountTtReport>)parent.Tag, progress, DataManager.Methods.AccountReport_AddArray)
                    ? ProgressState.Successful
                    : ProgressState.Exception;
            });
            // After the save step, the last step calls Run on the outer progress that was passed
            // in.
            getReportToutiaoSub.Add(parent => getReport.Run());
             
            return getReport;
        }

        /// <summary>
        /// 分段获取账户报表数据
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="getReport"></param>
        /// <returns></returns>
        private IEnumerable<AccountTtReport> GetAccountReportData(Auth auth, DownReport down, Progress getReport)
        {
            // The counter runs across all windows, so the progress value is the total number of
            // rows yielded so far, not the count within one window.
            int i = 0;
            DateTime tDate, date;
            // tDate marks the first day of the current window, and date is the day being scanned.
            // Both begin at the start date, including its time part, which is why comparisons use
            // .Date.
            tDate = date = down.StartDate;
            // The range is split into windows of 30 calendar days. A window is fetched once date
            // reaches 29 days past tDate. For example, a start of Jan 1 gives a first window of
            // Jan 1 to Jan 30, and the next window starts on Jan 31.
            for (; date.Date <= down.EndDate.Date; date = date.AddDays(1))
            {
                if ((date.Date - tDate.Date).Days >= 29)
                {
                    // GetByPage gets the page callback and 100, and the callback copies page and
                    // pageSize into each request. One window's request groups rows by ID and by
                    // stat time and covers tDate through date inclusive.
                    var results = OperManager.GetByPage((page, pageSize) =>
                    {
                        return Results<ReportAdvertiserGetRsp, AccountTtReport>(auth, head => reportService.advertiser_get(head, new ReportAdvertiserGetReq
                        {
                            group_by = new List<string> { "STAT_GROUP_BY_FIELD_ID", "STAT_GROUP_BY_FIELD_STAT_TIME" },
                            advertiser_id = auth.AccountId,
                            end_date = date.Date,
                            start_date = tDate.Date,
                            page = page,
                            page_size = pageSize,
                        }), data =>
                        {
                            return data.list;
                        });
                    }, 100);
                    // Status 0 means every page of the window was read. Only then are its rows
                    // handed to the consumer, one by one, while the progress value advances.
                    if (results.Status == 0)
                    {
                        foreach (var item in results.Datas)
                        {
                            getReport.SetValue(++i);
                            yield return item;
                        }
                    }
                    else
                    {
                        // A failed window ends the whole sequence. Rows from earlier windows were
                        // already yielded, so the consumer is left with a partial report and no
                        // error signal from this method.
                        yield break;
                    }
                    // The next window starts the day after this one ended, so windows never
                    // overlap or leave gaps.
                    tDate = date.AddDays(1);
                }
            }
            // The loop exits with date one day past the end date, and this step brings it back to
            // the end date. For example, for Jan 1 to Feb 10 a window fires on Jan 30 and tDate
            // becomes Jan 31. The loop stops at Feb 11, steps back to Feb 10, and the tail Jan 31
            // to Feb 10 is fetched below. If the start date is after the end date, the loop never
            // runs and the result is empty.
            date = date.AddDays(-1);
            // This fetches the tail window left after the last full window. A start date equal to
            // the end date is fetched here too, because no window fires inside the loop. A tail
            // starting after the end date is skipped, since the previous window already ended
            // on the end date.
            if ((date.Date - tDate.Date).Days >= 0)
            {
                var results = OperManager.GetByPage((page, pageSize) =>
                {
                    return Results<ReportAdvertiserGetRsp, AccountTtReport>(auth, head => reportService.advertiser_get(head, new ReportAdvertiserGetReq
                    {
                        group_by = new List<string> { "STAT_GROUP_BY_FIELD_ID", "STAT_GROUP_BY_FIELD_STAT_TIME" },
                        advertiser_id = auth.AccountId,
                        end_date = date.Date,
                        start_date = tDate.Date,
                        page = page,
                        page_size = pageSize,
                    }), data =>
                    {
                        return data.list;
                    });
                }, 100);
                if (results.Status == 0)
                {
                    foreach (var item in results.Datas)
                    {
                        getReport.SetValue(++i);
                        yield return item;
                    }
                }
                else
                {
                    yield break;
                }
                tDate = date;
            }
        }

        /// <summary>
        /// 报表文件任务的各个步骤
        /// </summary>
        private sealed partial class ReportFileTask<T, Index> where T : new() where Index : new()
        {
            /// <summary>
            ///  创建报表任务
            /// </summary>
            internal ProgressState CreateTask(Progress progress, IProgress parent)
            {
                // The task covers the whole requested date range in one request, so there is no
                // windowing. Rows are grouped by the task's gcondition and by stat time, and only
                // the listed fields are returned.
                var reportReq = new AsyncTaskCreateReq
                {
                    task_type = EJcAsyncTaskType.JC_ASYNC_TASK_TYPE_REPORT_ADVERTISER.ToString(),
                    advertiser_id = auth.AccountId,
                    task_name = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"),
                    task_params = new TaskParam
                    {
                        start_date = down.StartDate.ToString("yyyy-MM-dd"),
                        end_date = down.EndDate.ToString("yyyy-MM-dd"),
                        group_by = new List<string>
                        {
                           gcondition.ToString(),
                           EGroupCondition.STAT_GROUP_BY_FIELD_STAT_TIME.ToString(),
                        },
                        fields = new List<string>
                        {
                            "ad_id",
                            "campaign_name",
                            "convert_cnt",
                            "convert_cost",
                            "convert_rate",
                            "cpa_bid",
                            "cpm_platform",
                            "ctr",
                            "index_section",
                            "attribution_source",
                            "roi2",
                            "pay_order_amount",
                            "cpc_platform",
                            "cpp_bid",
                            "cpc",
                            "show_cnt",
                            "adcb_cost",
                            "click_cnt",
                            "stat_datetime",
                            "advertiser_name",
                            "deep_convert_cnt",
                            "deep_convert_cost",
                            "deep_convert_rate",
                            "ecpm_platform_v3",
                            "active_register_cnt_1d_click",
                            "ad_type",
                            "adv_type_new",
                            "attribution_cost",
                            "attribution_roi",
                            "cpa_actual",
                            "cpm_actual",
                            "effective_cpm",
                            "inner_section",
                            "landing_type",
                            "cash_cost_actual",
                            "ad_bid",
                            "campaign_id",
                            "adv_convert_cnt",
                            "adv_convert_rate",
                            "adv_pay_convert_cnt",
                            "adv_pay_convert_cost",
                            "advertiser_id",
                            "app_down_cnt",
                            "app_down_cost",
                            "app_down_rate",
                            "creative_material_mode",
                            "convert_attr_type",
                            "cost_type",
                            "cash_cost",
                        }
                    }
                };
                // Status 0 means the task was created. Its task_id is left in Tag, where WaitTask
                // reads it as a long.
                if (duk.Result(auth, head => toolsService.async_task_create(head, reportReq), data =>
                {
                    progress.Tag = data.task_id;
                }).Status == 0)
                {
                    getFile.SetText("创建报表成功");
                    return ProgressState.Successful;
                }
                else
                {
                    getFile.SetText("创建报表失败");
                    return ProgressState.Exception;
                }
            }

            /// <summary>
            ///  等待报表生成
            /// </summary>
            internal ProgressState WaitTask(Progress progress, IProgress parent)
            {
                // This step and the ones after it run only when the parent step succeeded, so one
                // failure stops the rest of the chain.
                if (parent == null || parent.State != ProgressState.Successful)
                {
                    return ProgressState.Exception;
                }
                // The cast requires the parent's Tag to hold a long task ID, and the same ID is
                // passed on unchanged.
                var fileId = (long)parent.Tag;
                progress.Tag = fileId;
                var isGenerated = EAnsyTaskStatus.ASYNC_TASK_STATUS_CREATED;
                int count = 0;
                // The status is polled once a second. The loop ends only when the task reports
                // COMPLETED or a status request fails; any other status keeps it waiting.
                while (isGenerated != EAnsyTaskStatus.ASYNC_TASK_STATUS_COMPLETED)
                {
                    fileStatus.SetValue(0);
                    Thread.Sleep(1000);
                    var result = duk.Result(auth, head => toolsService.async_task_get(head, new AsyncTaskGetReq
                    {
                        advertiser_id = auth.AccountId,
                        filtering = new AsyncTaskGetFilter
                        {
                            task_ids = new List<long> { fileId }
                        }
                    }), data =>
                    {
                        // The filter names a single task ID, so only the first list entry is read.
                        isGenerated = EnumHelper.Parse<EAnsyTaskStatus>(data.list[0].task_status);
                    });
                    count++;
                    if (result.Status != 0)
                    {
                        fileStatus.SetText("获取报表状态失败");
                        return ProgressState.Exception;
                    }
                    // The dots cycle from none to three as polling goes on. For example, the fifth
                    // poll gives 5 % 4 = 1 dot.
                    string dots = "";
                    for (int i = 0; i < count % 4; i++)
                    {
                        dots += ".";
                    }
                    fileStatus.SetText("报表生成中" + dots);
                }
                fileStatus.SetText("报表生成成功");
                return ProgressState.Successful;
            }

            /// <summary>
            ///  获取下载地址
            /// </summary>
            internal ProgressState GetFileUrl(Progress progress, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Successful)
                {
                    return ProgressState.Exception;
                }
                // This step requests nothing. It passes the task ID through and marks the URL
                // stage complete, so DownloadFile receives the ID directly.
                var fileId = (long)parent.Tag;
                progress.Tag = fileId;
                downFileUrl.SetText("获取下载地址成功");
                downFileUrl.SetComplete(ProgressState.Successful);
                return ProgressState.Successful;
            }

            /// <summary>
            ///  下载报表文件
            /// </summary>
            internal ProgressState DownloadFile(Progress progress, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Successful)
                {
                    return ProgressState.Exception;
                }
                var fileId = (long)parent.Tag;
                // Each task gets its own folder under the Report path. For example, task 123 with
                // gcondition X is saved as Report/123/report_X.csv.
                string filePath = Path.Combine(Config.GetPath("Report"), fileId.ToString(), "report_" + gcondition.ToString() + ".csv");
                progress.Tag = filePath;
                // The downloader gets the task ID and the account's access token, and reports its
                // progress on downReport. Its returned state both closes that progress and becomes
                // this step's result.
                ProgressState state = ReportDownloader.DownloadTaskFile(auth, fileId, duk.Convert(auth).AccessToken, downReport, filePath);
                downReport.SetComplete(state);
                return state;
            }

            /// <summary>
            ///  保存报表数据
            /// </summary>
            internal ProgressState SaveFile(Progress progress, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Successful)
                {
                    return ProgressState.Exception;
                }
                string filePath = parent.Tag.ToString();
                progress.Tag = filePath;
                // The CSV is read with a comma separator as UTF-8 and mapped into T and Index rows
                // by action and func. The rows are then saved with funcIn while saveReport tracks
                // progress.
                bool saved = DataManager.SaveData(auth, CsvFileReader.Read<T, Index>(filePath, action, func, ',', "utf-8"), saveReport, funcIn);
                // The downloaded file is queued for deletion before the save result is checked, so
                // it is removed whether or not the save succeeded.
                FileManager.AsynDeleteFile(new[] { filePath });
                if (!saved)
                {
                    return ProgressState.Exception;
                }
                return ProgressState.Successful;
            }
        }
    }
}

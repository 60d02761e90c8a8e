using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ToolsService;
using TtDownload = QuaveNor.Toutiao.Download;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// The report calls in the form that 008 Toutiao Download makes them: one page of a
    /// level's daily report for a date range, and the export of a report file (an async task of
    /// the tools API), each handing on to the calls of this service and of ToolsService.
    /// </summary>
    public partial class ReportService
    {
        /// <summary>One page of a report: Status "E0" when the platform answered code 0.</summary>
        public class ReportPage
        {
            public string Status { get; set; }
            public List<ReportRow> Report { get; set; } = new List<ReportRow>();
            public TtDownload.PageInfo PageInfo { get; set; } = new TtDownload.PageInfo();
        }

        /// <summary>A row of a report page, turned into the local report of its level by its adapter.</summary>
        public class ReportRow
        {
            public object Item { get; set; }

            public AccountTtReport ToAccountModel(long accountId, EPlatform accountType, DateTime start, DateTime end)
            {
                var m = new AdapterAccountReport((ReportAdvertiserGetItem)Item) { AccountId = accountId }.ToModel();
                m.AccountType = accountType;
                return m;
            }

            public GroupTtReport ToGroupModel(long accountId, EPlatform accountType, DateTime start, DateTime end)
            {
                var m = new AdapterGroupReport((ReportCampaignGetItem)Item) { AccountId = accountId }.ToModel();
                m.AccountType = accountType;
                return m;
            }

            public PlanTtReport ToPlanModel(long accountId, EPlatform accountType, DateTime start, DateTime end)
            {
                var m = new AdapterPlanReport((ReportAdGetItem)Item).ToModel();
                m.AccountId = accountId;
                m.AccountType = accountType;
                return m;
            }

            public IdeaTtReport ToIdeaModel(long accountId, EPlatform accountType, DateTime start, DateTime end)
            {
                var m = new AdapterIdeaReport((ReportCreativeGetItem)Item).ToModel();
                m.AccountType = accountType;
                return m;
            }

            /// <summary>A row of the region report (GetRegion), as the region report events store it.</summary>
            public QuaveNor.Toutiao.Model.RegionReport ToRegionModel(long accountId)
            {
                return new AdapterRegionReport((ReportIntegratedGetRspItem)Item) { AccountId = accountId }.ToModel();
            }
        }

        static AuthHeader Header(Auth auth) => auth.GetAuth()?.GetAuth() as AuthHeader;

        /// <summary>
        /// One page (of up to 1000 rows) of the daily report of the level that the grouping
        /// names, for the days from start to end; null when the account has no token.
        /// </summary>
        public ReportPage Get(Auth auth, EGroupCondition gcondition, DateTime start, DateTime end, int page = 1)
        {
            var header = Header(auth);
            if (header == null) return null;
            const int pageSize = 1000;
            long code; PageInfo info; IEnumerable<object> list;
            switch (gcondition)
            {
                case EGroupCondition.STAT_GROUP_BY_CAMPAIGN_ID:
                    var g = campaign_get(header, new ReportCampaignGetReq { advertiser_id = auth.AccountId, start_date = start, end_date = end, page = page, page_size = pageSize });
                    code = g.code; info = g.data?.page_info; list = g.data?.list;
                    break;
                case EGroupCondition.STAT_GROUP_BY_AD_ID:
                    var p = ad_get(header, new ReportAdGetReq { advertiser_id = auth.AccountId, start_date = start, end_date = end, page = page, page_size = pageSize });
                    code = p.code; info = p.data?.page_info; list = p.data?.list;
                    break;
                case EGroupCondition.STAT_GROUP_BY_CREATIVE_ID:
                    var c = creative_get(header, new ReportCreativeGetReq { advertiser_id = auth.AccountId, start_date = start, end_date = end, page = page, page_size = pageSize });
                    code = c.code; info = c.data?.page_info; list = c.data?.list;
                    break;
                default:
                    var a = advertiser_get(header, new ReportAdvertiserGetReq { advertiser_id = auth.AccountId, start_date = start, end_date = end, page = page, page_size = pageSize });
                    code = a.code; info = a.data?.page_info; list = a.data?.list;
                    break;
            }
            return new ReportPage
            {
                Status = "E" + code,
                Report = (list ?? Enumerable.Empty<object>()).Select(i => new ReportRow { Item = i }).ToList(),
                PageInfo = new TtDownload.PageInfo { Page = info?.page ?? page, TotalPage = info?.total_page ?? page }
            };
        }

        /// <summary>
        /// One page (of up to 1000 rows) of the region report of the level that the grouping names:
        /// the integrated report grouped by that level, the day and the area (the city, or the
        /// province for the province reports), for the days from start to end; null when the
        /// account has no token.
        /// </summary>
        public ReportPage GetRegion(Auth auth, EGroupCondition gcondition, DateTime start, DateTime end, int page = 1, string area = ETouTiao.Report.STAT_GROUP_BY.STAT_GROUP_BY_CITY_NAME)
        {
            var header = Header(auth);
            if (header == null) return null;
            var r = integrated_get(header, new ReportIntegratedGetReq
            {
                advertiser_id = auth.AccountId, start_date = start, end_date = end, page = page, page_size = 1000,
                group_by = new List<string> { gcondition.ToString(), ETouTiao.Report.STAT_GROUP_BY.STAT_GROUP_BY_FIELD_STAT_TIME, area }
            });
            return new ReportPage
            {
                Status = "E" + r.code,
                Report = (r.data?.list ?? new List<ReportIntegratedGetRspItem>()).Select(i => new ReportRow { Item = i }).ToList(),
                PageInfo = new TtDownload.PageInfo { Page = r.data?.page_info?.page ?? page, TotalPage = r.data?.page_info?.total_page ?? page }
            };
        }

        /// <summary>
        /// Starts the export of a report file of the level that the grouping names: the task's
        /// answer code, its message and the task (Value3) that Progress then asks after.
        /// </summary>
        public TtDownload.KeyValue<int, TtDownload.DownloadResult, TtDownload.StatementInfo<int>> Sync(int type, Auth auth, EGroupCondition gcondition, string startDay, string endDay, string[] fields)
        {
            var r = new ToolsService().async_task_create(Header(auth), new AsyncTaskCreateReq
            {
                advertiser_id = auth.AccountId,
                task_name = gcondition + "_" + startDay + "_" + endDay,
                task_type = "REPORT",
                task_params = new TaskParam { start_date = startDay, end_date = endDay, group_by = new List<string> { gcondition.ToString() }, fields = fields?.ToList() }
            });
            return new TtDownload.KeyValue<int, TtDownload.DownloadResult, TtDownload.StatementInfo<int>>
            {
                Value1 = (int)r.code,
                Value2 = new TtDownload.DownloadResult { Content = r.message },
                Value3 = new TtDownload.StatementInfo<int> { TaskId = r.data?.task_id ?? 0, Result = type }
            };
        }

        /// <summary>The state of the export task (Value3.Result: its id and status).</summary>
        public TtDownload.KeyValue<int, TtDownload.DownloadResult, TtDownload.StatementInfo<TtDownload.ProgressResult>> Progress(Auth auth, TtDownload.StatementInfo<int> task)
        {
            var r = new ToolsService().async_task_get(Header(auth), new AsyncTaskGetReq { advertiser_id = auth.AccountId, filtering = new AsyncTaskGetFilter { task_ids = new List<long> { task.TaskId } } });
            var item = r.data?.list?.FirstOrDefault(i => i.task_id == task.TaskId);
            return new TtDownload.KeyValue<int, TtDownload.DownloadResult, TtDownload.StatementInfo<TtDownload.ProgressResult>>
            {
                Value1 = (int)r.code,
                Value2 = new TtDownload.DownloadResult { Content = r.message },
                Value3 = new TtDownload.StatementInfo<TtDownload.ProgressResult> { TaskId = task.TaskId, Result = new TtDownload.ProgressResult { TaskId = task.TaskId, Status = item?.task_status } }
            };
        }

        /// <summary>
        /// The file of a finished export task: status 2 with the address of its download, else
        /// status 0 and no address.
        /// </summary>
        public KeyValuePair<long, List<TtDownload.DownSource>> GetDownUrl(Auth auth, TtDownload.ProgressResult result)
        {
            bool done = result != null && result.Status == "ASYNC_TASK_STATUS_COMPLETED";
            var source = new TtDownload.DownSource
            {
                status = done ? 2 : 0,
                url = done ? apiUrlTools + "/async_task/download/?advertiser_id=" + auth.AccountId + "&task_id=" + result.TaskId : null
            };
            return new KeyValuePair<long, List<TtDownload.DownSource>>(result?.TaskId ?? 0, new List<TtDownload.DownSource> { source });
        }

        /// <summary>Downloads the file at the address into the download folder and gives its path.</summary>
        public string Download(string url)
        {
            var path = QuaveNor.Config.GetDownFilePath("toutiao_report_" + Guid.NewGuid().ToString("N") + ".csv");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var client = new WebClient()) client.DownloadFile(url, path);
            return path;
        }
    }
}

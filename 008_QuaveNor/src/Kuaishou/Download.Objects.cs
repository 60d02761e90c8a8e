using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Kuaishou.API;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou
{
    using ReportService = QuaveNor.Kuaishou.API.ReportService;
    using static QuaveNor.Kuaishou.API.ReportService;

    /// <summary>
    /// A report row handed on to Download.AddReport (a row of another type is handed on as null).
    /// </summary>
    public interface ObjectIndex
    {
    }

    /// <summary>
    /// The steps of the full account download and the report helpers that Download.cs calls, written
    /// from their callers on the built Kuaishou services (each lists a page at a time and saves
    /// through DataManager.Methods, as Download.Media's image and video steps do). The plan, white-list
    /// and targeting lists save only for an auth whose DataType is not 0, so those steps list with
    /// the download's own auth (Auth.GetAuthShort), not the static forms' fresh one.
    /// </summary>
    public partial class Download
    {
        #region // 全部下载的步骤

        /// <summary>
        /// Clears the account's local plans, groups and creatives, as the sibling downloads do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DelLocalData(Auth auth, Progress task)
        {
            if (DataManager.Methods.GroupInfo_Delete(auth, new GroupDelete()) < 0
                || DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete()) < 0
                || DataManager.Methods.IdeaInfo_Delete(auth, new IdeaDelete()) < 0)
                return StepState(task, "删除本地数据", EStatus.Fail);
            return StepState(task, "删除本地数据", EStatus.Success);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadAccount(Auth auth, Progress task)
        {
            return StepState(task, "账户信息", Account.Info(auth.AccountId).Status);
        }

        /// <summary>
        /// The account's plans, then their groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadAdGroup(Auth auth, Progress task)
        {
            var plans = OperManager.GetByPage<PlanKsInfo>((page, pageSize) => new Plan().List(auth, new PlanksList { Page = page, PageSize = pageSize }), 200);
            if (plans.Status != EStatus.Success)
                return StepState(task, "推广组", plans.Status);
            return StepState(task, "推广组", OperManager.GetByPage<GroupKsInfo>((page, pageSize) => Group.List(auth.AccountId, new GroupKsList { Page = page, PageSize = pageSize }), 200).Status);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadCreative(Auth auth, Progress task)
        {
            return StepState(task, "创意", OperManager.GetByPage<IdeaKsInfo>((page, pageSize) => Idea.List(auth.AccountId, new IdeaKsList { Page = page, PageSize = pageSize }), 200).Status);
        }

        /// <summary>
        /// The programmatic creatives (the creative groups).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadCreativeIdJoinStat(Auth auth, Progress task)
        {
            return StepState(task, "创意组", OperManager.GetByPage<ProgramIdeaKsInfo>((page, pageSize) => Idea.List(auth.AccountId, new ProgramIdeaKsList { Page = page, PageSize = pageSize }), 200).Status);
        }

        /// <summary>
        /// The creation data: creative categories and creative word packs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadCreateTemplate(Auth auth, Progress task)
        {
            var categories = Idea.ListCreativeCategory(auth.AccountId);
            if (categories.Status != EStatus.Success)
                return StepState(task, "创建信息", categories.Status);
            return StepState(task, "创建信息", Tool.ListCreativeWord(auth.AccountId).Status);
        }

        /// <summary>
        /// The account's white list (the users' rights on the account).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadUserInfo(Auth auth, Progress task)
        {
            return StepState(task, "账户用户信息", new Account().ListWhiteList(auth).Status);
        }

        /// <summary>
        /// Today's programmatic creative report, saved as the AdvIdea report step saves it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadOpenGranularity(Auth auth, Progress task)
        {
            var datas = OperManager.GetByPage<AdvIdeaKsReport>((page, pageSize) => DownloadReport<AdvIdeaKsReport>.AdvIdeaReport(auth, DateTime.Today, DateTime.Today, page, pageSize).Item2.ToArray(), task, 2000).ToArray();
            base.AddKsAdvIdeaReport(auth, datas.ToList());
            return StepState(task, "原创曝光报表", EStatus.Success);
        }

        /// <summary>
        /// The landing pages the creatives promote.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadProductMaterial(Auth auth, Progress task)
        {
            return StepState(task, "推广素材", OperManager.GetByPage<Model.PageInfo>((page, pageSize) => Lp.ListPage(auth.AccountId, page, pageSize), 200).Status);
        }

        /// <summary>
        /// The conversion targets of each kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadTransferConfig(Auth auth, Progress task)
        {
            foreach (var ctType in new[] { EConvTargetType.JSClothCode, EConvTargetType.XPath, EConvTargetType.AppSDK, EConvTargetType.AppAPI })
            {
                var ret = OperManager.GetByPage<Model.ConvInfo>((page, pageSize) => Tool.ListConvInfo(auth.AccountId, ctType, page, pageSize), 200);
                if (ret.Status != EStatus.Success)
                    return StepState(task, "转化目标", ret.Status);
            }
            return StepState(task, "转化目标", EStatus.Success);
        }

        /// <summary>
        /// The account's saved targetings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadTargetStat(Auth auth, Progress task)
        {
            return StepState(task, "行业属性", OperManager.GetByPage<Model.TargetInfo>((page, pageSize) => new Target().onList(auth, page, pageSize), 200).Status);
        }

        // Steps of data the Kuaishou API has no call for (no keywords, custom spaces, split stats,
        // filter words, negative creatives or diagnosis): they fetch nothing and let the others run.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadKeyword(Auth auth, Progress task) => NoApi(task);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadCustomSpace(Auth auth, Progress task) => NoApi(task);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadSplitStat(Auth auth, Progress task) => NoApi(task);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadFiltr(Auth auth, Progress task) => NoApi(task);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadNegativeCreative(Auth auth, Progress task) => NoApi(task);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadAccountDiagnosisLevel(Auth auth, Progress task) => NoApi(task);

        private static ProgressState NoApi(Progress task)
        {
            task.SetText("快手无此数据。");
            return ProgressState.Success;
        }

        private static ProgressState StepState(Progress task, string name, EStatus status)
        {
            if (status == EStatus.Success)
            {
                task.SetText("下载" + name + "完成。");
                return ProgressState.Success;
            }
            task.SetText("进度：下载" + name + "失败。");
            return ProgressState.Fail;
        }

        #endregion

        #region // 报表

        private void SetLog(string text)
        {
            SettingBase.Logger.Info(text);
        }

        /// <summary>
        /// Logs how many of the page's rows came as report indexes (rows of other types are null).
        /// </summary>
        private void AddReport<T>(List<ObjectIndex> rows)
        {
            SetLog(string.Format(@"{0}：{1}/{2}", typeof(T).Name, rows.Count(v => v != null), rows.Count));
        }

        /// <summary>
        /// A report file (a start more than six days back): an asynchronous report task (the
        /// level is its view type), polled until done, its zipped file read by the index (action)
        /// and the row factory (func), the rows stored through funcIn.
        /// </summary>
        private void DownloadReportFile<TReport, TIndex>(Auth auth, int reportType, int level, DownReport down, ProgressGroup progressGroup, Action<string, int, TIndex> action, Func<int, string[], TIndex, TReport> func, Func<Auth, TReport[], int> funcIn) where TReport : class, new() where TIndex : new()
        {
            var getFile = new Progress("下载报表文件");
            progressGroup.SetChild(getFile);
            progressGroup.SetStartRunFunction((f, b) => { getFile.Run(false); });
            getFile.StartRunFunction = (f, b) =>
            {
                var tasks = new AsyncTaskService();
                long taskId = 0;
                var ret = Result<AsyncTaskService.createAsyncTaskResponse>(auth, h => tasks.create(h, new AsyncTaskService.createAsyncTaskRequest
                {
                    advertiser_id = auth.AccountId,
                    task_name = Guid.NewGuid().ToString("N"),
                    task_params = new AsyncTaskService.taskParams { start_date = down.StartDate.ToString(DateTimeToString.SemiSimple), end_date = down.EndDate.ToString(DateTimeToString.SemiSimple), view_type = level },
                }), d => taskId = d.task_id);
                var ready = false;
                while (ret != null && ret.Status == EStatus.Success && taskId > 0 && !ready)
                {
                    Thread.Sleep(1000);
                    ret = Result<AsyncTaskService.asyncTaskListResponse>(auth, h => tasks.List(h, new AsyncTaskService.asyncTaskListRequest { advertiser_id = auth.AccountId, task_ids = new[] { taskId } }), d => ready = d.details != null && d.details.Length > 0 && d.details[0].task_status == 2);
                }
                if (!ready)
                    return StepState(f, "报表文件", EStatus.Fail);
                var file = Path.Combine(Path.GetTempPath(), taskId + "_" + reportType + "Report.zip");
                var request = WebRequest.Create(tasks.BuildUrl("/openapi/v1/pro_plan/report/async_task/download", "", "", Resources.StringTable.oQey7Zlmf4(1620)) + "?advertiser_id=" + auth.AccountId + "&task_id=" + taskId);
                request.Headers.Add(Config.accessToken, Convert(auth).accessToken);
                using (var response = request.GetResponse())
                using (var stream = System.IO.File.Create(file))
                    response.GetResponseStream().CopyTo(stream);
                var rows = new List<TReport>();
                using (var zip = ZipFile.OpenRead(file))
                {
                    foreach (var entry in zip.Entries)
                    {
                        var csv = Path.Combine(Path.GetTempPath(), taskId + "_" + entry.Name);
                        entry.ExtractToFile(csv, true);
                        rows.AddRange(IO.CsvFileReader.ReadCsv(csv, action, func, ',', "UTF-8"));
                        System.IO.File.Delete(csv);
                    }
                }
                System.IO.File.Delete(file);
                funcIn(auth, rows.ToArray());
                return StepState(f, "报表文件", EStatus.Success);
            };
        }

        /// <summary>
        /// One page of a live report (ReportService), made into report rows by the report adapters:
        /// Item1 the page count, Item2 the page's rows.
        /// </summary>
        internal static class DownloadReport<T>
        {
            static readonly ReportService service = new ReportService();

            public static Tuple<int, List<T>> AccountReport(Auth auth, DateTime start, DateTime end, int page, int pageSize)
            {
                return _download.ReportPage(auth, pageSize, h => service.accountReport(h, Request(new accountReportRequest(), auth, start, end, page, pageSize)), (accountReportResponse r) => r.total_count, r => r.details, i => (T)(object)new AdapterAccountReport(i) { AccountId = auth.AccountId }.ToModel());
            }

            public static Tuple<int, List<T>> PlanReport(Auth auth, DateTime start, DateTime end, int page, int pageSize)
            {
                return _download.ReportPage(auth, pageSize, h => service.campaignReport(h, Request(new campaignReportRequest(), auth, start, end, page, pageSize)), (campaignReportResponse r) => r.total_count, r => r.details, i => (T)(object)new AdapterPlanReport(i) { AccountId = auth.AccountId }.ToModel());
            }

            public static Tuple<int, List<T>> GroupReport(Auth auth, DateTime start, DateTime end, int page, int pageSize)
            {
                return _download.ReportPage(auth, pageSize, h => service.unitReport(h, Request(new unitReportRequest(), auth, start, end, page, pageSize)), (unitReportResponse r) => r.total_count, r => r.details, i => (T)(object)new AdapterGroupReport(i) { AccountId = auth.AccountId }.ToModel());
            }

            public static Tuple<int, List<T>> IdeaReport(Auth auth, DateTime start, DateTime end, int page, int pageSize)
            {
                return _download.ReportPage(auth, pageSize, h => service.creativeReport(h, Request(new creativeReportRequest(), auth, start, end, page, pageSize)), (creativeReportResponse r) => r.total_count, r => r.details, i => (T)(object)new AdapterIdeaReport(i).ToModel());
            }

            public static Tuple<int, List<T>> AdvIdeaReport(Auth auth, DateTime start, DateTime end, int page, int pageSize)
            {
                return _download.ReportPage(auth, pageSize, h => service.programCreativeReport(h, Request(new creativeReportRequest(), auth, start, end, page, pageSize)), (programCreativeReportResponse r) => r.total_count, r => r.details, i => (T)(object)new AdapterAdvIdeaReport(i).ToModel());
            }

            static TRequest Request<TRequest>(TRequest request, Auth auth, DateTime start, DateTime end, int page, int pageSize) where TRequest : accountReportRequest
            {
                request.advertiser_id = auth.AccountId;
                request.start_date = start.ToString(DateTimeToString.SemiSimple);
                request.end_date = end.ToString(DateTimeToString.SemiSimple);
                request.page = page;
                request.page_size = pageSize;
                return request;
            }
        }

        private Tuple<int, List<T>> ReportPage<TResponse, TInfo, T>(Auth auth, int pageSize, Func<AuthHeader, Result<TResponse>> api, Func<TResponse, int> total, Func<TResponse, TInfo[]> details, Func<TInfo, T> toModel) where TResponse : class, new()
        {
            var count = 0;
            var rows = new List<T>();
            Result(auth, api, data =>
            {
                if (data == null || details(data) == null) return;
                count = (total(data) + pageSize - 1) / pageSize;
                rows.AddRange(details(data).Select(toModel));
            });
            return Tuple.Create(count, rows);
        }

        #endregion
    }
}

/*
 * Downloads each kind of report for one account over a date range and device, and stores it. Every
 * public getter first deletes the stored rows of its report type for that range. It then sets the
 * progress total to the number of days and runs progress steps. Most getters add a download step
 * that keeps the records in its Tag, then a save step that reads them back from parent.Tag and
 * passes them to DataManager.SaveData. GetAccount and GetPlan instead feed a lazily built sequence
 * straight into one save step, and each getter returns 1.
 */
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;
using QuaveNor.QH360.Api;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaveNor.QH360
{
    /// <summary>
    /// 360下载
    /// </summary>
    public partial class Download : BasicApiQH360, IDown
    {
        /// <summary>
        /// Clears the stored idea rows for the range and device before anything is fetched, so the
        /// insert that follows does not add a second copy of those days.
        /// </summary>
        public async Task<int> GetIdeaReport(Auth auth, DownReport down, Progress getReport)
        {
            AccountDataManager.DeleteByDate<IdeaReport>(auth, down.StartDate, down.EndDate, down.Device);
            // The total is the number of days in the range, counting both ends: a start and an end
            // two whole days apart give 2.0 + 1 = 3, and a fractional span such as 1.5 days
            // truncates from 2.5 to 2.
            getReport.SetCount((int)((down.EndDate - down.StartDate).TotalDays + 1.0));
            // The delegate reports Success whatever downloadIdeaReport returns. The records reach
            // the save step only through progress.Tag, and Monitor.DoNoting is passed as this
            // step's callback.
            Progress downloadStep = await getReport.NewStep(null, null, (progress, parent) =>
            {
                progress.Tag = downloadIdeaReport(auth, down, progress);
                return ProgressState.Success;
            }, Monitor.DoNoting, 100);
            (await getReport.NewStep(null, null, (progress, parent) =>
            {
                // Casts parent.Tag to the idea sequence. The step state follows the SaveData
                // result: Success on true, Failed on false.
                return DataManager.SaveData(auth, (IEnumerable<IdeaReport>)parent.Tag, progress, DataManager.Methods.IdeaReport_AddArray) ? ProgressState.Success : ProgressState.Failed;
            }, delegate
            {
                // The callback handed to the save step runs getReport; the step itself starts with
                // the Run call on the awaited result.
                getReport.Run();
            }, 100)).Run();
            return 1;
        }

        /// <summary>
        /// Follows the same sequence as GetIdeaReport, using the keyword report rows, download
        /// method and insert method.
        /// </summary>
        public async Task<int> GetKeyword(Auth auth, DownReport down, Progress getReport)
        {
            AccountDataManager.DeleteByDate<KeywordReport>(auth, down.StartDate, down.EndDate, down.Device);
            getReport.SetCount((int)((down.EndDate - down.StartDate).TotalDays + 1.0));
            Progress downloadStep = await getReport.NewStep(null, null, (progress, parent) =>
            {
                progress.Tag = downloadKeywordReport(auth, down, progress);
                return ProgressState.Success;
            }, Monitor.DoNoting, 100);
            (await getReport.NewStep(null, null, (progress, parent) =>
            {
                return DataManager.SaveData(auth, (IEnumerable<KeywordReport>)parent.Tag, progress, DataManager.Methods.KeywordReport_AddArray) ? ProgressState.Success : ProgressState.Failed;
            }, delegate
            {
                getReport.Run();
            }, 100)).Run();
            return 1;
        }

        public async Task<int> GetSearchword(Auth auth, DownReport down, Progress getReport)
        {
            AccountDataManager.DeleteByDate<SearchwordReport>(auth, down.StartDate, down.EndDate, down.Device);
            getReport.SetCount((int)((down.EndDate - down.StartDate).TotalDays + 1.0));
            Progress downloadStep = await getReport.NewStep(null, null, (progress, parent) =>
            {
                progress.Tag = downloadSearchwordReport(auth, down, progress);
                return ProgressState.Success;
            }, Monitor.DoNoting, 100);
            (await getReport.NewStep(null, null, (progress, parent) =>
            {
                // SaveData runs before the parent state is checked, so records are written even
                // when the step then reports the parent's state. A non-Success parent state takes
                // priority over the save result, and Failed comes only when the parent succeeded
                // but saving did not.
                bool saved = DataManager.SaveData(auth, (IEnumerable<SearchwordReport>)parent.Tag, progress, DataManager.Methods.SearchwordReport_AddArray);
                if (parent != null && parent.State != ProgressState.Success)
                {
                    return parent.State;
                }

                if (!saved)
                {
                    return ProgressState.Failed;
                }

                return ProgressState.Success;
            }, delegate
            {
                getReport.Run();
            }, 100)).Run();
            return 1;
        }

        public async Task<int> GetRegion(Auth auth, DownReport down, Progress getReport)
        {
            // Follows the same sequence as GetIdeaReport, using the group region rows and insert
            // method.
            AccountDataManager.DeleteByDate<GroupRegionReport>(auth, down.StartDate, down.EndDate, down.Device);
            getReport.SetCount((int)((down.EndDate - down.StartDate).TotalDays + 1.0));
            Progress downloadStep = await getReport.NewStep(null, null, (progress, parent) =>
            {
                progress.Tag = downloadRegionReport(auth, down, progress);
                return ProgressState.Success;
            }, Monitor.DoNoting, 100);
            (await getReport.NewStep(null, null, (progress, parent) =>
            {
                return DataManager.SaveData(auth, (IEnumerable<GroupRegionReport>)parent.Tag, progress, DataManager.Methods.GroupRegionReport_AddArray) ? ProgressState.Success : ProgressState.Failed;
            }, delegate
            {
                getReport.Run();
            }, 100)).Run();
            return 1;
        }

        /// <summary>
        /// As an iterator, this does nothing until the consumer starts enumerating, including the
        /// date adjustment and the API call. Progress values advance as each record is pulled.
        /// </summary>
        private IEnumerable<AccountReport> GetAccountReports(Auth auth, DownReport down, Progress getReport)
        {
            // When the range ends today, the end moves back one day, so today is not requested.
            // This changes the caller's DownReport after GetAccount has already deleted and
            // counted with the original end.
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                down.EndDate = down.EndDate.AddDays(-1.0);
            }

            int count = 0;
            Api.ReportService.reportAccountDailyRequest req = new Api.ReportService.reportAccountDailyRequest();
            req.startDate = down.StartDate.ToString("yyyy-MM-dd");
            req.endDate = down.EndDate.ToString("yyyy-MM-dd");
            // Device 1 maps to "pc", 2 to "wap", and any other value, zero included, to "all".
            req.type = ((down.Device == 1) ? "pc" : ((down.Device == 2) ? "wap" : "all"));
            // Results calls accountDaily with the auth header and takes the dailys array out of
            // the response.
            ReturnArray<Api.ReportService.reportAccountDailyInfo> dailys = Results(auth, (AuthHeader header) => reportService.accountDaily(header, req), (Api.ReportService.reportAccountDailyResponse data) => data.dailys);
            // Status 0 counts as success. Any other status sets Failed and yields no records.
            if ((int)dailys.Status == 0)
            {
                getReport.SetText("数据下载成功 进行后续处理....");
                foreach (Api.ReportService.reportAccountDailyInfo daily in dailys.Datas)
                {
                    // The value counts yielded records, while GetAccount set the total from the
                    // number of days.
                    getReport.SetValue(++count);
                    yield return ToAccountReport(daily, auth.AccountId, down.Device);
                }

                // This is reached only if the consumer enumerates to the end. Stopping early
                // leaves the step without this Success.
                getReport.SetComplete(ProgressState.Success);
            }
            else
            {
                getReport.SetText("数据下载失败");
                getReport.SetComplete(ProgressState.Failed);
            }
        }

        public async Task<int> GetAccount(Auth auth, DownReport down, Progress getReport)
        {
            // Unlike the two-step getters, a single step both fetches and saves, because the
            // records are produced lazily while SaveData consumes them.
            AccountDataManager.DeleteByDate<AccountReport>(auth, down.StartDate, down.EndDate, down.Device);
            getReport.SetCount((int)((down.EndDate - down.StartDate).TotalDays + 1.0));
            (await getReport.NewStep(null, null, (progress, parent) => DataManager.SaveData(auth, this.GetAccountReports(auth, down, progress), progress, DataManager.Methods.AccountReport_AddArray) ? ProgressState.Success : ProgressState.Failed, delegate
            {
                getReport.Run();
            }, 100)).Run();
            return 1;
        }

        public async Task<int> GetHour(Auth auth, DownReport down, Progress getReport)
        {
            // Hour data spans two tables, so both are cleared before either download starts.
            AccountDataManager.DeleteByDate<AccountHourReport>(auth, down.StartDate, down.EndDate, down.Device);
            AccountDataManager.DeleteByDate<PlanHourReport>(auth, down.StartDate, down.EndDate, down.Device);
            getReport.SetCount((int)((down.EndDate - down.StartDate).TotalDays + 1.0));
            Progress downloadStep = await getReport.NewStep(null, null, (progress, parent) =>
            {
                progress.Tag = downloadAccountHourReport(auth, down, progress);
                return ProgressState.Success;
            }, Monitor.DoNoting, 100);
            (await getReport.NewStep(null, null, (progress, parent) =>
            {
                return DataManager.SaveData(auth, (IEnumerable<AccountHourReport>)parent.Tag, progress, DataManager.Methods.AccountHourReport_AddArray) ? ProgressState.Success : ProgressState.Failed;
            }, delegate
            {
                getReport.Run();
            }, 100)).Run();
            // The plan hour pair is created only after the account hour save step has been started
            // with Run. Both pairs write to the same getReport.
            Progress downloadStep2 = await getReport.NewStep(null, null, (progress, parent) =>
            {
                progress.Tag = downloadPlanHourReport(auth, down, progress);
                return ProgressState.Success;
            }, Monitor.DoNoting, 100);
            (await getReport.NewStep(null, null, (progress, parent) =>
            {
                return DataManager.SaveData(auth, (IEnumerable<PlanHourReport>)parent.Tag, progress, DataManager.Methods.PlanHourReport_AddArray) ? ProgressState.Success : ProgressState.Failed;
            }, delegate
            {
                getReport.Run();
            }, 100)).Run();
            return 1;
        }

        public async Task<int> GetPlan(Auth auth, DownReport down, Progress getReport)
        {
            // Uses GetAccount's single-step shape, with GetPlanReports as the lazily consumed
            // source.
            AccountDataManager.DeleteByDate<PlanReport>(auth, down.StartDate, down.EndDate, down.Device);
            getReport.SetCount((int)((down.EndDate - down.StartDate).TotalDays + 1.0));
            (await getReport.NewStep(null, null, (progress, parent) => DataManager.SaveData(auth, this.GetPlanReports(auth, down, progress), progress, DataManager.Methods.PlanReport_AddArray) ? ProgressState.Success : ProgressState.Failed, delegate
            {
                getReport.Run();
            }, 100)).Run();
            return 1;
        }
    }
}

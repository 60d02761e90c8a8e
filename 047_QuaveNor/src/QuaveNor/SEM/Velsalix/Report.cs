/*
 * Fetches an account report for the Velsalix platform in three steps: it creates a report task,
 * polls the task until it completes, then downloads the resulting CSV file. The public Account
 * method passes fixed report type and detail level values to the private AccountReport method,
 * which does all the work. The downloaded rows become AccountReport records tagged with the
 * caller's account id and device. The temporary download folder is removed before the rows are
 * returned.
 */
using Prilarix.Common;
using QuaveNor.SEM.Velsalix.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;
using QuaveNor.Model;

namespace QuaveNor.SEM.Velsalix
{
    /// <summary>
    /// 报表和数据统计
    /// </summary>
    public class Report : BasicApi, IReport
    {
        #region 账户报表下载

        /// <summary>
        /// 获取账户报表
        /// </summary>
        /// <param name="auth">授权返回值</param>
        /// <param name="post">请求条件</param>
        /// <returns>接口返回值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<AccountReport> Account(Auth auth, DownReport post) => AccountReport(auth, 2, 2, post);

        /// <summary>
        /// 获取账户报表
        /// </summary>
        /// <param name="auth">授权返回值</param>
        /// <param name="reportType">报告类型</param>
        /// <param name="levelOfDetails">报告层级</param>
        /// <param name="post">请求条件</param>
        /// <returns>接口返回值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ReturnArray<AccountReport> AccountReport(Auth auth, int reportType, int levelOfDetails, DownReport post)
        {
            // An account with no usable Velsalix authorization fails with AuthTokenFail before any
            // request is sent, so no report task gets created.
            if (!auth.TryAuthVelsalix(out var authData))
                return new ReturnArray<AccountReport>() { Status = EStatus.Failed, Code = Fail.AuthTokenFail.Code, Message = Fail.AuthTokenFail.Message };
            try
            {
                #region 获取下载文件ID
                // Both dates are sent as yyyy-MM-dd text. The default metric list asks for cost,
                // clicks and impressions, which are the CSV columns read back later.
                var model = new QuaveNor.Ali.SEM.Report.GetReport.Model()
                {
                    startDate = post.StartDate.ToString("yyyy-MM-dd"),
                    endDate = post.EndDate.ToString("yyyy-MM-dd"),
                    idOnly = false,
                    reportType = reportType,
                    levelOfDetails = levelOfDetails,
                    statRange = 2,
                    unitOfTime = 5,
                    performanceData = new string[] { "cost", "click", "impression" },
                };
                // Only report type 14 asks for a fourth performance field on top of the three
                // defaults.
                if (reportType == 14)
                    model.performanceData = new string[] { "cost", "click", "impression", "EXTRA_PERFORMANCE_FIELD" };
                // A failed task creation is returned as-is, converted to the array result type, so
                // the caller sees the service's own code and message.
                var rt = (Return<QuaveNor.Ali.SEM.Report.GetReport.Data>)QuaveNor.Ali.SEM.Report.GetReport.Post(authData, model);
                if (rt.Status != EStatus.Success)
                    return rt.ToReturnArray<AccountReport>();
                // The task id is used for three things: the status calls, the download request,
                // and the name of the local folder.
                long fileId = rt.Data.taskId;
                #endregion

                #region 等待生成下载报表
                var state = string.Empty;
                // This loop keeps polling until the task reports COMPLETED. It has no attempt
                // limit or timeout. The only ways out are completion, a failed or cancelled task, a
                // failed status call, or an exception.
                while (state != "COMPLETED")
                {
                    // The pause comes before every status call, including the first, so each check
                    // waits at least 200 ms.
                    Thread.Sleep(200);
                    var rt2 = (Return<QuaveNor.Ali.SEM.Task.GetTaskState.Data>)QuaveNor.Ali.SEM.Task.GetTaskState.Post(authData, new QuaveNor.Ali.SEM.Task.GetTaskState.Model()
                    {
                        taskId = fileId
                    });
                    if (rt2.Status != EStatus.Success)
                        return rt2.ToReturnArray<AccountReport>();
                    state = rt2.Data.status;
                    // These three end states are matched without regard to case and all map to the
                    // generic WebException failure.
                    if (string.Equals(state, "FAILED", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(state, "CANCELLED", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(state, "CANCELED", StringComparison.OrdinalIgnoreCase))
                        return new ReturnArray<AccountReport>() { Status = EStatus.Failed, Code = Fail.WebException.Code, Message = Fail.WebException.Message };
                }
                #endregion

                #region 下载报表

                // Each task gets its own folder under the configured download path, and the file
                // name includes the report type.
                string path = Path.Combine(Config.GetDownFilePath("神马"), fileId.ToString());
                // Any download result other than ProgressState.Success is reported as
                // WebException, with no detail from the download.
                if (QuaveNor.Ali.SEM.File.Download.DownFile(new Progress("下载文件", null), authData, new QuaveNor.Ali.SEM.File.Download.Model() { fileId = fileId },
                    Path.Combine(path, $"report{reportType}.csv")) != ProgressState.Success)
                {
                    return new ReturnArray<AccountReport>() { Status = EStatus.Failed, Code = Fail.WebException.Code, Message = Fail.WebException.Message };
                }
                #endregion

                #region 读取下载页面

                var rows = new List<AccountReport>();
                // CsvManager.Read applies the lambda to each CSV row, looking up cells by their
                // Chinese column headers.
                foreach (var row in CsvManager.Read<AccountReport>(Path.Combine(path, $"report{reportType}.csv"), csvRow =>
                {
                    _ = (string)csvRow["备注"];
                    var date = (string)csvRow["日期"];
                    var impressions = (string)csvRow["展现量"];
                    var clicks = (string)csvRow["点击量"];
                    var cost = (string)csvRow["消费"];
                    return new AccountReport()
                    {
                        AccountId = auth.AccountId,
                        Plat = (int)EPlatform.Velsalix,
                        Device = post.Device,
                        Date = MyConvert.ToDateTime(date),
                        Display = MyConvert.ToInt(impressions, 0),
                        Click = MyConvert.ToInt(clicks, 0),
                        Cost = MyConvert.ToDouble(cost, 0),
                    };
                }))
                    rows.Add(row);
                #endregion

                #region 删除下载文件夹并返回
                // The folder is deleted recursively only on this success path, after every row has
                // been read into memory.
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                // A CSV with no data rows still succeeds, returning an empty Datas array.
                return new ReturnArray<AccountReport>() { Status = EStatus.Success, Datas = rows.ToArray() };
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception in the steps above is logged and returned as SystemFail, with the
                // same code and message repeated in a single-entry Fails array.
                Logger.Error("神马账户报表", ex);
                return new ReturnArray<AccountReport>() { Status = EStatus.Failed, Code = Fail.SystemFail.Code, Message = Fail.SystemFail.Message, Fails = new Fail[] { new Fail() { Code = Fail.SystemFail.Code, Message = Fail.SystemFail.Message } } };
            }
        }

        #endregion

    }
}

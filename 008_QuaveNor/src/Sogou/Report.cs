/*
 * Fetches Sogou performance data as either a real-time account summary or a downloaded report
 * file, and maps it into the common report models. A shared static instance lets callers ask for
 * real-time data with only an account id. Report downloads go through ReportDown. It requests a
 * report id, polls every second until the report is generated, fetches the file path, copies the
 * CSV to a local folder, parses it with a header callback and a row callback, and queues the file
 * for deletion. Unless the auth's DataType is Http, the resulting rows are passed to DataManager.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Prilarix.Common;

namespace QuaveNor.Sogou
{
    public class Report : QuaveNor.Sogou.BasicApiSogou, QuaveNor.Interface.IReport
    {
        /// <summary>
        /// Instance used by the static AccountNow overload, which builds the Auth from the account
        /// id.
        /// </summary>
        private static Report s_report = new Report();
        private Api.ReportService reportService;
        private Api.RealTimeReportService realTimeReportService;
        public Report()
        {
            reportService = new Api.ReportService();
            realTimeReportService = new Api.RealTimeReportService();
        }

        #region 实时-账户

        /// <summary>
        /// 搜狗:实时-账户数据-获取(AccountSummaryData)
        /// 权限要求: 开放平台的通用写权限
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="device">获取数据维度类型</param>
        /// <returns>概要信息</returns> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.AccountReport> AccountNow(long accountId, EDevice device)
        {
            return s_report.AccountNow(Auth.GetAuth(EPlatform.Sogou, accountId), device);
        }

        /// <summary>
        /// 搜狗:实时-账户数据-获取(AccountSummaryData)
        /// 权限要求: 开放平台的通用写权限
        /// </summary>
        /// <param name="auth">账户认证信息</param>
        /// <param name="device">获取数据维度类型</param>
        /// <returns>概要信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuaveNor.Return<QuaveNor.Model.AccountReport> AccountNow(QuaveNor.Auth auth, EDevice device)
        {
            // The return value is discarded; only the call on auth is made here.
            auth.GetAuth();
            Func<AuthHeader, QuaveNor.Sogou.Result<Api.RealTimeReportService.AccountSummaryDataType>> method = head =>
            {
                Api.RealTimeReportService.SummaryDataReqType sdReq = new Api.RealTimeReportService.SummaryDataReqType();
                // The request date is taken when the delegate runs, so the summary is for the
                // current local day.
                sdReq.Date = DateTime.Now;
                sdReq.platform = (int)device;
                return realTimeReportService.getAccountSummaryData(head, sdReq);
            };

            QuaveNor.Return<QuaveNor.Model.AccountReport> ret = Result<Api.RealTimeReportService.AccountSummaryDataType, QuaveNor.Model.AccountReport>(auth, method, data =>
            {
                // Only id, name, click and cost are copied, and the model's Date is today's date
                // with the time removed.
                return new QuaveNor.Model.AccountReport()
                {
                    AccountId = data.accountId,
                    Date = DateTime.Now.Date,
                    AccountName = data.accountName,
                    Click = data.click,
                    Cost = data.cost,
                };
            });

            // Rows are stored unless the auth's DataType is Http and only when a model was
            // produced.
            if (auth.DataType != QuaveNor.EDataType.Http && ret.Data != null)
                DataManager.Methods.AccountReport_AddArray(auth, new QuaveNor.Model.AccountReport[] { ret.Data });

            return ret;
        }
        #endregion

        #region 报告
        /// <summary>
        /// 账户
        /// </summary>
        /// <param name="auth">账户认证信息</param>
        /// <param name="down">请求参数</param>
        /// <returns>返回对象及数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<QuaveNor.Model.AccountReport> Account(Auth auth, DownReport down)
        {
            // This is null when the auth is not an AuthSogou, and then AccountName is left null in
            // every row.
            AuthSogou iauth = auth.GetAuth() as AuthSogou;
            // Report type 1 at detail level 1 is the account report. The header callback records
            // column positions, and the row callback builds one adapter per CSV row from the row's
            // cells and those positions.
            var ret = ReportDown<QuaveNor.Model.AccountReport, QuaveNor.Model.AccountReportIndex>(
                auth, 1, 1, down, ReportAccountIndexUpdate,
                                    (row, arry, ind) => new AdapterAccountReportFile(arry, ind)
                                                                    {
                                                                        Plat = (int)auth.Plat,
                                                                        Device = down.Device,
                                                                        AccountId = auth.AccountId,
                                                                        AccountName = iauth?.Username
                                                                    }.ToModel());

            // An empty or missing result is not passed to storage.
            if (auth.DataType != EDataType.Http && ret.Datas != null && ret.Datas.Length > 0)
                DataManager.Methods.AccountReport_AddArray(auth, ret.Datas);
            return ret;
        }
        #endregion

        #region 报表一般方法
        /// <summary>
        /// 报表通用方法
        /// </summary>
        /// <typeparam name="T">DataModel</typeparam>
        /// <param name="down">请求参数</param>
        /// <returns>返回公用参数/返回数据</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ReturnArray<T> ReportDown<T, Index>(
                        Auth auth, int reportType, int levelOfDetails, DownReport down
                            , Action<string, int, Index> updateIndex
                            , Func<int, string[], Index, T> getT
        )
            where Index : new()
            where T : class, new()
        {
            // Any exception in the request, polling, copy or parse steps is turned into a Fail
            // result with code -4 instead of being thrown.
            try
            {
                string taskId = string.Empty;
                Api.ReportService.getReportIdRequest reportReq = new Api.ReportService.getReportIdRequest();
                reportReq.StartDate = down.StartDate;
                reportReq.EndDate = down.EndDate;
                // statRange and unitOfTime are always sent as 1 for every report type. Only the
                // performance fields change, and only for report type 14.
                reportReq.idOnly = false;
                reportReq.reportType = reportType;
                reportReq.levelOfDetails = levelOfDetails;
                reportReq.statRange = 1;
                reportReq.unitOfTime = 1;
                reportReq.performanceData = new string[] { "cost", "impression", "click" };

                // 请求报表ID, getReportId
                if (reportReq.reportType == 14)
                    reportReq.performanceData = new string[] { "cost", "impression", "click", "ctr" };
                // taskId starts empty and is set only inside the mapper, so the empty check below
                // also catches a successful call that produced no id.
                QuaveNor.Return ret = Result(auth, head => reportService.getReportId(head, reportReq), data =>
                {
                    taskId = data.reportId;
                });
                if (ret.Status != QuaveNor.EStatus.Success || string.IsNullOrEmpty(taskId))
                    return new ReturnArray<T>()
                    {
                        Code = ret.Code,
                        Status = ret.Status,
                        Fails = new Fail[] { new Fail() { Code = ret.Code, Message = ret.Message } },
                        Message = ret.Message,
                    };

                // 获取报表的生成状态，如果未生成，休眠1s，然后再次请求该方法，直到报表生成完毕
                int isGenerated = 0;
                // The loop ends only when isGenerated becomes 1 or when the 1025009 code appears.
                // A failure with any other code waits one second and polls again.
                while (isGenerated != 1)
                {
                    Thread.Sleep(1000);
                    ret = Result(auth, head => reportService.getReportState(head, taskId),
                        data => isGenerated = data.isGenerated.Value);
                    // This failure is turned into a successful, empty result, so callers see no
                    // rows rather than an error.
                    if (ret.Status != QuaveNor.EStatus.Success && ret.Code == 1025009)
                    {
                        // 账户下无数据
                        return new ReturnArray<T>
                        {
                            Datas = new T[0],
                            Status = QuaveNor.EStatus.Success
                        };
                    }
                }

                // 报表已生成, 使用getReportPath方法, 获取报表生成的地址
                string urlFile = string.Empty;
                ret = Result(auth, head => reportService.getReportPath(head, taskId),
                    data => urlFile = data.reportPath);
                if (ret.Status != QuaveNor.EStatus.Success || string.IsNullOrEmpty(urlFile))
                    return new ReturnArray<T>()
                    {
                        Code = ret.Code,
                        Status = ret.Status,
                        Fails = new Fail[] { new Fail() { Code = ret.Code, Message = ret.Message } },
                        Message = ret.Message,
                    };

                // 将原始数据保存
                string fileRoot = Path.Combine(QuaveNor.Config.GetDownFilePath("report"), taskId, $"{reportType}.csv");
                // The copy goes into a folder per task id, for example taskId 7 with reportType 1
                // gives a path ending in report/7/1.csv.
                FileManager.Copy(new Progress("下载报表"), urlFile, fileRoot, ETransType.FileDirRecursion);
                // ToArray reads every row into memory before the file is queued for deletion on
                // the next line.
                var list = CsvManager.ReadFile(fileRoot, updateIndex, getT, ',').ToArray();
                FileManager.AsynDeleteFile(fileRoot);

                return new ReturnArray<T>()
                {
                    Datas = list,
                    Status = QuaveNor.EStatus.Success
                };
            }
            catch (Exception ex)
            {
                Logger.Error("ReportDown操作异常", ex);
                // The generic message hides the exception, which is written only to the log above.
                return new ReturnArray<T>()
                {
                    Status = QuaveNor.EStatus.Fail,
                    Code = -4,
                    Message = "-统一捕获-",
                    Fails = new Fail[] { new Fail() { Code = -4, Message = "-统一捕获-" } },
                };
            }
        }

        /// <summary>
        /// Maps a CSV header name to its column position, for example ACCOUNT_ID in column 0 sets
        /// AccountIdIdx to 0. Any other header is ignored.
        /// </summary>
        private void ReportAccountIndexUpdate(string key, int i, QuaveNor.Model.AccountReportIndex index)
        {
            // Hourly and daily reports name the date column differently, and both headers fill the
            // same Date index.
            if (key == "CHANGED_HOUR" || key == "CHANGED_DAY")
            {
                index.Date = i;
            }
            else if (key == "ACCOUNT_ID")
            {
                index.AccountIdIdx = i;
            }
            else if (key == "ACCOUNT_NAME")
            {
                index.AccountNameIdx = i;
            }
        }
        #endregion
    }
}

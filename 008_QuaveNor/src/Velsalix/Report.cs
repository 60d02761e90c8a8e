/*
 * Fetches reports from the remote API as asynchronous tasks and turns the downloaded CSV into
 * model objects. Account supplies the report type, the level of detail, a callback that maps
 * header titles to column positions, and a callback that builds each row's model. DownloadFile
 * submits the request, polls the task once per second until it finishes, downloads the file, reads
 * it and deletes it. The two services are created once per Report instance and shared by every
 * call.
 */
using System;
using System.IO;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Velsalix;
using QuaveNor.Velsalix.Api;
using DataType = QuaveNor.EDataType;

namespace QuaveNor.Velsalix
{
    using ReportService = QuaveNor.Velsalix.Api.ReportService;
    public class Report : BasicApiVelsalix, QuaveNor.Interface.IReport
    {
        ReportService reportService;
        TaskService taskService;

        public Report()
        {
            reportService = new ReportService();
            taskService = new TaskService();
        }

        public QuaveNor.ReturnArray<AccountReport> Account(Auth auth, DownReport down)
        {
            // A credential of another type leaves iauth null, and AccountName then becomes null
            // instead of throwing.
            var iauth = auth.GetAuth() as AuthVelsalix;
            var rescponse = this.DownloadFile<AccountReport, AccountReportIndex>(auth, 2, 2, down, (key, i, index) =>
             {
                 // Only these two header titles are recorded; any other title leaves the index
                 // unchanged.
                 switch (key)
                 {
                     case "账户ID":
                         index.AccountIdIdx = i;
                         break;
                     case "账户名称":
                         index.AccountNameIdx = i;
                         break;

                 }
             }, (row, arry, ind) =>
             {
                 // Plat and Device are not in the file, so they are taken from the request and set
                 // on each row.
                 var ress = new AdapterAccountReportFile(arry, ind) { Plat = (int)auth.Plat, Device = down.Device, AccountName = iauth?.Username };
                 return ress.ToModel();
             });
            // Rows are stored only when the auth names a data type and the download produced at
            // least one row. The result is returned either way.
            if (auth.DataType != DataType.None && rescponse.Datas != null && rescponse.Datas.Length > 0)
            {
                DataManager.Methods.AccountReport_AddArray(auth, rescponse.Datas);
            }
            return rescponse;
        }
        private QuaveNor.ReturnArray<T> DownloadFile<T, Index>(Auth auth, int reportType, int levelOfDetails, DownReport down, Action<string, int, Index> actionWriteIndex, Func<int, string[], Index, T> actionReadData) where T : class, new() where Index : new()
        {
            try
            {
                long taskId = 0;
                var reportReq = new ReportService.getReportRequest();
                reportReq.startDate = down.StartDate.ToString("yyyy-MM-dd");
                reportReq.endDate = down.EndDate.ToString("yyyy-MM-dd");
                reportReq.idOnly = false;
                reportReq.reportType = reportType;
                reportReq.levelOfDetails = levelOfDetails;
                reportReq.statRange = 2;
                reportReq.unitOfTime = 5;//日
                // Report type 14 asks for an extra pv column on top of these three metrics.
                reportReq.performanceData = new string[] { "beforeQualityDisplay", "beforeQualityClick", "beforeQualityCost" };
                if (reportType == 14)
                {
                    reportReq.performanceData = new string[] { "beforeQualityDisplay", "beforeQualityClick", "beforeQualityCost", "pv" };
                }
                var rest = this.Result<ReportService.getReportResponse>(auth,
                 (head) =>
                 {
                     return this.reportService.getReport(head, reportReq);
                 },
                  (data) =>
                  {
                      // The task id is captured by the closure. A response that succeeds without a
                      // positive id is still treated as a failure below.
                      taskId = data.taskId;
                  });
                if (rest.Status != EStatus.Success || taskId <= 0)
                {
                    return new ReturnArray<T>
                    {
                        Code = rest.Code,
                        Status = rest.Status,
                        Fails = new QuaveNor.Fail[] { new QuaveNor.Fail { Code = rest.Code, Message = rest.Message } },
                        Message = rest.Message,
                    };
                }
                var isGenerated = string.Empty;
                // Each pass waits one second before asking for the task state. The loop ends only
                // when the state equals TASK_FINISHED or a state call fails.
                while (isGenerated != "TASK_FINISHED")
                {
                    System.Threading.Thread.Sleep(1 * 1000);
                    rest = this.Result<TaskService.getTaskStateResponse>(auth,
                       (head) =>
                       {
                           return this.taskService.getTaskState(head, taskId);
                       },
                        (data) =>
                        {
                            isGenerated = data.status;
                        });
                    if (rest.Status != EStatus.Success)
                    {
                        return new ReturnArray<T>
                        {
                            Code = rest.Code,
                            Status = rest.Status,
                            Fails = new QuaveNor.Fail[] { new QuaveNor.Fail { Code = rest.Code, Message = rest.Message } },
                            Message = rest.Message,
                        };
                    }
                }
                var savePath = Path.Combine(Config.OutpufilePath, taskId.ToString(), $"{reportType}_{levelOfDetails}.csv");
                string fileName;
                this.taskService.getDownloadHeaderInfo(Convert(auth), taskId, out fileName).DownloadFileToCSV(new Prilarix.Common.Progress("下载文件"), fileName, savePath);
                // ToArray reads every row before the file is handed to asynchronous deletion.
                var arry = CsvManager.ReadFile<T, Index>(savePath, actionWriteIndex, actionReadData, ',').ToArray();
                QuaveNor.FileManager.AsynDeleteFile(savePath);
                return new ReturnArray<T>
                {
                    Datas = arry,
                    Status = EStatus.Success,
                };
            }
            catch (Exception e_)
            {
                // Every exception, from submission through download and parsing, is reported with
                // code -4 and the access token message.
                Logger.Error("accessToken 失效", e_);
                return new ReturnArray<T>
                {
                    Status = EStatus.Fail,
                    Code = -4,
                    Message = "accessToken 失效",
                    Fails = new QuaveNor.Fail[] { new QuaveNor.Fail { Code = -4, Message = "accessToken 失效" } },
                };
            }

        }
    }
}

/*
 * Fetches account-level report data from a reporting service as a download task and turns the CSV
 * rows into AccountHcReport records. The static Account entry point resolves an Auth for the
 * account and calls the instance Account on a shared instance built in the static constructor. The
 * instance method splits the requested range: if it ends today, today is downloaded on its own and
 * folded into one record, and the earlier days are downloaded with a different time unit.
 * DownloadReport does the shared work: it requests a task, polls each second until the file is
 * ready, downloads it to a local CSV, parses and merges the rows, then deletes the file.
 */
using Prilarix.Common;
using QuaveNor.Lanmenia.Api;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace QuaveNor.Lanmenia
{
    public class Report : BasicApiHuichuan
    {
        /// <summary>
        /// Shared instance used by the static Account; it is set once, in the static constructor.
        /// </summary>
        private static Report report;
        /// <summary>
        /// Client for the task request, the polling calls and the download post data; it is created
        /// in the instance constructor.
        /// </summary>
        private ReportingService service;
        public static ReturnArray<AccountHcReport> Account(long accountId, DownReport down)
        {
            // Passes the huichuan platform and 0 to Auth.GetAuth, and hands the resulting auth
            // unchanged to the instance overload.
            return report.Account(Auth.GetAuth(QuaveNor.EPlatform.huichuan, accountId, 0), down);
        }
        //账户数据
        public ReturnArray<AccountHcReport> Account(Auth auth, DownReport down)
        {
            // iauth is null when auth.Auth is not an AuthHuichuan, and then AccountName is null in
            // both the parsed rows and today's merged record.
            var iauth = auth.Auth as AuthHuichuan;
            // Indexer handed to ReadCsv: for a column key it stores the column position i in the
            // matching field of the index object. Keys not listed are ignored, so their fields
            // keep the index type's defaults.
            Action<string, int, AccountHcReportIndex> action = (key, i, index) =>
              {
                  switch (key)
                  {
                      case JsonKey.Account: index.accountIndex = i; break;
                      case JsonKey.AccountName: index.accountNameIndex = i; break;
                      case JsonKey.Date: index.dateIndex = i; break;
                      case JsonKey.Cost: index.costIndex = i; break;
                      case JsonKey.Cpc: index.cpcIndex = i; break;
                      case JsonKey.Cpm: index.cpmIndex = i; break;
                      case JsonKey.Ctr: index.ctrIndex = i; break;
                      case JsonKey.PayCount: index.deepbehaviorIndex = i; break;
                      case JsonKey.PayDirectCount: index.deepbehavior_inIndex = i; break;
                      case JsonKey.PayDirectRoi: index.deepbehavior_in_roiIndex = i; break;
                      case JsonKey.PayRoi: index.deepbehavior_roiIndex = i; break;
                      case JsonKey.DeviceType: index.device_typeIndex = i; break;
                      case JsonKey.DirectTransactionCount: index.direct_transaction_countIndex = i; break;
                      case JsonKey.DirectTransactionShoppingAmount: index.direct_transaction_shopping_amountIndex = i; break;
                      case JsonKey.HourCreatLeadsCost: index.hour_creat_leads_costIndex = i; break;
                      case JsonKey.HourCreatLeadsCount: index.hour_creat_leads_countIndex = i; break;
                      case JsonKey.HourCreatTransactionCost: index.hour_creat_transaction_costIndex = i; break;
                      case JsonKey.HourCreatTransactionCount: index.hour_creat_transaction_countIndex = i; break;
                      case JsonKey.HourCreatTransactionShoppingAmount: index.hour_creat_transaction_shopping_amountIndex = i; break;
                      case JsonKey.TimeUnitValue: index.hourIndex = i; break;
                      case JsonKey.HourTransactionCount: index.hourly_transaction_countIndex = i; break;
                      case JsonKey.HourTransactionShoppingAmount: index.hourly_transaction_shopping_amountIndex = i; break;
                      case JsonKey.IndirectTransactionCount: index.indirect_transaction_countIndex = i; break;
                      case JsonKey.IndirectTransactionShoppingAmount: index.indirect_transaction_shopping_amountIndex = i; break;
                      case JsonKey.Leads: index.leadsIndex = i; break;
                      case JsonKey.OcpcLeadsCaliber: index.ocpc_leads_caliberIndex = i; break;
                      case JsonKey.OcpcTransforRoi: index.ocpc_transfor_roiIndex = i; break;
                      case JsonKey.Roi: index.roiIndex = i; break;
                      case JsonKey.TotalCost: index.total_costIndex = i; break;
                      case JsonKey.TransactionCost: index.transaction_costIndex = i; break;
                      case JsonKey.TransactionNewcount: index.transaction_newcountIndex = i; break;
                      case JsonKey.PayShoppingAmount: index.transaction_shopping_amountIndex = i; break;
                      case JsonKey.PayShoppingAmountValuep: index.transaction_shopping_amountpIndex = i; break;
                      case JsonKey.View: index.viewIndex = i; break;
                      default: break;
                  }
              };
            // Row parser: the row number is unused, the adapter reads values from arry at the
            // positions held in ind, and Plat and AccountName come from the auth rather than from
            // the row.
            Func<int, string[], AccountHcReportIndex, AccountHcReport> func = (row, arry, ind) =>
              {
                  var data = new AdapterAccountReportFile(arry, ind)
                  {
                      Plat = (int)auth.Plat,
                      AccountName = iauth?.Username
                  }.ToModel();
                  return data;
              };
            var returnArray = new ReturnArray<AccountHcReport>() { Status = EStatus.Success };
            var now = DateTime.Now;
            // Only the date parts are compared. Example: a request for the 1st through the 5th,
            // made on the 5th, downloads the 5th alone here, then moves EndDate to the 4th so that
            // the 1st through the 4th are fetched below.
            if (down.EndDate.Date == now.Date)
            {
                // Today's download uses unitOfTime 0 and a fresh DownReport that keeps only the
                // device, with both dates set to today.
                returnArray.Add(this.DownloadReport<AccountHcReport, AccountHcReportIndex>(auth, 2, 0, new DownReport() { Device = down.Device, StartDate = now.Date, EndDate = now.Date }, action, func,
                    datas =>
                    {
                        // A null result yields no record for today.
                        if (datas == null || datas.Count() < 0)
                            return new AccountHcReport[0];
                        // Today's rows are folded through Add into one record dated today, so
                        // today contributes a single entry whatever the row count.
                        var data = new AccountHcReport()
                        {
                            AccountId = auth.AccountId,
                            Plat = (int)auth.Plat,
                            Date = now.Date,
                            AccountName = iauth?.Username
                        };
                        foreach (var item in datas)
                        {
                            data.Add(item);
                        }
                        return new AccountHcReport[] { data };
                    }), EReturnAddMode.Default);
                // Moving EndDate on down keeps the daily range below from fetching today a second
                // time.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            // When the request covered only today, the range is now empty and the daily download
            // is skipped. Today's record is still stored below.
            // Earlier days use unitOfTime 1 and keep the parsed rows as they are, one per row.
            if (down.StartDate.Date <= down.EndDate.Date)
                returnArray.Add(this.DownloadReport<AccountHcReport, AccountHcReportIndex>(auth, 2, 1, down, action, func,
                    datas => datas), EReturnAddMode.Default);
            // Records are stored only when the auth's data type is not None and at least one
            // record was collected; the returned array is the same either way.
            if (auth.DataType != EAuthDatatype.None && returnArray.Datas != null && returnArray.Datas.Length > 0)
                DataManager.Methods.AccountReport_AddArray(auth, returnArray.Datas);
            return returnArray;
        }
        /// <summary>
        /// Drives one report task. type picks the service call, unitOfTime goes into the request,
        /// indexer and parser are passed to ReadCsv, and merger reshapes the parsed rows. Any
        /// failed call returns that call's code and message with no data.
        /// </summary>
        private ReturnArray<T> DownloadReport<T, Index>(Auth auth, int type, int unitOfTime, DownReport down, Action<string, int, Index> indexer, Func<int, string[], Index, T> parser, Func<IEnumerable<T>, IEnumerable<T>> merger)
            where T : class, new()
            where Index : new()
        {
            int reportType = type;
            down = down.Copy();
            long taskId = 0L;
            // Both dates are formatted with JsonKey.DateFormat, and whichever service call is
            // chosen below sends this same request.
            var request = new ReportingService.getReportRequest() { startDate = down.StartDate.ToString(JsonKey.DateFormat), endDate = down.EndDate.ToString(JsonKey.DateFormat), unitOfTime = unitOfTime };
            var result = Result<ReportingService.ReportFileType>(auth, (head) =>
            {
                switch (reportType)
                {
                    case 2: return service.account(head, request);
                    case 10: return service.adGroup(head, request);
                    case 11: return service.campaign(head, request);
                    case 12: return service.creative(head, request);
                    case 14: return service.ocpcpay(head, request);
                    case 15: return service.ocpcpaid(head, request);
                    case 16: return service.ocpcpayAccount(head, request);
                    // Any other type gives a fail result without calling the service.
                    default: return new Result<ReportingService.ReportFileType>() { status = ResultStatus.fail };
                }
            }, (data) =>
            {
                if (data != null)
                {
                    // A missing taskId becomes 0, and the check below treats 0 as a failure even
                    // when the call itself succeeded.
                    taskId = (long)(data.taskId ?? 0);
                }
            });
            if (result.Status != EStatus.Success || taskId <= 0)
            {
                return new ReturnArray<T>()
                {
                    Code = result.Code,
                    Status = result.Status,
                    Fails = new Fail[] { new Fail() { Code = result.Code, Message = result.Message } },
                    Message = result.Message
                };
            }
            var readay = false;
            // Polling has no attempt limit. It repeats once a second until the file is reported
            // ready or a getFile call fails.
            while (readay == false)
            {
                Thread.Sleep(1000);
                // adReport is false only for type 16. The download post data below sends the same
                // flag, so both calls describe the same task.
                result = Result<ReportingService.getFileResponse>(auth, (head) => service.getFile(head, new ReportingService.getFileRequest() { taskId = taskId, adReport = reportType == 16 ? false : true }), (data) =>
                {
                    // A null response, a null file type or a null ready value all count as not
                    // ready.
                    readay = (data != null && data.reportFileType != null && data.reportFileType.ready.GetValueOrDefault()) ? true : false;
                });
                if (result.Status != EStatus.Success)
                {
                    return new ReturnArray<T>()
                    {
                        Code = result.Code,
                        Status = result.Status,
                        Fails = new Fail[] { new Fail() { Code = result.Code, Message = result.Message } },
                        Message = result.Message
                    };
                }
            }
            // Each task gets its own folder, named by taskId under the CSV directory, and the file
            // name is built from the report type.
            var path = System.IO.Path.Combine(Config.GetCsv(), taskId.ToString(), $"dict{reportType}.csv");
            Http.Post(progress: new Progress("百度下载报表"),
                data: Encoding.UTF8.GetBytes(service.getDownloadFilePostData(Convert(auth), new ReportingService.getFileRequest() { taskId = taskId, adReport = reportType == 16 ? false : true })),
                path: path);
            // ToArray forces the whole file to be read and merged before the file is deleted on
            // the next line.
            var datas = merger(path.ReadCsv<T, Index>(indexer, parser, ',')).ToArray();
            FileManager.DeleteFile(path);
            return new ReturnArray<T>() { Datas = datas, Status = EStatus.Success };
        }
        public Report()
        {
            service = new ReportingService();
        }
        static Report()
        {
            report = new Report();
        }
    }
}

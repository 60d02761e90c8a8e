/*
 * Fetches Kuaishou account daily reports and, unless the auth's DataType is Nothing, saves the
 * returned rows through DataManager. If the start date is at most six days back, the synchronous
 * report endpoint is read page by page. Older start dates go through an asynchronous task instead:
 * the task is created, then polled once a second until its status is 2, then downloaded to a local
 * file and parsed as CSV, where header names are mapped to column positions. Finally, the file is
 * passed to FileManager for deletion. The static Account overload resolves the auth and delegates
 * to one shared static instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using static QuaveNor.DataManager;
using QuaveNor.Kuaishou.API;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou
{
    using ReportService = QuaveNor.Kuaishou.API.ReportService;
    /// <summary>
    /// 快手报表服务类
    /// </summary>
    public class Report : BasicApiKuaishou
    {
        /// <summary>
        /// Shared instance that lets the static Account overload reach the instance methods and
        /// their ReportService field.
        /// </summary>
        static Report BasicApi = new Report();
        /// <summary>
        /// 快手报表接口
        /// </summary>
        ReportService apiService = new ReportService();
        /// <summary> 快手异步任务服务实例，用于创建和管理异步报表任务 </summary>
        static readonly AsyncTaskService apiAsyncTaskService = new AsyncTaskService();

        /// <summary>
        /// 获取快手账户报表数据
        /// </summary>
        /// <param name="accountId">快手账户编号</param>
        /// <param name="down">请求报表数据的参数</param>
        /// <returns>账户报表实体列表</returns>
        public static ReturnArray<AccountKsReport> Account(long accountId, DownReport down)
        {
            // Builds the auth from the platform and account id, then runs the instance overload,
            // including its save step.
            return BasicApi.Account(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), down);
        }

        /// <summary>
        /// 获取快手账户报表数据
        /// </summary>
        /// <param name="auth">快手账户认证信息实体</param>
        /// <param name="down">请求报表数据的参数</param>
        /// <returns>账户报表实体列表</returns>
        public ReturnArray<AccountKsReport> Account(Auth auth, DownReport down)
        {
            // Both branches below replace this value, so it only gives the variable a starting
            // result.
            ReturnArray<AccountKsReport> result = new ReturnArray<AccountKsReport>() { Status = EStatus.Success };
            // Whole days between today and the start date: a start six days back gives 6 and uses
            // the paged path, while seven days back gives 7 and uses the async task. EndDate plays
            // no part in this choice, and a future start date gives a negative count, which takes
            // the paged path.
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
            {
                // 同步接口分页读取
                result = AccountByDirectory(auth, down);
            }
            else
            {
                // 创建异步报表任务并下载文件后解析
                result = AccountByAsync(auth, down);
            }

            // Saving is skipped when DataType is Nothing and when a branch returns null or empty
            // Datas, as early-failure results from GetAsyncZip do.
            if (auth.DataType != DataType.Nothing && result.Datas != null && result.Datas.Length > 0)
            {
                DataManager.Methods.AccountReport_AddArray(auth, result.Datas);
            }
            return result;
        }

        /// <summary>
        /// 分页读取账户日报（同步接口）
        /// </summary>
        private ReturnArray<AccountKsReport> AccountByDirectory(Auth auth, DownReport down)
        {
            // The cast yields null when the auth info is not AuthKuaishou, which is why
            // AccountName is read with ?. below.
            var iauth = auth.ToAuthInfo() as AuthKuaishou;
            // GetByPage supplies the page number and page size; the lambda builds one dated
            // request per page from them.
            return OperManager.GetByPage<AccountKsReport>((page, pageSize) =>
            {
                var Account = new ReportService.accountReportRequest()
                {
                    advertiser_id = auth.AccountId,
                    page = page,
                    page_size = pageSize,
                    start_date = down.StartDate.ToString("yyyy-MM-dd"),
                    end_date = down.EndDate.ToString("yyyy-MM-dd"),
                };
                return Results<ReportService.accountReportResponse, AccountKsReport>(auth, head => apiService.accountReport(head, Account), data =>
                {
                    // A missing response or missing details list yields null for this page rather
                    // than an empty array.
                    if (data == null || data.details == null) return null;
                    List<AccountKsReport> result = new List<AccountKsReport>();
                    foreach (ReportService.accountReportInfo item in data.details)
                    {
                        // Each API item is adapted, stamped with the auth's account id and account
                        // name, then converted to the report model.
                        result.Add(new AdapterAccountReport(item)
                        {
                            AccountId = auth.AccountId,
                            AccountName = iauth?.AccountName,
                        }.ToModel());
                    }
                    return result.ToArray();
                });
            }, 2000);
        }
        /// <summary>
        /// 账户日报（异步任务）
        /// 
        /// 流程：<br />
        /// 1. 调用异步任务接口创建报表任务，获取 taskId <br />
        /// 2. 轮询任务列表接口直到任务完成 <br />
        /// 3. 下载任务文件到本地 <br />
        /// 4. 解析文件中的 CSV，并经 <see cref="AdapterAccountReportFile"/> 转换为模型数据 <br />
        /// 5. 删除下载的文件
        /// </summary>
        private ReturnArray<AccountKsReport> AccountByAsync(Auth auth, DownReport down)
        {
            var iauth = auth.ToAuthInfo() as AuthKuaishou;

            // Passes 2 as the fileType, which becomes the downloaded file's name, and 1 as the
            // view_type sent in the task parameters. The xm delegate turns each CSV row into a
            // model, using the column positions recorded by xClean.
            return GetAsyncZip<AccountKsReport, AccountKsReportIndex>(auth, 2, 1, down, xClean: (string key, int i, AccountKsReportIndex index) =>
            {
                // Called once per CSV header with the header text and its column position i; known
                // headers record i in the matching index field, and headers not listed here are
                // ignored.
                switch (key)
                {
                    case "infoId": index.InfoId = i; break;
                    case "planId": index.PlanId = i; break;
                    case "unit_id": index.UnitId = i; break;
                    case "创意ID": index.CreativeId = i; break;
                    case "account_id": index.AccountId = i; break;
                    case "时间": index.Time = i; break;
                    case "账户名称": index.AccountName = i; break;
                    case "客户": index.Customer = i; break;
                    case "优化师": index.Optimizer = i; break;
                    case "影视编码": index.VideoCode = i; break;
                    case "影视名称": index.VideoName = i; break;
                    case "计划名称": index.PlanName = i; break;
                    case "计划投放状态": index.PlanStatus = i; break;
                    case "组别": index.Group = i; break;
                    case "时间转化归属日": index.ConvertDate = i; break;
                    case "频道": index.Channel = i; break;
                    case "生财": index.Profit = i; break;
                    case "类型": index.Type = i; break;
                    case "投放人群": index.Audience = i; break;
                    case "账户日预算(元)": index.DailyBudget = i; break;
                    case "账户余额": index.Balance = i; break;
                    case "计划投放位置": index.PlanPlacement = i; break;
                    case "组投放状态": index.GroupStatus = i; break;
                    case "app name": index.AppName = i; break;
                    case "app id": index.AppId = i; break;
                    case "广告类型": index.AdType = i; break;
                    case "页面名称": index.PageName = i; break;
                    case "页面分类": index.PageCategory = i; break;
                    case "创意状态": index.CreativeStatus = i; break;
                    case "创意分类": index.CreativeCategory = i; break;
                    case "创意类型": index.CreativeType = i; break;
                    case "点击量": index.Click = i; break;
                    case "展现量": index.Impression = i; break;
                    case "展现率": index.ImpressionRate = i; break;
                    case "平均有效点击花费": index.AvgClickCost = i; break;
                    case "点击率": index.ClickRate = i; break;
                    case "千次展示花费": index.Cpm = i; break;
                    case "转化量": index.Conversion = i; break;
                    case "注册量": index.Register = i; break;
                    case "转化率": index.ConversionRate = i; break;
                    case "付费量": index.Pay = i; break;
                    case "花费(元)": index.Cost = i; break;
                    case "注册率": index.RegisterRate = i; break;
                    case "付费率": index.PayRate = i; break;
                }
            },
            xm: (int row, string[] arry, AccountKsReportIndex ind) => new AdapterAccountReportFile(arry, ind)
            {
                Plat = (int)auth.Plat,
                Device = down.Device,
                AccountId = auth.AccountId,
                AccountName = iauth?.AccountName,
            }.ToModel());
        }

        /// <summary>
        /// 创建异步报表任务，等待完成后下载文件并解析为模型数据
        /// </summary>
        private ReturnArray<T> GetAsyncZip<T, Index>(Auth auth, int fileType, int view_type, DownReport down, Action<string, int, Index> xClean, Func<int, string[], Index, T> xm)
            where T : class, new()
            where Index : new()
        {
            down = down.Copy();
            long taskId = 0;
            // Each call names its task with a new value from MyGuid.NewGuid and sends the same
            // date range as the request.
            var request = new AsyncTaskService.createAsyncTaskRequest()
            {
                advertiser_id = auth.AccountId,
                task_name = MyGuid.NewGuid(),
                task_params = new AsyncTaskService.taskParams()
                {
                    start_date = down.StartDate.ToString("yyyy-MM-dd"),
                    end_date = down.EndDate.ToString("yyyy-MM-dd"),
                    view_type = view_type,
                },
            };
            // taskId is set only when the create call returns data, so it stays 0 otherwise.
            Return ret = Result<AsyncTaskService.createAsyncTaskResponse>(auth, head => apiAsyncTaskService.create(head, request), data =>
            {
                if (data != null) taskId = data.task_id;
            });
            // A failed create call returns early with a single Fail copying the code and message;
            // a missing task id also returns early, carrying ret's status.
            if (ret.Status != EStatus.Success || taskId <= 0)
            {
                return new ReturnArray<T>()
                {
                    Code = ret.Code,
                    Status = ret.Status,
                    Fails = new Fail[] { new Fail() { Code = ret.Code, Message = ret.Message } },
                    Message = ret.Message,
                };
            }

            // 轮询任务状态直到完成
            bool readay = false;
            // The loop exits only when the task reports ready or when a list call fails; no
            // attempt limit is applied.
            while (!readay)
            {
                // The one-second pause also comes before the first status check, giving the new
                // task time before it is queried.
                Thread.Sleep(1000);
                ret = Result<AsyncTaskService.asyncTaskListResponse>(auth, head => apiAsyncTaskService.list(head, new AsyncTaskService.asyncTaskListRequest()
                {
                    advertiser_id = auth.AccountId,
                    task_ids = new long[] { taskId },
                }), data =>
                {
                    // Only the first detail's task_status is checked, and the value 2 counts as
                    // ready; every other status keeps polling.
                    readay = data != null && data.details != null && data.details[0].task_status == 2;
                });
                // A failed status query ends polling and returns the error in the same shape as a
                // failed create.
                if (ret.Status != EStatus.Success)
                {
                    return new ReturnArray<T>()
                    {
                        Code = ret.Code,
                        Status = ret.Status,
                        Fails = new Fail[] { new Fail() { Code = ret.Code, Message = ret.Message } },
                        Message = ret.Message,
                    };
                }
            }

            // The path is the configured directory, then a folder named after the task id, then a
            // file named after fileType; for example, task 123 gives .../123/2.
            string file = Path.Combine(Config.GetDirectory(""), taskId.ToString(), "" + fileType.ToString() + "");
            // Downloads the task's file using the access token taken from Convert(auth).
            AsyncTaskFile.Download(auth, taskId, Convert(auth).accessToken, new Progress("", null), file);
            // Reads the file as comma-separated CSV; ToArray gathers every row before the next
            // line deletes the file.
            T[] datas = ZipCsv.Read<T, Index>(file, xClean, xm, ',', "").ToArray();
            // The file is handed for deletion only after parsing has finished.
            FileManager.AsynDeleteFile(new string[] { file });
            return new ReturnArray<T>() { Datas = datas, Status = EStatus.Success };
        }
    }
}

/*
 * Pulls advertiser report data through the Kuaishou client types and wraps each download in
 * progress steps. DownAccountReport, DownIdeaReport and DownProgramCreativeReport each chain two
 * steps. The first step pages through one report endpoint via GetAllPages and leaves the merged
 * array in its Tag. The second step reads that Tag back and passes it to DataManager.SaveData with
 * a Report method and the value 5000. DownAccountReportFile and DownPlanReport instead build a CSV
 * column mapping and a view type and hand them to GetFileUrl, which adds a step that creates an
 * asynchronous query task and keeps the returned task id in Tag. Every request sends
 * auth.AccountId and the DownReport date range formatted as yyyy-MM-dd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using KA = QuaveNor.Kuaishou;
using QuaveNor.Kuaishou.AsyncTask;
using QuaveNor.Kuaishou.Report;
using EViewType = QuaveNor.Feed.Kuaishou.Model.EViewType;

namespace QuaveNor.Feed.Kuaishou
{
    public partial class Download : BasicApi, Interface.IDownload
    {
        /// <summary>
        /// 下载账户报表
        /// </summary>
        /// <param name="down"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public Progress DownAccountReport(Auth auth, DownReport down, IProgress parent)
        {
            // The fetch step reports Success however many rows come back, including zero. The
            // chained save step casts p.Tag to IEnumerable<AccountReport>, so it depends on this
            // step having stored an AccountReport array in Tag. SaveData's bool result becomes
            // Success or Error.
            Progress getReport = parent.Add("获取账户报表", (progress, p) =>
            {
                progress.Tag = GetAccountReports(auth, down, progress);
                return ProgressState.Success;
            })
           .Add($"保存到数据库", (progress, p) => DataManager.SaveData(auth, (IEnumerable<AccountReport>)p.Tag, progress, Report.Account, 5000)
                ? ProgressState.Success : ProgressState.Error);

            // getReport holds what the second, chained Add returned, not the fetch step.
            return getReport;
        }

        /// <summary>
        /// 获取账户报表
        /// </summary>
        /// <returns></returns>
        private AccountReport[] GetAccountReports(Auth auth, DownReport down, Progress progress)
        {
            // Account rows are requested 500 per page. When ResultArray yields no Datas, the
            // lambda returns null, and that null is what makes GetAllPages stop.
            return GetAllPages<AccountReport>(500, (page, pageSize) =>
            {
                // UnitReport.Data.ToAccount converts the raw response. The yyyy-MM-dd format means
                // only the day part of StartDate and EndDate is sent.
                ReturnArray<AccountReport> re = ResultArray(auth, () => UnitReport.Post(auth, new UnitGetReport()
                {
                    advertiser_id = auth.AccountId,
                    page = page,
                    page_size = pageSize,
                    start_date = down.StartDate.ToString("yyyy-MM-dd"),
                    end_date = down.EndDate.ToString("yyyy-MM-dd"),
                }), UnitReport.Data.ToAccount);
                if (re.Datas != null)
                {
                    return re.Datas;
                }
                return null;
            });
        }

        /// <summary>
        /// 下载创意报表
        /// </summary>
        /// <param name="down"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public Progress DownIdeaReport(Auth auth, DownReport down, IProgress parent)
        {
            // Same two-step shape as DownAccountReport, with IdeaReport rows cast from p.Tag and
            // Report.Idea passed to SaveData.
            Progress getReport = parent.Add("获取创意报表", (progress, p) =>
            {
                progress.Tag = GetIdeaReports(auth, down, progress);
                return ProgressState.Success;
            }).Add($"保存到数据库", (progress, p) => DataManager.SaveData(auth, (IEnumerable<IdeaReport>)p.Tag, progress, Report.Idea, 5000)
                ? ProgressState.Success : ProgressState.Error);

            return getReport;
        }

        /// <summary>
        /// 获取创意报表
        /// </summary>
        /// <returns></returns>
        private IdeaReport[] GetIdeaReports(Auth auth, DownReport down, Progress progress)
        {
            // Creative pages hold 30 rows, so a given range needs more requests than with the
            // 500-row account pages. A final page of exactly 30 rows still triggers one more
            // request.
            return GetAllPages<IdeaReport>(30, (page, pageSize) =>
            {
                ReturnArray<IdeaReport> re = ResultArray(auth, () => CreativeReport.Post(auth, new CreativeGetReport()
                {
                    advertiser_id = auth.AccountId,
                    page = page,
                    page_size = pageSize,
                    start_date = down.StartDate.ToString("yyyy-MM-dd"),
                    end_date = down.EndDate.ToString("yyyy-MM-dd"),
                }), CreativeReport.Data.ToIdea);
                if (re.Datas != null)
                {
                    return re.Datas;
                }
                return null;
            });
        }

        /// <summary>
        /// 程序化创意报表
        /// </summary>
        /// <returns></returns>
        public Progress DownProgramCreativeReport(Auth auth, DownReport down, IProgress parent)
        {
            // Same two-step shape again, with AdvIdeaReport rows and Report.AdvIdea passed to
            // SaveData.
            Progress getReport = parent.Add("程序化创意报表", (progress, p) =>
            {
                progress.Tag = GetAdvIdeaReports(auth, down, progress);
                return ProgressState.Success;
            }).Add($"保存到数据库", (progress, p) => DataManager.SaveData(auth, (IEnumerable<AdvIdeaReport>)p.Tag, progress, Report.AdvIdea, 5000)
                ? ProgressState.Success : ProgressState.Error);

            return getReport;
        }

        /// <summary>
        /// 获取程序化创意报表
        /// </summary>
        /// <returns></returns>
        private AdvIdeaReport[] GetAdvIdeaReports(Auth auth, DownReport down, Progress progress)
        {
            // Pages of 50 rows. This reuses the CreativeGetReport request model but posts it
            // through ProgramCreativeReport and converts it with ToAdvIdea.
            return GetAllPages<AdvIdeaReport>(50, (page, pageSize) =>
            {
                ReturnArray<AdvIdeaReport> re = ResultArray(auth, () => ProgramCreativeReport.Post(auth, new CreativeGetReport()
                {
                    advertiser_id = auth.AccountId,
                    page = page,
                    page_size = pageSize,
                    start_date = down.StartDate.ToString("yyyy-MM-dd"),
                    end_date = down.EndDate.ToString("yyyy-MM-dd"),
                }), ProgramCreativeReport.Data.ToAdvIdea);
                if (re.Datas != null)
                {
                    return re.Datas;
                }
                return null;
            });
        }

        /// <summary>
        /// 分页获取全部数据
        /// </summary>
        /// <returns></returns>
        private static T[] GetAllPages<T>(int pageSize, Func<int, int, T[]> getPage)
        {
            // Starting from an empty sequence means a null first page yields an empty array rather
            // than null.
            IEnumerable<T> es = new T[0];
            int page = 0;
            T[] datas;
            // The loop stops on a null page or on a page shorter than pageSize. With pageSize 500
            // and pages of 500, 500 and 120 rows, it makes three calls and returns 1120 items.
            // With exactly 1000 rows a third call is still made, and the loop ends when that call
            // returns null or fewer than 500 rows.
            do
            {
                // Pages are 1-based, so the first request sends page 1.
                page++;
                datas = getPage(page, pageSize);
                if (datas != null)
                {
                    // Concat only chains the pages lazily; ToArray at the end walks all collected
                    // pages once.
                    es = es.Concat(datas);
                }
            } while (datas != null && datas.Length >= pageSize);
            return es.ToArray();
        }

        /// <summary>
        /// 账户每日报表
        /// </summary>
        /// <param name="down"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public string DownAccountReportFile(Auth auth, DownReport down, Progress parent)
        {
            // viewType comes from EViewType.Account, and reportType 5 is passed to GetFileUrl
            // unchanged.
            int viewType = (int)EViewType.Account;
            int reportType = 5;
            // Builds an AccountReport from one CsvItems indexed by column header. AccountId is
            // taken from auth, not from the file. Display and Show both read the 曝光量 column, and
            // [点击.ad]组件ID is read into both EventPayFirstDayRoi and EventOrderPaid.
            Func<CsvItems, AccountReport> funcItem = head => new AccountReport()
            {
                AccountId = auth.AccountId,
                Date = (DateTime)head["日期"],
                Display = (int)head["曝光量"],
                Click = (int)head["点击量"],
                AClick = (int)head["广告点击量"],
                Cost = (double)head["广告花费"],
                Show = (int)head["曝光量"],
                Cpm = (int)head["CPM(EVO)"],
                Conv = (int)head["转化量"],
                DownloadFinish = (int)head["下载完成量"],
                Active = (int)head["激活量"],
                Register = (int)head["注册量"],
                Form = (int)head["表单提交量"],
                Share = (int)head["分享量"],
                Comment = (int)head["评论量"],
                Like = (int)head["点赞量"],
                Follow = (int)head["关注量"],
                CancelFollow = (int)head["取消关注量"],
                Report = (int)head["举报量"],
                Block = (int)head["屏蔽量"],
                Negative = (int)head["负反馈量"],
                Submit = (int)head["下单量"],
                DownloadStarted = (int)head["开始下载量"],
                EventPayFirstDay = (int)head["[点击.content]付费金额(元)"],
                EventPayPurchaseAmountFirstDay = (int)head["[点击.ad]物料ID"],
                EventPayFirstDayRoi = (int)head["[点击.ad]组件ID"],
                EventPay = (int)head["[点击.content]内容ID"],
                EventPayPurchaseAmount = (int)head["[点击.ad]物料类型"],
                EventPayRoi = (int)head["[页面浏览.home]非多转化次数"],
                EventJinJianApp = (int)head["[页面浏览.home]子品牌ID"],
                EventCreditGrantApp = (int)head["[下载链接成功调用.content]落地页URL"],
                EventOrderPaid = (int)head["[点击.ad]组件ID"],
                EventOrderPaidPurchaseAmount = (int)head["[点击.ad]组件坑位"],
                EventNextDayStay = (int)head["[页面停留.home]网关URL"],
                EventJinJianLandingPage = (int)head["[下载.ad]下载链接触屏类型"],
                EventCreditGrantLandingPage = (int)head["[下载.ad]下载链接原始URL"],
                EventValidClues = (int)head["[表单提交.content]手机钱包场景"],
                EventAddWechat = (int)head["[页面浏览.home]素材类型"],
                EventGetThrough = (int)head["[页面浏览.home]落地页ID"],
                AdProductCnt = (int)head["[页面浏览.home]预置素材ID"],
                MerchantRecoFans = (int)head["[页面浏览.home]程化序素材ID"],
                EventNewUserPay = (int)head["[点击.content]探针状态"],
                EventButtonClick = (int)head["[页面浏览.home]模版包ID"],
                EventNewUserCreditGrantPage = (int)head["新增授信(落地页)"],
                EventNewUserCreditGrantApp = (int)head["新用户付费(App)"],
            };
            // Report.Account is the same method group that DownAccountReport hands to
            // DataManager.SaveData, typed here as Func<Auth, AccountReport[], int>.
            Func<Auth, AccountReport[], int> funcIn = Report.Account;

            return GetFileUrl(auth, down, viewType, reportType, funcItem, funcIn, parent);
        }

        /// <summary>
        /// 计划每日报表
        /// </summary>
        /// <param name="down"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public string DownPlanReport(Auth auth, DownReport down, Progress parent)
        {
            // The plan variant uses EViewType.Plan as the view type and reportType 3.
            int viewType = (int)EViewType.Plan;
            int reportType = 3;
            // Same column mapping as the account file, plus 计划名称 for PlanName and 计划ID for PlanId,
            // the latter cast to long.
            Func<CsvItems, PlanReport> funcItem = head => new PlanReport()
            {
                AccountId = auth.AccountId,
                PlanName = (string)head["计划名称"],
                PlanId = (long)head["计划ID"],
                Date = (DateTime)head["日期"],
                Display = (int)head["曝光量"],
                Click = (int)head["点击量"],
                AClick = (int)head["广告点击量"],
                Cost = (double)head["广告花费"],
                Show = (int)head["曝光量"],
                Cpm = (int)head["CPM(EVO)"],
                Conv = (int)head["转化量"],
                DownloadFinish = (int)head["下载完成量"],
                Active = (int)head["激活量"],
                Register = (int)head["注册量"],
                Form = (int)head["表单提交量"],
                Share = (int)head["分享量"],
                Comment = (int)head["评论量"],
                Like = (int)head["点赞量"],
                Follow = (int)head["关注量"],
                CancelFollow = (int)head["取消关注量"],
                Report = (int)head["举报量"],
                Block = (int)head["屏蔽量"],
                Negative = (int)head["负反馈量"],
                Submit = (int)head["下单量"],
                DownloadStarted = (int)head["开始下载量"],
                EventPayFirstDay = (int)head["[点击.content]付费金额(元)"],
                EventPayPurchaseAmountFirstDay = (int)head["[点击.ad]物料ID"],
                EventPayFirstDayRoi = (int)head["[点击.ad]组件ID"],
                EventPay = (int)head["[点击.content]内容ID"],
                EventPayPurchaseAmount = (int)head["[点击.ad]物料类型"],
                EventPayRoi = (int)head["[页面浏览.home]非多转化次数"],
                EventJinJianApp = (int)head["[页面浏览.home]子品牌ID"],
                EventCreditGrantApp = (int)head["[下载链接成功调用.content]落地页URL"],
                EventOrderPaid = (int)head["[点击.ad]组件ID"],
                EventOrderPaidPurchaseAmount = (int)head["[点击.ad]组件坑位"],
                EventNextDayStay = (int)head["[页面停留.home]网关URL"],
                EventJinJianLandingPage = (int)head["[下载.ad]下载链接触屏类型"],
                EventCreditGrantLandingPage = (int)head["[下载.ad]下载链接原始URL"],
                EventValidClues = (int)head["[表单提交.content]手机钱包场景"],
                EventAddWechat = (int)head["[页面浏览.home]素材类型"],
                EventGetThrough = (int)head["[页面浏览.home]落地页ID"],
                AdProductCnt = (int)head["[页面浏览.home]预置素材ID"],
                MerchantRecoFans = (int)head["[页面浏览.home]程化序素材ID"],
                EventNewUserPay = (int)head["[点击.content]探针状态"],
                EventButtonClick = (int)head["[页面浏览.home]模版包ID"],
                EventNewUserCreditGrantPage = (int)head["新增授信(落地页)"],
                EventNewUserCreditGrantApp = (int)head["新用户付费(App)"],
            };
            // Report.Plan, typed as Func<Auth, PlanReport[], int>, is passed to GetFileUrl in the
            // same way as Report.Account.
            Func<Auth, PlanReport[], int> funcIn = Report.Plan;

            return GetFileUrl(auth, down, viewType, reportType, funcItem, funcIn, parent);
        }

        /// <summary>
        /// 创建异步任务并等待完成
        /// </summary>
        /// <returns></returns>
        public string GetFileUrl<T>(Auth auth, DownReport down, int viewType, int reportType
            , Func<CsvItems,T> funcItem, Func<Auth, T[], int> funcIn,Progress parent) where T : new()
        {
            // Adds a 获取下载地址 step whose work is Return.NothingFunc, ahead of the task-creation
            // step.
            Progress downFileUrl = parent.Add("获取下载地址", Return.NothingFunc);
            // getFile is declared as null first because the lambda below refers to getFile, and C#
            // does not allow an unassigned local to be used inside its own initializer.
            Progress getFile = null;
            getFile = parent.Add("创建数据查询任务", (progress, p) =>
            {
                // Creates an asynchronous query task for the account, date range and view_type,
                // with task_name taken from MyGuid.NewGuid(). The callback stores re.data.task_id
                // in progress.Tag. Any Status other than EStatus.成功 labels the step 任务失败 and
                // returns Error.
                if (Result(auth, () => KA.AsyncTask.Create.Post(auth, new KA.AsyncTask.Create.Model()
                {
                    advertiser_id = auth.AccountId,
                    task_name = MyGuid.NewGuid(),
                    task_params = new taskParams()
                    {
                        start_date = down.StartDate.ToString("yyyy-MM-dd"),
                        end_date = down.EndDate.ToString("yyyy-MM-dd"),
                        view_type = viewType,
                    }
                }), re => progress.Tag = re.data.task_id).Status != EStatus.成功)
                {
                    getFile.SetText("任务失败");
                    return ProgressState.Error;
                }
                getFile.SetText("任务成功");
                return ProgressState.Success;
            });

            // Returns getFile.Tag as a string, or null when Tag is null at the moment of return.
            return getFile.Tag?.ToString();
        }
    }
}

/*
 * Pulls real-time performance data for a Baidu feed account and saves it. The static Account
 * builds a Baidu auth from an account id and forwards to the instance overload. That overload
 * requests the data through GetRealTimeFeedData, converts each item with AdapterAccountReport
 * tagged with the account id, and stores the results unless the auth is Diy or nothing came back.
 */
using QuaveNor.Baidu.Feed.Api;
using static QuaveNor.DataManager;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    public partial class Report : BasicApiBaiduFeed
    {
        /// <summary>
        /// Shared instance used by the static Account; its constructor creates the
        /// ReportFeedService that GetRealTimeFeedData calls.
        /// </summary>
        static Report instance = new Report();
        private ReportFeedService reportFeedService;
        /// <summary>
        /// 实时推广数据
        /// </summary>
        public static ReturnArray<AccountBfReport> Account(long accountId, DownReport down)
        {
            return instance.Account(Auth.GetAuth(Prilarix.Common.EPlatform.Baidu, accountId, 0), down);
        }
        /// <summary>
        /// 实时推广数据
        /// </summary>
        public ReturnArray<AccountBfReport> Account(Auth auth, DownReport down)
        {
            // Passes report type 700 and level 2, which the parameter notes below list as plan
            // level; statRange keeps its default of 2, the 1800-second window.
            var r = Results(auth, e => GetRealTimeFeedData(e, down, 700, 2), x => new AdapterAccountReport(x)
            {
                AccountId = auth.AccountId
            }.ToModel()
            );
            // Only non-Diy requests with at least one row are written through
            // Methods.AccountReport_AddArray; a null or empty result is returned without saving.
            if (auth.DataType != EDataType.Diy && r.Datas != null && r.Datas.Length > 0)
            {
                Methods.AccountReport_AddArray(auth, r.Datas);
            }
            return r;
        }
        #region 模块私有的辅助函数
        /// <summary>
        /// 实时推广数据（统计数据时间段可选） 
        /// </summary>
        /// <param name="head"></param>
        /// <param name="level"> 数据维度 1:账户级别 2：计划级别 3：组级别</param>
        /// <param name="statRange">
        /// 统计数据时间范围 0：统计全天数据 1：统计当前时间点前7200秒数据 2：统计当前时间点前1800秒数据
        ///</param>
        private Result<getRealTimeFeedDataResponse> GetRealTimeFeedData(AuthHeader head, DownReport down, int reportType, int level, int statRange = 2)
        {
            // Asks for 29 metrics, from impressions and clicks through bid outcomes and device-id
            // counts, over the range between down.StartDate and down.EndDate, both sent as
            // yyyy-MM-dd text with no time part.
            return reportFeedService.getRealTimeFeedData(head,
               new getRealTimeFeedDataRequest()
               {
                   realTimeRequestType = new RealTimeFeedDataType()
                   {
                       performanceData = new string[] { "impression",
                 "click",
                 "cost",
                 "ctr",
                 "cpm",
                 "cpc",
                 "conversion",
                 "directConversion",
                 "indirectConversion",
                 "cvr",
                 "responseTime",
                 "bidSucceed",
                 "bidSucceedRate",
                 "bidFailed",
                 "bidFinalFailed",
                 "bidFinalFailedRate",
                 "bidTimeout",
                 "bidTimeoutRate",
                 "averageBidPrice",
                 "effectiveArrivalCost" ,
                 "singleClickCost" ,
                 "showRate" ,
                 "imei1Count" ,
                 "imei2Count" ,
                 "androidIdCount",
                 "qq2Count" ,
                 "mac2Count",
                 "oaid1Count",
                 "oaid2Count"
                },
                       startDate = down.StartDate.ToString("yyyy-MM-dd"),
                       endDate = down.EndDate.ToString("yyyy-MM-dd"),
                       statRange = statRange,
                       levelOfDetails = level,
                       reportType = reportType,
                       unitOfTime = 5
                   }
               });
        }
        #endregion
        public Report()
        {
            reportFeedService = new ReportFeedService();
        }
    }
}

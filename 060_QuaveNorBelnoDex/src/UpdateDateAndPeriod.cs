/*
 * Posts campaign IDs together with one ScheduleType to campaign/updatedateandperiod, using an Auth
 * login through PostWithAuthGzip and returning Result<Data>. A single schedule value is sent with
 * the whole ID array.
 */
using App.Api;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public partial class Campaign
    {
        /// <summary>
        /// 搜索引擎推广：设置推广日期与分时折扣 /sem/{版本号}/campaign/updatedateandperiod
        /// https://developer.baidu.com/dev#/new-doc-details?id=2333&tabid=60&wt=0
        /// </summary>
        public partial class UpdateDateAndPeriod
        {
            public static Result<Data> Post(Auth auth, long[] campaignIds, ScheduleType schedule)
            {
                var reqModel = new Model()
                {
                    campaignIds = campaignIds,
                    schedule = schedule
                };
                return ApiClient.PostWithAuthGzip<Data>(auth, "campaign/updatedateandperiod", reqModel);
            }
        }
    }
}

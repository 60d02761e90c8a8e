/*
 * Sends batch budget or schedule updates for plans through Post, which takes a request callback
 * that receives a header and a mapper that turns the returned campaign ids into PlanHcInfo
 * results.
 */
namespace QuaveNor.Lanmenia
{
    using static QuaveNor.Lanmenia.Api.CampaignService;
    using QuaveNor.Model;
    using System.Linq;
    using System.Collections.Concurrent;

    public partial class Plan : BasicApiHuichuan
    {
        public Result<PlanHcInfo[]> EditBudget(long[] datas, double budget, bool force)
        {
            return this.Post(head => {
                return ebl5mHw7y6G.updateBudget(head, datas, budget, force);
            }, (QuaveNor.Lanmenia.Api.CampaignService.CampaignIdInfo data) =>
            {
                // Results list the ids from the response, not the input array, each carrying the
                // requested budget; a null response or null id list yields an empty array.
                return data?.campaignIds?.Select(
                    a => new PlanHcInfo { PlanId = a, Budget = budget }
                ).ToArray() ?? new PlanHcInfo[0];
            });
        }
        public Result<PlanHcInfo[]> EditSchedule(long[] datas, QuaveNor.Lanmenia.Api.CampaignService.ScheduleType tSchedule, QuaveNor.Model.ScheduleType schedule)
        {
            return this.Post(head => {
                // Only tSchedule is sent; schedule is copied into each result unchanged.
                return ebl5mHw7y6G.updateDateAndPeriod(head, datas, tSchedule);
            }, (QuaveNor.Lanmenia.Api.CampaignService.CampaignIdInfo data) =>
            {
                return data?.campaignIds?.Select(
                    a => new PlanHcInfo { PlanId = a, Schedule = schedule }
                ).ToArray() ?? new PlanHcInfo[0];
            });
        }

    }
}

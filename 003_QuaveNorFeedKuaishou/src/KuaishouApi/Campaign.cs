using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Advertiser;
using QuaveNor.Kuaishou.API;

// The campaign calls that the Kuaishou feed client (003 Plan) makes, in the form it calls them
// (QuaveNor.Kuaishou.Campaign.List.Post(auth, model) ...): each is the same endpoint of 044's CampaignService,
// sent with the account's Kuaishou credentials, its answer handed on as the client's Return (code 0 success).
// Budgets travel in thousandths of a yuan, as 008's Kuaishou AdapterPlan converts them.
namespace QuaveNor.Kuaishou.Campaign
{
    internal static class CampaignCall
    {
        internal static Return<TData> Send<TData, TBase>(Auth auth, System.Func<AuthHeader, Result<TBase>> call) where TData : class, TBase, new() where TBase : class, new()
        {
            if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return (Return<TData>)AdvertiserCall.AuthFail<TData>();
            return (Return<TData>)AdvertiserCall.As<TData, TBase>(call(h));
        }
    }

    /// <summary>
    /// A plan's fields as one edit (PlanEdit.ToModel): Create sends the name, type and budgets, Update the
    /// plan id, name and budgets.
    /// </summary>
    public class Model
    {
        public long advertiser_id { get; set; }
        public long campaign_id { get; set; }
        public string campaign_name { get; set; }
        public int type { get; set; }
        public long? day_budget { get; set; }
        public long[] day_budget_schedule { get; set; }
    }

    public static class PlanEditExtensions
    {
        public static Model ToModel(this QuaveNor.Feed.Kuaishou.Model.PlanEdit o)
        {
            return new Model
            {
                advertiser_id = o.AccountId,
                campaign_id = o.PlanId,
                campaign_name = o.PlanName,
                type = o.PlanType ?? 0,
                day_budget = o.DayBudget == null ? null : (long)(o.DayBudget.Value * 1000),
                day_budget_schedule = o.DayBudgetSchedule?.Select(b => (long)(b * 1000)).ToArray(),
            };
        }
    }

    public static class List
    {
        public class Model : CampaignService.listRequest { }

        public class Item : CampaignService.CampaignInfo
        {
            public QuaveNor.Feed.Kuaishou.Model.PlanInfo ToInfo()
            {
                return new QuaveNor.Feed.Kuaishou.Model.PlanInfo
                {
                    PlanId = campaign_id,
                    PlanName = campaign_name,
                    PlanType = campaign_type,
                    Status = (QuaveNor.Feed.Kuaishou.EPlanStatus)status,
                    // Only put_status 1 (投放) is running.
                    Pause = put_status != 1,
                    CreateChannel = create_channel,
                    CreateTime = MyConvert.ToNullableDateTime(create_time),
                    UpdateTime = MyConvert.ToNullableDateTime(update_time),
                    DayBudget = day_budget / 1000.0,
                    DayBudgetSchedule = day_budget_schedule?.Select(b => b / 1000.0).ToArray(),
                };
            }
        }

        public class Data : CampaignService.listResponse
        {
            public new List<Item> details { get; set; }
        }

        public static Return<Data> Post(Auth auth, Model model)
            => CampaignCall.Send<Data, CampaignService.listResponse>(auth, h => new CampaignService().list(h, model));
    }

    public static class Create
    {
        public class Data : CampaignService.createResponse { }

        public static Return<Data> Post(Auth auth, Campaign.Model model)
            => CampaignCall.Send<Data, CampaignService.createResponse>(auth, h => new CampaignService().create(h, new CampaignService.createRequest
            {
                advertiser_id = model.advertiser_id,
                campaign_name = model.campaign_name,
                type = model.type,
                day_budget = model.day_budget ?? 0,
                day_budget_schedule = model.day_budget_schedule,
            }));
    }

    public static class Update
    {
        public class Data : CampaignService.updateResponse { }

        public static Return<Data> Post(Auth auth, Campaign.Model model)
            => CampaignCall.Send<Data, CampaignService.updateResponse>(auth, h => new CampaignService().update(h, new CampaignService.updateRequest
            {
                advertiser_id = model.advertiser_id,
                campaign_id = model.campaign_id,
                campaign_name = model.campaign_name,
                day_budget = model.day_budget,
                day_budget_schedule = model.day_budget_schedule,
            }));

        public static class Status
        {
            public class Model : CampaignService.updateStatusRequest { }

            public class Data : CampaignService.updateStatusResponse { }

            public static Return<Data> Post(Auth auth, Model model)
                => CampaignCall.Send<Data, CampaignService.updateStatusResponse>(auth, h => new CampaignService().updateStatus(h, model));
        }
    }
}

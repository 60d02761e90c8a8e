using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.API;
using UnitService = QuaveNor.Kuaishou.API.UnitService;

// The ad-group (unit) calls that the Kuaishou feed client (003 Group) makes, in the form it calls them
// (QuaveNor.Kuaishou.Unit.Create.Post(auth, edit.ToCreateReq()) ...): each is the same endpoint of 044's
// UnitService, sent with the account's Kuaishou credentials, its answer handed on as the client's Return.
// Money travels in thousandths of a yuan (as 003 Campaign and 008's AdapterGroup), dates as plain days.
namespace QuaveNor.Kuaishou.Unit
{
    public class PageReviewDetail
    {
        public long page_id { get; set; }
        public string review_status { get; set; }
        public string review_detail { get; set; }
    }

    public class PageGroupDetail
    {
        public long group_id { get; set; }
        public string group_name { get; set; }
        public PageReviewDetail[] page_review_detail { get; set; }
    }

    public static class Create
    {
        [System.Serializable]
        public class Model : UnitService.createRequest
        {
            public bool? intention_target { get; set; }
            public long? group_id { get; set; }
        }

        public class Data : UnitService.createResponse { }

        public static Return<Data> Post(Auth auth, Model model)
            => Campaign.CampaignCall.Send<Data, UnitService.createResponse>(auth, h => new UnitService().create(h, model));
    }

    public static class Update
    {
        [System.Serializable]
        public class Model : UnitService.updateRequest
        {
            public string[] app_store { get; set; }
            public double? roi_ratio { get; set; }
            public bool? intention_target { get; set; }
        }

        public class Data : UnitService.updateResponse { }

        public static Return<Data> Post(Auth auth, Model model)
            => Campaign.CampaignCall.Send<Data, UnitService.updateResponse>(auth, h => new UnitService().update(h, model));

        public static class Status
        {
            [System.Serializable]
            public class Model : UnitService.updateStatusRequest { }

            public class Data : UnitService.updateStatusResponse { }

            public static Return<Data> Post(Auth auth, Model model)
                => Campaign.CampaignCall.Send<Data, UnitService.updateStatusResponse>(auth, h => new UnitService().updateStatus(h, model));
        }
    }

    public static class List
    {
        [System.Serializable]
        public class Model : UnitService.listRequest { }

        public class Item : UnitService.UnitInfo
        {
            public bool? intention_target { get; set; }
            public PageGroupDetail page_group_detail { get; set; }

            public GroupInfo ToGroupInfo()
            {
                return new GroupInfo
                {
                    PlanId = campaign_id,
                    GroupId = unit_id,
                    GroupName = unit_name,
                    Status = (EGroupStatus)status,
                    // Only put_status 1 (投放) is running.
                    Pause = put_status != 1,
                    CreateChannel = create_channel,
                    ReviewDetail = review_detail,
                    BidType = bid_type,
                    Bid = bid / 1000.0,
                    CpaBid = cpa_bid / 1000.0,
                    OcpxActionType = ocpx_action_type,
                    DeepConversionType = deep_conversion_type,
                    DeepConversionBid = deep_conversion_bid / 1000.0,
                    DayBudget = day_budget / 1000.0,
                    DayBudgetSchedule = day_budget_schedule?.Select(b => b / 1000.0).ToArray(),
                    Speed = speed,
                    BeginTime = MyConvert.ToNullableDateTime(begin_time),
                    EndTime = MyConvert.ToNullableDateTime(end_time),
                    ScheduleTime = schedule_time,
                    SceneId = scene_id,
                    ShowMode = show_mode,
                    UnitType = unit_type,
                    ConvertId = convert_id,
                    UseAppMarket = use_app_market,
                    AppStore = app_store,
                    UrlType = url_type,
                    WebUriType = web_uri_type,
                    Url = url,
                    AppId = app_id,
                    AppIconUrl = app_icon_url,
                    DiverseData = ApiModelCopy.ToModel<DiverseData>(diverse_data),
                    Target = ApiModelCopy.ToModel<Feed.Kuaishou.Model.Target>(target),
                    GiftData = ApiModelCopy.ToModel<GiftData>(gift_data),
                    SmartBid = smart_bid,
                    RoiRatio = roi_ratio,
                    SiteType = site_type,
                    VideoLandingPage = video_landing_page,
                    AutoCreatePhoto = auto_create_photo,
                    AutoTarget = auto_target,
                    SmartCover = smart_cover,
                    AssetMining = asset_mining,
                    TemplateId = template_id,
                    SchemaUri = schema_uri,
                    IntentionTarget = intention_target,
                    PageGroupDetail = ApiModelCopy.ToModel<Feed.Kuaishou.Model.PageGroupDetail>(page_group_detail),
                    CreateTime = MyConvert.ToNullableDateTime(create_time),
                    UpdateTime = MyConvert.ToNullableDateTime(update_time),
                };
            }
        }

        public class Data : UnitService.listResponse
        {
            public new List<Item> details { get; set; }
        }

        public static Return<Data> Post(Auth auth, Model model)
            => Campaign.CampaignCall.Send<Data, UnitService.listResponse>(auth, h => new UnitService().list(h, model));
    }

    public static class Ocpc
    {
        public static class ConversionInfos
        {
            [System.Serializable]
            public class Model : UnitService.conversionInfosRequest { }

            public class Data : UnitService.conversionInfosResponse { }

            public static Return<Data> Post(Auth auth, Model model)
                => Campaign.CampaignCall.Send<Data, UnitService.conversionInfosResponse>(auth, h => new UnitService().conversionInfos(h, model));
        }
    }
}

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// A group edit as the unit requests (GroupEdit.ToCreateReq/ToUpdateReq, 003 Group).
    /// </summary>
    public static class GroupEditExtensions
    {
        static long? Thousandths(double? v) => v == null ? null : (long)(v.Value * 1000);

        static string Day(System.DateTime? d) => d?.ToString(QuaveNor.Kuaishou.DateTimeToString.SemiSimple);

        public static QuaveNor.Kuaishou.Unit.Create.Model ToCreateReq(this GroupEdit o)
        {
            if (o == null) return null;
            return new QuaveNor.Kuaishou.Unit.Create.Model
            {
                advertiser_id = o.AccountId ?? 0,
                campaign_id = o.PlanId ?? 0,
                unit_name = o.GroupName,
                put_status = o.PutStatus == null ? null : (int)o.PutStatus.Value,
                template_id = o.TemplateId,
                bid_type = o.BidType ?? 0,
                use_app_market = o.UseAppMarket ?? 0,
                app_store = o.AppStore,
                bid = Thousandths(o.Bid),
                cpa_bid = Thousandths(o.CpaBid),
                smart_bid = o.SmartBid,
                ocpx_action_type = o.OcpxActionType,
                deep_conversion_type = o.DeepConversionType ?? 0,
                roi_ratio = o.RoiRatio,
                deep_conversion_bid = Thousandths(o.DeepConversionBid),
                scene_id = o.SceneId,
                unit_type = o.UnitType ?? 0,
                begin_time = Day(o.BeginTime),
                end_time = Day(o.EndTime),
                schedule_time = o.ScheduleTime,
                day_budget = Thousandths(o.DayBudget),
                day_budget_schedule = o.DayBudgetSchedule?.Select(b => (long)(b * 1000)).ToArray(),
                convert_id = o.ConvertId,
                url_type = o.UrlType,
                web_uri_type = o.WebUriType,
                url = o.Url,
                schema_uri = o.SchemaUri,
                app_id = o.AppId,
                show_mode = o.ShowMode ?? 0,
                speed = o.Speed ?? 0,
                site_type = o.SiteType,
                gift_data = ApiModelCopy.ToApi<UnitService.GiftData>(o.GiftData),
                video_landing_page = o.VideoLandingPage,
                auto_target = o.AutoTarget,
                auto_create_photo = o.AutoCreatePhoto,
                smart_cover = o.SmartCover,
                asset_mining = o.AssetMining,
                intention_target = o.IntentionTarget,
                group_id = o.PageGroupId,
                target = o.Target.To(),
            };
        }

        public static QuaveNor.Kuaishou.Unit.Update.Model ToUpdateReq(this GroupEdit o)
        {
            if (o == null) return null;
            return new QuaveNor.Kuaishou.Unit.Update.Model
            {
                advertiser_id = o.AccountId ?? 0,
                unit_id = o.GroupId ?? 0,
                unit_name = o.GroupName,
                template_id = o.TemplateId,
                use_app_market = o.UseAppMarket,
                app_store = o.AppStore,
                bid = Thousandths(o.Bid),
                cpa_bid = Thousandths(o.CpaBid),
                deep_conversion_bid = Thousandths(o.DeepConversionBid),
                roi_ratio = o.RoiRatio,
                begin_time = Day(o.BeginTime),
                // With a begin day and no end day the group runs on without end: an empty end clears it.
                end_time = o.EndTime != null ? Day(o.EndTime) : (o.BeginTime != null ? string.Empty : null),
                schedule_time = o.ScheduleTime,
                day_budget = Thousandths(o.DayBudget),
                day_budget_schedule = o.DayBudgetSchedule?.Select(b => (long)(b * 1000)).ToArray(),
                url_type = o.UrlType,
                web_uri_type = o.WebUriType,
                url = o.Url,
                app_id = o.AppId,
                show_mode = o.ShowMode,
                speed = o.Speed,
                intention_target = o.IntentionTarget,
                target = o.Target.To(),
            };
        }
    }
}

/*
 * Wraps one group record returned by the API and exposes its fields as model properties, turning
 * money amounts from thousandths into whole units and date strings into nullable DateTime values.
 * ToModel reads every property once and copies it into a new GroupKsInfo snapshot. Two static
 * builders go the other way: they turn a GroupKsEdit into a create or update request, multiplying
 * amounts back into thousandths and formatting dates as strings. Schedule is the one value not
 * taken from the wrapped record, so callers must set it before ToModel if they want it in the
 * snapshot.
 */
using EGroupStatus = QuaveNor.Feed.Kuaishou.EGroupStatus;
using System;
using Prilarix.Common;
using static QuaveNor.Kuaishou.API.UnitService;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;
using System.Linq;

namespace QuaveNor.Kuaishou
{
    using DiverseData = QuaveNor.Kuaishou.Model.DiverseData;
    using GiftData = QuaveNor.Model.GiftData;
    /// <summary>
    /// All properties except Schedule are computed from the wrapped Value on every read, so later
    /// changes to that record show up in the next read or the next ToModel call.
    /// </summary>
    public class AdapterGroup : BasicAdapterKuaishou<UnitInfo>, IGroupService<GroupKsInfo>
    {
        public AdapterGroup(UnitInfo value) : base(value)
        {
        }

        public long PlanId => Value.campaign_id;

        public long GroupId => Value.unit_id;

        public string GroupName => Value.unit_name;

        /// <summary>
        /// The raw numeric status is cast straight to the enum with no range check, so a code the
        /// enum does not define is passed through as an unnamed value.
        /// </summary>
        public EGroupStatus? Status => (EGroupStatus)Value.status;

        /// <summary>
        /// Only put_status 1 means running; any other stored value reports Pause as true, so this
        /// property never yields null.
        /// </summary>
        public bool? Pause => Value.put_status == 1 ? false : true;

        public int? CreateChannel => Value.create_channel;

        public string ReviewDetail => Value.review_detail;

        public int? BidType => Value.bid_type;

        /// <summary>
        /// Amounts are stored in thousandths of a unit, so a stored 1500 reads back as 1.5; the
        /// same scaling applies to CpaBid, DeepConversionBid and DayBudget.
        /// </summary>
        public double? Bid => Value.bid / 1000.0;

        public double? CpaBid => Value.cpa_bid / 1000.0;

        public int? OcpxActionType => Value.ocpx_action_type;

        public int? DeepConversionType => Value.deep_conversion_type;

        public double? DeepConversionBid => Value.deep_conversion_bid / 1000.0;

        public double? DayBudget => Value.day_budget / 1000.0;

        /// <summary>
        /// A null schedule stays null; otherwise a new scaled array is built on each read, so
        /// changing the returned array does not change the wrapped record.
        /// </summary>
        public double[] DayBudgetSchedule => Value.day_budget_schedule == null ? null : Value.day_budget_schedule.Select(a => a / 1000.0).ToArray();

        public int? Speed => Value.speed;

        public DateTime? BeginTime => Value.begin_time.ToNullableDateTime();

        public DateTime? EndTime => Value.end_time.ToNullableDateTime();

        /// <summary>
        /// Set by the caller rather than read from Value; it keeps whatever was last assigned, or
        /// null.
        /// </summary>
        public PlanSchedule Schedule { get; set; }

        public string ScheduleTime => Value.schedule_time;

        public int[] SceneId => Value.scene_id;

        public int? ShowMode => Value.show_mode;

        public int? UnitType => Value.unit_type;

        public int? ConvertId => Value.convert_id;

        public int? UseAppMarket => Value.use_app_market;

        public string[] AppStore => Value.app_store;

        public int? UrlType => Value.url_type;

        public int? WebUriType => Value.web_uri_type;

        public string Url => Value.url;

        public long AppId => Value.app_id;

        public string AppIconUrl => Value.app_icon_url;

        /// <summary>
        /// DiverseData, Target and GiftData are rebuilt by their converters on every read, so each
        /// read can return a different instance.
        /// </summary>
        public DiverseData DiverseData => ToDiverseData(Value.diverse_data);

        public Model.Target Target => ToTarget(Value.target);

        public GiftData GiftData => ToGiftData(Value.gift_data);

        public int? SmartBid => Value.smart_bid;

        public double? RoiRatio => Value.roi_ratio;

        public int? SiteType => Value.site_type;

        public bool? VideoLandingPage => Value.video_landing_page;

        public bool? AutoCreatePhoto => Value.auto_create_photo;

        public bool? AutoTarget => Value.auto_target;

        public bool? SmartCover => Value.smart_cover;

        public bool? AssetMining => Value.asset_mining;

        public int? TemplateId => Value.template_id;

        public string SchemaUri => Value.schema_uri;

        public DateTime? CreateTime => Value.create_time.ToNullableDateTime();

        public DateTime? UpdateTime => Value.update_time.ToNullableDateTime();

        /// <summary>
        /// Builds a new GroupKsInfo from the current property values, so repeated calls give
        /// separate snapshots.
        /// </summary>
        public GroupKsInfo ToModel()
        {
            return new GroupKsInfo
            {
                PlanId = PlanId,
                GroupId = GroupId,
                GroupName = GroupName,
                Status = Status,
                Pause = Pause,
                CreateChannel = CreateChannel,
                ReviewDetail = ReviewDetail,
                BidType = BidType,
                Bid = Bid,
                CpaBid = CpaBid,
                OcpxActionType = OcpxActionType,
                DeepConversionType = DeepConversionType,
                DeepConversionBid = DeepConversionBid,
                DayBudget = DayBudget,
                DayBudgetSchedule = DayBudgetSchedule,
                Speed = Speed,
                BeginTime = BeginTime,
                EndTime = EndTime,
                Schedule = Schedule,
                ScheduleTime = ScheduleTime,
                SceneId = SceneId,
                ShowMode = ShowMode,
                UnitType = UnitType,
                ConvertId = ConvertId,
                UseAppMarket = UseAppMarket,
                AppStore = AppStore,
                UrlType = UrlType,
                WebUriType = WebUriType,
                Url = Url,
                AppId = AppId,
                AppIconUrl = AppIconUrl,
                DiverseData = DiverseData,
                Target = Target,
                GiftData = GiftData,
                SmartBid = SmartBid,
                RoiRatio = RoiRatio,
                SiteType = SiteType,
                VideoLandingPage = VideoLandingPage,
                AutoCreatePhoto = AutoCreatePhoto,
                AutoTarget = AutoTarget,
                SmartCover = SmartCover,
                AssetMining = AssetMining,
                TemplateId = TemplateId == null ? null : TemplateId.Value,
                SchemaUri = SchemaUri,
                CreateTime = CreateTime,
                UpdateTime = UpdateTime
            };
        }

        /// <summary>
        /// Maps an edit model to a create request; a null input yields null instead of throwing.
        /// </summary>
        internal static createRequest UnitService_createRequest(GroupKsEdit para)
        {
            if (para == null) return null;

            // Missing account, plan, bid type, deep conversion type, unit type, show mode and
            // speed become 0. Amounts are multiplied by 1000 and cast to long, which drops any
            // fraction: 2.0005 becomes 2000.5 and then 2000.
            return new createRequest
            {
                advertiser_id = para.AccountId ?? 0,
                campaign_id = para.PlanId ?? 0,
                unit_name = para.GroupName,
                put_status = (int?)para.PutStatus,
                template_id = para.TemplateId,
                bid_type = para.BidType ?? 0,
                use_app_market = para.UseAppMarket ?? 0,
                app_store = para.AppStore,
                bid = para.Bid == null ? null : (long)(para.Bid.Value * 1000.0),
                cpa_bid = para.CpaBid == null ? null : (long)(para.CpaBid.Value * 1000.0),
                smart_bid = para.SmartBid,
                ocpx_action_type = para.OcpxActionType,
                deep_conversion_type = para.DeepConversionType ?? 0,
                roi_ratio = para.RoiRatio,
                deep_conversion_bid = para.DeepConversionBid == null ? null : (long)(para.DeepConversionBid.Value * 1000.0),
                scene_id = para.SceneId,
                unit_type = para.UnitType ?? 0,
                begin_time = para.BeginTime?.ToString(DateTimeToString.SemiSimple),
                end_time = para.EndTime?.ToString(DateTimeToString.SemiSimple),
                schedule_time = para.ScheduleTime,
                day_budget = para.DayBudget == null ? null : (long)(para.DayBudget.Value * 1000.0),
                day_budget_schedule = para.DayBudgetSchedule == null ? null : para.DayBudgetSchedule.Select(a => (long)(a * 1000)).ToArray(),
                convert_id = para.ConvertId,
                url_type = para.UrlType,
                web_uri_type = para.WebUriType,
                url = para.Url,
                schema_uri = para.SchemaUri,
                app_id = para.AppId,
                show_mode = para.ShowMode ?? 0,
                speed = para.Speed ?? 0,
                site_type = para.SiteType,
                gift_data = ToApiGiftData(para.GiftData),
                video_landing_page = para.VideoLandingPage,
                auto_target = para.AutoTarget,
                auto_create_photo = para.AutoCreatePhoto,
                smart_cover = para.SmartCover,
                asset_mining = para.AssetMining,
                target = ToApiTarget(para.Target),
            };
        }

        /// <summary>
        /// Maps an edit model to an update request that carries fewer fields than the create
        /// request; a null input yields null.
        /// </summary>
        internal static updateRequest UnitService_updateRequest(GroupKsEdit para)
        {
            if (para == null) return null;

            // Unlike the create request, show_mode and speed are passed on as given here, so a
            // null in the edit model stays null instead of becoming 0.
            return new updateRequest
            {
                advertiser_id = para.AccountId ?? 0,
                unit_id = para.GroupId ?? 0,
                unit_name = para.GroupName,
                use_app_market = para.UseAppMarket ?? 0,
                bid = para.Bid == null ? null : (long)(para.Bid.Value * 1000.0),
                cpa_bid = para.CpaBid == null ? null : (long)(para.CpaBid.Value * 1000.0),
                deep_conversion_bid = para.DeepConversionBid == null ? null : (long)(para.DeepConversionBid.Value * 1000.0),
                begin_time = para.BeginTime?.ToString(DateTimeToString.SemiSimple),
                end_time = para.EndTime != null ? para.EndTime?.ToString(DateTimeToString.SemiSimple) : (para.BeginTime == null ? null : string.Empty),
                schedule_time = para.ScheduleTime,
                day_budget = para.DayBudget == null ? null : (long)(para.DayBudget.Value * 1000.0),
                day_budget_schedule = para.DayBudgetSchedule == null ? null : para.DayBudgetSchedule.Select(a => (long)(a * 1000)).ToArray(),
                url_type = para.UrlType,
                web_uri_type = para.WebUriType,
                url = para.Url,
                app_id = para.AppId,
                show_mode = para.ShowMode,
                speed = para.Speed,
                template_id = para.TemplateId,
                target = ToApiTarget(para.Target),
            };
        }
    }
}

/*
 * Holds the values of an ad group edit request and turns them into a GroupInfo through ToInfo.
 * Each value is nullable or a reference type, so any of them can be left unset. ToInfo copies the
 * values field by field and derives a pause flag from the optional put status. The group ID, put
 * status, page group ID and page group detail are not carried into the result as fields of the
 * same name.
 */
using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    public class GroupEdit
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long? AccountId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long? PlanId { get; set; }

        /// <summary>
        /// 组ID
        /// </summary>
        public long? GroupId { get; set; }

        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 投放状态 可选
        /// </summary>
        public EPutStatus? PutStatus { get; set; }

        /// <summary>
        /// 模板ID
        /// </summary>
        public long? TemplateId { get; set; }

        /// <summary>
        /// The bid, conversion, targeting and budget values from here on carry no documentation of
        /// their own. ToInfo passes their numeric codes and flags to GroupInfo unchanged.
        /// </summary>
        public int? BidType { get; set; }

        public int? UseAppMarket { get; set; }

        /// <summary>
        /// ToInfo hands the AppStore and SceneId arrays to GroupInfo by reference. Changing an
        /// element after conversion therefore also changes the info's array.
        /// </summary>
        public string[] AppStore { get; set; }

        public double? Bid { get; set; }

        public double? CpaBid { get; set; }

        public int? SmartBid { get; set; }

        public int? OcpxActionType { get; set; }

        public int? DeepConversionType { get; set; }

        public double? RoiRatio { get; set; }

        public double? DeepConversionBid { get; set; }

        public int[] SceneId { get; set; }

        public int? UnitType { get; set; }

        public DateTime? BeginTime { get; set; }

        public DateTime? EndTime { get; set; }

        public string ScheduleTime { get; set; }

        public double? DayBudget { get; set; }

        /// <summary>
        /// 当日预算, 日月三元组,[[type, start, end], [type, start, end]]
        /// </summary>
        public double[] DayBudgetSchedule { get; set; }

        public int? ConvertId { get; set; }

        public int? UrlType { get; set; }

        public int? WebUriType { get; set; }

        public string Url { get; set; }

        public string SchemaUri { get; set; }

        public long? AppId { get; set; }

        public int? ShowMode { get; set; }

        public int? Speed { get; set; }

        public int? SiteType { get; set; }

        public GiftData GiftData { get; set; }

        /// <summary>
        /// 是否落地页跳转落地， 默认为true
        /// </summary>
        public bool? VideoLandingPage { get; set; }

        public bool? AutoTarget { get; set; }

        public bool? AutoCreatePhoto { get; set; }

        public bool? SmartCover { get; set; }

        public bool? AssetMining { get; set; }

        public bool? IntentionTarget { get; set; }

        /// <summary>
        /// 页面组件ID
        /// </summary>
        public long? PageGroupId { get; set; }

        /// <summary>
        /// 页面内容重定向
        /// </summary>
        public PageGroupDetail PageGroupDetail { get; set; }

        /// <summary>
        /// 定向包详情
        /// </summary>
        public Target Target { get; set; }

        /// <summary>
        /// Builds a new GroupInfo from this edit. Nullable values are copied as they are, so a null
        /// here stays null in the result.
        /// </summary>
        public GroupInfo ToInfo()
        {
            // GroupId, PageGroupId and PageGroupDetail are left out of this initializer, so the
            // returned info carries none of them.
            var info = new GroupInfo
            {
                AccountId = AccountId,
                PlanId = PlanId,                
                GroupName = GroupName,             
                TemplateId = TemplateId,
                BidType = BidType,
                UseAppMarket = UseAppMarket,
                AppStore = AppStore,
                Bid = Bid,
                CpaBid = CpaBid,
                SmartBid = SmartBid,
                OcpxActionType = OcpxActionType,
                DeepConversionType = DeepConversionType,
                RoiRatio = RoiRatio,
                DeepConversionBid = DeepConversionBid,
                SceneId = SceneId,
                UnitType = UnitType,
                BeginTime = BeginTime,
                EndTime = EndTime,
                ScheduleTime = ScheduleTime,
                DayBudget = DayBudget,
                DayBudgetSchedule = DayBudgetSchedule,
                ConvertId = ConvertId,
                UrlType = UrlType,
                WebUriType = WebUriType,
                Url = Url,
                SchemaUri = SchemaUri,
                AppId = AppId,
                ShowMode = ShowMode,
                Speed = Speed,

                SiteType = SiteType,
                GiftData = GiftData,
                VideoLandingPage = VideoLandingPage,
                AutoTarget = AutoTarget,
                AutoCreatePhoto = AutoCreatePhoto,
                SmartCover = SmartCover,
                AssetMining = AssetMining,
                IntentionTarget = IntentionTarget,
                Target = Target
            };
            // Pause is written only when a put status was given. For example, Enable yields Pause
            // false and any other EPutStatus value yields true. A null status leaves Pause as
            // GroupInfo's initializer set it.
            if (PutStatus != null)
                info.Pause = PutStatus != EPutStatus.Enable;

            return info;
        }
    }

}

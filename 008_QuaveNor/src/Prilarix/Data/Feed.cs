using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data
{
    /// <summary>
    /// The Tencent feed database that QuaveNor.DataMethods writes through under the name Feed (the older data
    /// API, beside FeedToutiao, FeedBaiduFeed, FeedHuiChuan, FeedKuaiShou and SEM). No Data.V3 class holds its
    /// tables, so it is written from its callers: one table class per table they name, with the columns they
    /// read and write; Table() creates each column under its property's name. One database per user and
    /// organisation, platform and account, as the SEM database.
    /// </summary>
    public class Feed : V3.Database
    {
        public const string db_name = "feed";

        public static readonly Feed DataBase = new Feed();

        protected Feed() : base(db_name) { }

        /// <summary> The account's index. </summary>
        public static V3.DBIndex GetIndex(long userId, long groupId, int plat, long accId)
        {
            return DataBase.GetDBIndex(System.IO.Path.Combine(userId.ToString(), groupId.ToString()), plat, accId, false);
        }

        /// <summary> Version 1 creates every table. </summary>
        protected override Dictionary<int, V3.Table[]> GetDBVersions()
        {
            return new Dictionary<int, V3.Table[]> { { 1, GetTables().ToArray() } };
        }

        private static T AddTable<T>(T table) where T : V3.Table => (T)DataBase.Add(table);

        public static Tables.Account Account { get; } = AddTable(new Tables.Account());
        public static Tables.AccountReport AccountReport { get; } = AddTable(new Tables.AccountReport());
        public static Tables.Group Group { get; } = AddTable(new Tables.Group());
        public static Tables.GroupList GroupList { get; } = AddTable(new Tables.GroupList());
        public static Tables.GroupReport GroupReport { get; } = AddTable(new Tables.GroupReport());
        public static Tables.Idea Idea { get; } = AddTable(new Tables.Idea());
        public static Tables.IdeaList IdeaList { get; } = AddTable(new Tables.IdeaList());
        public static Tables.Plan Plan { get; } = AddTable(new Tables.Plan());
        public static Tables.PlanList PlanList { get; } = AddTable(new Tables.PlanList());
        public static Tables.PlanReport PlanReport { get; } = AddTable(new Tables.PlanReport());

        /// <summary>
        /// A report table: the columns that group a row (device and date), which the callers reach by casting
        /// the table to TableReport, and the metric columns of each level.
        /// </summary>
        public class TableReport : V3.Table
        {
            public V3.Column Device { get; } public V3.Column Day { get; } public V3.Column Week { get; } public V3.Column Month { get; } public V3.Column Year { get; }
        }

        public static class Tables
        {
            public class Account : V3.Table
            {
                public V3.Column AccountId { get; } public V3.Column AccountName { get; }
                public V3.Column AdQualificationImage { get; } public V3.Column AdQualificationImageIdList { get; }
                public V3.Column Balance { get; } public V3.Column Budget { get; } public V3.Column BudgetMode { get; }
                public V3.Column CertificationImage { get; } public V3.Column CertificationImageId { get; }
                public V3.Column CompanyName { get; } public V3.Column ContactPerson { get; }
                public V3.Column ContactPersonMobile { get; } public V3.Column ContactPersonTelephone { get; }
                public V3.Column CorporateImageLogo { get; } public V3.Column CorporateImageName { get; }
                public V3.Column CorporationLicence { get; } public V3.Column CustomizedIndustry { get; }
                public V3.Column Email { get; } public V3.Column IdentityNumber { get; }
                public V3.Column IndividualQualification { get; } public V3.Column IndustryQualificationImage { get; }
                public V3.Column IndustryQualificationImageIdList { get; } public V3.Column PlatId { get; }
                public V3.Column RejectMessage { get; } public V3.Column Status { get; }
                public V3.Column SystemIndustryId { get; } public V3.Column Website { get; }
                public V3.Column Websites { get; } public V3.Column WechatSpec { get; }
            }
            public class AccountReport : TableReport
            {
                public V3.Column AccountId { get; } public V3.Column Active { get; }
                public V3.Column AdPurValApp { get; } public V3.Column AdPurValWeb { get; }
                public V3.Column AddDesktopPv { get; } public V3.Column AddToCartAmount { get; }
                public V3.Column AddToCartPrice { get; } public V3.Column AddWishlistCount { get; }
                public V3.Column AppAddToCartCost { get; } public V3.Column AppAddToCartCount { get; }
                public V3.Column AppApplicationCost { get; } public V3.Column AppApplicationCount { get; }
                public V3.Column AppApplyUv { get; } public V3.Column AppCheckoutAmount { get; }
                public V3.Column AppCheckoutCost { get; } public V3.Column AppCheckoutCount { get; }
                public V3.Column AppCheckoutRatio { get; } public V3.Column AppCommodityPageViewCost { get; }
                public V3.Column AppCommodityPageViewCount { get; } public V3.Column AppCommodityPageViewRatio { get; }
                public V3.Column AppCreditUv { get; } public V3.Column AppOrderAmount { get; }
                public V3.Column AppOrderCost { get; } public V3.Column AppOrderCount { get; }
                public V3.Column AppOrderRatio { get; } public V3.Column AppPreCreditUv { get; }
                public V3.Column AppWithdrawUv { get; } public V3.Column CPC { get; } public V3.Column CPM { get; }
                public V3.Column CTR { get; } public V3.Column CheoutFd { get; }
                public V3.Column CheoutFdReward { get; } public V3.Column CheoutOm { get; }
                public V3.Column CheoutOmReward { get; } public V3.Column CheoutOw { get; }
                public V3.Column CheoutOwReward { get; } public V3.Column CheoutTd { get; }
                public V3.Column CheoutTdReward { get; } public V3.Column CheoutTotalReward { get; }
                public V3.Column CheoutTw { get; } public V3.Column CheoutTwReward { get; }
                public V3.Column Click { get; } public V3.Column ClickDetailCount { get; }
                public V3.Column ClickHeadCount { get; } public V3.Column ClickImageCount { get; }
                public V3.Column ClickNickCount { get; } public V3.Column ClickPoiCount { get; }
                public V3.Column CommentCost { get; } public V3.Column CommentCount { get; }
                public V3.Column Conv { get; } public V3.Column ConvCost { get; } public V3.Column ConvRatio { get; }
                public V3.Column Cost { get; } public V3.Column CouponClickCount { get; }
                public V3.Column CouponGetCount { get; } public V3.Column CouponIssueCount { get; }
                public V3.Column CpnClickButtonCount { get; } public V3.Column CpnClickButtonUv { get; }
                public V3.Column CreApp { get; } public V3.Column CreAppVal { get; } public V3.Column CreWeb { get; }
                public V3.Column CreWebVal { get; } public V3.Column DeepConv { get; }
                public V3.Column DeepConvCost { get; } public V3.Column DeepConvRatio { get; }
                public V3.Column DeliverCost { get; } public V3.Column DeliverCount { get; }
                public V3.Column DeliverRatio { get; } public V3.Column Display { get; }
                public V3.Column DownloadFinish { get; } public V3.Column EffectLeadsPurchaseCost { get; }
                public V3.Column EffectLeadsPurchaseCount { get; } public V3.Column EffectiveConsultCount { get; }
                public V3.Column EffectiveLeadsCount { get; } public V3.Column EffectivePhoneCount { get; }
                public V3.Column EffectiveReserveCount { get; } public V3.Column ExternalFormReservationCount { get; }
                public V3.Column FirstDayOrderAmount { get; } public V3.Column FirstDayOrderCount { get; }
                public V3.Column FirstMemcardAppCost { get; } public V3.Column FirstMemcardAppCount { get; }
                public V3.Column FirstMemcardAppRatio { get; } public V3.Column FirstMemcardWebCost { get; }
                public V3.Column FirstMemcardWebCount { get; } public V3.Column FirstMemcardWebRatio { get; }
                public V3.Column FirstPayCost { get; } public V3.Column FirstPayCount { get; }
                public V3.Column FirstPayRatio { get; } public V3.Column FollowCost { get; }
                public V3.Column FollowCount { get; } public V3.Column Form { get; }
                public V3.Column ForwardCost { get; } public V3.Column ForwardCount { get; }
                public V3.Column FromFollowUv { get; } public V3.Column GameAuthorizeCount { get; }
                public V3.Column GameCreateRoleCount { get; } public V3.Column GameTutorialFinishCount { get; }
                public V3.Column Install { get; } public V3.Column IntePhoneCount { get; }
                public V3.Column KeyPageUv { get; } public V3.Column KeyPageViewCount { get; }
                public V3.Column LanButtonClickCost { get; } public V3.Column LanButtonClickCount { get; }
                public V3.Column LandingPageClickCount { get; } public V3.Column LeadsPurchaseCost { get; }
                public V3.Column LeadsPurchaseCount { get; } public V3.Column LeadsPurchaseRatio { get; }
                public V3.Column LeadsPurchaseUv { get; } public V3.Column LotteryLeadsCost { get; }
                public V3.Column LotteryLeadsCount { get; } public V3.Column MemcardAppCount { get; }
                public V3.Column MemcardWebCount { get; } public V3.Column NoInterestCount { get; }
                public V3.Column OrderAmount { get; } public V3.Column OrderRoi { get; }
                public V3.Column OrderUnitPrice { get; } public V3.Column OverallLeadsPurchaseCount { get; }
                public V3.Column OwnPageCouponGetCost { get; } public V3.Column OwnPageCouponGetCount { get; }
                public V3.Column OwnPageNavigationCost { get; } public V3.Column OwnPageNavigationCount { get; }
                public V3.Column PageConsultCost { get; } public V3.Column PageConsultCount { get; }
                public V3.Column PageConsultRatio { get; } public V3.Column PagePhoneCallBackCost { get; }
                public V3.Column PagePhoneCallBackCount { get; } public V3.Column PagePhoneCallBackRatio { get; }
                public V3.Column PagePhoneCallDirectCost { get; } public V3.Column PagePhoneCallDirectCount { get; }
                public V3.Column PagePhoneCallDirectRatio { get; } public V3.Column PhoneCallCount { get; }
                public V3.Column PhoneCallUv { get; } public V3.Column PhoneConsultCount { get; }
                public V3.Column PlatId { get; } public V3.Column PlatformCouponClickCount { get; }
                public V3.Column PlatformCouponGetCost { get; } public V3.Column PlatformCouponGetCount { get; }
                public V3.Column PlatformCouponGetRatio { get; } public V3.Column PlatformPageNavigationCost { get; }
                public V3.Column PlatformPageNavigationCount { get; } public V3.Column PlatformPageViewCount { get; }
                public V3.Column PlatformPageViewRatio { get; } public V3.Column PlatformShopNavigationCost { get; }
                public V3.Column PlatformShopNavigationCount { get; } public V3.Column PotentialConsultCount { get; }
                public V3.Column PotentialCustomerPhoneUv { get; } public V3.Column PotentialPhoneCount { get; }
                public V3.Column PotentialReserveCount { get; } public V3.Column PraiseCost { get; }
                public V3.Column PraiseCount { get; } public V3.Column PreCreApp { get; }
                public V3.Column PreCreAppVal { get; } public V3.Column PreCreWeb { get; }
                public V3.Column PreCreWebVal { get; } public V3.Column ReadCost { get; }
                public V3.Column ReadCount { get; } public V3.Column Register { get; }
                public V3.Column RegisterCost { get; } public V3.Column RegisterRatio { get; }
                public V3.Column ReservationUv { get; } public V3.Column RetentionCost { get; }
                public V3.Column RetentionCount { get; } public V3.Column RetentionRatio { get; }
                public V3.Column ScanFollowCount { get; } public V3.Column Shopping { get; }
                public V3.Column ShoppingCost { get; } public V3.Column SignInCost { get; }
                public V3.Column SignInCount { get; } public V3.Column SpecialPageExpUv { get; }
                public V3.Column ToolConsultCount { get; } public V3.Column ValidLeadsUv { get; }
                public V3.Column ValidPhoneUv { get; } public V3.Column ValuableClickCost { get; }
                public V3.Column ValuableClickCount { get; } public V3.Column ValuableClickRatio { get; }
                public V3.Column VideoInnerPlayCount { get; } public V3.Column VideoOuterPlay100Count { get; }
                public V3.Column VideoOuterPlay10Count { get; } public V3.Column VideoOuterPlay25Count { get; }
                public V3.Column VideoOuterPlay3sCount { get; } public V3.Column VideoOuterPlay50Count { get; }
                public V3.Column VideoOuterPlay5sCount { get; } public V3.Column VideoOuterPlay75Count { get; }
                public V3.Column VideoOuterPlay7sCount { get; } public V3.Column VideoOuterPlay95Count { get; }
                public V3.Column VideoOuterPlayCost { get; } public V3.Column VideoOuterPlayCount { get; }
                public V3.Column VideoOuterPlayRatio { get; } public V3.Column VideoOuterPlayTimeCount { get; }
                public V3.Column VideoPlayCount { get; } public V3.Column ViewCommodityPageUv { get; }
                public V3.Column WebAddToCartCost { get; } public V3.Column WebAddToCartCount { get; }
                public V3.Column WebApplicationCost { get; } public V3.Column WebApplicationCount { get; }
                public V3.Column WebApplyUv { get; } public V3.Column WebCartAmount { get; }
                public V3.Column WebCheckoutAmount { get; } public V3.Column WebCheckoutCost { get; }
                public V3.Column WebCheckoutCount { get; } public V3.Column WebCheckoutRatio { get; }
                public V3.Column WebCommodityPageViewCost { get; } public V3.Column WebCommodityPageViewCount { get; }
                public V3.Column WebCommodityPageViewRatio { get; } public V3.Column WebCreditUv { get; }
                public V3.Column WebOrderAmount { get; } public V3.Column WebOrderRatio { get; }
                public V3.Column WebRegisterCost { get; } public V3.Column WebRegisterCount { get; }
                public V3.Column WebRegisterUv { get; } public V3.Column WechatAppRegisterUv { get; }
                public V3.Column WithdrDepApp { get; } public V3.Column WithdrDepAppVal { get; }
                public V3.Column WithdrDepWeb { get; } public V3.Column WithdrDepWebVal { get; }
            }
            public class Group : V3.Table
            {
                public V3.Column AdCount { get; } public V3.Column AdditionalUserActionSets { get; }
                public V3.Column Age { get; } public V3.Column AirQualityIndex { get; }
                public V3.Column AndroidChannelPackageAuditMessage { get; }
                public V3.Column AppAndroidChannelPackageId { get; } public V3.Column AppBehaviorTarget { get; }
                public V3.Column AppInstallStatus { get; } public V3.Column AutoAcquisitionBudget { get; }
                public V3.Column AutoAcquisitionEnabled { get; } public V3.Column AutoAudience { get; }
                public V3.Column AutomaticSiteEnabled { get; } public V3.Column BehaviorOrInterest { get; }
                public V3.Column BidMode { get; } public V3.Column BidStrategy { get; }
                public V3.Column BillingEvent { get; } public V3.Column BusinessInterest { get; }
                public V3.Column Climate { get; } public V3.Column ColdStartAudience { get; }
                public V3.Column ConfiguredStatus { get; } public V3.Column ConsumptionStatus { get; }
                public V3.Column ConsumptionType { get; } public V3.Column ConvertId { get; }
                public V3.Column CostGuaranteeMessage { get; } public V3.Column CostGuaranteeStatus { get; }
                public V3.Column CreatedTime { get; } public V3.Column CustomAudience { get; }
                public V3.Column CustomizedCategory { get; } public V3.Column DayBudget { get; }
                public V3.Column DeepConversionBehaviorBid { get; } public V3.Column DeepConversionBehaviorSpec { get; }
                public V3.Column DeepConversionType { get; } public V3.Column DeepConversionWorthRate { get; }
                public V3.Column DeepConversionWorthSpec { get; } public V3.Column DeepOptimizationActionType { get; }
                public V3.Column DeprecatedCustomAudience { get; }
                public V3.Column DeprecatedExcludedCustomAudience { get; } public V3.Column DeviceBrand { get; }
                public V3.Column DevicePrice { get; } public V3.Column DisplayScene { get; }
                public V3.Column DressingIndex { get; } public V3.Column DynamicAdSpec { get; }
                public V3.Column DynamicCreativeId { get; } public V3.Column Education { get; }
                public V3.Column EndDate { get; } public V3.Column ExcludeCrowd { get; }
                public V3.Column ExcludeMobileUnion { get; } public V3.Column ExcludeUnionPositionPackage { get; }
                public V3.Column ExcludedCustomAudience { get; } public V3.Column ExpandEnabled { get; }
                public V3.Column ExpandTargeting { get; } public V3.Column FinancialSituation { get; }
                public V3.Column FirstDayBeginTime { get; } public V3.Column GameConsumptionLevel { get; }
                public V3.Column Gender { get; } public V3.Column Geolocation { get; } public V3.Column GroupId { get; }
                public V3.Column IsDeleted { get; } public V3.Column IsIncludeUnsupportedTargeting { get; }
                public V3.Column IsRewardedVideoAd { get; } public V3.Column Keyword { get; }
                public V3.Column LastModifiedTime { get; } public V3.Column MakeupIndex { get; }
                public V3.Column MaritalStatus { get; } public V3.Column MaxPrice { get; }
                public V3.Column MiniGameQqStatus { get; } public V3.Column MobileUnion { get; }
                public V3.Column MobileUnionCategory { get; } public V3.Column MobileUnionIndustry { get; }
                public V3.Column NetworkOperator { get; } public V3.Column NetworkScene { get; }
                public V3.Column NetworkType { get; } public V3.Column NewDevice { get; }
                public V3.Column OptTarget { get; } public V3.Column PaidUser { get; }
                public V3.Column ProductTypes { get; } public V3.Column PromotedObjectId { get; }
                public V3.Column PromotedObjectType { get; } public V3.Column Region { get; }
                public V3.Column RepeatTag { get; } public V3.Column ResidentialCommunityPrice { get; }
                public V3.Column Schedule { get; } public V3.Column SiteSetPackage { get; }
                public V3.Column StartDate { get; } public V3.Column Status { get; }
                public V3.Column SystemStatus { get; } public V3.Column TargetingId { get; }
                public V3.Column TargetingTranslation { get; } public V3.Column Temperature { get; }
                public V3.Column TencentNews { get; } public V3.Column UnionPositionPackage { get; }
                public V3.Column UserActionSets { get; } public V3.Column UserOs { get; }
                public V3.Column UvIndex { get; } public V3.Column WechatAdBehavior { get; }
                public V3.Column WechatOfficialAccountCategory { get; } public V3.Column WorkingStatus { get; }
            }
            public class GroupList : V3.Table
            {
                public V3.Column GroupId { get; } public V3.Column GroupName { get; } public V3.Column PlanId { get; }
            }
            public class GroupReport : TableReport
            {
                public V3.Column Active { get; } public V3.Column AdPurValApp { get; }
                public V3.Column AdPurValWeb { get; } public V3.Column AddDesktopPv { get; }
                public V3.Column AddToCartAmount { get; } public V3.Column AddToCartPrice { get; }
                public V3.Column AddWishlistCount { get; } public V3.Column AppAddToCartCost { get; }
                public V3.Column AppAddToCartCount { get; } public V3.Column AppApplicationCost { get; }
                public V3.Column AppApplicationCount { get; } public V3.Column AppApplyUv { get; }
                public V3.Column AppCheckoutAmount { get; } public V3.Column AppCheckoutCost { get; }
                public V3.Column AppCheckoutCount { get; } public V3.Column AppCheckoutRatio { get; }
                public V3.Column AppCommodityPageViewCost { get; } public V3.Column AppCommodityPageViewCount { get; }
                public V3.Column AppCommodityPageViewRatio { get; } public V3.Column AppCreditUv { get; }
                public V3.Column AppOrderAmount { get; } public V3.Column AppOrderCost { get; }
                public V3.Column AppOrderCount { get; } public V3.Column AppOrderRatio { get; }
                public V3.Column AppPreCreditUv { get; } public V3.Column AppWithdrawUv { get; }
                public V3.Column CPC { get; } public V3.Column CPM { get; } public V3.Column CTR { get; }
                public V3.Column CheoutFd { get; } public V3.Column CheoutFdReward { get; }
                public V3.Column CheoutOm { get; } public V3.Column CheoutOmReward { get; }
                public V3.Column CheoutOw { get; } public V3.Column CheoutOwReward { get; }
                public V3.Column CheoutTd { get; } public V3.Column CheoutTdReward { get; }
                public V3.Column CheoutTotalReward { get; } public V3.Column CheoutTw { get; }
                public V3.Column CheoutTwReward { get; } public V3.Column Click { get; }
                public V3.Column ClickDetailCount { get; } public V3.Column ClickHeadCount { get; }
                public V3.Column ClickImageCount { get; } public V3.Column ClickNickCount { get; }
                public V3.Column ClickPoiCount { get; } public V3.Column CommentCost { get; }
                public V3.Column CommentCount { get; } public V3.Column Conv { get; } public V3.Column ConvCost { get; }
                public V3.Column ConvRatio { get; } public V3.Column Cost { get; }
                public V3.Column CouponClickCount { get; } public V3.Column CouponGetCount { get; }
                public V3.Column CouponIssueCount { get; } public V3.Column CpnClickButtonCount { get; }
                public V3.Column CpnClickButtonUv { get; } public V3.Column CreApp { get; }
                public V3.Column CreAppVal { get; } public V3.Column CreWeb { get; } public V3.Column CreWebVal { get; }
                public V3.Column DeepConv { get; } public V3.Column DeepConvCost { get; }
                public V3.Column DeepConvRatio { get; } public V3.Column DeliverCost { get; }
                public V3.Column DeliverCount { get; } public V3.Column DeliverRatio { get; }
                public V3.Column Display { get; } public V3.Column DownloadFinish { get; }
                public V3.Column EffectLeadsPurchaseCost { get; } public V3.Column EffectLeadsPurchaseCount { get; }
                public V3.Column EffectiveConsultCount { get; } public V3.Column EffectiveLeadsCount { get; }
                public V3.Column EffectivePhoneCount { get; } public V3.Column EffectiveReserveCount { get; }
                public V3.Column ExternalFormReservationCount { get; } public V3.Column FirstDayOrderAmount { get; }
                public V3.Column FirstDayOrderCount { get; } public V3.Column FirstMemcardAppCost { get; }
                public V3.Column FirstMemcardAppCount { get; } public V3.Column FirstMemcardAppRatio { get; }
                public V3.Column FirstMemcardWebCost { get; } public V3.Column FirstMemcardWebCount { get; }
                public V3.Column FirstMemcardWebRatio { get; } public V3.Column FirstPayCost { get; }
                public V3.Column FirstPayCount { get; } public V3.Column FirstPayRatio { get; }
                public V3.Column FollowCost { get; } public V3.Column FollowCount { get; }
                public V3.Column Form { get; } public V3.Column ForwardCost { get; }
                public V3.Column ForwardCount { get; } public V3.Column FromFollowUv { get; }
                public V3.Column GameAuthorizeCount { get; } public V3.Column GameCreateRoleCount { get; }
                public V3.Column GameTutorialFinishCount { get; } public V3.Column GroupId { get; }
                public V3.Column Install { get; } public V3.Column InstallCost { get; }
                public V3.Column InstallRatio { get; } public V3.Column IntePhoneCount { get; }
                public V3.Column KeyPageUv { get; } public V3.Column KeyPageViewCount { get; }
                public V3.Column LanButtonClickCost { get; } public V3.Column LanButtonClickCount { get; }
                public V3.Column LandingPageClickCount { get; } public V3.Column LeadsPurchaseCost { get; }
                public V3.Column LeadsPurchaseCount { get; } public V3.Column LeadsPurchaseRatio { get; }
                public V3.Column LeadsPurchaseUv { get; } public V3.Column LotteryLeadsCost { get; }
                public V3.Column LotteryLeadsCount { get; } public V3.Column MemcardAppCount { get; }
                public V3.Column MemcardWebCount { get; } public V3.Column NoInterestCount { get; }
                public V3.Column OrderAmount { get; } public V3.Column OrderRoi { get; }
                public V3.Column OrderUnitPrice { get; } public V3.Column OverallLeadsPurchaseCount { get; }
                public V3.Column OwnPageCouponGetCost { get; } public V3.Column OwnPageCouponGetCount { get; }
                public V3.Column OwnPageNavigationCost { get; } public V3.Column OwnPageNavigationCount { get; }
                public V3.Column PageConsultCost { get; } public V3.Column PageConsultCount { get; }
                public V3.Column PageConsultRatio { get; } public V3.Column PagePhoneCallBackCost { get; }
                public V3.Column PagePhoneCallBackCount { get; } public V3.Column PagePhoneCallBackRatio { get; }
                public V3.Column PagePhoneCallDirectCost { get; } public V3.Column PagePhoneCallDirectCount { get; }
                public V3.Column PagePhoneCallDirectRatio { get; } public V3.Column PhoneCallCount { get; }
                public V3.Column PhoneCallUv { get; } public V3.Column PhoneConsultCount { get; }
                public V3.Column PlatformCouponClickCount { get; } public V3.Column PlatformCouponGetCost { get; }
                public V3.Column PlatformCouponGetCount { get; } public V3.Column PlatformPageNavigationCost { get; }
                public V3.Column PlatformPageNavigationCount { get; } public V3.Column PlatformPageViewCount { get; }
                public V3.Column PlatformPageViewRatio { get; } public V3.Column PlatformShopNavigationCost { get; }
                public V3.Column PlatformShopNavigationCount { get; } public V3.Column PotentialConsultCount { get; }
                public V3.Column PotentialCustomerPhoneUv { get; } public V3.Column PotentialPhoneCount { get; }
                public V3.Column PotentialReserveCount { get; } public V3.Column PraiseCost { get; }
                public V3.Column PraiseCount { get; } public V3.Column PreCreApp { get; }
                public V3.Column PreCreAppVal { get; } public V3.Column PreCreWeb { get; }
                public V3.Column PreCreWebVal { get; } public V3.Column ReadCost { get; }
                public V3.Column ReadCount { get; } public V3.Column Register { get; }
                public V3.Column RegisterCost { get; } public V3.Column RegisterRatio { get; }
                public V3.Column ReservationUv { get; } public V3.Column RetentionCost { get; }
                public V3.Column RetentionCount { get; } public V3.Column RetentionRatio { get; }
                public V3.Column ScanFollowCount { get; } public V3.Column Shopping { get; }
                public V3.Column ShoppingCost { get; } public V3.Column SignInCost { get; }
                public V3.Column SignInCount { get; } public V3.Column SpecialPageExpUv { get; }
                public V3.Column ToolConsultCount { get; } public V3.Column ValidLeadsUv { get; }
                public V3.Column ValidPhoneUv { get; } public V3.Column ValuableClickCost { get; }
                public V3.Column ValuableClickCount { get; } public V3.Column ValuableClickRatio { get; }
                public V3.Column VideoInnerPlayCount { get; } public V3.Column VideoOuterPlay100Count { get; }
                public V3.Column VideoOuterPlay10Count { get; } public V3.Column VideoOuterPlay25Count { get; }
                public V3.Column VideoOuterPlay3sCount { get; } public V3.Column VideoOuterPlay50Count { get; }
                public V3.Column VideoOuterPlay5sCount { get; } public V3.Column VideoOuterPlay75Count { get; }
                public V3.Column VideoOuterPlay7sCount { get; } public V3.Column VideoOuterPlay95Count { get; }
                public V3.Column VideoOuterPlayCost { get; } public V3.Column VideoOuterPlayCount { get; }
                public V3.Column VideoOuterPlayRatio { get; } public V3.Column VideoOuterPlayTimeCount { get; }
                public V3.Column VideoPlayCount { get; } public V3.Column ViewCommodityPageUv { get; }
                public V3.Column WebAddToCartCost { get; } public V3.Column WebAddToCartCount { get; }
                public V3.Column WebApplicationCost { get; } public V3.Column WebApplicationCount { get; }
                public V3.Column WebApplyUv { get; } public V3.Column WebCartAmount { get; }
                public V3.Column WebCheckoutAmount { get; } public V3.Column WebCheckoutCost { get; }
                public V3.Column WebCheckoutCount { get; } public V3.Column WebCheckoutRatio { get; }
                public V3.Column WebCommodityPageViewCost { get; } public V3.Column WebCommodityPageViewCount { get; }
                public V3.Column WebCommodityPageViewRatio { get; } public V3.Column WebCreditUv { get; }
                public V3.Column WebOrderAmount { get; } public V3.Column WebOrderRatio { get; }
                public V3.Column WebRegisterCost { get; } public V3.Column WebRegisterCount { get; }
                public V3.Column WebRegisterUv { get; } public V3.Column WechatAppRegisterUv { get; }
                public V3.Column WithdrDepApp { get; } public V3.Column WithdrDepAppVal { get; }
                public V3.Column WithdrDepWeb { get; } public V3.Column WithdrDepWebVal { get; }
            }
            public class Idea : V3.Table
            {
                public V3.Column AdcreativeElements { get; } public V3.Column AdcreativeTemplateId { get; }
                public V3.Column AndroidDeepLinkAppId { get; } public V3.Column AutomaticSiteEnabled { get; }
                public V3.Column Category { get; } public V3.Column ComponentId { get; }
                public V3.Column ConversionDataType { get; } public V3.Column ConversionTargetType { get; }
                public V3.Column CreatedTime { get; } public V3.Column DeepLinkUrl { get; }
                public V3.Column EndPageId { get; } public V3.Column EndPageType { get; }
                public V3.Column FeedsVideoCommentSwitch { get; } public V3.Column FloatingZone { get; }
                public V3.Column IdeaId { get; } public V3.Column IosDeepLinkAppId { get; }
                public V3.Column IsDeleted { get; } public V3.Column IsDynamicCreative { get; }
                public V3.Column Label { get; } public V3.Column LastModifiedTime { get; }
                public V3.Column LinkNameType { get; } public V3.Column LinkPageType { get; }
                public V3.Column MarketingPendantImageId { get; } public V3.Column MiniGameSpec { get; }
                public V3.Column MiniProgramSpec { get; } public V3.Column MultiShareOptimizationEnabled { get; }
                public V3.Column OnlineEnabled { get; } public V3.Column PageId { get; }
                public V3.Column PageType { get; } public V3.Column PageUrl { get; }
                public V3.Column ProductCatalogId { get; } public V3.Column ProductMode { get; }
                public V3.Column ProductSource { get; } public V3.Column ProfileId { get; }
                public V3.Column PromotedObjectId { get; } public V3.Column PromotedObjectType { get; }
                public V3.Column QqMiniGameTrackingQueryString { get; } public V3.Column RepeatTag { get; }
                public V3.Column RevisedAdcreativeElements { get; } public V3.Column RevisedPageSpec { get; }
                public V3.Column ShareDescription { get; } public V3.Column ShareTitle { get; }
                public V3.Column SimpleCanvasSubType { get; } public V3.Column SiteSet { get; }
                public V3.Column UnionMarketSwitch { get; } public V3.Column UniversalLinkUrl { get; }
                public V3.Column WebviewUrl { get; }
            }
            public class IdeaList : V3.Table
            {
                public V3.Column GroupId { get; } public V3.Column IdeaId { get; } public V3.Column Name { get; }
                public V3.Column PlanId { get; }
            }
            public class Plan : V3.Table
            {
                public V3.Column Budget { get; } public V3.Column BudgetReachDate { get; }
                public V3.Column CreatedTime { get; } public V3.Column IsDeleted { get; }
                public V3.Column LastModifiedTime { get; } public V3.Column Objective { get; }
                public V3.Column PlanId { get; } public V3.Column PlanType { get; } public V3.Column RepeatTag { get; }
                public V3.Column SpeedMode { get; } public V3.Column Status { get; }
            }
            public class PlanList : V3.Table
            {
                public V3.Column AccountId { get; } public V3.Column PlanId { get; } public V3.Column PlanName { get; }
            }
            public class PlanReport : TableReport
            {
                public V3.Column Active { get; } public V3.Column AdPurValApp { get; }
                public V3.Column AdPurValWeb { get; } public V3.Column AddDesktopPv { get; }
                public V3.Column AddToCartAmount { get; } public V3.Column AddToCartPrice { get; }
                public V3.Column AddWishlistCount { get; } public V3.Column AppAddToCartCost { get; }
                public V3.Column AppAddToCartCount { get; } public V3.Column AppApplicationCost { get; }
                public V3.Column AppApplicationCount { get; } public V3.Column AppApplyUv { get; }
                public V3.Column AppCheckoutAmount { get; } public V3.Column AppCheckoutCost { get; }
                public V3.Column AppCheckoutCount { get; } public V3.Column AppCheckoutRatio { get; }
                public V3.Column AppCommodityPageViewCost { get; } public V3.Column AppCommodityPageViewCount { get; }
                public V3.Column AppCommodityPageViewRatio { get; } public V3.Column AppCreditUv { get; }
                public V3.Column AppOrderAmount { get; } public V3.Column AppOrderCost { get; }
                public V3.Column AppOrderCount { get; } public V3.Column AppOrderRatio { get; }
                public V3.Column AppPreCreditUv { get; } public V3.Column AppWithdrawUv { get; }
                public V3.Column CPC { get; } public V3.Column CPM { get; } public V3.Column CTR { get; }
                public V3.Column CheoutFd { get; } public V3.Column CheoutFdReward { get; }
                public V3.Column CheoutOm { get; } public V3.Column CheoutOmReward { get; }
                public V3.Column CheoutOw { get; } public V3.Column CheoutOwReward { get; }
                public V3.Column CheoutTd { get; } public V3.Column CheoutTdReward { get; }
                public V3.Column CheoutTotalReward { get; } public V3.Column CheoutTw { get; }
                public V3.Column CheoutTwReward { get; } public V3.Column Click { get; }
                public V3.Column ClickDetailCount { get; } public V3.Column ClickHeadCount { get; }
                public V3.Column ClickImageCount { get; } public V3.Column ClickNickCount { get; }
                public V3.Column ClickPoiCount { get; } public V3.Column CommentCost { get; }
                public V3.Column CommentCount { get; } public V3.Column Conv { get; } public V3.Column ConvCost { get; }
                public V3.Column ConvRatio { get; } public V3.Column Cost { get; }
                public V3.Column CouponClickCount { get; } public V3.Column CouponGetCount { get; }
                public V3.Column CouponIssueCount { get; } public V3.Column CpnClickButtonCount { get; }
                public V3.Column CpnClickButtonUv { get; } public V3.Column CreApp { get; }
                public V3.Column CreAppVal { get; } public V3.Column CreWeb { get; } public V3.Column CreWebVal { get; }
                public V3.Column DeepConv { get; } public V3.Column DeepConvCost { get; }
                public V3.Column DeepConvRatio { get; } public V3.Column DeliverCost { get; }
                public V3.Column DeliverCount { get; } public V3.Column DeliverRatio { get; }
                public V3.Column Display { get; } public V3.Column DownloadFinish { get; }
                public V3.Column EffectLeadsPurchaseCost { get; } public V3.Column EffectLeadsPurchaseCount { get; }
                public V3.Column EffectiveConsultCount { get; } public V3.Column EffectiveLeadsCount { get; }
                public V3.Column EffectivePhoneCount { get; } public V3.Column EffectiveReserveCount { get; }
                public V3.Column ExternalFormReservationCount { get; } public V3.Column FirstDayOrderAmount { get; }
                public V3.Column FirstDayOrderCount { get; } public V3.Column FirstMemcardAppCost { get; }
                public V3.Column FirstMemcardAppCount { get; } public V3.Column FirstMemcardAppRatio { get; }
                public V3.Column FirstMemcardWebCost { get; } public V3.Column FirstMemcardWebCount { get; }
                public V3.Column FirstMemcardWebRatio { get; } public V3.Column FirstPayCost { get; }
                public V3.Column FirstPayCount { get; } public V3.Column FirstPayRatio { get; }
                public V3.Column FollowCost { get; } public V3.Column FollowCount { get; }
                public V3.Column Form { get; } public V3.Column ForwardCost { get; }
                public V3.Column ForwardCount { get; } public V3.Column FromFollowUv { get; }
                public V3.Column GameAuthorizeCount { get; } public V3.Column GameCreateRoleCount { get; }
                public V3.Column GameTutorialFinishCount { get; } public V3.Column Install { get; }
                public V3.Column InstallCost { get; } public V3.Column InstallRatio { get; }
                public V3.Column IntePhoneCount { get; } public V3.Column KeyPageUv { get; }
                public V3.Column KeyPageViewCount { get; } public V3.Column LanButtonClickCost { get; }
                public V3.Column LanButtonClickCount { get; } public V3.Column LandingPageClickCount { get; }
                public V3.Column LeadsPurchaseCost { get; } public V3.Column LeadsPurchaseCount { get; }
                public V3.Column LeadsPurchaseRatio { get; } public V3.Column LeadsPurchaseUv { get; }
                public V3.Column LotteryLeadsCost { get; } public V3.Column LotteryLeadsCount { get; }
                public V3.Column MemcardAppCount { get; } public V3.Column MemcardWebCount { get; }
                public V3.Column NoInterestCount { get; } public V3.Column OrderAmount { get; }
                public V3.Column OrderRoi { get; } public V3.Column OrderUnitPrice { get; }
                public V3.Column OverallLeadsPurchaseCount { get; } public V3.Column OwnPageCouponGetCost { get; }
                public V3.Column OwnPageCouponGetCount { get; } public V3.Column OwnPageNavigationCost { get; }
                public V3.Column OwnPageNavigationCount { get; } public V3.Column PageConsultCost { get; }
                public V3.Column PageConsultCount { get; } public V3.Column PageConsultRatio { get; }
                public V3.Column PagePhoneCallBackCost { get; } public V3.Column PagePhoneCallBackCount { get; }
                public V3.Column PagePhoneCallBackRatio { get; } public V3.Column PagePhoneCallDirectCost { get; }
                public V3.Column PagePhoneCallDirectCount { get; } public V3.Column PagePhoneCallDirectRatio { get; }
                public V3.Column PhoneCallCount { get; } public V3.Column PhoneCallUv { get; }
                public V3.Column PhoneConsultCount { get; } public V3.Column PlanId { get; }
                public V3.Column PlatformCouponClickCount { get; } public V3.Column PlatformCouponGetCost { get; }
                public V3.Column PlatformCouponGetCount { get; } public V3.Column PlatformCouponGetRatio { get; }
                public V3.Column PlatformPageNavigationCost { get; }
                public V3.Column PlatformPageNavigationCount { get; } public V3.Column PlatformPageViewCount { get; }
                public V3.Column PlatformPageViewRatio { get; } public V3.Column PlatformShopNavigationCost { get; }
                public V3.Column PlatformShopNavigationCount { get; } public V3.Column PotentialConsultCount { get; }
                public V3.Column PotentialCustomerPhoneUv { get; } public V3.Column PotentialPhoneCount { get; }
                public V3.Column PotentialReserveCount { get; } public V3.Column PraiseCost { get; }
                public V3.Column PraiseCount { get; } public V3.Column PreCreApp { get; }
                public V3.Column PreCreAppVal { get; } public V3.Column PreCreWeb { get; }
                public V3.Column PreCreWebVal { get; } public V3.Column ReadCost { get; }
                public V3.Column ReadCount { get; } public V3.Column Register { get; }
                public V3.Column RegisterCost { get; } public V3.Column RegisterRatio { get; }
                public V3.Column ReservationUv { get; } public V3.Column RetentionCost { get; }
                public V3.Column RetentionCount { get; } public V3.Column RetentionRatio { get; }
                public V3.Column ScanFollowCount { get; } public V3.Column Shopping { get; }
                public V3.Column ShoppingCost { get; } public V3.Column SignInCost { get; }
                public V3.Column SignInCount { get; } public V3.Column SpecialPageExpUv { get; }
                public V3.Column ToolConsultCount { get; } public V3.Column ValidLeadsUv { get; }
                public V3.Column ValidPhoneUv { get; } public V3.Column ValuableClickCost { get; }
                public V3.Column ValuableClickCount { get; } public V3.Column ValuableClickRatio { get; }
                public V3.Column VideoInnerPlayCount { get; } public V3.Column VideoOuterPlay100Count { get; }
                public V3.Column VideoOuterPlay10Count { get; } public V3.Column VideoOuterPlay25Count { get; }
                public V3.Column VideoOuterPlay3sCount { get; } public V3.Column VideoOuterPlay50Count { get; }
                public V3.Column VideoOuterPlay5sCount { get; } public V3.Column VideoOuterPlay75Count { get; }
                public V3.Column VideoOuterPlay7sCount { get; } public V3.Column VideoOuterPlay95Count { get; }
                public V3.Column VideoOuterPlayCost { get; } public V3.Column VideoOuterPlayCount { get; }
                public V3.Column VideoOuterPlayRatio { get; } public V3.Column VideoOuterPlayTimeCount { get; }
                public V3.Column VideoPlayCount { get; } public V3.Column ViewCommodityPageUv { get; }
                public V3.Column WebAddToCartCost { get; } public V3.Column WebAddToCartCount { get; }
                public V3.Column WebApplicationCost { get; } public V3.Column WebApplicationCount { get; }
                public V3.Column WebApplyUv { get; } public V3.Column WebCartAmount { get; }
                public V3.Column WebCheckoutAmount { get; } public V3.Column WebCheckoutCost { get; }
                public V3.Column WebCheckoutCount { get; } public V3.Column WebCheckoutRatio { get; }
                public V3.Column WebCommodityPageViewCost { get; } public V3.Column WebCommodityPageViewCount { get; }
                public V3.Column WebCommodityPageViewRatio { get; } public V3.Column WebCreditUv { get; }
                public V3.Column WebOrderAmount { get; } public V3.Column WebRegisterCost { get; }
                public V3.Column WebRegisterCount { get; } public V3.Column WebRegisterUv { get; }
                public V3.Column WechatAppRegisterUv { get; } public V3.Column WithdrDepApp { get; }
                public V3.Column WithdrDepAppVal { get; } public V3.Column WithdrDepWeb { get; }
                public V3.Column WithdrDepWebVal { get; }
            }
        }
    }
}

/*
 * Adapts one ad-level row from the Toutiao report API into the program's PlanTtReport model. The
 * constructor hands the row to the generic base adapter. Each property below reads from the base's
 * Value, renaming a snake_case field to PascalCase and often narrowing it to int. ToModel copies
 * those properties into a fresh PlanTtReport, which satisfies the ISDKModel<PlanTtReport>
 * contract. The class declares no fields of its own, so properties can be read in any order and
 * ToModel can be called any number of times.
 */
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ReportService;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Pairs the Toutiao row type with the model type. The base class handles the row and this
    /// class supplies the field-by-field mapping, so adding a report metric means adding both a
    /// property here and an assignment in ToModel.
    /// </summary>
    public class AdapterPlanReport : BasicAdapterToutiao<ReportAdGetItem>, global::QuaveNor.Interface.ISDKModel<PlanTtReport>
    {
        /// <summary>
        /// The row goes straight to the base constructor, and every later read goes through the
        /// base's Value rather than a copy kept here.
        /// </summary>
        public AdapterPlanReport(ReportAdGetItem index) : base(index) { }
        /// <summary>
        /// The API's ad_id and ad_name become PlanId and PlanName, so what the report calls an ad
        /// is a plan in the model.
        /// </summary>
        public long PlanId => Value.ad_id;
        public string PlanName => Value.ad_name;
        /// <summary>
        /// The API's campaign level likewise becomes the model's group level, through campaign_id
        /// and campaign_name.
        /// </summary>
        public long GroupId => Value.campaign_id;
        public string GroupName => Value.campaign_name;
        /// <summary>
        /// Because the property is expression-bodied, stat_datetime is parsed by
        /// MyConvert.ToDateTime on every read of Date. ToModel reads it once, so building a model
        /// does one conversion.
        /// </summary>
        public System.DateTime Date => MyConvert.ToDateTime(Value.stat_datetime);
        /// <summary>
        /// The explicit int casts narrow the source value. A fractional source is truncated toward
        /// zero. An integer source larger than int.MaxValue wraps in the default unchecked context
        /// instead of throwing.
        /// </summary>
        public int Display => (int)Value.show;
        public int Click => (int)Value.click;
        /// <summary>
        /// Cost is passed through as a double with no rounding.
        /// </summary>
        public double Cost => Value.cost;
        public double Ctr => Value.ctr;
        /// <summary>
        /// Conv and Active stay long rather than being narrowed like most other counters, so large
        /// values keep their full range in the model.
        /// </summary>
        public long Conv => Value.convert;
        /// <summary>
        /// Properties without a cast, such as DeepConv, read source members that already convert
        /// implicitly to int, so no truncation can happen on them.
        /// </summary>
        public int DeepConv => Value.deep_convert;
        public int DownloadStart => (int)Value.download_start;
        public int DownloadFinish => (int)Value.download_finish;
        public int ClickInstall => (int)Value.click_install;
        public int InstallFinish => (int)Value.install_finish;
        public long Active => Value.active;
        public int Register => (int)Value.register;
        public int NextDayOpen => (int)Value.next_day_open;
        public int GameAddiction => Value.game_addiction;
        public int PayCount => (int)Value.pay_count;
        public int LoanCompletion => Value.loan_completion;
        public int PreLoanCredit => Value.pre_loan_credit;
        public int LoanCredit => Value.loan_credit;
        public int InAppUv => (int)Value.in_app_uv;
        public int InAppDetailUv => (int)Value.in_app_detail_uv;
        public int InAppCart => (int)Value.in_app_cart;
        public int InAppPay => (int)Value.in_app_pay;
        public int InAppOrder => (int)Value.in_app_order;
        public int Phone => (int)Value.phone;
        public int Form => (int)Value.form;
        public int MapSearch => (int)Value.map_search;
        public int Button => (int)Value.button;
        public int View => (int)Value.view;
        public int Download => Value.download;
        public int Qq => (int)Value.qq;
        public int Lottery => (int)Value.lottery;
        public int Vote => (int)Value.vote;
        public int Message => Value.message;
        public int Redirect => (int)Value.redirect;
        public int Shopping => (int)Value.shopping;
        public int Consult => (int)Value.consult;
        public int Wechat => (int)Value.wechat;
        public int PhoneConfirm => (int)Value.phone_confirm;
        public int PhoneConnect => (int)Value.phone_connect;
        public int ConsultEffective => (int)Value.consult_effective;
        public int Coupon => Value.coupon;
        public int CouponSinglePage => Value.coupon_single_page;
        public int TotalPlay => (int)Value.total_play;
        /// <summary>
        /// RedirecToShop keeps its spelling here and in the model, and is filled from
        /// redirect_to_shop.
        /// </summary>
        public int RedirecToShop => Value.redirect_to_shop;
        public int PoiCollect => Value.poi_collect;
        public int PoiAddressClick => Value.poi_address_click;
        public int LubanOrderCnt => Value.luban_order_cnt;
        public int LubanLiveEnterCnt => Value.luban_live_enter_cnt;
        /// <summary>
        /// ROI and amount fields remain double, so fractional money values and ratios reach the
        /// model unchanged.
        /// </summary>
        public double LubanOrderRoi => Value.luban_order_roi;
        public double LubanOrderStatAmount => Value.luban_order_stat_amount;
        public int LiveWatchOneMinuteCount => (int)Value.live_watch_one_minute_count;
        public int LubanLiveFollowCnt => Value.luban_live_follow_cnt;
        public int LiveFansClubJoinCnt => Value.live_fans_club_join_cnt;
        public int LubanLiveCommentCnt => Value.luban_live_comment_cnt;
        public int LubanLiveShareCnt => Value.luban_live_share_cnt;
        public int LubanLiveGiftCnt => Value.luban_live_gift_cnt;
        public double LubanLiveGiftAmount => Value.luban_live_gift_amount;
        public int LubanLiveSlidecartClickCnt => Value.luban_live_slidecart_click_cnt;
        public int LubanLiveClickProductCnt => Value.luban_live_click_product_cnt;
        /// <summary>
        /// LubanLivePayOrderCount is cast to int, while LubanLivePayOrderStatCost beside it stays
        /// double, because one is a count and the other an amount.
        /// </summary>
        public int LubanLivePayOrderCount => (int)Value.luban_live_pay_order_count;
        public double LubanLivePayOrderStatCost => Value.luban_live_pay_order_stat_cost;
        public int WechatLoginCount => (int)Value.wechat_login_count;
        /// <summary>
        /// Each 30-day attribution figure reads its own source field, separate from the plain
        /// wechat login, first-pay and pay-amount fields. Neither set is derived from the other.
        /// </summary>
        public int AttributionWechatLogin30dCount => (int)Value.attribution_wechat_login_30d_count;
        public int WechatFirstPayCount => (int)Value.wechat_first_pay_count;
        public int AttributionWechatFirstPay30dCount => (int)Value.attribution_wechat_first_pay_30d_count;
        public double WechatPayAmount => Value.wechat_pay_amount;
        public double AttributionWechatPay30dAmount => Value.attribution_wechat_pay_30d_amount;
        public int PhoneEffective => Value.phone_effective;
        public int ValidPlay => (int)Value.valid_play;
        /// <summary>
        /// The four feed-break play counters read separate source fields for the 25, 50, 75 and 100
        /// marks. Each is cast independently, and none is computed from another.
        /// </summary>
        public int Play25FeedBreak => (int)Value.play_25_feed_break;
        public int Play50FeedBreak => (int)Value.play_50_feed_break;
        public int Play75FeedBreak => (int)Value.play_75_feed_break;
        public int Play100FeedBreak => (int)Value.play_100_feed_break;
        /// <summary>
        /// AveragePlayTimePerPlay is narrowed to int like the counters. If the source carries a
        /// fraction it is dropped, so 3.7 becomes 3 in the model.
        /// </summary>
        public int AveragePlayTimePerPlay => (int)Value.average_play_time_per_play;
        public int WifiPlay => (int)Value.wifi_play;
        public int PlayDurationSum => (int)Value.play_duration_sum;
        public int AdvancedCreativePhoneClick => (int)Value.advanced_creative_phone_click;
        public int AdvancedCreativeCounselClick => (int)Value.advanced_creative_counsel_click;
        public int AdvancedCreativeFormClick => (int)Value.advanced_creative_form_click;
        public int AdvancedCreativeCouponAddition => Value.advanced_creative_coupon_addition;
        public int AdvancedCreativeFormSubmit => Value.advanced_creative_form_submit;
        /// <summary>
        /// CardShow, the message action, and the click_* fields that follow need no cast, since
        /// their source members already convert implicitly to int.
        /// </summary>
        public int CardShow => Value.card_show;
        public int Share => (int)Value.share;
        public int Comment => (int)Value.comment;
        public int Like => (int)Value.like;
        public int Follow => (int)Value.follow;
        public int HomeVisited => (int)Value.home_visited;
        public int IesChallengeClick => (int)Value.ies_challenge_click;
        public int IesMusicClick => (int)Value.ies_music_click;
        public int LocationClick => Value.location_click;
        public int MessageAction => Value.message_action;
        public int ClickLandingPage => Value.click_landing_page;
        public int ClickShopwindow => Value.click_shopwindow;
        public int ClickWebsite => Value.click_website;
        public int ClickDownload => Value.click_download;
        public int ClickCallDy => Value.click_call_dy;
        /// <summary>
        /// The certification, approval and first-order counters at the end are narrowed with
        /// explicit casts in the same way as the earlier counters.
        /// </summary>
        public int SubmitCertificationCount => (int)Value.submit_certification_count;
        public int ApprovalCount => (int)Value.approval_count;
        public int FirstOrderCount => (int)Value.first_order_count;
        public int FirstRentalOrderCount => (int)Value.first_rental_order_count;
        public int CommuteFirstPayCount => (int)Value.commute_first_pay_count;
        /// <summary>
        /// Every call builds a new PlanTtReport from the properties above, so each conversion and
        /// cast runs once per call. The initializer lists assignments in a different order from the
        /// property declarations. Since each property is an independent read of Value, that order
        /// has no effect on the result.
        /// </summary>
        public PlanTtReport ToModel() => new PlanTtReport
        {
            GroupId = GroupId,
            GroupName = GroupName,
            PlanId = PlanId,
            PlanName = PlanName,
            Date = Date,
            Display = Display,
            Click = Click,
            Cost = Cost,
            Conv = Conv,
            DeepConv = DeepConv,
            DownloadStart = DownloadStart,
            DownloadFinish = DownloadFinish,
            ClickInstall = ClickInstall,
            InstallFinish = InstallFinish,
            Active = Active,
            Register = Register,
            NextDayOpen = NextDayOpen,
            GameAddiction = GameAddiction,
            PayCount = PayCount,
            LoanCompletion = LoanCompletion,
            PreLoanCredit = PreLoanCredit,
            LoanCredit = LoanCredit,
            InAppUv = InAppUv,
            InAppDetailUv = InAppDetailUv,
            InAppCart = InAppCart,
            InAppPay = InAppPay,
            InAppOrder = InAppOrder,
            Phone = Phone,
            Form = Form,
            MapSearch = MapSearch,
            Button = Button,
            View = View,
            Download = Download,
            Qq = Qq,
            Lottery = Lottery,
            Vote = Vote,
            Message = Message,
            Redirect = Redirect,
            Shopping = Shopping,
            Consult = Consult,
            Wechat = Wechat,
            PhoneConfirm = PhoneConfirm,
            PhoneConnect = PhoneConnect,
            ConsultEffective = ConsultEffective,
            Coupon = Coupon,
            CouponSinglePage = CouponSinglePage,
            TotalPlay = TotalPlay,
            ValidPlay = ValidPlay,
            Play25FeedBreak = Play25FeedBreak,
            Play50FeedBreak = Play50FeedBreak,
            Play75FeedBreak = Play75FeedBreak,
            Play100FeedBreak = Play100FeedBreak,
            AveragePlayTimePerPlay = AveragePlayTimePerPlay,
            WifiPlay = WifiPlay,
            PlayDurationSum = PlayDurationSum,
            AdvancedCreativePhoneClick = AdvancedCreativePhoneClick,
            AdvancedCreativeCounselClick = AdvancedCreativeCounselClick,
            AdvancedCreativeFormClick = AdvancedCreativeFormClick,
            AdvancedCreativeCouponAddition = AdvancedCreativeCouponAddition,
            Share = Share,
            Comment = Comment,
            Like = Like,
            Follow = Follow,
            HomeVisited = HomeVisited,
            IesChallengeClick = IesChallengeClick,
            IesMusicClick = IesMusicClick,
            LocationClick = LocationClick,
            RedirecToShop = RedirecToShop,
            PoiCollect = PoiCollect,
            PoiAddressClick = PoiAddressClick,
            LubanOrderCnt = LubanOrderCnt,
            LubanLiveEnterCnt = LubanLiveEnterCnt,
            LubanOrderRoi = LubanOrderRoi,
            LubanOrderStatAmount = LubanOrderStatAmount,
            LiveWatchOneMinuteCount = LiveWatchOneMinuteCount,
            LubanLiveFollowCnt = LubanLiveFollowCnt,
            LiveFansClubJoinCnt = LiveFansClubJoinCnt,
            LubanLiveCommentCnt = LubanLiveCommentCnt,
            LubanLiveShareCnt = LubanLiveShareCnt,
            LubanLiveGiftCnt = LubanLiveGiftCnt,
            LubanLiveGiftAmount = LubanLiveGiftAmount,
            LubanLiveSlidecartClickCnt = LubanLiveSlidecartClickCnt,
            LubanLiveClickProductCnt = LubanLiveClickProductCnt,
            LubanLivePayOrderCount = LubanLivePayOrderCount,
            LubanLivePayOrderStatCost = LubanLivePayOrderStatCost,
            WechatLoginCount = WechatLoginCount,
            AttributionWechatLogin30dCount = AttributionWechatLogin30dCount,
            WechatFirstPayCount = WechatFirstPayCount,
            AttributionWechatFirstPay30dCount = AttributionWechatFirstPay30dCount,
            WechatPayAmount = WechatPayAmount,
            AttributionWechatPay30dAmount = AttributionWechatPay30dAmount,
            PhoneEffective = PhoneEffective,
            AdvancedCreativeFormSubmit = AdvancedCreativeFormSubmit,
            CardShow = CardShow,
            MessageAction = MessageAction,
            ClickLandingPage = ClickLandingPage,
            ClickShopwindow = ClickShopwindow,
            ClickWebsite = ClickWebsite,
            ClickDownload = ClickDownload,
            ClickCallDy = ClickCallDy,
            SubmitCertificationCount = SubmitCertificationCount,
            ApprovalCount = ApprovalCount,
            FirstOrderCount = FirstOrderCount,
            FirstRentalOrderCount = FirstRentalOrderCount,
            CommuteFirstPayCount = CommuteFirstPayCount
        };
    }

}

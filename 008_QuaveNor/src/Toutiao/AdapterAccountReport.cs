/*
 * Turns one advertiser-level report row into the program's AccountTtReport model. The adapter
 * wraps a ReportAdvertiserGetItem and reads it through Value. Each typed property converts one raw
 * field: some are cast to int, some pass through as double or Int64, and some need no cast. The
 * account name and id are stamped on by the caller, with the row's advertiser id as the fallback
 * id. Nothing is cached, so every property re-reads the wrapped row. ToModel then copies the
 * properties field by field, so the caller must set AccountId and AccountName before calling it.
 */
namespace QuaveNor.Toutiao;

using static Api.ReportService;
using Common;
using Model;
using QuaveNor.Model;
using System;
using MyConvert = Prilarix.Common.MyConvert;

/// <summary>
/// The primary constructor hands the row straight to the generic base adapter and keeps no copy of
/// its own. Every property below is expression-bodied over Value, so a change to the wrapped row
/// shows up on the next read. Adding a metric takes two edits, a property here and an assignment in
/// ToModel; otherwise it never reaches the model.
/// </summary>
public class AdapterAccountReport(ReportAdvertiserGetItem index) : BasicAdapterToutiao<ReportAdvertiserGetItem>(index), IAdapterReport<AccountTtReport>
{
    public int Plat { get; set; }
    // Download.Objects stamps each row with the account it asked for; unset, the row's own advertiser_id.
    public long AccountId { get => accountId ?? Value.advertiser_id; set => accountId = value; }
    /// <summary>
    /// Holds the caller's override for AccountId; null means "use the row's advertiser_id". The
    /// public setter takes a plain long, so once a value is assigned there is no way back to the
    /// fallback. Assigning zero stores zero, which then hides the row's own id.
    /// </summary>
    long? accountId;
    /// <summary>
    /// Nothing in the row supplies this. It stays null, and reaches the model as null, unless the
    /// caller sets it before ToModel.
    /// </summary>
    public string AccountName { get; set; }
    /// <summary>
    /// The raw stat_datetime is handed to MyConvert.ToDateTime on every read instead of being
    /// parsed once. So its parsing rules, and what it does with an empty or malformed value, govern
    /// Date and the model's Date.
    /// </summary>
    public DateTime Date => MyConvert.ToDateTime(Value.stat_datetime);
    /// <summary>
    /// The explicit (int) cast narrows whatever numeric type the source field has. If the field is
    /// a long, a value above int.MaxValue wraps to a negative number in the default unchecked
    /// context rather than throwing. The same holds for every other "(int)Value.x" property below.
    /// </summary>
    public int Display => (int)Value.show;
    public int Click => (int)Value.click;
    /// <summary>
    /// Cost and Ctr are read as double with no conversion, so fractional amounts keep their
    /// decimals here.
    /// </summary>
    public double Cost => Value.cost;
    public double Ctr => Value.ctr;
    /// <summary>
    /// Conv stays Int64 instead of being narrowed. Active below is kept the same way, so large
    /// conversion and activation counts pass through whole.
    /// </summary>
    public Int64 Conv => Value.convert;
    /// <summary>
    /// With no cast, the source field must already convert implicitly to int. A change of that
    /// field's type in the item class would therefore fail to compile here, rather than silently
    /// truncating.
    /// </summary>
    public int DeepConv => Value.deep_convert;
    public int DownloadStart => (int)Value.download_start;
    public int DownloadFinish => (int)Value.download_finish;
    public int ClickInstall => (int)Value.click_install;
    public int InstallFinish => (int)Value.install_finish;
    public Int64 Active => Value.active;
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
    public int RedirecToShop => Value.redirect_to_shop;
    public int PoiCollect => Value.poi_collect;
    public int PoiAddressClick => Value.poi_address_click;
    public int LubanOrderCnt => Value.luban_order_cnt;
    public int LubanLiveEnterCnt => Value.luban_live_enter_cnt;
    /// <summary>
    /// The explicit (double) conversions here and on the other amount and ROI properties mean the
    /// source fields are some non-double numeric type. If that type is decimal, values with more
    /// significant digits than a double holds come back rounded.
    /// </summary>
    public double LubanOrderRoi => (double)Value.luban_order_roi;
    public double LubanOrderStatAmount => (double)Value.luban_order_stat_amount;
    public int LiveWatchOneMinuteCount => (int)Value.live_watch_one_minute_count;
    public int LubanLiveFollowCnt => Value.luban_live_follow_cnt;
    public int LiveFansClubJoinCnt => Value.live_fans_club_join_cnt;
    public int LubanLiveCommentCnt => Value.luban_live_comment_cnt;
    public int LubanLiveShareCnt => Value.luban_live_share_cnt;
    public int LubanLiveGiftCnt => Value.luban_live_gift_cnt;
    public double LubanLiveGiftAmount => (double)Value.luban_live_gift_amount;
    public int LubanLiveSlidecartClickCnt => Value.luban_live_slidecart_click_cnt;
    public int LubanLiveClickProductCnt => Value.luban_live_click_product_cnt;
    public int LubanLivePayOrderCount => (int)Value.luban_live_pay_order_count;
    public double LubanLivePayOrderStatCost => (double)Value.luban_live_pay_order_stat_cost;
    public int WechatLoginCount => (int)Value.wechat_login_count;
    public int AttributionWechatLogin30dCount => (int)Value.attribution_wechat_login_30d_count;
    public int WechatFirstPayCount => (int)Value.wechat_first_pay_count;
    public int AttributionWechatFirstPay30dCount => (int)Value.attribution_wechat_first_pay_30d_count;
    public double WechatPayAmount => (double)Value.wechat_pay_amount;
    public double AttributionWechatPay30dAmount => (double)Value.attribution_wechat_pay_30d_amount;
    public int PhoneEffective => Value.phone_effective;
    public int ValidPlay => (int)Value.valid_play;
    public int Play25FeedBreak => (int)Value.play_25_feed_break;
    public int Play50FeedBreak => (int)Value.play_50_feed_break;
    public int Play75FeedBreak => (int)Value.play_75_feed_break;
    public int Play100FeedBreak => (int)Value.play_100_feed_break;
    /// <summary>
    /// If the source is fractional, the (int) cast truncates toward zero rather than rounding. An
    /// average of 12.7 becomes 12, and -0.4 becomes 0.
    /// </summary>
    public int AveragePlayTimePerPlay => (int)Value.average_play_time_per_play;
    public int WifiPlay => (int)Value.wifi_play;
    public int PlayDurationSum => (int)Value.play_duration_sum;
    public int AdvancedCreativePhoneClick => (int)Value.advanced_creative_phone_click;
    public int AdvancedCreativeCounselClick => (int)Value.advanced_creative_counsel_click;
    public int AdvancedCreativeFormClick => (int)Value.advanced_creative_form_click;
    public int AdvancedCreativeCouponAddition => Value.advanced_creative_coupon_addition;
    public int AdvancedCreativeFormSubmit => Value.advanced_creative_form_submit;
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
    public int SubmitCertificationCount => (int)Value.submit_certification_count;
    public int ApprovalCount => (int)Value.approval_count;
    public int FirstOrderCount => (int)Value.first_order_count;
    public int FirstRentalOrderCount => (int)Value.first_rental_order_count;
    public int CommuteFirstPayCount => (int)Value.commute_first_pay_count;
    /// <summary>
    /// Builds a new model on each call with no shared state, so calling it twice gives two
    /// independent objects. Each assignment reads a property above, which re-reads Value. AccountId
    /// therefore resolves through the override-or-row rule at the moment of the call.
    /// </summary>
    public AccountTtReport ToModel()
    {
        // Assignments are listed by name, not in property order, so their order has no meaning.
        // Plat here comes from the literal 6 in the initializer. Any model member left out of this
        // list keeps its default value in the new object.
        return new AccountTtReport
        {
            Plat = 6,
            AccountId = AccountId,
            AccountName = AccountName,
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

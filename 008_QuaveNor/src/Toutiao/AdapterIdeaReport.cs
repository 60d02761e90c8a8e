/*
 * Adapts one creative-level row of the Toutiao report service (ReportCreativeGetItem) into the
 * application's IdeaTtReport model. The constructor hands the row to the generic base adapter, and
 * every property reads it back through Value on each access, so nothing is computed ahead of time
 * or cached in this part of the class. Most properties pass a field straight through, some narrow
 * it with an explicit Int32 cast, and Date runs the raw stat_datetime through MyConvert. ToModel
 * then copies the properties into a fresh IdeaTtReport, which is the shape the ISDKModel interface
 * exposes.
 */
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ReportService;
using System;

namespace QuaveNor.Toutiao
{
    public partial class AdapterIdeaReport : BasicAdapterToutiao<ReportCreativeGetItem>, global::QuaveNor.Interface.ISDKModel<IdeaTtReport>
    {
		/// <summary>
		/// The row is stored by the base adapter rather than here; this part declares no fields, so
		/// the adapter's state is exactly the row it was built from.
		/// </summary>
		public AdapterIdeaReport(ReportCreativeGetItem index) : base(index) { }

		/// <summary>
		/// Naming is remapped on the way out: the report's creative becomes an idea, its ad becomes
		/// a plan and its campaign becomes a group, so creative_id, ad_id and campaign_id surface
		/// as IdeaId, PlanId and GroupId.
		/// </summary>
		public Int64 IdeaId { get { return Value.creative_id; } }
		public Int64 PlanId { get { return Value.ad_id; } }
		public String PlanName { get { return Value.ad_name; } }
		public Int64 GroupId { get { return Value.campaign_id; } }
		public String GroupName { get { return Value.campaign_name; } }
		/// <summary>
		/// The raw stat_datetime is not used directly; MyConvert.ToDateTime turns it into a
		/// DateTime, and it does so again on every read of Date.
		/// </summary>
		public DateTime Date { get { return MyConvert.ToDateTime(Value.stat_datetime); } }
		/// <summary>
		/// Properties with an explicit (Int32) cast narrow whatever type the report field has; in
		/// C#'s default unchecked context an integer beyond Int32 range keeps only its low 32 bits
		/// and a floating value loses its fraction, so these counts only hold values that fit in
		/// Int32.
		/// </summary>
		public Int32 Display { get { return (Int32)Value.show; } } //展示
		public Int32 Click { get { return (Int32)Value.click; } } //点击
		/// <summary>
		/// Money and rate figures such as Cost stay Double, with no rounding applied between the
		/// report row and the model.
		/// </summary>
		public Double Cost { get { return Value.cost; } } //总花费
		/// <summary>
		/// Ctr is read straight from the report rather than derived from Click and Display here.
		/// </summary>
		public Double Ctr { get { return Value.ctr; } } //点击率
		/// <summary>
		/// Conv and Active keep the Int64 width of their fields, unlike most counts, which are
		/// narrowed to Int32.
		/// </summary>
		public Int64 Conv { get { return Value.convert; } }
		/// <summary>
		/// Properties without a cast, such as DeepConv, compile only because their source field
		/// already converts implicitly to the declared type.
		/// </summary>
		public Int32 DeepConv { get { return Value.deep_convert; } } //深度优化目标转化数
		public Int32 DownloadStart { get { return (Int32)Value.download_start; } }
		public Int32 DownloadFinish { get { return (Int32)Value.download_finish; } }
		public Int32 ClickInstall { get { return (Int32)Value.click_install; } }
		public Int32 InstallFinish { get { return (Int32)Value.install_finish; } }
		public Int64 Active { get { return Value.active; } }
		public Int32 Register { get { return (Int32)Value.register; } }
		public Int32 NextDayOpen { get { return (Int32)Value.next_day_open; } }
		public Int32 GameAddiction { get { return Value.game_addiction; } }
		public Int32 PayCount { get { return (Int32)Value.pay_count; } }
		public Int32 LoanCompletion { get { return Value.loan_completion; } }
		public Int32 PreLoanCredit { get { return Value.pre_loan_credit; } }
		public Int32 LoanCredit { get { return Value.loan_credit; } }
		public Int32 InAppUv { get { return (Int32)Value.in_app_uv; } }
		public Int32 InAppDetailUv { get { return (Int32)Value.in_app_detail_uv; } }
		public Int32 InAppCart { get { return (Int32)Value.in_app_cart; } }
		public Int32 InAppPay { get { return (Int32)Value.in_app_pay; } }
		public Int32 InAppOrder { get { return (Int32)Value.in_app_order; } }
		public Int32 Phone { get { return (Int32)Value.phone; } }
		public Int32 Form { get { return (Int32)Value.form; } }
		public Int32 MapSearch { get { return (Int32)Value.map_search; } }
		public Int32 Button { get { return (Int32)Value.button; } }
		public Int32 View { get { return (Int32)Value.view; } }
		public Int32 Download { get { return Value.download; } }
		public Int32 Qq { get { return (Int32)Value.qq; } }
		public Int32 Lottery { get { return (Int32)Value.lottery; } }
		public Int32 Vote { get { return (Int32)Value.vote; } }
		public Int32 Message { get { return Value.message; } }
		public Int32 Redirect { get { return (Int32)Value.redirect; } }
		public Int32 Shopping { get { return (Int32)Value.shopping; } }
		public Int32 Consult { get { return (Int32)Value.consult; } }
		public Int32 Wechat { get { return (Int32)Value.wechat; } }
		public Int32 PhoneConfirm { get { return (Int32)Value.phone_confirm; } }
		public Int32 PhoneConnect { get { return (Int32)Value.phone_connect; } }
		public Int32 ConsultEffective { get { return (Int32)Value.consult_effective; } }
		public Int32 Coupon { get { return Value.coupon; } }
		public Int32 CouponSinglePage { get { return Value.coupon_single_page; } }
		/// <summary>
		/// TotalPlay, ValidPlay and the Play*FeedBreak counters below form the video playback group
		/// and are all narrowed to Int32 the same way.
		/// </summary>
		public Int32 TotalPlay { get { return (Int32)Value.total_play; } } //视频总播放次数
		public Int32 RedirecToShop { get { return Value.redirect_to_shop; } }
		public Int32 PoiCollect { get { return Value.poi_collect; } }
		public Int32 PoiAddressClick { get { return Value.poi_address_click; } }
		public Int32 LubanOrderCnt { get { return Value.luban_order_cnt; } }
		public Int32 LubanLiveEnterCnt { get { return Value.luban_live_enter_cnt; } }
		/// <summary>
		/// Order ROI and amount figures stay Double because they are ratios or sums of money, not
		/// event counts.
		/// </summary>
		public Double LubanOrderRoi { get { return Value.luban_order_roi; } }
		public Double LubanOrderStatAmount { get { return Value.luban_order_stat_amount; } }
		public Int32 LiveWatchOneMinuteCount { get { return (Int32)Value.live_watch_one_minute_count; } }
		public Int32 LubanLiveFollowCnt { get { return Value.luban_live_follow_cnt; } }
		public Int32 LiveFansClubJoinCnt { get { return Value.live_fans_club_join_cnt; } }
		public Int32 LubanLiveCommentCnt { get { return Value.luban_live_comment_cnt; } }
		public Int32 LubanLiveShareCnt { get { return Value.luban_live_share_cnt; } }
		public Int32 LubanLiveGiftCnt { get { return Value.luban_live_gift_cnt; } }
		public Double LubanLiveGiftAmount { get { return Value.luban_live_gift_amount; } }
		public Int32 LubanLiveSlidecartClickCnt { get { return Value.luban_live_slidecart_click_cnt; } }
		public Int32 LubanLiveClickProductCnt { get { return Value.luban_live_click_product_cnt; } }
		public Int32 LubanLivePayOrderCount { get { return (Int32)Value.luban_live_pay_order_count; } }
		public Double LubanLivePayOrderStatCost { get { return Value.luban_live_pay_order_stat_cost; } }
		public Int32 WechatLoginCount { get { return (Int32)Value.wechat_login_count; } }
		/// <summary>
		/// Attribution*30d properties mirror their non-attributed counterparts but read the
		/// report's separate 30-day attribution fields; the two are not combined here.
		/// </summary>
		public Int32 AttributionWechatLogin30dCount { get { return (Int32)Value.attribution_wechat_login_30d_count; } }
		public Int32 WechatFirstPayCount { get { return (Int32)Value.wechat_first_pay_count; } }
		public Int32 AttributionWechatFirstPay30dCount { get { return (Int32)Value.attribution_wechat_first_pay_30d_count; } }
		public Double WechatPayAmount { get { return Value.wechat_pay_amount; } }
		public Double AttributionWechatPay30dAmount { get { return Value.attribution_wechat_pay_30d_amount; } }
		public Int32 PhoneEffective { get { return Value.phone_effective; } }
		public Int32 ValidPlay { get { return (Int32)Value.valid_play; } }
		public Int32 Play25FeedBreak { get { return (Int32)Value.play_25_feed_break; } }
		public Int32 Play50FeedBreak { get { return (Int32)Value.play_50_feed_break; } }
		public Int32 Play75FeedBreak { get { return (Int32)Value.play_75_feed_break; } }
		public Int32 Play100FeedBreak { get { return (Int32)Value.play_100_feed_break; } }
		/// <summary>
		/// AveragePlayTimePerPlay and PlayDurationSum are durations, yet they are exposed as Int32,
		/// so any fractional part in the source value is dropped by the cast.
		/// </summary>
		public Int32 AveragePlayTimePerPlay { get { return (Int32)Value.average_play_time_per_play; } }
		public Int32 WifiPlay { get { return (Int32)Value.wifi_play; } }
		public Int32 PlayDurationSum { get { return (Int32)Value.play_duration_sum; } }
		public Int32 AdvancedCreativePhoneClick { get { return (Int32)Value.advanced_creative_phone_click; } }
		public Int32 AdvancedCreativeCounselClick { get { return (Int32)Value.advanced_creative_counsel_click; } }
		public Int32 AdvancedCreativeFormClick { get { return (Int32)Value.advanced_creative_form_click; } }
		public Int32 AdvancedCreativeCouponAddition { get { return Value.advanced_creative_coupon_addition; } }
		public Int32 AdvancedCreativeFormSubmit { get { return Value.advanced_creative_form_submit; } }
		public Int32 CardShow { get { return Value.card_show; } }
		public Int32 Share { get { return (Int32)Value.share; } }
		public Int32 Comment { get { return (Int32)Value.comment; } }
		public Int32 Like { get { return (Int32)Value.like; } }
		public Int32 Follow { get { return (Int32)Value.follow; } }
		public Int32 HomeVisited { get { return (Int32)Value.home_visited; } }
		public Int32 IesChallengeClick { get { return (Int32)Value.ies_challenge_click; } }
		public Int32 IesMusicClick { get { return (Int32)Value.ies_music_click; } }
		public Int32 LocationClick { get { return Value.location_click; } }
		public Int32 MessageAction { get { return Value.message_action; } }
		public Int32 ClickLandingPage { get { return Value.click_landing_page; } } //点击落地页按钮次数
		public Int32 ClickShopwindow { get { return Value.click_shopwindow; } }
		public Int32 ClickWebsite { get { return Value.click_website; } } //点击官网次数
		public Int32 ClickDownload { get { return Value.click_download; } }
		public Int32 ClickCallDy { get { return Value.click_call_dy; } }
		public Int32 SubmitCertificationCount { get { return (Int32)Value.submit_certification_count; } }
		public Int32 ApprovalCount { get { return (Int32)Value.approval_count; } }
		public Int32 FirstOrderCount { get { return (Int32)Value.first_order_count; } }
		public Int32 FirstRentalOrderCount { get { return (Int32)Value.first_rental_order_count; } }
		public Int32 CommuteFirstPayCount { get { return (Int32)Value.commute_first_pay_count; } }

		/// <summary>
		/// Returns a new IdeaTtReport on each call, filled from the current row; nothing in this
		/// part caches the result, so two calls give two separate objects with equal contents.
		/// </summary>
		public IdeaTtReport ToModel()
		{
			// Each initializer reads through the adapter property of the same name rather than
			// through Value, so the casts and the date conversion defined above apply in one
			// place; a property left out of this list keeps the model's default value.
			return new IdeaTtReport
			{
						IdeaId = IdeaId,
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
						Download =Download,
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
						CommuteFirstPayCount = CommuteFirstPayCount,
			};
		}
	}
}

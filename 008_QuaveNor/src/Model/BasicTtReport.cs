/*
 * Holds one flat row of report metrics and extends BasicReport with platform-specific counters,
 * amounts and rates. Every member is an auto-property with a public getter and setter and no
 * logic, so values enter and leave only by direct assignment, and nothing is computed or checked
 * here. Counters are long, while costs, amounts, rates and ROI are double, and all of them start
 * at zero. AccountType is the only member in this class with a non-zero starting value.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// Shared report fields come from BasicReport. Because every metric starts at zero, a metric
    /// that was never set and one set to zero look the same on this type.
    /// </summary>
    public class BasicTtReport : BasicReport
    {
        /// <summary>The platform of the row's account, as 008 Toutiao Download stamps it.</summary>
        public EPlatform AccountType { get; set; } = EPlatform.TouTiao;

        public long Conv { get; set; }

        public long DeepConv { get; set; }

        public long AttributionConvert { get; set; }

        public long AttributionDeepConvert { get; set; }

        public long DownloadStart { get; set; }

        public long DownloadFinish { get; set; }

        public long ClickInstall { get; set; }

        public long InstallFinish { get; set; }

        public long Active { get; set; }

        public long Register { get; set; }

        public long NextDayOpen { get; set; }

        public long AttributionNextDayOpenCnt { get; set; }

        public long GameAddiction { get; set; }

        public long PayCount { get; set; }

        public long LoanCompletion { get; set; }

        public long PreLoanCredit { get; set; }

        public long LoanCredit { get; set; }

        public long InAppUv { get; set; }

        public long InAppDetailUv { get; set; }

        public long InAppCart { get; set; }

        public long InAppPay { get; set; }

        public long InAppOrder { get; set; }

        public long Phone { get; set; }

        public long Form { get; set; }

        public long MapSearch { get; set; }

        public long Button { get; set; }

        public long View { get; set; }

        public long Download { get; set; }

        public long Qq { get; set; }

        public long Lottery { get; set; }

        public long Vote { get; set; }

        public long Message { get; set; }

        public long Redirect { get; set; }

        public long Shopping { get; set; }

        public long AttributionWechatLogin30dCount { get; set; }

        public long WechatLoginCount { get; set; }

        /// <summary>
        /// Cost and amount fields are double rather than long, so they keep fractions such as 12.5,
        /// and comparing them is subject to floating-point rounding.
        /// </summary>
        public double LubanLivePayOrderStatCost { get; set; }

        public long LubanLivePayOrderCount { get; set; }

        public long LubanLiveClickProductCnt { get; set; }

        public long LubanLiveSlidecartClickCnt { get; set; }

        public double LubanLiveGiftAmount { get; set; }

        public long LubanLiveGiftCnt { get; set; }

        public long LubanLiveShareCnt { get; set; }

        public long LubanLiveCommentCnt { get; set; }

        public long LiveFansClubJoinCnt { get; set; }

        public long LubanLiveFollowCnt { get; set; }

        public long LiveWatchOneMinuteCount { get; set; }

        public long LiveComponentClickCount { get; set; }

        /// <summary>
        /// This rate is double so that values like 0.25 survive. Nothing here ties it to
        /// LiveComponentClickCount, so the two can disagree if they are set separately.
        /// </summary>
        public double LiveComponentClickRate { get; set; }

        public long LubanLiveEnterCnt { get; set; }

        /// <summary>
        /// ROI is stored as given and is not derived from LubanOrderStatAmount or any cost field in
        /// this class, so a ratio of 3.0 must be assigned directly.
        /// </summary>
        public double LubanOrderRoi { get; set; }

        public double LubanOrderStatAmount { get; set; }

        public long LubanOrderCnt { get; set; }

        public long PoiAddressClick { get; set; }

        public long PoiCollect { get; set; }

        public long RedirectToShop { get; set; }

        public long AttributionGamePay7dCount { get; set; }

        public long AttributionActivePay7dPerCount { get; set; }

        //总付费订单数量
        public long GamePayCount { get; set; }

        public long WechatFirstPayCount { get; set; }

        public long AttributionWechatFirstPay30dCount { get; set; }

        public double WechatPayAmount { get; set; }

        public double AttributionWechatPay30dAmount { get; set; }

        public long PhoneEffective { get; set; }

        public long AdvancedCreativeFormSubmit { get; set; }

        public long CardShow { get; set; }

        public long MessageAction { get; set; }

        public long ClickLandingPage { get; set; }

        public long ClickShopwindow { get; set; }

        public long ClickWebsite { get; set; }

        public long ClickDownload { get; set; }

        public long ClickCallDy { get; set; }

        public long Consult { get; set; }

        public long Wechat { get; set; }

        public long PhoneConfirm { get; set; }

        public long PhoneConnect { get; set; }

        public long ConsultEffective { get; set; }

        //领券按钮点击量
        public long Coupon { get; set; }

        //领取优惠券量
        public long CouponSinglePage { get; set; }

        public long TotalPlay { get; set; }

        public long ValidPlay { get; set; }

        public long Play25FeedBreak { get; set; }

        public long Play50FeedBreak { get; set; }

        public long Play75FeedBreak { get; set; }

        public long Play100FeedBreak { get; set; }

        /// <summary>
        /// Declared long, so an average like 4.7 must become a whole number before it is assigned,
        /// because the property cannot keep the fraction.
        /// </summary>
        public long AveragePlayTimePerPlay { get; set; }


        public long WifiPlay { get; set; }

        /// <summary>
        /// Stored independently of TotalPlay and AveragePlayTimePerPlay, and no code here keeps
        /// this sum consistent with those two values.
        /// </summary>
        public long PlayDurationSum { get; set; }


        public long AdvancedCreativePhoneClick { get; set; }

        public long AdvancedCreativeCounselClick { get; set; }

        public long AdvancedCreativeFormClick { get; set; }

        public long AdvancedCreativeCouponAddition { get; set; }

        public long Share { get; set; }

        public long Comment { get; set; }

        public long Like { get; set; }

        public long Follow { get; set; }

        public long HomeVisited { get; set; }

        //挑战赛贴纸点击
        public long IesChallengeClick { get; set; }

        public long IesMusicClick { get; set; }

        public long LocationClick { get; set; }

        public long RedirecToShop { get; set; }

        public long SubmitCertificationCount { get; set; }

        public long ApprovalCount { get; set; }

        public long FirstOrderCount { get; set; }

        public long FirstRentalOrderCount { get; set; }

        /// <summary>
        /// Like every other counter, this is a plain long auto-property. A new metric is added as
        /// another property of the same shape, with no other wiring in this class.
        /// </summary>
        public long CommuteFirstPayCount { get; set; }
    }
}

using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// One row of the region (province/city) reports of an account, plan or group, as the Toutiao data methods store it;
    /// written from those callers (025 DataMethods.17-27).
    /// </summary>
    [Serializable]
    public class RegionReport
    {
        public long AccountId { get; set; }

        public long Active { get; set; }

        public long AdvancedCreativeCounselClick { get; set; }

        public long AdvancedCreativeCouponAddition { get; set; }

        public long AdvancedCreativeFormClick { get; set; }

        public long AdvancedCreativeFormSubmit { get; set; }

        public long AdvancedCreativePhoneClick { get; set; }

        public long ApprovalCount { get; set; }

        public long AttributionActivePay7dPerCount { get; set; }

        public long AttributionConvert { get; set; }

        public long AttributionDeepConvert { get; set; }

        public long AttributionGamePay7dCount { get; set; }

        public long AttributionNextDayOpenCnt { get; set; }

        public long AttributionWechatFirstPay30dCount { get; set; }

        public long AttributionWechatLogin30dCount { get; set; }

        public double AttributionWechatPay30dAmount { get; set; }

        public double AveragePlayTimePerPlay { get; set; }

        public long Button { get; set; }

        public long CardShow { get; set; }

        public string CityName { get; set; }

        public long Click { get; set; }

        public long ClickCallDy { get; set; }

        public long ClickDownload { get; set; }

        public long ClickInstall { get; set; }

        public long ClickLandingPage { get; set; }

        public long ClickShopwindow { get; set; }

        public long ClickWebsite { get; set; }

        public long Comment { get; set; }

        public long CommuteFirstPayCount { get; set; }

        public long Consult { get; set; }

        public long ConsultEffective { get; set; }

        public long Conv { get; set; }

        public double Cost { get; set; }

        public long Coupon { get; set; }

        public long CouponSinglePage { get; set; }

        public DateTime Date { get; set; }

        public long DeepConv { get; set; }

        public int Device { get; set; }

        public long Display { get; set; }

        public long Download { get; set; }

        public long DownloadFinish { get; set; }

        public long DownloadStart { get; set; }

        public long FirstOrderCount { get; set; }

        public long FirstRentalOrderCount { get; set; }

        public long Follow { get; set; }

        public long Form { get; set; }

        public long GameAddiction { get; set; }

        public long GamePayCount { get; set; }

        public long GroupId { get; set; }

        public string GroupName { get; set; }

        public long HomeVisited { get; set; }

        public long IesChallengeClick { get; set; }

        public long IesMusicClick { get; set; }

        public long InAppCart { get; set; }

        public long InAppDetailUv { get; set; }

        public long InAppOrder { get; set; }

        public long InAppPay { get; set; }

        public long InAppUv { get; set; }

        public long InstallFinish { get; set; }

        public long Like { get; set; }

        public long LiveComponentClickCount { get; set; }

        public double LiveComponentClickRate { get; set; }

        public long LiveFansClubJoinCnt { get; set; }

        public long LiveWatchOneMinuteCount { get; set; }

        public long LoanCompletion { get; set; }

        public long LoanCredit { get; set; }

        public long LocationClick { get; set; }

        public long Lottery { get; set; }

        public long LubanLiveClickProductCnt { get; set; }

        public long LubanLiveCommentCnt { get; set; }

        public long LubanLiveEnterCnt { get; set; }

        public long LubanLiveFollowCnt { get; set; }

        public double LubanLiveGiftAmount { get; set; }

        public long LubanLiveGiftCnt { get; set; }

        public long LubanLivePayOrderCount { get; set; }

        public double LubanLivePayOrderStatCost { get; set; }

        public long LubanLiveShareCnt { get; set; }

        public long LubanLiveSlidecartClickCnt { get; set; }

        public long LubanOrderCnt { get; set; }

        public double LubanOrderRoi { get; set; }

        public double LubanOrderStatAmount { get; set; }

        public long MapSearch { get; set; }

        public long Message { get; set; }

        public long MessageAction { get; set; }

        public long PayCount { get; set; }

        public long Phone { get; set; }

        public long PhoneConfirm { get; set; }

        public long PhoneConnect { get; set; }

        public long PhoneEffective { get; set; }

        public long PlanId { get; set; }

        public string PlanName { get; set; }

        public long Play100FeedBreak { get; set; }

        public long Play25FeedBreak { get; set; }

        public long Play50FeedBreak { get; set; }

        public long Play75FeedBreak { get; set; }

        public double PlayDurationSum { get; set; }

        public long PoiAddressClick { get; set; }

        public long PoiCollect { get; set; }

        public long PreLoanCredit { get; set; }

        public string ProvinceName { get; set; }

        public long Qq { get; set; }

        public long Redirect { get; set; }

        public long RedirectToShop { get; set; }

        public long RegionCode { get; set; }

        public long Register { get; set; }

        public long Share { get; set; }

        public long Shopping { get; set; }

        public long SubmitCertificationCount { get; set; }

        public long TotalPlay { get; set; }

        public long ValidPlay { get; set; }

        public long View { get; set; }

        public long Vote { get; set; }

        public long Wechat { get; set; }

        public long WechatFirstPayCount { get; set; }

        public long WechatLoginCount { get; set; }

        public double WechatPayAmount { get; set; }

        public long WifiPlay { get; set; }
    }
}

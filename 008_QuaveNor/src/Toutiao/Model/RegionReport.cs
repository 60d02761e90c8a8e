using System;

namespace QuaveNor.Toutiao.Model
{
    /// <summary>
    /// One row of the region (province/city) reports of an account, plan or group, as the Toutiao data methods store it;
    /// written from those callers (025 DataMethods.AccountProvRegionEvent to .BuildPlanRegionReportParameters).
    /// </summary>
    [Serializable]
    public class RegionReport
    {
        public long AccountId { get; set; }

        public int Active { get; set; }

        public int AdvancedCreativeCounselClick { get; set; }

        public int AdvancedCreativeCouponAddition { get; set; }

        public int AdvancedCreativeFormClick { get; set; }

        public int AdvancedCreativeFormSubmit { get; set; }

        public int AdvancedCreativePhoneClick { get; set; }

        public int ApprovalCount { get; set; }

        public int AttributionActivePay7dPerCount { get; set; }

        public int AttributionConvert { get; set; }

        public int AttributionDeepConvert { get; set; }

        public int AttributionGamePay7dCount { get; set; }

        public int AttributionNextDayOpenCnt { get; set; }

        public int AttributionWechatFirstPay30dCount { get; set; }

        public int AttributionWechatLogin30dCount { get; set; }

        public double AttributionWechatPay30dAmount { get; set; }

        public double AveragePlayTimePerPlay { get; set; }

        public int Button { get; set; }

        public int CardShow { get; set; }

        public string CityName { get; set; }

        public int Click { get; set; }

        public int ClickCallDy { get; set; }

        public int ClickDownload { get; set; }

        public int ClickInstall { get; set; }

        public int ClickLandingPage { get; set; }

        public int ClickShopwindow { get; set; }

        public int ClickWebsite { get; set; }

        public int Comment { get; set; }

        public int CommuteFirstPayCount { get; set; }

        public int Consult { get; set; }

        public int ConsultEffective { get; set; }

        public int Conv { get; set; }

        public double Cost { get; set; }

        public int Coupon { get; set; }

        public int CouponSinglePage { get; set; }

        public DateTime Date { get; set; }

        public int DeepConv { get; set; }

        public int Device { get; set; }

        public int Display { get; set; }

        public int Download { get; set; }

        public int DownloadFinish { get; set; }

        public int DownloadStart { get; set; }

        public int FirstOrderCount { get; set; }

        public int FirstRentalOrderCount { get; set; }

        public int Follow { get; set; }

        public int Form { get; set; }

        public int GameAddiction { get; set; }

        public int GamePayCount { get; set; }

        public long GroupId { get; set; }

        public string GroupName { get; set; }

        public int HomeVisited { get; set; }

        public int IesChallengeClick { get; set; }

        public int IesMusicClick { get; set; }

        public int InAppCart { get; set; }

        public int InAppDetailUv { get; set; }

        public int InAppOrder { get; set; }

        public long InAppPay { get; set; }

        public int InAppUv { get; set; }

        public int InstallFinish { get; set; }

        public int Like { get; set; }

        public int LiveComponentClickCount { get; set; }

        public double LiveComponentClickRate { get; set; }

        public int LiveFansClubJoinCnt { get; set; }

        public int LiveWatchOneMinuteCount { get; set; }

        public int LoanCompletion { get; set; }

        public int LoanCredit { get; set; }

        public int LocationClick { get; set; }

        public int Lottery { get; set; }

        public int LubanLiveClickProductCnt { get; set; }

        public int LubanLiveCommentCnt { get; set; }

        public int LubanLiveEnterCnt { get; set; }

        public int LubanLiveFollowCnt { get; set; }

        public double LubanLiveGiftAmount { get; set; }

        public int LubanLiveGiftCnt { get; set; }

        public int LubanLivePayOrderCount { get; set; }

        public double LubanLivePayOrderStatCost { get; set; }

        public int LubanLiveShareCnt { get; set; }

        public int LubanLiveSlidecartClickCnt { get; set; }

        public int LubanOrderCnt { get; set; }

        public double LubanOrderRoi { get; set; }

        public double LubanOrderStatAmount { get; set; }

        public int MapSearch { get; set; }

        public int Message { get; set; }

        public int MessageAction { get; set; }

        public int PayCount { get; set; }

        public int Phone { get; set; }

        public int PhoneConfirm { get; set; }

        public int PhoneConnect { get; set; }

        public int PhoneEffective { get; set; }

        public long PlanId { get; set; }

        public string PlanName { get; set; }

        public int Play100FeedBreak { get; set; }

        public int Play25FeedBreak { get; set; }

        public int Play50FeedBreak { get; set; }

        public int Play75FeedBreak { get; set; }

        public long PlayDurationSum { get; set; }

        public int PoiAddressClick { get; set; }

        public int PoiCollect { get; set; }

        public int PreLoanCredit { get; set; }

        public string ProvinceName { get; set; }

        public int Qq { get; set; }

        public int Redirect { get; set; }

        public int RedirectToShop { get; set; }

        public int RegionCode { get; set; }

        public int Register { get; set; }

        public int Share { get; set; }

        public int Shopping { get; set; }

        public int SubmitCertificationCount { get; set; }

        public int TotalPlay { get; set; }

        public int ValidPlay { get; set; }

        public int View { get; set; }

        public int Vote { get; set; }

        public int Wechat { get; set; }

        public int WechatFirstPayCount { get; set; }

        public int WechatLoginCount { get; set; }

        public double WechatPayAmount { get; set; }

        public int WifiPlay { get; set; }
    }
}

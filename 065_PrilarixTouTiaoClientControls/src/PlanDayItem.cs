/*
 * Exposes one grid row of daily report data as read-only string properties. Each property reads
 * one column through the base item's indexer and turns it into display text. Identity comes from
 * GetKey, which joins the platform and account from DBIndex with entries 0, 2 and 3 of the
 * inherited Key array. The day column also decodes Key[0], so Key must hold a boxed int at index 0
 * and a string or null at indexes 2 and 3 before either is read. Text columns fall back to a
 * single space when their value is null. Numeric columns are cast to long? or double? and handed
 * to DisplayHelper's Long, Double or DoublePercent. Nothing is stored on the item, so every getter
 * reads and formats again on each call.
 */
using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls
{
    using static Prilarix.Data.V3.TouTiao;
    /// <summary>
    /// Each public property is computed from the row on demand. The static using above lets
    /// PlanRegionReport, PlanList, GroupList and PlanRegionReportStatis be named without their
    /// enclosing prefix, while accountname still writes out the full path to Account.
    /// </summary>
    public class PlanDayItem : ExGridDataItem
    {
        /// <summary>
        /// Two rows get the same key only when platform, account and Key entries 0, 2 and 3 all
        /// match. Key[1] takes no part in the string, so rows that differ only there produce equal
        /// keys.
        /// </summary>
        public override string GetKey()
        {
            // Joins five parts with hyphens. Key[0] is written through its own ToString. Key[2]
            // and Key[3] are cast to string, which throws InvalidCastException for any other type
            // but lets null through as an empty segment. For example, platid 2, accountid 1001,
            // Key[0] 19000, Key[2] "a" and Key[3] "b" give "2-1001-19000-a-b". With Key[3] null
            // the result is "2-1001-19000-a-".
            var key = platid + "-" + accountid + "-" + Key[0] + "-" + (string)Key[2] + "-" + (string)Key[3];
            return key;
        }

        /// <summary>
        /// The platform number is read from the DBIndex of the base item and becomes the first
        /// segment of GetKey.
        /// </summary>
        public int platid => DBIndex.Plat;
        /// <summary>
        /// The account id comes from the same DBIndex and fills the second segment of GetKey,
        /// written as its full long value.
        /// </summary>
        public long accountid => DBIndex.ID;

        /// <summary>
        /// Read from the Account column set rather than the region report, so one item answers for
        /// account, region, plan and group columns under a single indexer. When Value is null the
        /// result is a single space, not an empty string. A non-string value is turned into text by
        /// its own ToString.
        /// </summary>
        public string accountname => this[Prilarix.Data.V3.TouTiao.Account.AccountName].Value?.ToString() ?? " ";
        /// <summary>
        /// Constant empty text with no column lookup. Unlike the other text columns, it is empty
        /// rather than a single space.
        /// </summary>
        public string device => "";       
        /// <summary>
        /// Key[0] is unboxed straight to int, so it must be a boxed int. A boxed long or a string
        /// there throws InvalidCastException, and null throws NullReferenceException. The int is
        /// turned into a DateTime by DateTimeHelper.GetDateTimeByDay and printed as a four-digit
        /// year, two-digit month and two-digit day joined by hyphens.
        /// </summary>
        public string day => Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("yyyy-MM-dd");

        /// <summary>
        /// Province and city come from the region report columns and use the same single-space
        /// fallback as accountname when Value is null.
        /// </summary>
        public string provincename => this[PlanRegionReport.ProvinceName].Value?.ToString() ?? " ";
        public string cityname => this[PlanRegionReport.CityName].Value?.ToString() ?? " ";
        /// <summary>
        /// The plan name is taken from the PlanList column set, not from the report, so it shows
        /// whatever that set holds for this row.
        /// </summary>
        public string planname => this[PlanList.PlanName].Value?.ToString() ?? " ";
        /// <summary>
        /// The group name is read from GroupList with the same single-space fallback, so an empty
        /// cell in the grid shows one space.
        /// </summary>
        public string groupname => this[GroupList.GroupName].Value?.ToString() ?? " ";
        /// <summary>
        /// display and click are cast to long? and formatted by DisplayHelper.Long. What a null
        /// becomes on screen is decided inside Long, not here.
        /// </summary>
        public string display => Prilarix.Control.DisplayHelper.Long((long?)this[PlanRegionReport.Display]);
        public string click => Prilarix.Control.DisplayHelper.Long((long?)this[PlanRegionReport.Click]);
        /// <summary>
        /// cost, cpc and cpm are cast to double? and formatted by DisplayHelper.Double, so unlike
        /// display and click they never pass through a long before display.
        /// </summary>
        public string cost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Cost]);
        /// <summary>
        /// ctr is the only PlanRegionReport column here formatted by DisplayHelper.DoublePercent.
        /// Every other double column in the report block, including the ratio columns further down,
        /// uses plain Double.
        /// </summary>
        public string ctr => Prilarix.Control.DisplayHelper.DoublePercent((double?)this[PlanRegionReport.CTR]);
        public string cpc => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.CPC]);
        public string cpm => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.CPM]);
        /// <summary>
        /// From here to clickCallDy, every PlanRegionReport column is cast to double? and formatted
        /// by DisplayHelper.Double whatever the column holds, so counts in this range use Double's
        /// format rather than Long's.
        /// </summary>
        public string downloadFinish => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DownloadFinish]);
        public string active => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Active]);
        public string form => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Form]);
        public string install => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Install]);
        public string register => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Register]);
        public string conv => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Conv]);
        public string deepConv => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DeepConv]);
        public string updateTime => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.UpdateTime]);
        public string share => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Share]);
        public string comment => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Comment]);
        public string like => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Like]);
        public string follow => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Follow]);
        public string downloadStart => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DownloadStart]);
        public string clickInstall => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ClickInstall]);
        public string attributionNextDayOpenCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionNextDayOpenCnt]);
        public string gameAddiction => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.GameAddiction]);
        public string payCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PayCount]);
        public string loanCompletion => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LoanCompletion]);
        public string preLoanCredit => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PreLoanCredit]);
        public string loanCredit => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LoanCredit]);
        public string inAppUv => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.InAppUv]);
        public string inAppDetailUv => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.InAppDetailUv]);
        public string inAppCart => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.InAppCart]);
        public string inAppPay => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.InAppPay]);
        public string inAppOrder => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.InAppOrder]);
        public string phone => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Phone]);
        public string mapSearch => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.MapSearch]);
        public string button => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Button]);
        public string view => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.View]);
        public string download => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Download]);
        public string qq => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Qq]);
        public string lottery => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Lottery]);
        public string vote => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Vote]);
        public string message => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Message]);
        public string redirect => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Redirect]);
        public string consult => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Consult]);
        public string wechat => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Wechat]);
        public string phoneConfirm => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PhoneConfirm]);
        public string phoneConnect => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PhoneConnect]);
        public string consultEffective => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ConsultEffective]);
        public string coupon => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Coupon]);
        public string couponSinglePage => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.CouponSinglePage]);
        /// <summary>
        /// totalPlay and validPlay are independent reads. validPlayRatio further down is its own
        /// stored column and is not computed from these two in this class.
        /// </summary>
        public string totalPlay => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.TotalPlay]);
        public string validPlay => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ValidPlay]);
        /// <summary>
        /// The four play-break columns are read one by one, and none is derived from another or
        /// from totalPlay here.
        /// </summary>
        public string play25FeedBreak => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Play25FeedBreak]);
        public string play50FeedBreak => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Play50FeedBreak]);
        public string play75FeedBreak => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Play75FeedBreak]);
        public string play100FeedBreak => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Play100FeedBreak]);
        public string averagePlayTimePerPlay => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AveragePlayTimePerPlay]);
        public string wifiPlay => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.WifiPlay]);
        public string playDurationSum => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PlayDurationSum]);
        public string advancedCreativePhoneClick => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AdvancedCreativePhoneClick]);
        public string advancedCreativeCounselClick => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AdvancedCreativeCounselClick]);
        public string advancedCreativeFormClick => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AdvancedCreativeFormClick]);
        public string advancedCreativeCouponAddition => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AdvancedCreativeCouponAddition]);
        public string homeVisited => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.HomeVisited]);
        public string iesChallengeClick => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.IesChallengeClick]);
        public string iesMusicClick => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.IesMusicClick]);
        public string locationClick => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LocationClick]);
        public string shopping => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.Shopping]);
        /// <summary>
        /// Cost and ratio columns such as convcost and convratio are read as stored values, not
        /// computed from conv, cost or click in this class. They therefore agree with those columns
        /// only as far as the row's data does.
        /// </summary>
        public string convcost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ConvCost]);
        public string convratio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ConvRatio]);
        public string activeCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ActiveCost]);
        /// <summary>
        /// Property names mix casing, such as registercost beside shoppingCost. The name as written
        /// is the public member name, so renaming any of them changes what every caller must
        /// reference.
        /// </summary>
        public string registercost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.RegisterCost]);
        public string registerratio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.RegisterRatio]);
        public string shoppingCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ShoppingCost]);
        public string shoppingratio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ShoppingRatio]);
        public string deepConvRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DeepConvRatio]);
        public string deepConvCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DeepConvCost]);
        public string downloadStartRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DownloadStartRatio]);
        public string downloadStartCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DownloadStartCost]);
        public string downloadRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DownloadRatio]);
        public string downloadCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.DownloadCost]);
        public string installCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.InstallCost]);
        public string installRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.InstallRatio]);
        public string activeRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ActiveRatio]);
        /// <summary>
        /// The attribution columns are separate stored values read the same way as the plain
        /// conversion columns above them. Nothing in this class links an attribution value to its
        /// non-attribution counterpart.
        /// </summary>
        public string attributionConvert => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionConvert]);
        public string attributionDeepConvert => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionDeepConvert]);
        public string attributionConvertCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionConvertCost]);
        public string attributionDeepConvertCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionDeepConvertCost]);
        public string attributionNextDayOpenCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionNextDayOpenCost]);
        public string attributionNextDayOpenRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionNextDayOpenRatio]);
        public string attributionWechatLogin30dCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionWechatLogin30dCount]);
        public string wechatLoginCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.WechatLoginCount]);
        /// <summary>
        /// The live and order columns in this run come from PlanRegionReport like the rest.
        /// lubanOrderRoi is read as a stored value and formatted by Double, not computed from
        /// lubanOrderStatAmount and cost here.
        /// </summary>
        public string lubanLivePayOrderStatCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLivePayOrderStatCost]);
        public string lubanLivePayOrderCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLivePayOrderCount]);
        public string lubanLiveClickProductCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLiveClickProductCnt]);
        public string lubanLiveSlidecartClickCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLiveSlidecartClickCnt]);
        public string lubanLiveGiftAmount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLiveGiftAmount]);
        public string lubanLiveGiftCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLiveGiftCnt]);
        public string lubanLiveShareCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLiveShareCnt]);
        public string lubanLiveCommentCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLiveCommentCnt]);
        public string liveFansClubJoinCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LiveFansClubJoinCnt]);
        public string lubanLiveFollowCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLiveFollowCnt]);
        public string liveWatchOneMinuteCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LiveWatchOneMinuteCount]);
        public string lubanLiveEnterCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanLiveEnterCnt]);
        public string lubanOrderRoi => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanOrderRoi]);
        public string lubanOrderStatAmount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanOrderStatAmount]);
        public string lubanOrderCnt => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LubanOrderCnt]);
        public string poiAddressClick => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PoiAddressClick]);
        public string poiCollect => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PoiCollect]);
        public string redirectToShop => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.RedirectToShop]);
        /// <summary>
        /// These payment columns follow the same double? cast and Double formatting. A count and
        /// its cost, such as attributionGamePay7dCount and attributionGamePay7dCost, are read
        /// independently.
        /// </summary>
        public string attributionGamePay7dCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionGamePay7dCount]);
        public string attributionGamePay7dCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionGamePay7dCost]);
        public string attributionActivePay7dPerCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionActivePay7dPerCount]);
        public string gameAddictionCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.GameAddictionCost]);
        public string gameAddictionRation => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.GameAddictionRation]);
        public string activePayCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ActivePayCost]);
        public string activePayRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ActivePayRatio]);
        public string loanCompletionCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LoanCompletionCost]);
        public string loanCompletionRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LoanCompletionRatio]);
        public string preLoanCreditCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PreLoanCreditCost]);
        public string loanCreditCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LoanCreditCost]);
        public string loanCreditRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.LoanCreditRatio]);
        public string gamePayCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.GamePayCost]);
        public string gamePayCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.GamePayCount]);
        public string wechatLoginCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.WechatLoginCost]);
        public string attributionWechatLogin30dCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionWechatLogin30dCost]);
        public string wechatFirstPayCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.WechatFirstPayCount]);
        public string attributionWechatFirstPay30dCount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionWechatFirstPay30dCount]);
        public string wechatFirstPayCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.WechatFirstPayCost]);
        public string attributionWechatFirstPay30dCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionWechatFirstPay30dCost]);
        public string wechatFirstPayRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.WechatFirstPayRatio]);
        public string attributionWechatFirstPay30dRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionWechatFirstPay30dRatio]);
        public string wechatPayAmount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.WechatPayAmount]);
        public string attributionWechatPay30dAmount => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionWechatPay30dAmount]);
        public string attributionWechatPay30dRoi => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AttributionWechatPay30dRoi]);
        /// <summary>
        /// The effective, play-ratio and creative columns below are plain reads as well. Each one
        /// touches only its own column, so adding or removing one does not affect the others.
        /// </summary>
        public string phoneEffective => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PhoneEffective]);
        public string validPlayCost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ValidPlayCost]);
        public string validPlayRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ValidPlayRatio]);
        public string wifiPlayRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.WifiPlayRatio]);
        public string playOverRatio => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.PlayOverRatio]);
        public string advancedCreativeFormSubmit => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.AdvancedCreativeFormSubmit]);
        public string cardShow => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.CardShow]);
        public string messageAction => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.MessageAction]);
        public string clickLandingPage => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ClickLandingPage]);
        public string clickShopwindow => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ClickShopwindow]);
        public string clickWebsite => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ClickWebsite]);
        public string clickDownload => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ClickDownload]);
        /// <summary>
        /// clickCallDy closes the PlanRegionReport block, and every property after it reads from a
        /// different column set.
        /// </summary>
        public string clickCallDy => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReport.ClickCallDy]);

        /// <summary>
        /// The last eight properties read from PlanRegionReportStatis, and this block mixes
        /// formatters: counts through Long, the click cost through Double and the click rate
        /// through DoublePercent.
        /// </summary>
        public string livecomponentclickcount => Prilarix.Control.DisplayHelper.Long((long?)this[PlanRegionReportStatis.LiveComponentClickCount]);
        public string livecomponentclickcost => Prilarix.Control.DisplayHelper.Double((double?)this[PlanRegionReportStatis.LiveComponentClickCost]);
        /// <summary>
        /// The only DoublePercent column besides ctr. The stored value is passed straight in with
        /// no scaling here, so any conversion to a percentage is left to DoublePercent.
        /// </summary>
        public string livecomponentclickrate => Prilarix.Control.DisplayHelper.DoublePercent((double?)this[PlanRegionReportStatis.LiveComponentClickRate]);
        /// <summary>
        /// These count columns are cast to long?, like display and click, so they keep Long's
        /// formatting instead of the Double formatting used for the report counts above.
        /// </summary>
        public string approvalcount=> Prilarix.Control.DisplayHelper.Long((long?)this[PlanRegionReportStatis.ApprovalCount]);
        public string firstrentalordercount => Prilarix.Control.DisplayHelper.Long((long?)this[PlanRegionReportStatis.FirstRentalOrderCount]);
        public string firstordercount=> Prilarix.Control.DisplayHelper.Long((long?)this[PlanRegionReportStatis.FirstOrderCount]);
        public string commutefirstpaycount=> Prilarix.Control.DisplayHelper.Long((long?)this[PlanRegionReportStatis.CommuteFirstPayCount]);
        /// <summary>
        /// Last column of the row. A new column needs a property here that names a column in its
        /// column set and casts it to the nullable type its formatter takes.
        /// </summary>
        public string submitcertificationcount=> Prilarix.Control.DisplayHelper.Long((long?)this[PlanRegionReportStatis.SubmitCertificationCount]);

    }
}

/*
 * Presents one row of report data for a grid as read-only string properties, each reading one
 * field through the inherited indexer and turning it into display text. The row's identity comes
 * from the inherited DBIndex (platform and account) and from elements of the inherited Key array,
 * and GetKey joins these into one '#'-separated string. Text fields such as account, province and
 * city names fall back to an empty string when null. Numeric fields are unboxed to a nullable type
 * and passed to DisplayHelper.Long, DisplayHelper.Double or DisplayHelper.DoublePercent, so the
 * helper chosen must agree with the boxed type stored. No property caches anything, and every read
 * recomputes its text from the current field values.
 */
using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.TouTiao;
using TouTiaoData = Prilarix.Data.V3.TouTiao;
using TableReport = Prilarix.Data.V3.Toutiao.TableReport;
using TableReportStatis = Prilarix.Data.V3.Toutiao.TableReportStatis;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Adds no fields and no setters, only get-only properties over state held by ExGridDataItem,
    /// so an instance shows whatever its indexer, Key and DBIndex hold at the moment a property is
    /// read. To add a column, copy the pattern of a neighbouring property: pick the field
    /// identifier, unbox it to the nullable type that field is stored as, and choose the matching
    /// DisplayHelper method.
    /// </summary>
    public class AccountDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the identity string from four parts in a fixed order: platform, account, Key
        /// element 0 and Key element 2, each separated by '#'. Key element 1 and any later elements
        /// take no part, so two items that differ only there produce the same key. For example,
        /// with platform 3 and account 1001 the result has the form "3#1001#" followed by element
        /// 0, '#', and element 2. Each element is cast to string, so each must be a string or null,
        /// and a null element concatenates as empty text, giving "3#1001##" followed by element 2.
        /// </summary>
        public override string GetKey()
        {
            return platid + "#" + accountid + "#" + (string)Key[0] + "#" + (string)Key[2];
        }
        /// <summary>
        /// Read from DBIndex on every access rather than stored, so GetKey only sees a correct
        /// platform and account once DBIndex is populated.
        /// </summary>
        public int platid { get => DBIndex.Plat; }
        /// <summary>
        /// Exposed as long, matching DBIndex.ID, so the account part of the key is printed in full
        /// with no conversion to a smaller type.
        /// </summary>
        public long accountid { get => DBIndex.ID; }
        /// <summary>
        /// The field is cast to string before the null-conditional call, so the stored value must
        /// be a string or null; any other boxed type throws InvalidCastException here instead of
        /// being converted. On a string, ToString returns the same text, so only the null case
        /// changes the result, becoming an empty string.
        /// </summary>
        public string accountname { get { return ((string)this[TouTiaoData.Account.AccountName])?.ToString() ?? ""; } }
        /// <summary>
        /// Returns a fixed label and reads no field, so every row shows the same device text
        /// whatever its data.
        /// </summary>
        public string device { get { return "其他"; } }
        /// <summary>
        /// Key element 0 is unboxed to int, so it must hold a boxed int: a null element throws
        /// NullReferenceException and any other boxed type throws InvalidCastException. The number
        /// is turned into a DateTime by DateTimeHelper.GetDateTimeByDay and printed with the
        /// "yyyyMMdd" format, giving eight digits, four for the year and two each for month and
        /// day, with no separators.
        /// </summary>
        public string day { get => DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("yyyyMMdd"); }
        /// <summary>
        /// Same string-or-null rule as accountname: a missing province gives an empty string, and a
        /// stored value of any type other than string throws on the cast.
        /// </summary>
        public string provincename { get { return ((string)this[TouTiaoData.AccountRegionReport.ProvinceName])?.ToString() ?? ""; } }
        /// <summary>
        /// Uses the same pattern as provincename, reading the city field instead.
        /// </summary>
        public string cityname { get { return ((string)this[TouTiaoData.AccountRegionReport.CityName])?.ToString() ?? ""; } }
        /// <summary>
        /// Unboxing to long? succeeds only for a boxed long or null, so a display value stored as
        /// int or double throws InvalidCastException; the field's stored type and the use of
        /// DisplayHelper.Long have to change together.
        /// </summary>
        public string display { get => DisplayHelper.Long((long?)this[TouTiaoData.AccountRegionReport.Display]); }
        /// <summary>
        /// Click uses the same long? unboxing and DisplayHelper.Long as display.
        /// </summary>
        public string click { get => DisplayHelper.Long((long?)this[TouTiaoData.AccountRegionReport.Click]); }
        /// <summary>
        /// Unboxing to double? accepts only a boxed double or null; a boxed float, decimal or long
        /// throws InvalidCastException.
        /// </summary>
        public string cost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Cost]); }
        /// <summary>
        /// The one metric in this block passed to DisplayHelper.DoublePercent rather than
        /// DisplayHelper.Double, so the click-through value is printed as a percentage while cpc
        /// and cpm below use the plain double form.
        /// </summary>
        public string ctr { get => DisplayHelper.DoublePercent((double?)this[TouTiaoData.AccountRegionReport.CTR]); }
        /// <summary>
        /// Read as double? and printed with DisplayHelper.Double, the same as cost.
        /// </summary>
        public string cpc { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.CPC]); }
        public string cpm { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.CPM]); }
        /// <summary>
        /// Every property from here through clickCallDy follows one pattern: unbox an
        /// AccountRegionReport field to double? and print it with DisplayHelper.Double. Because
        /// they are unboxed as double?, each of these fields must be stored as a boxed double or
        /// null, even those whose names suggest whole-number counts. Switching one of them to
        /// DisplayHelper.Long needs the cast changed to long? and the stored value to be a boxed
        /// long.
        /// </summary>
        public string downloadFinish { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DownloadFinish]); }
        public string active { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Active]); }
        public string form { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Form]); }
        public string install { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Install]); }
        public string register { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Register]); }
        public string conv { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Conv]); }
        public string deepConv { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DeepConv]); }
        /// <summary>
        /// Follows the same double? and DisplayHelper.Double pattern as the surrounding metrics, so
        /// the stored value must be a boxed double or null.
        /// </summary>
        public string updateTime { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.UpdateTime]); }
        public string share { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Share]); }
        public string comment { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Comment]); }
        public string like { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Like]); }
        public string follow { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Follow]); }
        public string downloadStart { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DownloadStart]); }
        public string clickInstall { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ClickInstall]); }
        public string attributionNextDayOpenCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionNextDayOpenCnt]); }
        public string gameAddiction { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.GameAddiction]); }
        public string payCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PayCount]); }
        public string loanCompletion { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LoanCompletion]); }
        public string preLoanCredit { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PreLoanCredit]); }
        public string loanCredit { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LoanCredit]); }
        public string inAppUv { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.InAppUv]); }
        public string inAppDetailUv { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.InAppDetailUv]); }
        public string inAppCart { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.InAppCart]); }
        public string inAppPay { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.InAppPay]); }
        public string inAppOrder { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.InAppOrder]); }
        public string phone { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Phone]); }
        public string mapSearch { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.MapSearch]); }
        public string button { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Button]); }
        public string view { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.View]); }
        public string download { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Download]); }
        public string qq { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Qq]); }
        public string lottery { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Lottery]); }
        public string vote { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Vote]); }
        public string message { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Message]); }
        public string redirect { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Redirect]); }
        public string consult { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Consult]); }
        public string wechat { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Wechat]); }
        public string phoneConfirm { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PhoneConfirm]); }
        public string phoneConnect { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PhoneConnect]); }
        public string consultEffective { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ConsultEffective]); }
        public string coupon { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Coupon]); }
        public string couponSinglePage { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.CouponSinglePage]); }
        public string totalPlay { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.TotalPlay]); }
        public string validPlay { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ValidPlay]); }
        public string play25FeedBreak { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Play25FeedBreak]); }
        public string play50FeedBreak { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Play50FeedBreak]); }
        public string play75FeedBreak { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Play75FeedBreak]); }
        public string play100FeedBreak { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Play100FeedBreak]); }
        public string averagePlayTimePerPlay { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AveragePlayTimePerPlay]); }
        public string wifiPlay { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.WifiPlay]); }
        public string playDurationSum { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PlayDurationSum]); }
        public string advancedCreativePhoneClick { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AdvancedCreativePhoneClick]); }
        public string advancedCreativeCounselClick { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AdvancedCreativeCounselClick]); }
        public string advancedCreativeFormClick { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AdvancedCreativeFormClick]); }
        public string advancedCreativeCouponAddition { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AdvancedCreativeCouponAddition]); }
        public string homeVisited { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.HomeVisited]); }
        public string iesChallengeClick { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.IesChallengeClick]); }
        public string iesMusicClick { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.IesMusicClick]); }
        public string locationClick { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LocationClick]); }
        public string shopping { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.Shopping]); }
        /// <summary>
        /// Cost and ratio values in this run are printed with DisplayHelper.Double, not
        /// DisplayHelper.DoublePercent, so a ratio here shows in the same number form as a cost
        /// rather than as a percentage like ctr.
        /// </summary>
        public string convcost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ConvCost]); }
        public string convratio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ConvRatio]); }
        public string activeCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ActiveCost]); }
        public string registercost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.RegisterCost]); }
        public string registerratio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.RegisterRatio]); }
        public string shoppingCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ShoppingCost]); }
        public string shoppingratio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ShoppingRatio]); }
        public string deepConvRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DeepConvRatio]); }
        public string deepConvCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DeepConvCost]); }
        public string downloadStartRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DownloadStartRatio]); }
        public string downloadStartCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DownloadStartCost]); }
        public string downloadRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DownloadRatio]); }
        public string downloadCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.DownloadCost]); }
        public string installCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.InstallCost]); }
        public string installRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.InstallRatio]); }
        public string activeRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ActiveRatio]); }
        public string attributionConvert { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionConvert]); }
        public string attributionDeepConvert { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionDeepConvert]); }
        public string attributionConvertCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionConvertCost]); }
        public string attributionDeepConvertCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionDeepConvertCost]); }
        public string attributionNextDayOpenCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionNextDayOpenCost]); }
        public string attributionNextDayOpenRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionNextDayOpenRatio]); }
        public string attributionWechatLogin30dCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionWechatLogin30dCount]); }
        public string wechatLoginCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.WechatLoginCount]); }
        /// <summary>
        /// The properties from here through lubanOrderCnt all read AccountRegionReport fields as
        /// double? and print them with DisplayHelper.Double, the same as the earlier conversion
        /// metrics.
        /// </summary>
        public string lubanLivePayOrderStatCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLivePayOrderStatCost]); }
        public string lubanLivePayOrderCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLivePayOrderCount]); }
        public string lubanLiveClickProductCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLiveClickProductCnt]); }
        public string lubanLiveSlidecartClickCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLiveSlidecartClickCnt]); }
        public string lubanLiveGiftAmount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLiveGiftAmount]); }
        public string lubanLiveGiftCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLiveGiftCnt]); }
        public string lubanLiveShareCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLiveShareCnt]); }
        public string lubanLiveCommentCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLiveCommentCnt]); }
        public string liveFansClubJoinCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LiveFansClubJoinCnt]); }
        public string lubanLiveFollowCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLiveFollowCnt]); }
        public string liveWatchOneMinuteCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LiveWatchOneMinuteCount]); }
        public string lubanLiveEnterCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanLiveEnterCnt]); }
        public string lubanOrderRoi { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanOrderRoi]); }
        public string lubanOrderStatAmount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanOrderStatAmount]); }
        public string lubanOrderCnt { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LubanOrderCnt]); }
        public string poiAddressClick { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PoiAddressClick]); }
        public string poiCollect { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PoiCollect]); }
        public string redirectToShop { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.RedirectToShop]); }
        /// <summary>
        /// The seven-day and thirty-day attribution values that follow use the same double?
        /// unboxing and DisplayHelper.Double formatting as the other AccountRegionReport metrics.
        /// </summary>
        public string attributionGamePay7dCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionGamePay7dCount]); }
        public string attributionGamePay7dCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionGamePay7dCost]); }
        public string attributionActivePay7dPerCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionActivePay7dPerCount]); }
        public string gameAddictionCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.GameAddictionCost]); }
        public string gameAddictionRation { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.GameAddictionRation]); }
        public string activePayCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ActivePayCost]); }
        public string activePayRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ActivePayRatio]); }
        public string loanCompletionCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LoanCompletionCost]); }
        public string loanCompletionRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LoanCompletionRatio]); }
        public string preLoanCreditCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PreLoanCreditCost]); }
        public string loanCreditCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LoanCreditCost]); }
        public string loanCreditRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.LoanCreditRatio]); }
        public string gamePayCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.GamePayCost]); }
        public string gamePayCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.GamePayCount]); }
        public string wechatLoginCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.WechatLoginCost]); }
        public string attributionWechatLogin30dCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionWechatLogin30dCost]); }
        public string wechatFirstPayCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.WechatFirstPayCount]); }
        public string attributionWechatFirstPay30dCount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionWechatFirstPay30dCount]); }
        public string wechatFirstPayCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.WechatFirstPayCost]); }
        public string attributionWechatFirstPay30dCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionWechatFirstPay30dCost]); }
        public string wechatFirstPayRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.WechatFirstPayRatio]); }
        public string attributionWechatFirstPay30dRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionWechatFirstPay30dRatio]); }
        public string wechatPayAmount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.WechatPayAmount]); }
        public string attributionWechatPay30dAmount { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionWechatPay30dAmount]); }
        public string attributionWechatPay30dRoi { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AttributionWechatPay30dRoi]); }
        public string phoneEffective { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PhoneEffective]); }
        /// <summary>
        /// Cost and ratio values for plays are read and printed the same way as the other cost and
        /// ratio metrics, with no percentage formatting.
        /// </summary>
        public string validPlayCost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ValidPlayCost]); }
        public string validPlayRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ValidPlayRatio]); }
        public string wifiPlayRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.WifiPlayRatio]); }
        public string playOverRatio { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.PlayOverRatio]); }
        public string advancedCreativeFormSubmit { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.AdvancedCreativeFormSubmit]); }
        public string cardShow { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.CardShow]); }
        public string messageAction { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.MessageAction]); }
        public string clickLandingPage { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ClickLandingPage]); }
        public string clickShopwindow { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ClickShopwindow]); }
        public string clickWebsite { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ClickWebsite]); }
        public string clickDownload { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ClickDownload]); }
        /// <summary>
        /// Last property that reads an AccountRegionReport identifier; every property after this
        /// one reads from AccountRegionReportStatis.
        /// </summary>
        public string clickCallDy { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReport.ClickCallDy]); }
        /// <summary>
        /// From here to the end the field identifiers come from AccountRegionReportStatis instead
        /// of AccountRegionReport, yet they are still read through the same indexer on this item.
        /// This count is unboxed to long? and printed with DisplayHelper.Long, so its stored value
        /// must be a boxed long or null.
        /// </summary>
        public string livecomponentclickcount { get => DisplayHelper.Long((long?)this[TouTiaoData.AccountRegionReportStatis.LiveComponentClickCount]); }
        /// <summary>
        /// Read as double? and printed with DisplayHelper.Double, like the cost metrics above.
        /// </summary>
        public string livecomponentclickcost { get => DisplayHelper.Double((double?)this[TouTiaoData.AccountRegionReportStatis.LiveComponentClickCost]); }
        /// <summary>
        /// Printed with DisplayHelper.DoublePercent, like ctr, so this rate shows as a percentage
        /// and its stored value must be a boxed double or null.
        /// </summary>
        public string livecomponentclickrate { get => DisplayHelper.DoublePercent((double?)this[TouTiaoData.AccountRegionReportStatis.LiveComponentClickRate]); }
        /// <summary>
        /// Each property from here through submitcertificationcount unboxes its
        /// AccountRegionReportStatis field to long? and prints it with DisplayHelper.Long. A value
        /// stored as int or double throws InvalidCastException on the unboxing, even though it
        /// would convert without loss.
        /// </summary>
        public string approvalcount { get => DisplayHelper.Long((long?)this[TouTiaoData.AccountRegionReportStatis.ApprovalCount]); }
        public string firstrentalordercount { get => DisplayHelper.Long((long?)this[TouTiaoData.AccountRegionReportStatis.FirstRentalOrderCount]); }
        public string firstordercount { get => DisplayHelper.Long((long?)this[TouTiaoData.AccountRegionReportStatis.FirstOrderCount]); }
        public string commutefirstpaycount { get => DisplayHelper.Long((long?)this[TouTiaoData.AccountRegionReportStatis.CommuteFirstPayCount]); }
        public string submitcertificationcount { get => DisplayHelper.Long((long?)this[TouTiaoData.AccountRegionReportStatis.SubmitCertificationCount]); }
    }
}

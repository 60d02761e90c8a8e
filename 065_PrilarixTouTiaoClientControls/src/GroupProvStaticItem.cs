/*
 * Turns one stored report record into the text cells of a grid row: an account and ad group, by
 * province, for one day, with a long run of delivery and conversion metrics. The class extends
 * ExGridDataItem and reads every value through the base indexer, keyed by a column identifier from
 * the GroupRegionProvReportStatis, GroupList or Account definitions. Each property is computed on
 * every read and nothing is cached, so a cell always reflects the record's current contents.
 * GetKey joins the platform, the account id and the first two Key entries with Page.eKeySplit,
 * which gives each row a composite identity.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// A row item with no fields of its own: all state lives in the base item, namely its DBIndex,
    /// its Key entries and the values reached through the indexer. Each getter is a pure read plus
    /// formatting, so the properties can be read in any order and as often as needed without side
    /// effects.
    /// </summary>
    public class GroupProvStaticItem : ExGridDataItem
    {
        /// <summary>
        /// The key has four segments in a fixed order: platform, account id, Key[0] and Key[1],
        /// separated by Page.eKeySplit. For example, with platid 3, accountid 1001 and Key entries
        /// "g" and "p", the result is "3", the separator, "1001", the separator, "g", the
        /// separator, "p". Anything that parses this key must keep the same segment order and
        /// separator.
        /// </summary>
        public override string GetKey()
        {
            // Key[0] and Key[1] are cast to string, so both entries must be strings or null, or
            // the cast throws InvalidCastException. A null entry becomes an empty segment, because
            // string concatenation treats null as empty, and the separators still appear. Key must
            // hold at least two entries or the indexing fails.
            return platid.ToString() + Page.eKeySplit + accountid.ToString() + Page.eKeySplit + (string)Key[0] + Page.eKeySplit + (string)Key[1];
        }

        /// <summary>
        /// platid and accountid come straight from the base item's DBIndex (its Plat and ID). They
        /// are the first two key segments, and ToString in GetKey renders them in the current
        /// culture.
        /// </summary>
        public int platid => base.DBIndex.Plat;
        public long accountid => base.DBIndex.ID;
        /// <summary>
        /// The name casts are plain reference casts, so a non-string value in the column throws
        /// InvalidCastException. A missing or null name is replaced by an empty string, which means
        /// the grid never receives null for this cell.
        /// </summary>
        public string accountname => ((string)base[Prilarix.Data.V3.TouTiao.Account.AccountName]) ?? "";

        /// <summary>
        /// Returns Page.eDeviceAll for every row regardless of the record's contents, so the device
        /// column never varies between items of this type.
        /// </summary>
        public string device => Page.eDeviceAll;
        /// <summary>
        /// Calls the static GetDay delegate on RegionReport_GroupProvStatic at every read, so all
        /// rows share whatever value it returns at that moment rather than a day stored in the
        /// record. If the delegate is null, Invoke throws NullReferenceException.
        /// </summary>
        public string day => RegionReport_GroupProvStatic.GetDay.Invoke();
        /// <summary>
        /// Like accountname, these cast the cell to string and fall back to an empty string on
        /// null. The group name comes from the GroupList column identifier rather than the
        /// report-statistics one.
        /// </summary>
        public string provincename => ((string)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ProvinceName]) ?? "";
        public string groupname => ((string)base[Prilarix.Data.V3.TouTiao.GroupList.GroupName]) ?? "";
        /// <summary>
        /// display and click unbox the cell as long?. The stored object must therefore be a boxed
        /// long or null; a boxed int or double throws InvalidCastException at read time.
        /// DisplayHelper.Long receives the nullable value, null included, and its result is the
        /// displayed text.
        /// </summary>
        public string display => DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Display]);
        public string click => DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Click]);
        /// <summary>
        /// From here most metrics unbox the cell as double? and pass it to DisplayHelper.Double.
        /// The rule matches the long case: the stored object must be a boxed double or null, or the
        /// read throws InvalidCastException.
        /// </summary>
        public string cost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Cost]);
        /// <summary>
        /// ctr goes through DisplayHelper.DoublePercent instead of Double. In this class only ctr,
        /// convratio and livecomponentclickrate use the percent formatter, so changing any other
        /// column to a percentage means switching its helper call.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.CPM]);
        /// <summary>
        /// Conversion-type counts such as downloadFinish, active, form, install and register are
        /// read as double? rather than long?. The column behind each one must therefore store
        /// doubles, even where the quantity is a count.
        /// </summary>
        public string downloadFinish => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DownloadFinish]);
        public string active => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Active]);
        public string form => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Form]);
        public string install => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Install]);
        public string register => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Register]);
        public string conv => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Conv]);
        public string deepConv => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DeepConv]);
        /// <summary>
        /// updateTime is read as a nullable double and formatted with DisplayHelper.Double like the
        /// surrounding counters. Its column must therefore hold a double or null.
        /// </summary>
        public string updateTime => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.UpdateTime]);
        public string share => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Share]);
        public string comment => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Comment]);
        public string like => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Like]);
        public string follow => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Follow]);
        public string downloadStart => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DownloadStart]);
        public string clickInstall => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ClickInstall]);
        /// <summary>
        /// Each getter names its own column identifier, so adding a metric means adding a property
        /// that pairs a column with the matching nullable cast and formatter. The cast must agree
        /// with how the record stores that column.
        /// </summary>
        public string attributionNextDayOpenCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionNextDayOpenCnt]);
        public string gameAddiction => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.GameAddiction]);
        public string payCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PayCount]);
        public string loanCompletion => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LoanCompletion]);
        public string preLoanCredit => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PreLoanCredit]);
        public string loanCredit => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LoanCredit]);
        public string inAppUv => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.InAppUv]);
        public string inAppDetailUv => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.InAppDetailUv]);
        public string inAppCart => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.InAppCart]);
        public string inAppPay => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.InAppPay]);
        public string inAppOrder => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.InAppOrder]);
        public string phone => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Phone]);
        public string mapSearch => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.MapSearch]);
        public string button => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Button]);
        /// <summary>
        /// Interaction counters (view, download, qq, lottery, vote, message and the rest) follow
        /// the same double? and DisplayHelper.Double pattern. None of them depends on another
        /// property.
        /// </summary>
        public string view => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.View]);
        public string download => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Download]);
        public string qq => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Qq]);
        public string lottery => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Lottery]);
        public string vote => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Vote]);
        public string message => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Message]);
        public string redirect => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Redirect]);
        public string consult => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Consult]);
        public string wechat => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Wechat]);
        public string phoneConfirm => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PhoneConfirm]);
        public string phoneConnect => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PhoneConnect]);
        public string consultEffective => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ConsultEffective]);
        public string coupon => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Coupon]);
        public string couponSinglePage => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.CouponSinglePage]);
        /// <summary>
        /// Play metrics, including the 25, 50, 75 and 100 percent break counts, the average play
        /// time and the summed duration, are each taken as already stored in the record. No value
        /// is derived here from other columns.
        /// </summary>
        public string totalPlay => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.TotalPlay]);
        public string validPlay => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ValidPlay]);
        public string play25FeedBreak => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Play25FeedBreak]);
        public string play50FeedBreak => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Play50FeedBreak]);
        public string play75FeedBreak => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Play75FeedBreak]);
        public string play100FeedBreak => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Play100FeedBreak]);
        public string averagePlayTimePerPlay => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AveragePlayTimePerPlay]);
        public string wifiPlay => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.WifiPlay]);
        public string playDurationSum => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PlayDurationSum]);
        public string advancedCreativePhoneClick => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AdvancedCreativePhoneClick]);
        public string advancedCreativeCounselClick => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AdvancedCreativeCounselClick]);
        public string advancedCreativeFormClick => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AdvancedCreativeFormClick]);
        public string advancedCreativeCouponAddition => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AdvancedCreativeCouponAddition]);
        public string homeVisited => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.HomeVisited]);
        public string iesChallengeClick => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.IesChallengeClick]);
        public string iesMusicClick => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.IesMusicClick]);
        public string locationClick => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LocationClick]);
        public string shopping => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.Shopping]);
        /// <summary>
        /// convcost is formatted as a plain double. The next line, convratio, reads its own
        /// ConvRatio column and shows it as a percentage.
        /// </summary>
        public string convcost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ConvCost]);
        public string convratio => DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ConvRatio]);
        /// <summary>
        /// The cost and ratio columns from activeCost through attributionNextDayOpenRatio are shown
        /// as they are stored, with no division done in this class. A ratio such as registerratio
        /// goes through DisplayHelper.Double, not DoublePercent, so it appears in the helper's
        /// plain numeric form.
        /// </summary>
        public string activeCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ActiveCost]);
        public string registercost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.RegisterCost]);
        public string registerratio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.RegisterRatio]);
        public string shoppingCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ShoppingCost]);
        public string shoppingratio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ShoppingRatio]);
        public string deepConvRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DeepConvRatio]);
        public string deepConvCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DeepConvCost]);
        public string downloadStartRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DownloadStartRatio]);
        public string downloadStartCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DownloadStartCost]);
        public string downloadRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DownloadRatio]);
        public string downloadCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.DownloadCost]);
        public string installCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.InstallCost]);
        public string installRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.InstallRatio]);
        public string activeRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ActiveRatio]);
        public string attributionConvert => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionConvert]);
        public string attributionDeepConvert => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionDeepConvert]);
        public string attributionConvertCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionConvertCost]);
        public string attributionDeepConvertCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionDeepConvertCost]);
        public string attributionNextDayOpenCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionNextDayOpenCost]);
        public string attributionNextDayOpenRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionNextDayOpenRatio]);
        /// <summary>
        /// WeChat login counts and costs follow the double? pattern. The 30-day attribution
        /// variants read separate columns from the plain ones, so the two are never derived from
        /// each other here.
        /// </summary>
        public string attributionWechatLogin30dCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionWechatLogin30dCount]);
        public string wechatLoginCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.WechatLoginCount]);
        /// <summary>
        /// The Luban live and order metrics, which include amounts, counts and lubanOrderRoi, are
        /// each one cast plus one DisplayHelper.Double call on their own column.
        /// </summary>
        public string lubanLivePayOrderStatCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLivePayOrderStatCost]);
        public string lubanLivePayOrderCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLivePayOrderCount]);
        public string lubanLiveClickProductCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLiveClickProductCnt]);
        public string lubanLiveSlidecartClickCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLiveSlidecartClickCnt]);
        public string lubanLiveGiftAmount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLiveGiftAmount]);
        public string lubanLiveGiftCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLiveGiftCnt]);
        public string lubanLiveShareCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLiveShareCnt]);
        public string lubanLiveCommentCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLiveCommentCnt]);
        public string liveFansClubJoinCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LiveFansClubJoinCnt]);
        public string lubanLiveFollowCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLiveFollowCnt]);
        public string liveWatchOneMinuteCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LiveWatchOneMinuteCount]);
        public string lubanLiveEnterCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanLiveEnterCnt]);
        public string lubanOrderRoi => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanOrderRoi]);
        public string lubanOrderStatAmount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanOrderStatAmount]);
        public string lubanOrderCnt => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LubanOrderCnt]);
        /// <summary>
        /// The POI and shop-redirect counters share the same double? rule. A column that stores
        /// integers will throw on read until the cast is changed to match.
        /// </summary>
        public string poiAddressClick => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PoiAddressClick]);
        public string poiCollect => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PoiCollect]);
        public string redirectToShop => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.RedirectToShop]);
        /// <summary>
        /// The 7-day game payment metrics and the game and loan cost and ratio columns that follow
        /// are passed through unchanged apart from formatting. Any arithmetic on them is done
        /// before the values reach this item.
        /// </summary>
        public string attributionGamePay7dCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionGamePay7dCount]);
        public string attributionGamePay7dCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionGamePay7dCost]);
        public string attributionActivePay7dPerCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionActivePay7dPerCount]);
        public string gameAddictionCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.GameAddictionCost]);
        public string gameAddictionRation => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.GameAddictionRation]);
        public string activePayCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ActivePayCost]);
        public string activePayRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ActivePayRatio]);
        public string loanCompletionCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LoanCompletionCost]);
        public string loanCompletionRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LoanCompletionRatio]);
        public string preLoanCreditCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PreLoanCreditCost]);
        public string loanCreditCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LoanCreditCost]);
        public string loanCreditRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LoanCreditRatio]);
        public string gamePayCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.GamePayCost]);
        public string gamePayCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.GamePayCount]);
        public string wechatLoginCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.WechatLoginCost]);
        public string attributionWechatLogin30dCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionWechatLogin30dCost]);
        /// <summary>
        /// WeChat first-pay and pay-amount metrics come in plain and 30-day attribution pairs, each
        /// read from its own column. attributionWechatPay30dRoi is displayed as a plain double.
        /// </summary>
        public string wechatFirstPayCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.WechatFirstPayCount]);
        public string attributionWechatFirstPay30dCount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionWechatFirstPay30dCount]);
        public string wechatFirstPayCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.WechatFirstPayCost]);
        public string attributionWechatFirstPay30dCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionWechatFirstPay30dCost]);
        public string wechatFirstPayRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.WechatFirstPayRatio]);
        public string attributionWechatFirstPay30dRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionWechatFirstPay30dRatio]);
        public string wechatPayAmount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.WechatPayAmount]);
        public string attributionWechatPay30dAmount => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionWechatPay30dAmount]);
        public string attributionWechatPay30dRoi => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AttributionWechatPay30dRoi]);
        /// <summary>
        /// Phone, valid-play, wifi and play-over metrics continue the double? pattern.
        /// validPlayRatio, wifiPlayRatio and playOverRatio are not percent-formatted.
        /// </summary>
        public string phoneEffective => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PhoneEffective]);
        public string validPlayCost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ValidPlayCost]);
        public string validPlayRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ValidPlayRatio]);
        public string wifiPlayRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.WifiPlayRatio]);
        public string playOverRatio => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.PlayOverRatio]);
        /// <summary>
        /// The creative, card, message and click counters for the landing page, shop window,
        /// website, download and call actions are read as double? like the earlier counts.
        /// </summary>
        public string advancedCreativeFormSubmit => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.AdvancedCreativeFormSubmit]);
        public string cardShow => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.CardShow]);
        public string messageAction => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.MessageAction]);
        public string clickLandingPage => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ClickLandingPage]);
        public string clickShopwindow => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ClickShopwindow]);
        public string clickWebsite => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ClickWebsite]);
        public string clickDownload => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ClickDownload]);
        public string clickCallDy => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ClickCallDy]);
        /// <summary>
        /// livecomponentclickcount switches back to long? with DisplayHelper.Long, so its column
        /// must store a boxed long or null. The cost and rate beside it are read as double?, and
        /// the rate is shown as a percentage.
        /// </summary>
        public string livecomponentclickcount => DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LiveComponentClickCount]);
        public string livecomponentclickcost => DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LiveComponentClickCost]);
        public string livecomponentclickrate => DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.LiveComponentClickRate]);
        /// <summary>
        /// The last five counts, from approvalcount through submitcertificationcount, use long? and
        /// DisplayHelper.Long, as display and click do. A double stored in any of these columns
        /// throws InvalidCastException instead of being converted.
        /// </summary>
        public string approvalcount => DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.ApprovalCount]);
        public string firstrentalordercount => DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.FirstRentalOrderCount]);
        public string firstordercount => DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.FirstOrderCount]);
        public string commutefirstpaycount => DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.CommuteFirstPayCount]);
        /// <summary>
        /// The final property follows the long pattern. New metrics can be added below it, since
        /// property order has no effect on GetKey or on any other getter.
        /// </summary>
        public string submitcertificationcount => DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupRegionProvReportStatis.SubmitCertificationCount]);

    }
}

/*
 * Presents one row of an account-by-province report as string properties for a grid. Each property
 * reads a column from the underlying data item through the base indexer, casts it to a nullable
 * type and passes it to a DisplayHelper formatter. Nothing is stored or cached, so every read goes
 * back to the base row. The row's identity comes from the base DBIndex (platform and ID) combined
 * with the first Key entry in GetKey. Text columns show "--" when the value is null, and the day
 * column comes from a static getter shared by all rows rather than from the row itself.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Derives from ExGridDataItem, whose indexer, DBIndex and Key supply all the data here. The
    /// class declares no fields of its own, so its state is whatever the base item holds when a
    /// property is read.
    /// </summary>
    public class AccountProvStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity string by joining the platform, the account ID and the first Key
        /// element with underscores.
        /// </summary>
        public override string GetKey()
        {
            // For example, platid 3, accountid 12345 and a Key[0] that prints as 20 give
            // "3_12345_20". String concatenation turns a null Key[0] into an empty piece, giving
            // "3_12345_". Two rows that match on all three parts produce the same key. The order
            // of the three parts is fixed here, so anything that splits or compares these keys
            // depends on that order.
            return platid + "_" + accountid + "_" + Key[0];
        }

        /// <summary>
        /// Read from the base DBIndex on every access rather than captured once, so both platid and
        /// GetKey follow any change to the base index.
        /// </summary>
        public int platid => base.DBIndex.Plat;
        /// <summary>
        /// Returned as long. Its decimal text forms the middle part of the GetKey string.
        /// </summary>
        public long accountid => base.DBIndex.ID;

        /// <summary>
        /// The only column read from Account (AccountName) rather than from
        /// AccountRegionProvReportStatis; both are reached through the static import of TouTiao.
        /// The cast to string throws InvalidCastException if the stored value is some other type,
        /// and a null value shows as "--".
        /// </summary>
        public string accountname => (string)base[Prilarix.Data.V3.TouTiao.Account.AccountName] ?? "--";
        /// <summary>
        /// A fixed literal, the same for every row and independent of the data. Changing it changes
        /// the device text shown for all rows at once.
        /// </summary>
        public string device => "电脑网页";
        /// <summary>
        /// Not taken from this row. The static DayGetter on RegionReport_AccountProvStatic is
        /// called on every read, so all rows show the same day value. That value is whatever the
        /// getter returns at the moment the property is read.
        /// </summary>
        public string day => RegionReport_AccountProvStatic.DayGetter();
        /// <summary>
        /// As with accountname, only null maps to "--"; an empty string is shown as empty.
        /// </summary>
        public string provincename => (string)base[AccountRegionProvReportStatis.ProvinceName] ?? "--";


        /// <summary>
        /// Counters read as long? go through DisplayHelper.Long. The nullable cast only unboxes a
        /// boxed long or null, so a stored int or double makes it throw InvalidCastException. The
        /// column's stored type must therefore match the cast chosen here.
        /// </summary>
        public string display => DisplayHelper.Long((long?)base[AccountRegionProvReportStatis.Display]);
        /// <summary>
        /// click shares the long? path with display. The ctr and cpc properties beside it read
        /// their own stored columns and are not derived here from display, click or cost.
        /// </summary>
        public string click => DisplayHelper.Long((long?)base[AccountRegionProvReportStatis.Click]);
        /// <summary>
        /// Money and most other measures are cast to double? and passed to DisplayHelper.Double. As
        /// with the long columns, the stored value must be a boxed double or null for the cast to
        /// succeed.
        /// </summary>
        public string cost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Cost]);
        /// <summary>
        /// One of only three properties formatted with DoublePercent, along with convratio and
        /// livecomponentclickrate. The other ratio columns below use Double, so moving a column
        /// between the two formatters changes how that number is presented.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)base[AccountRegionProvReportStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.CPM]);
        /// <summary>
        /// Counts such as downloadFinish are read as double? rather than long?, so their stored
        /// values must be boxed doubles. Moving one of them to DisplayHelper.Long would also mean
        /// changing its cast to long?.
        /// </summary>
        public string downloadFinish => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DownloadFinish]);
        public string active => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Active]);

        public string form => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Form]);
        public string install => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Install]);
        public string register => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Register]);
        public string conv => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Conv]);
        public string deepConv => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DeepConv]);
        /// <summary>
        /// Read as double? like the counters around it, so the stored time value has to be a boxed
        /// double or null. A DateTime or long stored here would make the getter throw.
        /// </summary>
        public string updateTime => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.UpdateTime]);
        public string share => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Share]);
        public string comment => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Comment]);
        public string like => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Like]);
        public string follow => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Follow]);
        public string downloadStart => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DownloadStart]);

        /// <summary>
        /// From here down the same pattern repeats: one property per report column, each reading
        /// its own indexer key. No property depends on another, so columns can be added or removed
        /// independently.
        /// </summary>
        public string clickInstall => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ClickInstall]);
        public string attributionNextDayOpenCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionNextDayOpenCnt]);
        public string gameAddiction => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.GameAddiction]);
        public string payCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PayCount]);
        public string loanCompletion => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LoanCompletion]);
        public string preLoanCredit => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PreLoanCredit]);
        public string loanCredit => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LoanCredit]);
        public string inAppUv => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.InAppUv]);
        public string inAppDetailUv => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.InAppDetailUv]);
        public string inAppCart => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.InAppCart]);
        public string inAppPay => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.InAppPay]);
        public string inAppOrder => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.InAppOrder]);
        public string phone => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Phone]);
        public string mapSearch => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.MapSearch]);
        public string button => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Button]);
        public string view => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.View]);
        public string download => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Download]);

        public string qq => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Qq]);
        public string lottery => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Lottery]);
        public string vote => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Vote]);
        public string message => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Message]);
        public string redirect => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Redirect]);
        public string consult => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Consult]);
        public string wechat => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Wechat]);
        public string phoneConfirm => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PhoneConfirm]);
        public string phoneConnect => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PhoneConnect]);
        public string consultEffective => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ConsultEffective]);
        public string coupon => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Coupon]);
        public string couponSinglePage => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.CouponSinglePage]);
        public string totalPlay => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.TotalPlay]);
        public string validPlay => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ValidPlay]);
        public string play25FeedBreak => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Play25FeedBreak]);
        public string play50FeedBreak => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Play50FeedBreak]);
        public string play75FeedBreak => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Play75FeedBreak]);
        public string play100FeedBreak => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Play100FeedBreak]);
        public string averagePlayTimePerPlay => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AveragePlayTimePerPlay]);
        public string wifiPlay => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.WifiPlay]);
        public string playDurationSum => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PlayDurationSum]);
        public string advancedCreativePhoneClick => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AdvancedCreativePhoneClick]);
        public string advancedCreativeCounselClick => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AdvancedCreativeCounselClick]);
        public string advancedCreativeFormClick => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AdvancedCreativeFormClick]);
        public string advancedCreativeCouponAddition => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AdvancedCreativeCouponAddition]);
        public string homeVisited => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.HomeVisited]);
        public string iesChallengeClick => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.IesChallengeClick]);
        public string iesMusicClick => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.IesMusicClick]);
        public string locationClick => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LocationClick]);
        public string shopping => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.Shopping]);
        /// <summary>
        /// Cost and ratio columns are not computed here from cost and conversion counts. Each one
        /// is read as its own stored column and shows whatever the data source stored.
        /// </summary>
        public string convcost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ConvCost]);
        /// <summary>
        /// Formatted as a percentage, unlike registerratio and the other ratio columns that follow,
        /// which go through Double.
        /// </summary>
        public string convratio => DisplayHelper.DoublePercent((double?)base[AccountRegionProvReportStatis.ConvRatio]);
        public string activeCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ActiveCost]);
        public string registercost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.RegisterCost]);
        public string registerratio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.RegisterRatio]);
        public string shoppingCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ShoppingCost]);
        public string shoppingratio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ShoppingRatio]);
        public string deepConvRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DeepConvRatio]);
        public string deepConvCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DeepConvCost]);
        public string downloadStartRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DownloadStartRatio]);
        public string downloadStartCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DownloadStartCost]);
        public string downloadRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DownloadRatio]);
        public string downloadCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.DownloadCost]);
        public string installCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.InstallCost]);
        public string installRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.InstallRatio]);
        public string activeRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ActiveRatio]);
        public string attributionConvert => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionConvert]);
        public string attributionDeepConvert => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionDeepConvert]);
        public string attributionConvertCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionConvertCost]);
        public string attributionDeepConvertCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionDeepConvertCost]);
        public string attributionNextDayOpenCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionNextDayOpenCost]);
        public string attributionNextDayOpenRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionNextDayOpenRatio]);
        public string attributionWechatLogin30dCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionWechatLogin30dCount]);
        public string wechatLoginCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.WechatLoginCount]);
        /// <summary>
        /// The luban and live columns follow the same double? path as the rest, including those
        /// whose names end in Cnt or Count.
        /// </summary>
        public string lubanLivePayOrderStatCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLivePayOrderStatCost]);
        public string lubanLivePayOrderCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLivePayOrderCount]);
        public string lubanLiveClickProductCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLiveClickProductCnt]);
        public string lubanLiveSlidecartClickCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLiveSlidecartClickCnt]);
        public string lubanLiveGiftAmount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLiveGiftAmount]);
        public string lubanLiveGiftCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLiveGiftCnt]);
        public string lubanLiveShareCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLiveShareCnt]);
        public string lubanLiveCommentCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLiveCommentCnt]);
        public string liveFansClubJoinCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LiveFansClubJoinCnt]);
        public string lubanLiveFollowCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLiveFollowCnt]);
        public string liveWatchOneMinuteCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LiveWatchOneMinuteCount]);
        public string lubanLiveEnterCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanLiveEnterCnt]);
        public string lubanOrderRoi => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanOrderRoi]);
        public string lubanOrderStatAmount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanOrderStatAmount]);
        public string lubanOrderCnt => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LubanOrderCnt]);
        public string poiAddressClick => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PoiAddressClick]);
        public string poiCollect => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PoiCollect]);
        public string redirectToShop => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.RedirectToShop]);
        public string attributionGamePay7dCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionGamePay7dCount]);
        public string attributionGamePay7dCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionGamePay7dCost]);
        public string attributionActivePay7dPerCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionActivePay7dPerCount]);
        public string gameAddictionCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.GameAddictionCost]);
        public string gameAddictionRation => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.GameAddictionRation]);
        public string activePayCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ActivePayCost]);
        public string activePayRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ActivePayRatio]);
        public string loanCompletionCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LoanCompletionCost]);
        public string loanCompletionRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LoanCompletionRatio]);
        public string preLoanCreditCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PreLoanCreditCost]);
        public string loanCreditCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LoanCreditCost]);
        public string loanCreditRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LoanCreditRatio]);
        public string gamePayCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.GamePayCost]);
        public string gamePayCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.GamePayCount]);
        public string wechatLoginCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.WechatLoginCost]);
        public string attributionWechatLogin30dCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionWechatLogin30dCost]);
        public string wechatFirstPayCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.WechatFirstPayCount]);
        public string attributionWechatFirstPay30dCount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionWechatFirstPay30dCount]);
        public string wechatFirstPayCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.WechatFirstPayCost]);
        public string attributionWechatFirstPay30dCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionWechatFirstPay30dCost]);
        public string wechatFirstPayRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.WechatFirstPayRatio]);
        public string attributionWechatFirstPay30dRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionWechatFirstPay30dRatio]);
        public string wechatPayAmount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.WechatPayAmount]);
        public string attributionWechatPay30dAmount => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionWechatPay30dAmount]);
        public string attributionWechatPay30dRoi => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AttributionWechatPay30dRoi]);
        /// <summary>
        /// Every getter re-reads the base row and formats the value again on each access. Because
        /// nothing is cached, a grid reading many columns across many rows calls a formatter once
        /// per cell read.
        /// </summary>
        public string phoneEffective => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PhoneEffective]);
        public string validPlayCost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ValidPlayCost]);
        public string validPlayRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ValidPlayRatio]);
        public string wifiPlayRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.WifiPlayRatio]);
        public string playOverRatio => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.PlayOverRatio]);
        public string advancedCreativeFormSubmit => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.AdvancedCreativeFormSubmit]);
        public string cardShow => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.CardShow]);
        public string messageAction => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.MessageAction]);
        public string clickLandingPage => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ClickLandingPage]);
        public string clickShopwindow => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ClickShopwindow]);
        public string clickWebsite => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ClickWebsite]);
        public string clickDownload => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ClickDownload]);
        public string clickCallDy => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.ClickCallDy]);
        /// <summary>
        /// The tail of the list switches back to long? for counts and to DoublePercent for the
        /// rate. The stored types of these columns must be long and double respectively, or the
        /// casts throw.
        /// </summary>
        public string livecomponentclickcount => DisplayHelper.Long((long?)base[AccountRegionProvReportStatis.LiveComponentClickCount]);
        public string livecomponentclickcost => DisplayHelper.Double((double?)base[AccountRegionProvReportStatis.LiveComponentClickCost]);
        /// <summary>
        /// The third and last DoublePercent column; the rate is read as double? while its sibling
        /// count uses long?.
        /// </summary>
        public string livecomponentclickrate => DisplayHelper.DoublePercent((double?)base[AccountRegionProvReportStatis.LiveComponentClickRate]);
        public string approvalcount => DisplayHelper.Long((long?)base[AccountRegionProvReportStatis.ApprovalCount]);
        public string firstrentalordercount => DisplayHelper.Long((long?)base[AccountRegionProvReportStatis.FirstRentalOrderCount]);
        public string firstordercount => DisplayHelper.Long((long?)base[AccountRegionProvReportStatis.FirstOrderCount]);
        public string commutefirstpaycount => DisplayHelper.Long((long?)base[AccountRegionProvReportStatis.CommuteFirstPayCount]);
        /// <summary>
        /// Last column. A new column added after it needs its own key in
        /// AccountRegionProvReportStatis, a nullable cast that matches the stored type, and a
        /// formatter that accepts that type.
        /// </summary>
        public string submitcertificationcount => DisplayHelper.Long((long?)base[AccountRegionProvReportStatis.SubmitCertificationCount]);

    }

}

/*
 * Exposes one grid row as read-only string properties: one day and one province of plan report
 * figures for one account. Identity comes from base-class state, with platid and accountid read
 * from DBIndex and the day plus further parts from the Key array, and GetKey joins these into one
 * underscore-separated string. Every other property looks up a column through the inherited
 * indexer. Names come from account, plan, group and province tables, and metrics from
 * PlanRegionProvReport and PlanRegionProvReportStatis, then DisplayHelper turns each value into
 * display text. Nothing is cached, so each read reflects whatever the base item holds at that
 * moment.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Toutiao;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    using static Prilarix.Data.V3.TouTiao;
    /// <summary>
    /// Holds no fields of its own and declares no setters; all state lives in the ExGridDataItem
    /// base (DBIndex, Key and the column indexer), so filling a row means filling the base item,
    /// and every property here is a projection of it.
    /// </summary>
    public class PlanProvDayItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity as platid_accountid_Key[0]_Key[2]_Key[3], each part turned to
        /// text by string concatenation. For example, with platid 3, accountid 1001 and Key holding
        /// 45000, 9, 12 and 7, the result is "3_1001_45000_12_7".
        /// </summary>
        public override string GetKey()
        {
            // Key[1] is left out, so two rows whose keys differ only at that position produce the
            // same string; Key needs at least four entries, or reading index 3 throws.
            return platid.ToString() + "_" + accountid  .ToString() + "_" + Key[0] + "_" + Key[2] + "_" + Key[3];
        }

        /// <summary>
        /// Platform number of the row, read from DBIndex.Plat; it is the first segment of GetKey,
        /// so it takes part in row identity.
        /// </summary>
        public int platid
        {
            get
            {
                return this.DBIndex.Plat;
            }
        }

        /// <summary>
        /// Account id from DBIndex.ID; it is the second segment of GetKey, so a change here changes
        /// the key of the row.
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }


        /// <summary>
        /// Appending string.Empty turns a null cell into an empty string and any other value into
        /// its ToString text, so the grid receives text and never null.
        /// </summary>
        public string accountname
        {
            get
            {
                return this[Prilarix.Data.V3.TouTiao.Account.AccountName] + string.Empty;
            }
        }

        /// <summary>
        /// Always returns an empty string and reads nothing, so this column stays blank whatever
        /// the row holds.
        /// </summary>
        public string device
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Turns the day number kept in Key[0] into a date through DateTimeHelper.GetDateTimeByDay,
        /// so it shares its source with the first Key segment of GetKey.
        /// </summary>
        public string day
        {
            get
            {
                // The yyyy-MM-dd format pads month and day to two digits, which gives text that
                // sorts in date order; the (int) cast requires Key[0] to be readable as an int.
                return DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Province name from the report table; like the other name columns, a missing value shows
        /// as an empty string rather than null.
        /// </summary>
        public string provincename
        {
            get
            {
                return this[PlanRegionProvReport.ProvinceName] + string.Empty;
            }
        }

        /// <summary>
        /// Plan name is read from PlanList, a table other than the report one, through the same
        /// indexer; a name appears only if the base item holds a value for that column, otherwise
        /// concatenation leaves an empty string.
        /// </summary>
        public string planname
        {
            get
            {
                return this[PlanList.PlanName] + string.Empty;
            }
        }

        /// <summary>
        /// Group name is read from GroupList in the same way, and is empty when the cell is null.
        /// </summary>
        public string groupname
        {
            get
            {
                return this[GroupList.GroupName] + string.Empty;
            }
        }

        /// <summary>
        /// Counts such as display are cast to long? and formatted by DisplayHelper.Long; because
        /// the cast is nullable, an empty cell reaches the helper as null instead of failing on a
        /// non-nullable conversion.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanRegionProvReport.Display]);
            }
        }

        /// <summary>
        /// Same long path as display. Changing the cast type here also changes which helper is
        /// called, since Long is called with long? and Double with double?.
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanRegionProvReport.Click]);
            }
        }

        /// <summary>
        /// Cost switches to the double? cast and DisplayHelper.Double, so fractional amounts
        /// survive, which a long value could not hold.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Cost]);
            }
        }

        /// <summary>
        /// ctr is formatted with DisplayHelper.DoublePercent instead of Double, and it is the only
        /// column of the report block that takes the percent helper.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanRegionProvReport.CTR]);
            }
        }

        /// <summary>
        /// cpc, like cost, goes through the double? cast and the Double helper.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.CPC]);
            }
        }

        /// <summary>
        /// Read from the CPM column and formatted the same way as cpc.
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.CPM]);
            }
        }

        /// <summary>
        /// From here on, the count-like metrics of the report table, such as downloadFinish, are
        /// also read as double? and shown with Double, unlike display and click, which use the long
        /// path.
        /// </summary>
        public string downloadFinish
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DownloadFinish]);
            }
        }

        public string active
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Active]);
            }
        }

        public string form
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Form]);
            }
        }

        public string install
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Install]);
            }
        }

        public string register
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Register]);
            }
        }

        public string conv
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Conv]);
            }
        }

        public string deepConv
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DeepConv]);
            }
        }

        public string updateTime
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.UpdateTime]);
            }
        }

        public string share
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Share]);
            }
        }

        public string comment
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Comment]);
            }
        }

        public string like
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Like]);
            }
        }

        public string follow
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Follow]);
            }
        }

        public string downloadStart
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DownloadStart]);
            }
        }

        public string clickInstall
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ClickInstall]);
            }
        }

        /// <summary>
        /// Each property in this run maps one PlanRegionProvReport column to one string. Adding a
        /// column means adding a property of the same form with the matching cast and helper.
        /// </summary>
        public string attributionNextDayOpenCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionNextDayOpenCnt]);
            }
        }

        public string gameAddiction
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.GameAddiction]);
            }
        }

        public string payCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PayCount]);
            }
        }

        public string loanCompletion
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LoanCompletion]);
            }
        }

        public string preLoanCredit
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PreLoanCredit]);
            }
        }

        public string loanCredit
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LoanCredit]);
            }
        }

        public string inAppUv
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.InAppUv]);
            }
        }

        public string inAppDetailUv
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.InAppDetailUv]);
            }
        }

        public string inAppCart
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.InAppCart]);
            }
        }

        public string inAppPay
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.InAppPay]);
            }
        }

        public string inAppOrder
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.InAppOrder]);
            }
        }

        public string phone
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Phone]);
            }
        }

        public string mapSearch
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.MapSearch]);
            }
        }

        public string button
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Button]);
            }
        }

        public string view
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.View]);
            }
        }

        public string download
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Download]);
            }
        }

        public string qq
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Qq]);
            }
        }

        public string lottery
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Lottery]);
            }
        }

        public string vote
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Vote]);
            }
        }

        public string message
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Message]);
            }
        }

        public string redirect
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Redirect]);
            }
        }

        public string consult
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Consult]);
            }
        }

        public string wechat
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Wechat]);
            }
        }

        public string phoneConfirm
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PhoneConfirm]);
            }
        }

        public string phoneConnect
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PhoneConnect]);
            }
        }

        public string consultEffective
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ConsultEffective]);
            }
        }

        public string coupon
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Coupon]);
            }
        }

        public string couponSinglePage
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.CouponSinglePage]);
            }
        }

        public string totalPlay
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.TotalPlay]);
            }
        }

        public string validPlay
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ValidPlay]);
            }
        }

        /// <summary>
        /// The four play...FeedBreak properties read four separate columns; none is derived from
        /// another here, and each shows exactly the value stored for the row.
        /// </summary>
        public string play25FeedBreak
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Play25FeedBreak]);
            }
        }

        public string play50FeedBreak
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Play50FeedBreak]);
            }
        }

        public string play75FeedBreak
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Play75FeedBreak]);
            }
        }

        public string play100FeedBreak
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Play100FeedBreak]);
            }
        }

        public string averagePlayTimePerPlay
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AveragePlayTimePerPlay]);
            }
        }

        public string wifiPlay
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.WifiPlay]);
            }
        }

        public string playDurationSum
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PlayDurationSum]);
            }
        }

        public string advancedCreativePhoneClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AdvancedCreativePhoneClick]);
            }
        }

        public string advancedCreativeCounselClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AdvancedCreativeCounselClick]);
            }
        }

        public string advancedCreativeFormClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AdvancedCreativeFormClick]);
            }
        }

        public string advancedCreativeCouponAddition
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AdvancedCreativeCouponAddition]);
            }
        }

        public string homeVisited
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.HomeVisited]);
            }
        }

        public string iesChallengeClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.IesChallengeClick]);
            }
        }

        public string iesMusicClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.IesMusicClick]);
            }
        }

        public string locationClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LocationClick]);
            }
        }

        public string shopping
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.Shopping]);
            }
        }

        /// <summary>
        /// Cost and ratio columns from convcost onward are read as stored values and are not
        /// computed here from cost and counts, so what a row shows is whatever the report table
        /// holds for it.
        /// </summary>
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ConvCost]);
            }
        }

        /// <summary>
        /// Ratio columns such as convratio use Double rather than the DoublePercent that ctr uses,
        /// so they display in the plain number form the Double helper produces.
        /// </summary>
        public string convratio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ConvRatio]);
            }
        }

        public string activeCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ActiveCost]);
            }
        }

        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.RegisterCost]);
            }
        }

        public string registerratio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.RegisterRatio]);
            }
        }

        public string shoppingCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ShoppingCost]);
            }
        }

        public string shoppingratio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ShoppingRatio]);
            }
        }

        public string deepConvRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DeepConvRatio]);
            }
        }

        public string deepConvCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DeepConvCost]);
            }
        }

        public string downloadStartRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DownloadStartRatio]);
            }
        }

        public string downloadStartCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DownloadStartCost]);
            }
        }

        public string downloadRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DownloadRatio]);
            }
        }

        public string downloadCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.DownloadCost]);
            }
        }

        public string installCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.InstallCost]);
            }
        }

        public string installRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.InstallRatio]);
            }
        }

        public string activeRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ActiveRatio]);
            }
        }

        public string attributionConvert
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionConvert]);
            }
        }

        public string attributionDeepConvert
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionDeepConvert]);
            }
        }

        public string attributionConvertCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionConvertCost]);
            }
        }

        public string attributionDeepConvertCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionDeepConvertCost]);
            }
        }

        public string attributionNextDayOpenCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionNextDayOpenCost]);
            }
        }

        public string attributionNextDayOpenRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionNextDayOpenRatio]);
            }
        }

        public string attributionWechatLogin30dCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionWechatLogin30dCount]);
            }
        }

        public string wechatLoginCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.WechatLoginCount]);
            }
        }

        /// <summary>
        /// The luban-prefixed properties read live and order metrics; values that look like counts
        /// still take the double? path with the Double helper in this block.
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLivePayOrderStatCost]);
            }
        }

        public string lubanLivePayOrderCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLivePayOrderCount]);
            }
        }

        public string lubanLiveClickProductCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLiveClickProductCnt]);
            }
        }

        public string lubanLiveSlidecartClickCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLiveSlidecartClickCnt]);
            }
        }

        public string lubanLiveGiftAmount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLiveGiftAmount]);
            }
        }

        public string lubanLiveGiftCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLiveGiftCnt]);
            }
        }

        public string lubanLiveShareCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLiveShareCnt]);
            }
        }

        public string lubanLiveCommentCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLiveCommentCnt]);
            }
        }

        public string liveFansClubJoinCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LiveFansClubJoinCnt]);
            }
        }

        public string lubanLiveFollowCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLiveFollowCnt]);
            }
        }

        public string liveWatchOneMinuteCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LiveWatchOneMinuteCount]);
            }
        }

        public string lubanLiveEnterCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanLiveEnterCnt]);
            }
        }

        public string lubanOrderRoi
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanOrderRoi]);
            }
        }

        public string lubanOrderStatAmount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanOrderStatAmount]);
            }
        }

        public string lubanOrderCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LubanOrderCnt]);
            }
        }

        public string poiAddressClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PoiAddressClick]);
            }
        }

        public string poiCollect
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PoiCollect]);
            }
        }

        public string redirectToShop
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.RedirectToShop]);
            }
        }

        public string attributionGamePay7dCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionGamePay7dCount]);
            }
        }

        public string attributionGamePay7dCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionGamePay7dCost]);
            }
        }

        public string attributionActivePay7dPerCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionActivePay7dPerCount]);
            }
        }

        public string gameAddictionCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.GameAddictionCost]);
            }
        }

        public string gameAddictionRation
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.GameAddictionRation]);
            }
        }

        public string activePayCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ActivePayCost]);
            }
        }

        public string activePayRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ActivePayRatio]);
            }
        }

        public string loanCompletionCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LoanCompletionCost]);
            }
        }

        public string loanCompletionRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LoanCompletionRatio]);
            }
        }

        public string preLoanCreditCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PreLoanCreditCost]);
            }
        }

        public string loanCreditCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LoanCreditCost]);
            }
        }

        public string loanCreditRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.LoanCreditRatio]);
            }
        }

        /// <summary>
        /// gamePayCost and gamePayCount are independent reads; neither is computed from the other
        /// or from cost in this class.
        /// </summary>
        public string gamePayCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.GamePayCost]);
            }
        }

        public string gamePayCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.GamePayCount]);
            }
        }

        public string wechatLoginCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.WechatLoginCost]);
            }
        }

        public string attributionWechatLogin30dCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionWechatLogin30dCost]);
            }
        }

        public string wechatFirstPayCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.WechatFirstPayCount]);
            }
        }

        public string attributionWechatFirstPay30dCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionWechatFirstPay30dCount]);
            }
        }

        public string wechatFirstPayCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.WechatFirstPayCost]);
            }
        }

        public string attributionWechatFirstPay30dCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionWechatFirstPay30dCost]);
            }
        }

        public string wechatFirstPayRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.WechatFirstPayRatio]);
            }
        }

        public string attributionWechatFirstPay30dRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionWechatFirstPay30dRatio]);
            }
        }

        /// <summary>
        /// Amount columns such as wechatPayAmount, and the Roi value beside them, are plain reads
        /// formatted by Double; this class adds no currency or percent handling to them.
        /// </summary>
        public string wechatPayAmount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.WechatPayAmount]);
            }
        }

        public string attributionWechatPay30dAmount
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionWechatPay30dAmount]);
            }
        }

        public string attributionWechatPay30dRoi
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AttributionWechatPay30dRoi]);
            }
        }

        public string phoneEffective
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PhoneEffective]);
            }
        }

        public string validPlayCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ValidPlayCost]);
            }
        }

        public string validPlayRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ValidPlayRatio]);
            }
        }

        public string wifiPlayRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.WifiPlayRatio]);
            }
        }

        public string playOverRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.PlayOverRatio]);
            }
        }

        public string advancedCreativeFormSubmit
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.AdvancedCreativeFormSubmit]);
            }
        }

        public string cardShow
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.CardShow]);
            }
        }

        public string messageAction
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.MessageAction]);
            }
        }

        /// <summary>
        /// The click... properties close the report block, and after them the class reads
        /// PlanRegionProvReportStatis instead of PlanRegionProvReport.
        /// </summary>
        public string clickLandingPage
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ClickLandingPage]);
            }
        }

        public string clickShopwindow
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ClickShopwindow]);
            }
        }

        public string clickWebsite
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ClickWebsite]);
            }
        }

        public string clickDownload
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ClickDownload]);
            }
        }

        public string clickCallDy
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReport.ClickCallDy]);
            }
        }

        /// <summary>
        /// Columns from here on come from PlanRegionProvReportStatis through the same indexer, so
        /// they show values only if the one base item also holds that table's columns alongside the
        /// report ones.
        /// </summary>
        public string livecomponentclickcount 
        { 
            get 
            {
                // Counts in this block go back to the long? cast and DisplayHelper.Long, as
                // display and click do.
                return DisplayHelper.Long((long?)this[PlanRegionProvReportStatis.LiveComponentClickCount]);
            }
        }

        /// <summary>
        /// The cost in the statis block uses double? and Double, matching the cost columns of the
        /// report block.
        /// </summary>
        public string livecomponentclickcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[PlanRegionProvReportStatis.LiveComponentClickCost]);
            }
        }

        /// <summary>
        /// The rate uses DoublePercent, as ctr does, unlike the ratio columns of the report block,
        /// which use Double.
        /// </summary>
        public string livecomponentclickrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[PlanRegionProvReportStatis.LiveComponentClickRate]);
            }
        }

        /// <summary>
        /// approvalcount and the order counts below follow the same long path; a null cell reaches
        /// Long as null.
        /// </summary>
        public string approvalcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanRegionProvReportStatis.ApprovalCount]);
            }
        }

        /// <summary>
        /// Reads its own statis column; it is independent of firstordercount below and is not
        /// summed with it.
        /// </summary>
        public string firstrentalordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanRegionProvReportStatis.FirstRentalOrderCount]);
            }
        }

        /// <summary>
        /// Another long count from the statis table, formatted through Long like the counts around
        /// it.
        /// </summary>
        public string firstordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanRegionProvReportStatis.FirstOrderCount]);
            }
        }


        /// <summary>
        /// commutefirstpaycount reads its statis column the same way, and like every property here
        /// it is recomputed on each get.
        /// </summary>
        public string commutefirstpaycount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanRegionProvReportStatis.CommuteFirstPayCount]);
            }
        }

        /// <summary>
        /// Last column of the row, formatted through Long; a new statis count fits this block with
        /// the same cast and helper.
        /// </summary>
        public string submitcertificationcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[PlanRegionProvReportStatis.SubmitCertificationCount]);
            }
        }
    }
}

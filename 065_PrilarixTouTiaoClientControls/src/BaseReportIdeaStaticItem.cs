/*
 * Presents one creative's report row to a grid as read-only string and number properties, built on
 * ExGridDataItem. Most getters read a cell through the base indexer, keyed by a column constant
 * from IdeaList, GroupList, PlanList, Account, GroupReport or AccountReportStatis. They then
 * return it cast, turn it into text with a fallback, or format it through DisplayHelper. The row's
 * identity comes from DBIndex (Plat and ID) plus the first element of Key, and GetKey joins these
 * into one string. Nothing is cached, so each call re-reads whatever the base item holds at that
 * moment.
 */
using System;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Declares no fields, only getter-only properties and one override, so all row state lives in
    /// the base item's cells, Key and DBIndex. Filling those before the grid reads the properties
    /// is what gives them values.
    /// </summary>
    public class BaseReportIdeaStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Joins platform id, separator, account id, separator and Key[0], using the same lookup
        /// result for both separators. For example, platid 3, accountid 1001 and Key[0] "55" give
        /// 3, separator, 1001, separator, 55 as one string. Because Key[0] is concatenated as an
        /// object, a null there adds nothing rather than throwing. Two rows with equal platform,
        /// account and Key[0] produce the same key, so Key[0] has to tell creatives apart within
        /// one account.
        /// </summary>
        public override string GetKey( )
        {
            return platid + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(7750) + accountid + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(7750) + Key[0];
        }
        /// <summary>
        /// Platform number taken from DBIndex.Plat. It is the first part of GetKey, so rows from
        /// different platforms with the same account and creative still get different keys.
        /// </summary>
        public int platid
        {
            get
            {
                return this.DBIndex.Plat;
            }
        }
        /// <summary>
        /// Account id from DBIndex.ID, the middle part of GetKey. It is a long, so large ids
        /// concatenate without truncation.
        /// </summary>
        public long accountid
        {
            get
            {
                return this.DBIndex.ID;
            }
        }
        /// <summary>
        /// Numeric creative id parsed from the same Key[0] that GetKey uses as text. The two stay
        /// consistent as long as Key[0] holds the id digits.
        /// </summary>
        public long ideaid
        {
            get
            {
                // The (string) cast needs Key[0] to be a string or null. A boxed long there throws
                // InvalidCastException before MyConvert.ToLong runs. For "12345" the result is
                // 12345, and 0L is the value handed to the converter as its second argument.
                return MyConvert.ToLong( (string)this.Key[0], 0L );
            }
        }
        /// <summary>
        /// Text cell for the creative title. A null cell yields the lookup 6446 text instead of
        /// null, the same fallback that groupname, planname and accountname use.
        /// </summary>
        public string title
        {
            get
            {
                // Reads the indexer once into o, so the null test and ToString act on the same
                // object rather than on two separate reads.
                var o = this[IdeaList.Title];
                if ( o != null )
                    return o.ToString( );
                else
                    return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        /// <summary>
        /// Unboxing cast with no null check. The cell must hold a boxed long: a null cell throws
        /// NullReferenceException, and a boxed int or string throws InvalidCastException. This
        /// differs from the nullable casts used by the report columns further down.
        /// </summary>
        public long groupid
        {
            get
            {
                // The column comes from GroupList even though this is a creative row, so the base
                // item's cells are expected to carry group columns alongside creative ones.
                return (long)this[GroupList.GroupId];
            }
        }
        /// <summary>
        /// Same null-to-fallback pattern as title, applied to the group name cell.
        /// </summary>
        public string groupname
        {
            get
            {
                var o = this[GroupList.GroupName];
                if ( o != null )
                    return o.ToString( );
                else
                    return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        /// <summary>
        /// Same strict unboxing as groupid, reading a PlanList column. Only a boxed long succeeds.
        /// </summary>
        public long planid
        {
            get
            {
                return (long)this[PlanList.PlanId];
            }
        }

        /// <summary>
        /// Plan name with the shared lookup 6446 fallback on a null cell.
        /// </summary>
        public string planname
        {
            get
            {
                var o = this[PlanList.PlanName];
                if ( o != null )
                    return o.ToString( );
                else
                    return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        /// <summary>
        /// Uses the fully qualified Account type for the column constant, and otherwise follows the
        /// title pattern of ToString or fallback text.
        /// </summary>
        public string accountname
        {
            get
            {
                var o = this[Prilarix.Data.V3.TouTiao.Account.AccountName];
                if ( o != null )
                    return o.ToString( );
                else
                    return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        /// <summary>
        /// Returns the lookup 26068 text for every row. It reads no cell, so it is identical across
        /// all rows.
        /// </summary>
        public string device
        {
            get
            {
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(26068);
    
            }
        }
        /// <summary>
        /// Calls the static BaseReport_IdeaStatic.GetIdeaDay with no row argument, so every row
        /// shows the same day value at the moment of the call.
        /// </summary>
        public string day
        {
            get
            {
                return BaseReport_IdeaStatic.GetIdeaDay( );
            }
        }
        /// <summary>
        /// The count columns are cast to long? and formatted by DisplayHelper.Long. The nullable
        /// cast lets a null cell reach the helper instead of throwing. A cell holding a boxed int
        /// or double would still throw InvalidCastException, because unboxing needs the exact type.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long( (long?)this[GroupReport.Display] );
            }
        }
        /// <summary>
        /// Same long? pattern as display. The click cell must be a boxed long or null.
        /// </summary>
        public string click
        {
            get
            {
                return DisplayHelper.Long( (long?)this[GroupReport.Click] );
            }
        }
        /// <summary>
        /// Money-style column cast to double? and formatted with DisplayHelper.Double. A boxed long
        /// in this cell would throw, so cost values must be stored as double.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double( (double?)this[GroupReport.Cost] );
            }
        }
        /// <summary>
        /// DoublePercent is used in only three places in this class: here, in convratio and in
        /// livecomponentclickrate. Every other ratio goes through plain Double.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent( (double?)this[GroupReport.CTR] );
            }
        }
        /// <summary>
        /// The cost per click is read as a stored value. Nothing here divides cost by click, so a
        /// row with zero clicks shows whatever the cell holds.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double( (double?)this[GroupReport.CPC] );
            }
        }
        /// <summary>
        /// Like cpc, the per-thousand figure comes straight from the cell and is not computed from
        /// cost and display.
        /// </summary>
        public string cpm
        {
            get
            {
                return DisplayHelper.Double( (double?)this[GroupReport.CPM] );
            }
        }
        /// <summary>
        /// From here to clickCallDy every property has the same shape: a GroupReport cell cast to
        /// double?, then DisplayHelper.Double. Only convratio breaks this shape. Even count-like
        /// columns such as this one must therefore hold boxed doubles or null.
        /// </summary>
        public string downloadFinish
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DownloadFinish] ); }
        }
        public string active
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Active] ); }
        }
        public string form
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Form] ); }
        }
        /// <summary>
        /// Same double? pattern. An install count stored as a boxed long would throw on the cast.
        /// </summary>
        public string install
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Install] ); }
        }
        public string register
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Register] ); }
        }
        public string conv
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Conv] ); }
        }
        /// <summary>
        /// A conversion count read as double? and formatted like the cost columns.
        /// </summary>
        public string deepConv
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DeepConv] ); }
        }
        public string updateTime
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.UpdateTime] ); }
        }
        public string share
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Share] ); }
        }
        public string comment
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Comment] ); }
        }
        public string like
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Like] ); }
        }
        public string follow
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Follow] ); }
        }
        public string downloadStart
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DownloadStart] ); }
        }
        public string clickInstall
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ClickInstall] ); }
        }
        /// <summary>
        /// A count column in the same double? shape. Each attribution property reads its own
        /// GroupReport constant, so adding one means adding a property with a new constant here.
        /// </summary>
        public string attributionNextDayOpenCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionNextDayOpenCnt] ); }
        }
        public string gameAddiction
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.GameAddiction] ); }
        }
        public string payCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PayCount] ); }
        }
        public string loanCompletion
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LoanCompletion] ); }
        }
        public string preLoanCredit
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PreLoanCredit] ); }
        }
        public string loanCredit
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LoanCredit] ); }
        }
        /// <summary>
        /// The in-app group (inAppUv through inAppOrder) follows the same cast-and-format pattern
        /// with one column constant per property.
        /// </summary>
        public string inAppUv
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.InAppUv] ); }
        }
        public string inAppDetailUv
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.InAppDetailUv] ); }
        }
        public string inAppCart
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.InAppCart] ); }
        }
        public string inAppPay
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.InAppPay] ); }
        }
        public string inAppOrder
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.InAppOrder] ); }
        }
        /// <summary>
        /// The interaction columns from phone through couponSinglePage repeat the double? shape,
        /// each tied to its own GroupReport constant.
        /// </summary>
        public string phone
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Phone] ); }
        }
        public string mapSearch
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.MapSearch] ); }
        }
        public string button
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Button] ); }
        }
        public string view
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.View] ); }
        }
        public string download
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Download] ); }
        }
        public string qq
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Qq] ); }
        }
        public string lottery
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Lottery] ); }
        }
        public string vote
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Vote] ); }
        }
        public string message
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Message] ); }
        }
        public string redirect
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Redirect] ); }
        }
        public string consult
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Consult] ); }
        }
        public string wechat
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Wechat] ); }
        }
        public string phoneConfirm
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PhoneConfirm] ); }
        }
        public string phoneConnect
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PhoneConnect] ); }
        }
        public string consultEffective
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ConsultEffective] ); }
        }
        public string coupon
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Coupon] ); }
        }
        public string couponSinglePage
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.CouponSinglePage] ); }
        }
        /// <summary>
        /// The play columns (totalPlay through playDurationSum) are also read as double?. A null
        /// cell is passed to DisplayHelper.Double rather than treated as zero here.
        /// </summary>
        public string totalPlay
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.TotalPlay] ); }
        }
        public string validPlay
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ValidPlay] ); }
        }
        /// <summary>
        /// The four feed-break properties differ only in their column constant (25, 50, 75, 100).
        /// Each is formatted independently, and no relation between them is enforced.
        /// </summary>
        public string play25FeedBreak
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Play25FeedBreak] ); }
        }
        public string play50FeedBreak
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Play50FeedBreak] ); }
        }
        public string play75FeedBreak
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Play75FeedBreak] ); }
        }
        public string play100FeedBreak
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Play100FeedBreak] ); }
        }
        public string averagePlayTimePerPlay
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AveragePlayTimePerPlay] ); }
        }
        public string wifiPlay
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.WifiPlay] ); }
        }
        public string playDurationSum
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PlayDurationSum] ); }
        }
        /// <summary>
        /// The advanced-creative columns use the same pattern. Their values are whatever the loaded
        /// cells contain.
        /// </summary>
        public string advancedCreativePhoneClick
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AdvancedCreativePhoneClick] ); }
        }
        public string advancedCreativeCounselClick
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AdvancedCreativeCounselClick] ); }
        }
        public string advancedCreativeFormClick
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AdvancedCreativeFormClick] ); }
        }
        public string advancedCreativeCouponAddition
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AdvancedCreativeCouponAddition] ); }
        }
        public string homeVisited
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.HomeVisited] ); }
        }
        public string iesChallengeClick
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.IesChallengeClick] ); }
        }
        public string iesMusicClick
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.IesMusicClick] ); }
        }
        public string locationClick
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LocationClick] ); }
        }
        public string shopping
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.Shopping] ); }
        }
        /// <summary>
        /// The derived costs and ratios below are read already computed. None of these getters
        /// divide one column by another, so zero-denominator cases are settled by whatever was
        /// stored.
        /// </summary>
        public string convcost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ConvCost] ); }
        }
        /// <summary>
        /// This is the one ratio in the GroupReport block formatted with DoublePercent. The ratios
        /// that follow use Double and so display with the same formatting as the cost columns.
        /// </summary>
        public string convratio
        {
            get { return DisplayHelper.DoublePercent( (double?)this[GroupReport.ConvRatio] ); }
        }
        public string activeCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ActiveCost] ); }
        }
        public string registercost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.RegisterCost] ); }
        }
        /// <summary>
        /// Read through Double, not DoublePercent, so its text follows the cost-style format
        /// applied to the stored value.
        /// </summary>
        public string registerratio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.RegisterRatio] ); }
        }
        public string shoppingCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ShoppingCost] ); }
        }
        public string shoppingratio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ShoppingRatio] ); }
        }
        /// <summary>
        /// The deep-conversion ratio and cost pair read two separate cells. They are not derived
        /// from deepConv or cost.
        /// </summary>
        public string deepConvRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DeepConvRatio] ); }
        }
        public string deepConvCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DeepConvCost] ); }
        }
        public string downloadStartRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DownloadStartRatio] ); }
        }
        public string downloadStartCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DownloadStartCost] ); }
        }
        public string downloadRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DownloadRatio] ); }
        }
        public string downloadCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.DownloadCost] ); }
        }
        public string installCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.InstallCost] ); }
        }
        public string installRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.InstallRatio] ); }
        }
        public string activeRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ActiveRatio] ); }
        }
        /// <summary>
        /// The attribution counts and costs each map one-to-one to a GroupReport constant. Changing
        /// a constant changes only the one property that uses it.
        /// </summary>
        public string attributionConvert
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionConvert] ); }
        }
        public string attributionDeepConvert
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionDeepConvert] ); }
        }
        public string attributionConvertCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionConvertCost] ); }
        }
        public string attributionDeepConvertCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionDeepConvertCost] ); }
        }
        public string attributionNextDayOpenCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionNextDayOpenCost] ); }
        }
        public string attributionNextDayOpenRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionNextDayOpenRatio] ); }
        }
        public string attributionWechatLogin30dCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionWechatLogin30dCount] ); }
        }
        public string wechatLoginCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.WechatLoginCount] ); }
        }
        /// <summary>
        /// The live-commerce group from lubanLivePayOrderStatCost through lubanOrderCnt keeps the
        /// double? shape, including the counts and the gift amount.
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLivePayOrderStatCost] ); }
        }
        public string lubanLivePayOrderCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLivePayOrderCount] ); }
        }
        public string lubanLiveClickProductCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLiveClickProductCnt] ); }
        }
        public string lubanLiveSlidecartClickCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLiveSlidecartClickCnt] ); }
        }
        public string lubanLiveGiftAmount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLiveGiftAmount] ); }
        }
        public string lubanLiveGiftCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLiveGiftCnt] ); }
        }
        public string lubanLiveShareCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLiveShareCnt] ); }
        }
        public string lubanLiveCommentCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLiveCommentCnt] ); }
        }
        public string liveFansClubJoinCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LiveFansClubJoinCnt] ); }
        }
        public string lubanLiveFollowCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLiveFollowCnt] ); }
        }
        public string liveWatchOneMinuteCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LiveWatchOneMinuteCount] ); }
        }
        public string lubanLiveEnterCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanLiveEnterCnt] ); }
        }
        /// <summary>
        /// ROI is a stored cell value shown through Double. It is not recalculated from
        /// lubanOrderStatAmount and cost.
        /// </summary>
        public string lubanOrderRoi
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanOrderRoi] ); }
        }
        public string lubanOrderStatAmount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanOrderStatAmount] ); }
        }
        public string lubanOrderCnt
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LubanOrderCnt] ); }
        }
        public string poiAddressClick
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PoiAddressClick] ); }
        }
        public string poiCollect
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PoiCollect] ); }
        }
        public string redirectToShop
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.RedirectToShop] ); }
        }
        /// <summary>
        /// The seven-day attribution count and cost are separate cells with no cross-check between
        /// them.
        /// </summary>
        public string attributionGamePay7dCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionGamePay7dCount] ); }
        }
        public string attributionGamePay7dCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionGamePay7dCost] ); }
        }
        public string attributionActivePay7dPerCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionActivePay7dPerCount] ); }
        }
        public string gameAddictionCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.GameAddictionCost] ); }
        }
        /// <summary>
        /// Formatted with Double like the other ratios. Its value is the stored cell.
        /// </summary>
        public string gameAddictionRation
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.GameAddictionRation] ); }
        }
        /// <summary>
        /// The pay, loan and game pay cost and ratio pairs below each read their own column,
        /// following the same cast-and-format pattern.
        /// </summary>
        public string activePayCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ActivePayCost] ); }
        }

        public string activePayRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ActivePayRatio] ); }
        }

        public string loanCompletionCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LoanCompletionCost] ); }
        }

        public string loanCompletionRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LoanCompletionRatio] ); }
        }

        public string preLoanCreditCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PreLoanCreditCost] ); }
        }

        public string loanCreditCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LoanCreditCost] ); }
        }

        public string loanCreditRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.LoanCreditRatio] ); }
        }

        public string gamePayCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.GamePayCost] ); }
        }

        public string gamePayCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.GamePayCount] ); }
        }

        /// <summary>
        /// The login and first-pay columns, both direct and attributed, are independent cells
        /// formatted with Double.
        /// </summary>
        public string wechatLoginCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.WechatLoginCost] ); }
        }

        public string attributionWechatLogin30dCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionWechatLogin30dCost] ); }
        }

        public string wechatFirstPayCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.WechatFirstPayCount] ); }
        }

        public string attributionWechatFirstPay30dCount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionWechatFirstPay30dCount] ); }
        }

        public string wechatFirstPayCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.WechatFirstPayCost] ); }
        }

        public string attributionWechatFirstPay30dCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionWechatFirstPay30dCost] ); }
        }

        public string wechatFirstPayRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.WechatFirstPayRatio] ); }
        }

        public string attributionWechatFirstPay30dRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionWechatFirstPay30dRatio] ); }
        }

        public string wechatPayAmount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.WechatPayAmount] ); }
        }

        public string attributionWechatPay30dAmount
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionWechatPay30dAmount] ); }
        }

        /// <summary>
        /// The 30-day ROI is read as stored and shown through Double, matching lubanOrderRoi.
        /// </summary>
        public string attributionWechatPay30dRoi
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AttributionWechatPay30dRoi] ); }
        }

        public string phoneEffective
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PhoneEffective] ); }
        }
        /// <summary>
        /// The play cost and ratio columns are stored values like the others. validPlayRatio is not
        /// computed from validPlay and totalPlay.
        /// </summary>
        public string validPlayCost
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ValidPlayCost] ); }
        }
        public string validPlayRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ValidPlayRatio] ); }
        }
        public string wifiPlayRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.WifiPlayRatio] ); }
        }
        public string playOverRatio
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.PlayOverRatio] ); }
        }
        /// <summary>
        /// The remaining GroupReport columns down to clickCallDy keep the double? cast. Each
        /// expects a boxed double or null.
        /// </summary>
        public string advancedCreativeFormSubmit
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.AdvancedCreativeFormSubmit] ); }
        }
        public string cardShow
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.CardShow] ); }
        }
        public string messageAction
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.MessageAction] ); }
        }
        public string clickLandingPage
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ClickLandingPage] ); }
        }
        public string clickShopwindow
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ClickShopwindow] ); }
        }
        public string clickWebsite
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ClickWebsite] ); }
        }
        public string clickDownload
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ClickDownload] ); }
        }
        public string clickCallDy
        {
            get { return DisplayHelper.Double( (double?)this[GroupReport.ClickCallDy] ); }
        }
        /// <summary>
        /// Switches to AccountReportStatis constants and to DisplayHelper.Long. From here the count
        /// cells must hold boxed longs or null, unlike the GroupReport counts above, which use
        /// double.
        /// </summary>
        public string livecomponentclickcount
        {
            get { return DisplayHelper.Long( (long?)this[AccountReportStatis.LiveComponentClickCount] ); }
        }
        /// <summary>
        /// Cost column of the same AccountReportStatis group, cast to double? and formatted with
        /// Double.
        /// </summary>
        public string livecomponentclickcost
        {
            get { return DisplayHelper.Double( (double?)this[AccountReportStatis.LiveComponentClickCost] ); }
        }
        /// <summary>
        /// The third and last DoublePercent use in this class, for a rate in the
        /// AccountReportStatis group.
        /// </summary>
        public string livecomponentclickrate
        {
            get { return DisplayHelper.DoublePercent( (double?)this[AccountReportStatis.LiveComponentClickRate] ); }
        }
        /// <summary>
        /// The closing AccountReportStatis counts all use the long? cast and DisplayHelper.Long. A
        /// boxed double in any of these cells throws InvalidCastException.
        /// </summary>
        public string approvalcount
        {
            get { return DisplayHelper.Long( (long?)this[AccountReportStatis.ApprovalCount] ); }
        }
        public string firstrentalordercount
        {
            get { return DisplayHelper.Long( (long?)this[AccountReportStatis.FirstRentalOrderCount] ); }
        }
        public string firstordercount
        {
            get { return DisplayHelper.Long( (long?)this[AccountReportStatis.FirstOrderCount] ); }
        }
        public string commutefirstpaycount
        {
            get { return DisplayHelper.Long( (long?)this[AccountReportStatis.CommuteFirstPayCount] ); }
        }
        /// <summary>
        /// The last property, a long? count like the others in its group, read from
        /// AccountReportStatis.SubmitCertificationCount.
        /// </summary>
        public string submitcertificationcount
        {
            get { return DisplayHelper.Long( (long?)this[AccountReportStatis.SubmitCertificationCount] ); }
        }
    }
}

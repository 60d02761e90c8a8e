/*
 * Wraps one row of daily, per-group report data and turns its raw stored values into display
 * strings. The row's identity comes from the inherited DBIndex (platform and account) plus the
 * first three elements of base.Key, and GetKey joins these into a single string. Name columns are
 * read through the base indexer as strings, with null turned into an empty string. Every metric
 * property reads a nullable long or double from the same indexer and passes it to a DisplayHelper
 * method. Nothing is cached: each getter reads the current base values on every call, so property
 * order and call order do not matter.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;
using System.Runtime.CompilerServices;

namespace Prilarix.TouTiao.Client.Controls
{
    using static Prilarix.Data.V3.TouTiao;
    /// <summary>
    /// Declares no fields of its own; every property is computed from members inherited from
    /// ExGridDataItem, so what a row shows changes only when the underlying base row changes.
    /// </summary>
    public class BaseReportGroupDayItem : ExGridDataItem
    {
        /// <summary>
        /// NoInlining keeps this method and every getter below as a real call that the JIT will not
        /// fold into its caller; it affects call frames and stack traces, not any returned value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Joins the platform id, the account id and Key[0], Key[1] and Key[2] with the same
            // separator character between each pair, giving five parts and four separators. For
            // platid 3 and accountid 1001 the result starts with "3", the separator, "1001", the
            // separator. A null Key element casts to null and concatenates as nothing, which
            // leaves two separators next to each other. Because the separator alone keeps the
            // parts apart, a part that contains that character makes the split ambiguous.
            return this.platid.ToString() + "\u0162" + this.accountid.ToString() + "\u0162" + (string)base.Key[0] + "\u0162" + (string)base.Key[1] + "\u0162" + (string)base.Key[2];
        }

        /// <summary>
        /// Platform part of the row identity, read from DBIndex on each call; it is also the first
        /// segment of GetKey.
        /// </summary>
        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.DBIndex.Plat;
            }
        }

        /// <summary>
        /// Account id from DBIndex; it forms the second GetKey segment, written there by the
        /// default long ToString.
        /// </summary>
        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.DBIndex.ID;
            }
        }

        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads the account-name cell through the base indexer; a null cell passes through
                // the string cast as null, while a value of any non-string type throws
                // InvalidCastException.
                string text = (string)base[Prilarix.Data.V3.TouTiao.Account.AccountName];
                bool flag = text != null;
                if (flag)
                {
                    // ToString on a string returns that same instance; the null branch below makes
                    // an empty cell show as blank instead of failing.
                    return text.ToString();
                }
                return "";
            }
        }

        public string device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public string day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unboxes Key[0] as an int day number that DateTimeHelper turns into a DateTime.
                // The custom format gives a four-digit year, two-digit month and two-digit day
                // joined by literal hyphens; MM means month here, and lowercase mm would mean
                // minutes.
                return DateTimeHelper.GetDateTimeByDay((int)base.Key[0]).ToString("yyyy-MM-dd");
            }
        }

        public long groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Key[2] holds the group id as text and is passed to MyConvert.ToLong with 0L as
                // the second argument; the same element also forms the last GetKey segment, so the
                // text form and this number come from one source.
                return MyConvert.ToLong((string)base.Key[2], 0L);
            }
        }

        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same null-to-empty pattern as accountname, but the cell belongs to
                // GroupList rather than Account, so one row is indexed with columns from both
                // sets.
                string text = (string)base[GroupList.GroupName];
                bool flag = text != null;
                if (flag)
                {
                    return text.ToString();
                }
                return "";
            }
        }

        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Display is unboxed to long? and formatted by DisplayHelper.Long. That unboxing
                // succeeds only for null or a boxed long, so a cell holding an int or a double
                // throws InvalidCastException here.
                return DisplayHelper.Long((long?)base[GroupReport.Display]);
            }
        }

        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Click follows the same long path as display; the ctr property below reads its
                // own stored CTR cell rather than dividing click by display.
                return DisplayHelper.Long((long?)base[GroupReport.Click]);
            }
        }

        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Cost, like most metrics in this class, is unboxed to double? and passed to
                // DisplayHelper.Double, so its cell must hold a boxed double or null; a boxed long
                // would throw here.
                return DisplayHelper.Double((double?)base[GroupReport.Cost]);
            }
        }

        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is one of three rates sent to DoublePercent instead of Double; the other
                // two are convratio and livecomponentclickrate, while names such as registerratio
                // still use Double.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.CTR]);
            }
        }

        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // CPC is read as a stored value and is not derived from cost and click, so it
                // shows whatever the report row carries.
                return DisplayHelper.Double((double?)base[GroupReport.CPC]);
            }
        }

        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // CPM takes the same Double path as cpc; no currency-specific helper is called for
                // either.
                return DisplayHelper.Double((double?)base[GroupReport.CPM]);
            }
        }

        public string downloadFinish
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Although the name suggests a count, this value is unboxed as double, as are the
                // other conversion counts; the cast type, not the name, decides which boxed type
                // the cell must hold.
                return DisplayHelper.Double((double?)base[GroupReport.DownloadFinish]);
            }
        }

        public string active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Active, activeCost and activeRatio are three independent cells; changing how one
                // is formatted leaves the other two unchanged.
                return DisplayHelper.Double((double?)base[GroupReport.Active]);
            }
        }

        public string form
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Form is a stored double cell; advancedCreativeFormClick and
                // advancedCreativeFormSubmit further down read different GroupReport columns.
                return DisplayHelper.Double((double?)base[GroupReport.Form]);
            }
        }

        public string install
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Install and installCost, installRatio further down are read separately; nothing
                // in this class checks that they agree.
                return DisplayHelper.Double((double?)base[GroupReport.Install]);
            }
        }

        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Register]);
            }
        }

        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // No other getter uses conv; convcost and convratio read their own stored cells
                // instead of dividing by it.
                return DisplayHelper.Double((double?)base[GroupReport.Conv]);
            }
        }

        public string deepConv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // deepConvRatio and deepConvCost are stored cells too, so a deepConv of zero
                // cannot cause a division error anywhere in this class.
                return DisplayHelper.Double((double?)base[GroupReport.DeepConv]);
            }
        }

        public string updateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads GroupReport.UpdateTime through the same double? unboxing and
                // DisplayHelper.Double as the metric columns, so its cell must hold a boxed double
                // or null.
                return DisplayHelper.Double((double?)base[GroupReport.UpdateTime]);
            }
        }

        public string share
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Share, comment, like and follow are four getters of identical shape; adding
                // another GroupReport column to the grid means adding another getter like these.
                return DisplayHelper.Double((double?)base[GroupReport.Share]);
            }
        }

        public string comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Comment]);
            }
        }

        public string like
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Like]);
            }
        }

        public string follow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Follow]);
            }
        }

        public string downloadStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // downloadStartRatio and downloadStartCost further down pair with this value but
                // are read from their own cells, not computed from it.
                return DisplayHelper.Double((double?)base[GroupReport.DownloadStart]);
            }
        }

        public string clickInstall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ClickInstall]);
            }
        }

        public string attributionNextDayOpenCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Pairs with attributionNextDayOpenCost and attributionNextDayOpenRatio below; all
                // three are separate cells, each unboxed as double.
                return DisplayHelper.Double((double?)base[GroupReport.AttributionNextDayOpenCnt]);
            }
        }

        public string gameAddiction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.GameAddiction]);
            }
        }

        public string payCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // payCount and gamePayCount further down read different columns, so a figure shown
                // under one name says nothing about the other.
                return DisplayHelper.Double((double?)base[GroupReport.PayCount]);
            }
        }

        public string loanCompletion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // loanCompletion, preLoanCredit and loanCredit each read their own cell; their
                // Cost and Ratio counterparts come later in the class and are stored values as
                // well.
                return DisplayHelper.Double((double?)base[GroupReport.LoanCompletion]);
            }
        }

        public string preLoanCredit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.PreLoanCredit]);
            }
        }

        public string loanCredit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LoanCredit]);
            }
        }

        public string inAppUv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The five inApp properties share one formatting path through
                // DisplayHelper.Double, so a change to that helper changes all of them at once.
                return DisplayHelper.Double((double?)base[GroupReport.InAppUv]);
            }
        }

        public string inAppDetailUv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.InAppDetailUv]);
            }
        }

        public string inAppCart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.InAppCart]);
            }
        }

        public string inAppPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.InAppPay]);
            }
        }

        public string inAppOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.InAppOrder]);
            }
        }

        public string phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is the base phone cell; phoneConfirm, phoneConnect and phoneEffective are
                // distinct columns read further down.
                return DisplayHelper.Double((double?)base[GroupReport.Phone]);
            }
        }

        public string mapSearch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.MapSearch]);
            }
        }

        public string button
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Button]);
            }
        }

        public string view
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.View]);
            }
        }

        public string download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Download]);
            }
        }

        public string qq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Qq]);
            }
        }

        public string lottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Lottery]);
            }
        }

        public string vote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Vote]);
            }
        }

        public string message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Message]);
            }
        }

        public string redirect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // redirect and redirectToShop further down are different columns despite their
                // shared prefix.
                return DisplayHelper.Double((double?)base[GroupReport.Redirect]);
            }
        }

        public string consult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // consultEffective below is a separate column, so this value is not narrowed by
                // it.
                return DisplayHelper.Double((double?)base[GroupReport.Consult]);
            }
        }

        public string wechat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Wechat]);
            }
        }

        public string phoneConfirm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.PhoneConfirm]);
            }
        }

        public string phoneConnect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.PhoneConnect]);
            }
        }

        public string consultEffective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ConsultEffective]);
            }
        }

        public string coupon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // coupon and couponSinglePage read two different GroupReport cells.
                return DisplayHelper.Double((double?)base[GroupReport.Coupon]);
            }
        }

        public string couponSinglePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.CouponSinglePage]);
            }
        }

        public string totalPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // totalPlay and validPlay are stored values; validPlayRatio and playOverRatio are
                // read later rather than derived from these two.
                return DisplayHelper.Double((double?)base[GroupReport.TotalPlay]);
            }
        }

        public string validPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ValidPlay]);
            }
        }

        public string play25FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The four FeedBreak properties read four separate stored columns for 25, 50, 75
                // and 100; none of them is computed from another.
                return DisplayHelper.Double((double?)base[GroupReport.Play25FeedBreak]);
            }
        }

        public string play50FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Play50FeedBreak]);
            }
        }

        public string play75FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Play75FeedBreak]);
            }
        }

        public string play100FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.Play100FeedBreak]);
            }
        }

        public string averagePlayTimePerPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read as its own cell rather than computed as playDurationSum divided by
                // totalPlay, so no division happens here and a zero play count cannot fail in this
                // getter.
                return DisplayHelper.Double((double?)base[GroupReport.AveragePlayTimePerPlay]);
            }
        }

        public string wifiPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // wifiPlay and wifiPlayRatio further down are independent cells; the ratio is not
                // worked out from this count.
                return DisplayHelper.Double((double?)base[GroupReport.WifiPlay]);
            }
        }

        public string playDurationSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.PlayDurationSum]);
            }
        }

        public string advancedCreativePhoneClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The four advancedCreative properties here, plus advancedCreativeFormSubmit
                // further down, all read GroupReport cells through the double path.
                return DisplayHelper.Double((double?)base[GroupReport.AdvancedCreativePhoneClick]);
            }
        }

        public string advancedCreativeCounselClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AdvancedCreativeCounselClick]);
            }
        }

        public string advancedCreativeFormClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AdvancedCreativeFormClick]);
            }
        }

        public string advancedCreativeCouponAddition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AdvancedCreativeCouponAddition]);
            }
        }

        public string homeVisited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.HomeVisited]);
            }
        }

        public string iesChallengeClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // iesChallengeClick and iesMusicClick read adjacent columns and format them
                // identically.
                return DisplayHelper.Double((double?)base[GroupReport.IesChallengeClick]);
            }
        }

        public string iesMusicClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.IesMusicClick]);
            }
        }

        public string locationClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LocationClick]);
            }
        }

        public string shopping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // shopping pairs with shoppingCost and shoppingratio below; all three are separate
                // stored cells.
                return DisplayHelper.Double((double?)base[GroupReport.Shopping]);
            }
        }

        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Conversion cost is the stored value; this class never divides cost by conv.
                return DisplayHelper.Double((double?)base[GroupReport.ConvCost]);
            }
        }

        public string convratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike registerratio and shoppingratio, this ratio goes through DoublePercent,
                // so switching helpers would change how the conversion rate reads in the grid.
                return DisplayHelper.DoublePercent((double?)base[GroupReport.ConvRatio]);
            }
        }

        public string activeCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // activeCost is read from its own cell with the plain Double helper.
                return DisplayHelper.Double((double?)base[GroupReport.ActiveCost]);
            }
        }

        public string registercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.RegisterCost]);
            }
        }

        public string registerratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses Double rather than DoublePercent, so this ratio is shown by the plain
                // number helper even though ctr and convratio use the percent one.
                return DisplayHelper.Double((double?)base[GroupReport.RegisterRatio]);
            }
        }

        public string shoppingCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ShoppingCost]);
            }
        }

        public string shoppingratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ShoppingRatio]);
            }
        }

        public string deepConvRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // deepConvRatio uses Double, so it is rendered the same way as deepConvCost right
                // after it.
                return DisplayHelper.Double((double?)base[GroupReport.DeepConvRatio]);
            }
        }

        public string deepConvCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.DeepConvCost]);
            }
        }

        public string downloadStartRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.DownloadStartRatio]);
            }
        }

        public string downloadStartCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.DownloadStartCost]);
            }
        }

        public string downloadRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // downloadRatio and downloadCost are the last of the download group; each is
                // unboxed from its own cell.
                return DisplayHelper.Double((double?)base[GroupReport.DownloadRatio]);
            }
        }

        public string downloadCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.DownloadCost]);
            }
        }

        public string installCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.InstallCost]);
            }
        }

        public string installRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.InstallRatio]);
            }
        }

        public string activeRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ActiveRatio]);
            }
        }

        public string attributionConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The attribution Convert values and their Cost counterparts below are four
                // independent cells, all formatted with Double.
                return DisplayHelper.Double((double?)base[GroupReport.AttributionConvert]);
            }
        }

        public string attributionDeepConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionDeepConvert]);
            }
        }

        public string attributionConvertCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionConvertCost]);
            }
        }

        public string attributionDeepConvertCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionDeepConvertCost]);
            }
        }

        public string attributionNextDayOpenCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionNextDayOpenCost]);
            }
        }

        public string attributionNextDayOpenRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionNextDayOpenRatio]);
            }
        }

        public string attributionWechatLogin30dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // attributionWechatLogin30dCount and wechatLoginCount right after it read
                // different columns; the 30d value is not a sum of the other.
                return DisplayHelper.Double((double?)base[GroupReport.AttributionWechatLogin30dCount]);
            }
        }

        public string wechatLoginCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.WechatLoginCount]);
            }
        }

        public string lubanLivePayOrderStatCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This cost sits among the luban live counts but takes the same Double path, so
                // cost and count cells look alike in the grid.
                return DisplayHelper.Double((double?)base[GroupReport.LubanLivePayOrderStatCost]);
            }
        }

        public string lubanLivePayOrderCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanLivePayOrderCount]);
            }
        }

        public string lubanLiveClickProductCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanLiveClickProductCnt]);
            }
        }

        public string lubanLiveSlidecartClickCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanLiveSlidecartClickCnt]);
            }
        }

        public string lubanLiveGiftAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Gift amount is unboxed as double, like the counts around it; the cell must hold
                // a boxed double or null.
                return DisplayHelper.Double((double?)base[GroupReport.LubanLiveGiftAmount]);
            }
        }

        public string lubanLiveGiftCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanLiveGiftCnt]);
            }
        }

        public string lubanLiveShareCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanLiveShareCnt]);
            }
        }

        public string lubanLiveCommentCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanLiveCommentCnt]);
            }
        }

        public string liveFansClubJoinCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LiveFansClubJoinCnt]);
            }
        }

        public string lubanLiveFollowCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanLiveFollowCnt]);
            }
        }

        public string liveWatchOneMinuteCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Despite the Count suffix, this value is unboxed as double like its neighbours,
                // not as long.
                return DisplayHelper.Double((double?)base[GroupReport.LiveWatchOneMinuteCount]);
            }
        }

        public string lubanLiveEnterCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanLiveEnterCnt]);
            }
        }

        public string lubanOrderRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // ROI is read as stored and is never recomputed from lubanOrderStatAmount and cost
                // in this class.
                return DisplayHelper.Double((double?)base[GroupReport.LubanOrderRoi]);
            }
        }

        public string lubanOrderStatAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanOrderStatAmount]);
            }
        }

        public string lubanOrderCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LubanOrderCnt]);
            }
        }

        public string poiAddressClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // poiAddressClick and poiCollect read two neighbouring GroupReport cells with the
                // same double path.
                return DisplayHelper.Double((double?)base[GroupReport.PoiAddressClick]);
            }
        }

        public string poiCollect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.PoiCollect]);
            }
        }

        public string redirectToShop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.RedirectToShop]);
            }
        }

        public string attributionGamePay7dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The 7d pay count and its cost just below are separate stored cells.
                return DisplayHelper.Double((double?)base[GroupReport.AttributionGamePay7dCount]);
            }
        }

        public string attributionGamePay7dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionGamePay7dCost]);
            }
        }

        public string attributionActivePay7dPerCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionActivePay7dPerCount]);
            }
        }

        public string gameAddictionCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.GameAddictionCost]);
            }
        }

        public string gameAddictionRation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads GroupReport.GameAddictionRation under the same spelling as the property
                // and formats it with Double like the other cost and ratio values.
                return DisplayHelper.Double((double?)base[GroupReport.GameAddictionRation]);
            }
        }

        public string activePayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ActivePayCost]);
            }
        }

        public string activePayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // activePayRatio uses Double, not DoublePercent.
                return DisplayHelper.Double((double?)base[GroupReport.ActivePayRatio]);
            }
        }

        public string loanCompletionCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LoanCompletionCost]);
            }
        }

        public string loanCompletionRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LoanCompletionRatio]);
            }
        }

        public string preLoanCreditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.PreLoanCreditCost]);
            }
        }

        public string loanCreditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.LoanCreditCost]);
            }
        }

        public string loanCreditRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // loanCreditRatio is the last loan value; like its cost sibling it is unboxed as
                // double.
                return DisplayHelper.Double((double?)base[GroupReport.LoanCreditRatio]);
            }
        }

        public string gamePayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.GamePayCost]);
            }
        }

        public string gamePayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // gamePayCount comes after gamePayCost, but property order has no effect on
                // values, since every getter reads its own cell independently.
                return DisplayHelper.Double((double?)base[GroupReport.GamePayCount]);
            }
        }

        public string wechatLoginCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.WechatLoginCost]);
            }
        }

        public string attributionWechatLogin30dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionWechatLogin30dCost]);
            }
        }

        public string wechatFirstPayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The wechatFirstPay count, cost and ratio getters and their attribution 30d
                // variants below read six different cells.
                return DisplayHelper.Double((double?)base[GroupReport.WechatFirstPayCount]);
            }
        }

        public string attributionWechatFirstPay30dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionWechatFirstPay30dCount]);
            }
        }

        public string wechatFirstPayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.WechatFirstPayCost]);
            }
        }

        public string attributionWechatFirstPay30dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionWechatFirstPay30dCost]);
            }
        }

        public string wechatFirstPayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.WechatFirstPayRatio]);
            }
        }

        public string attributionWechatFirstPay30dRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionWechatFirstPay30dRatio]);
            }
        }

        public string wechatPayAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.WechatPayAmount]);
            }
        }

        public string attributionWechatPay30dAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.AttributionWechatPay30dAmount]);
            }
        }

        public string attributionWechatPay30dRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The 30-day ROI is a stored cell formatted with Double, not a percent.
                return DisplayHelper.Double((double?)base[GroupReport.AttributionWechatPay30dRoi]);
            }
        }

        public string phoneEffective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // phoneEffective completes the phone group begun by the phone property.
                return DisplayHelper.Double((double?)base[GroupReport.PhoneEffective]);
            }
        }

        public string validPlayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ValidPlayCost]);
            }
        }

        public string validPlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ValidPlayRatio]);
            }
        }

        public string wifiPlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.WifiPlayRatio]);
            }
        }

        public string playOverRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.PlayOverRatio]);
            }
        }

        public string advancedCreativeFormSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // advancedCreativeFormSubmit is a separate cell from advancedCreativeFormClick
                // above.
                return DisplayHelper.Double((double?)base[GroupReport.AdvancedCreativeFormSubmit]);
            }
        }

        public string cardShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // cardShow and messageAction are plain double cells read like the others.
                return DisplayHelper.Double((double?)base[GroupReport.CardShow]);
            }
        }

        public string messageAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.MessageAction]);
            }
        }

        public string clickLandingPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // These click properties read GroupReport cells that are separate from the click
                // count near the top; nothing in this class ties their values to it.
                return DisplayHelper.Double((double?)base[GroupReport.ClickLandingPage]);
            }
        }

        public string clickShopwindow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ClickShopwindow]);
            }
        }

        public string clickWebsite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ClickWebsite]);
            }
        }

        public string clickDownload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DisplayHelper.Double((double?)base[GroupReport.ClickDownload]);
            }
        }

        public string clickCallDy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // clickCallDy is the last property that reads from GroupReport.
                return DisplayHelper.Double((double?)base[GroupReport.ClickCallDy]);
            }
        }

        public string livecomponentclickcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // From here to the end, columns come from AccountReportStatis rather than
                // GroupReport but are looked up through the same base indexer on this row. This
                // count returns to DisplayHelper.Long, so its cell must hold a boxed long or null.
                return DisplayHelper.Long((long?)base[AccountReportStatis.LiveComponentClickCount]);
            }
        }

        public string livecomponentclickcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The live component cost in this set still uses the double path.
                return DisplayHelper.Double((double?)base[AccountReportStatis.LiveComponentClickCost]);
            }
        }

        public string livecomponentclickrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is the third rate sent to DoublePercent, alongside ctr and convratio.
                return DisplayHelper.DoublePercent((double?)base[AccountReportStatis.LiveComponentClickRate]);
            }
        }

        public string approvalcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // approvalcount is unboxed to long? for DisplayHelper.Long, unlike the GroupReport
                // counts above, which unbox to double.
                return DisplayHelper.Long((long?)base[AccountReportStatis.ApprovalCount]);
            }
        }

        public string firstrentalordercount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // firstrentalordercount uses the long path, so a cell holding a boxed double
                // throws here.
                return DisplayHelper.Long((long?)base[AccountReportStatis.FirstRentalOrderCount]);
            }
        }

        public string firstordercount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // firstordercount is read through Long like the other AccountReportStatis counts.
                return DisplayHelper.Long((long?)base[AccountReportStatis.FirstOrderCount]);
            }
        }

        public string commutefirstpaycount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // commutefirstpaycount takes the same long? unboxing as its neighbours.
                return DisplayHelper.Long((long?)base[AccountReportStatis.CommuteFirstPayCount]);
            }
        }

        public string submitcertificationcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // submitcertificationcount is the last long-formatted count and the final property
                // of the row.
                return DisplayHelper.Long((long?)base[AccountReportStatis.SubmitCertificationCount]);
            }
        }
    }
}

/*
 * Turns one row of a plan region report into strings for display in a grid: each public property
 * reads one value from the inherited indexer or from DBIndex and returns it as text. Name columns
 * are cast to string and replaced by one fixed looked-up text when null. Numeric columns are
 * unboxed to long? or double? and passed to DisplayHelper.Long, Double or DoublePercent. GetKey
 * joins the platform, the account ID and the first two entries of the inherited Key with one
 * repeated separator to identify the row. Nothing is cached, so every read goes back to the
 * underlying row, while day and device do not read the row at all.
 */
using System;
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using Newtonsoft.Json;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Declares no fields of its own. All state lives in the ExGridDataItem base, in its column
    /// indexer, DBIndex and Key, so every property here is only as complete as the data loaded into
    /// that base row.
    /// </summary>
    public class PlanStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the key by concatenating, in fixed order, platid, accountid, Key[0] and Key[1].
        /// The same looked-up separator text (7750) goes between each pair, three times in all. For
        /// platid 3, accountid 120 and Key entries "a" and "b", the result is "3", sep, "120", sep,
        /// "a", sep, "b" run together. Key must hold at least two entries for the lookups at 0 and
        /// 1. Any entries past the second are not part of the key, so two rows that differ only
        /// there get the same key.
        /// </summary>
        public override string GetKey()
        {
            return this.platid.ToString() + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(7750) + this.accountid.ToString() + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(7750) +
                   base.Key[0] + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(7750) + base.Key[1];
        }
        /// <summary>
        /// Comes from the row's DBIndex rather than from the column indexer, and it is the first
        /// part of the string built by GetKey.
        /// </summary>
        public int platid
        {
            get
            {
                return base.DBIndex.Plat;
            }
        }
        /// <summary>
        /// Read from DBIndex.ID as a long. It is the second part of GetKey, after platid, so it
        /// keeps apart rows of different accounts on the same platform.
        /// </summary>
        public long accountid
        {
            get
            {
                return base.DBIndex.ID;
            }
        }
        public string accountname
        {
            get
            {
                // The explicit cast requires the stored value to be a string or null. Any other
                // boxed type throws InvalidCastException here instead of reaching the fallback
                // below. The column key comes from Account, so the name is account data held in
                // the same base row as the report figures.
                string str = (string)base[Prilarix.Data.V3.TouTiao.Account.AccountName];
                // A null name means the column has no value. The getter then returns the fixed
                // text looked up with 6446, the same fallback used by the province, city, plan and
                // group names.
                if (str != null)
                {
                    // Calling ToString on a string returns that same string, so this branch passes
                    // the stored name through unchanged.
                    return str.ToString();
                }
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }

        /// <summary>
        /// Returns one looked-up constant (26068) for every item. No column is read, so this value
        /// is identical on every row of the grid.
        /// </summary>
        public string device
        {
            get
            {
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(26068);
            }
        }

        /// <summary>
        /// Reads no row data. Every get calls the static provider again, so all items show whatever
        /// day text the provider returns at the moment a cell is read.
        /// </summary>
        public string day
        {
            get
            {
                // RegionReport_PlanStatic.DayTextProvider must be assigned before any item is
                // displayed, because calling Invoke on a null delegate throws
                // NullReferenceException.
                return RegionReport_PlanStatic.DayTextProvider.Invoke();
            }
        }

        public string provincename
        {
            get
            {
                // Follows the same cast-then-fallback rule as accountname: a non-string value
                // throws, and null becomes the 6446 text. The key here is the ProvinceName column
                // of PlanRegionReportStatis.
                string str =  (string)base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ProvinceName];
                if (str != null)
                {
                    return str.ToString();
                }
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        public string cityname
        {
            get
            {
                // City is a separate column from province, so a row can carry a province with a
                // null city. Each of the two falls back to the 6446 text on its own.
                string str =  (string)base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.CityName];
                if (str != null)
                {
                    return str.ToString();
                }
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        public string planname
        {
            get
            {
                // The column key is taken from PlanList rather than PlanRegionReportStatis, so the
                // name comes from plan-list data held in the same base row. When that value is
                // null, the 6446 fallback text is shown.
                string str =  (string)base[Prilarix.Data.V3.TouTiao.PlanList.PlanName];
                if (str != null)
                {
                    return str.ToString();
                }
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        public string groupname
        {
            get
            {
                // The key is taken from GroupList, so this name comes from group-list data in the
                // same base row. As with the other names, a non-string value throws at the cast
                // and null yields the fallback text.
                string str =  (string)base[Prilarix.Data.V3.TouTiao.GroupList.GroupName];
                if (str != null)
                {
                    return str.ToString();
                }
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        public string display
        {
            get
            {
                // Unboxes to long? and formats with DisplayHelper.Long. The unboxing cast needs
                // the boxed value to be exactly long or null, so a value stored as int or double
                // throws InvalidCastException rather than being converted.
                return Prilarix.Control.DisplayHelper.Long ((long?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Display]);
            }
        }
         public string click
        {
            get
            {
                // Follows the same long? path as display. The click-through rate is not derived
                // from click and display here; it is read from its own CTR column in ctr.
                return Prilarix.Control.DisplayHelper.Long ((long?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Click]);
            }
        }
        public string cost
        {
            get
            {
                // Cost is unboxed as double?, so the column must hold a boxed double or null. A
                // boxed decimal or long would throw InvalidCastException at this cast.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Cost]);
            }
        }
        public string ctr
        {
            get
            {
                // Uses DoublePercent instead of Double. Apart from convratio and
                // livecomponentclickrate, every other double column in this class goes through
                // plain Double.
                return Prilarix.Control.DisplayHelper.DoublePercent ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.CTR]);
            }
        }
        public string cpc
        {
            get
            {
                // Read as stored; cost is not divided by click here. A row with zero clicks
                // therefore shows whatever the CPC column holds, and this getter cannot fail on a
                // division.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                // Like cpc, the value is taken from its own column instead of being computed from
                // cost and display.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.CPM]);
            }
        }
        public string downloadFinish
        {
            get
            {
                // From here on, most metric getters share one shape. Each indexes the base row
                // with a PlanRegionReportStatis column key, unboxes the value to double? and
                // formats it with DisplayHelper.Double. A null value is passed on to DisplayHelper
                // as a null double?.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DownloadFinish]);
            }
        }
        public string active
        {
            get
            {
                // The double? cast fixes the type the row must store for this column. Only
                // display, click and the last few count columns near the end expect long instead.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Active]);
            }
        }
        public string form
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Form]);
            }
        }
         public string install
        {
            get
            {
                // Install, downloadStart, downloadFinish and clickInstall are independent columns.
                // No check here keeps a later download step no larger than an earlier one.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Install]);
            }
        }
        public string register
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Register]);
            }
        }
        public string conv
        {
            get
            {
                // Conversions are read directly. Any cost or ratio per conversion shown elsewhere
                // in this class comes from its own column, not from this value.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Conv]);
            }
        }
        public string deepConv
        {
            get
            {
                // Deep conversions are a separate column from conv. Nothing here requires deepConv
                // to be at most conv.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DeepConv]);
            }
        }
        public string updateTime
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.UpdateTime]);
            }
        }
        public string share
        {
            get
            {
                // Share, comment, like and follow each read exactly one column. None of them is
                // computed from another value in the row.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Share]);
            }
        }
        public string comment
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Comment]);
            }
        }
        public string like
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Like]);
            }
        }
        public string follow
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Follow]);
            }
        }
        public string downloadStart
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DownloadStart]);
            }
        }
        public string clickInstall
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ClickInstall]);
            }
        }
        public string attributionNextDayOpenCnt
        {
            get
            {
                // A next-day open count read from its own attribution column. The matching cost
                // and ratio further down are read separately rather than computed from this
                // figure.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionNextDayOpenCnt]);
            }
        }
        public string gameAddiction
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.GameAddiction]);
            }
        }
        public string payCount
        {
            get
            {
                // A plain count column, still unboxed as double?, so it must be stored as a boxed
                // double or null.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PayCount]);
            }
        }
        public string loanCompletion
        {
            get
            {
                // The loan-related counts loanCompletion, preLoanCredit and loanCredit each map to
                // one column. Their cost and ratio partners appear later in the class and are
                // likewise read, not computed.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LoanCompletion]);
            }
        }
        public string preLoanCredit
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PreLoanCredit]);
            }
        }
        public string loanCredit
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LoanCredit]);
            }
        }
        public string inAppUv
        {
            get
            {
                // The in-app figures inAppUv, inAppDetailUv, inAppCart, inAppPay and inAppOrder
                // are separate columns. This class does not relate them to each other.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.InAppUv]);
            }
        }
        public string inAppDetailUv
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.InAppDetailUv]);
            }
        }
        public string inAppCart
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.InAppCart]);
            }
        }
         public string inAppPay
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.InAppPay]);
            }
        }
         public string inAppOrder
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.InAppOrder]);
            }
        }
         public string phone
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Phone]);
            }
        }
        public string mapSearch
        {
            get
            {
                // Every interaction counter in this run, such as mapSearch, button, view and
                // download, reads exactly one column with the same double? cast.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.MapSearch]);
            }
        }
        public string button
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Button]);
            }
        }
        public string view
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.View]);
            }
        }
        public string download
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Download]);
            }
        }
        public string qq
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Qq]);
            }
        }
        public string lottery
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Lottery]);
            }
        }
        public string vote
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Vote]);
            }
        }
        public string message
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Message]);
            }
        }
        public string redirect
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Redirect]);
            }
        }
        public string consult
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Consult]);
            }
        }
        public string wechat
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Wechat]);
            }
        }
         public string phoneConfirm
        {
            get
            {
                // Phone confirmation and phone connection are distinct columns. phoneEffective,
                // further down, is also read on its own and not derived from these two.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PhoneConfirm]);
            }
        }
        public string phoneConnect
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PhoneConnect]);
            }
        }
        public string consultEffective
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ConsultEffective]);
            }
        }
        public string coupon
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Coupon]);
            }
        }
        public string couponSinglePage
        {
            get
            {
                // Coupon counts for the single page are kept apart from coupon. Neither value is
                // added to the other here.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.CouponSinglePage]);
            }
        }
         public string totalPlay
        {
            get
            {
                // The total play count is the base figure for play metrics, yet no getter below
                // divides by it, so a zero here cannot cause a division error in this class.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.TotalPlay]);
            }
        }
        public string validPlay
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ValidPlay]);
            }
        }
        public string play25FeedBreak
        {
            get
            {
                // The four playNNFeedBreak getters read four separate columns. Nothing here
                // derives one from another or from totalPlay.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Play25FeedBreak]);
            }
        }
        public string play50FeedBreak
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Play50FeedBreak]);
            }
        }
        public string play75FeedBreak
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Play75FeedBreak]);
            }
        }
        public string play100FeedBreak
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Play100FeedBreak]);
            }
        }
        public string averagePlayTimePerPlay
        {
            get
            {
                // Read as stored rather than computed as playDurationSum divided by totalPlay, so
                // a row with zero plays shows whatever the stored column holds.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AveragePlayTimePerPlay]);
            }
        }
        public string wifiPlay
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.WifiPlay]);
            }
        }
        public string playDurationSum
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PlayDurationSum]);
            }
        }
         public string advancedCreativePhoneClick
        {
            get
            {
                // The advanced-creative click counters for phone, counsel, form and coupon
                // addition are independent columns. Each is read with the same double? cast.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AdvancedCreativePhoneClick]);
            }
        }
        public string advancedCreativeCounselClick
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AdvancedCreativeCounselClick]);
            }
        }
        public string advancedCreativeFormClick
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AdvancedCreativeFormClick]);
            }
        }
        public string advancedCreativeCouponAddition
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AdvancedCreativeCouponAddition]);
            }
        }
        public string homeVisited
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.HomeVisited]);
            }
        }
        public string iesChallengeClick
        {
            get
            {
                // These click counters follow the same one-column pattern, so adding a new one
                // only needs a new column key and the matching cast type.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.IesChallengeClick]);
            }
        }
        public string iesMusicClick
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.IesMusicClick]);
            }
        }
        public string locationClick
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LocationClick]);
            }
        }
        public string shopping
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.Shopping]);
            }
        }
        public string convcost
        {
            get
            {
                // Taken from the ConvCost column, not from cost divided by conv, so zero
                // conversions cause no division in this getter.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ConvCost]);
            }
        }
        public string convratio
        {
            get
            {
                // One of the three DoublePercent columns. Conv and click are not consulted; only
                // the stored ratio is formatted.
                return Prilarix.Control.DisplayHelper.DoublePercent ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ConvRatio]);
            }
        }
         public string activeCost
        {
            get
            {
                // Per-action costs from here down, such as active, register, shopping and deep
                // conversion, are read from their own columns. None is recomputed from cost and
                // the matching count.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ActiveCost]);
            }
        }
         public string registercost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.RegisterCost]);
            }
        }
        public string registerratio
        {
            get
            {
                // This ratio, like the other ratio columns below, is formatted with plain Double.
                // It is shown without the percent formatting used by ctr and convratio.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.RegisterRatio]);
            }
        }
         public string shoppingCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ShoppingCost]);
            }
        }
        public string shoppingratio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ShoppingRatio]);
            }
        }
        public string deepConvRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DeepConvRatio]);
            }
        }
        public string deepConvCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DeepConvCost]);
            }
        }
        public string downloadStartRatio
        {
            get
            {
                // The download ratios and costs each map to their own column. Changing the
                // formatting of one does not affect the others.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DownloadStartRatio]);
            }
        }
        public string downloadStartCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DownloadStartCost]);
            }
        }
        public string downloadRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DownloadRatio]);
            }
        }
        public string downloadCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.DownloadCost]);
            }
        }
        public string installCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.InstallCost]);
            }
        }
        public string installRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.InstallRatio]);
            }
        }
        public string activeRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ActiveRatio]);
            }
        }
        public string attributionConvert
        {
            get
            {
                // The attribution figures read attributed counts and costs that are stored apart
                // from the plain conv and deepConv columns.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionConvert]);
            }
        }
        public string attributionDeepConvert
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionDeepConvert]);
            }
        }
        public string attributionConvertCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionConvertCost]);
            }
        }
        public string attributionDeepConvertCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionDeepConvertCost]);
            }
        }
        public string attributionNextDayOpenCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionNextDayOpenCost]);
            }
        }
        public string attributionNextDayOpenRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionNextDayOpenRatio]);
            }
        }
        public string attributionWechatLogin30dCount
        {
            get
            {
                // A 30-day attributed WeChat login count, read from its own column.
                // wechatLoginCount on the next getter is a separate value.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionWechatLogin30dCount]);
            }
        }
        public string wechatLoginCount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.WechatLoginCount]);
            }
        }
        public string lubanLivePayOrderStatCost
        {
            get
            {
                // The lubanLive getters read live-room order, click, gift, share, comment, follow
                // and enter figures. Each maps one-to-one to a column and uses the double? cast.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLivePayOrderStatCost]);
            }
        }
        public string lubanLivePayOrderCount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLivePayOrderCount]);
            }
        }
        public string lubanLiveClickProductCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLiveClickProductCnt]);
            }
        }
        public string lubanLiveSlidecartClickCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }
        public string lubanLiveGiftAmount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLiveGiftAmount]);
            }
        }
        public string lubanLiveGiftCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLiveGiftCnt]);
            }
        }
         public string lubanLiveShareCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLiveShareCnt]);
            }
        }
        public string lubanLiveCommentCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLiveCommentCnt]);
            }
        }
         public string liveFansClubJoinCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LiveFansClubJoinCnt]);
            }
        }
        public string lubanLiveFollowCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLiveFollowCnt]);
            }
        }
        public string liveWatchOneMinuteCount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LiveWatchOneMinuteCount]);
            }
        }
        public string lubanLiveEnterCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanLiveEnterCnt]);
            }
        }
         public string lubanOrderRoi
        {
            get
            {
                // The return on spend is read as stored, not computed from lubanOrderStatAmount
                // and cost.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanOrderRoi]);
            }
        }
        public string lubanOrderStatAmount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanOrderStatAmount]);
            }
        }
        public string lubanOrderCnt
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LubanOrderCnt]);
            }
        }
        public string poiAddressClick
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PoiAddressClick]);
            }
        }
        public string poiCollect
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PoiCollect]);
            }
        }
        public string redirectToShop
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.RedirectToShop]);
            }
        }
        public string attributionGamePay7dCount
        {
            get
            {
                // The 7-day attributed game payment count and its cost are separate columns. The
                // cost is not derived from the count here.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionGamePay7dCount]);
            }
        }
        public string attributionGamePay7dCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionGamePay7dCost]);
            }
        }
        public string attributionActivePay7dPerCount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionActivePay7dPerCount]);
            }
        }
         public string gameAddictionCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.GameAddictionCost]);
            }
        }
        public string gameAddictionRation
        {
            get
            {
                // The member name is used exactly as it stands. It pairs with the
                // GameAddictionRation column key and reads that column the same way as its
                // neighbours.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.GameAddictionRation]);
            }
        }
         public string activePayCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ActivePayCost]);
            }
        }
         public string activePayRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ActivePayRatio]);
            }
        }
        public string loanCompletionCost
        {
            get
            {
                // The loan cost and ratio getters read stored figures. Each partner count column
                // is not consulted.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LoanCompletionCost]);
            }
        }
        public string loanCompletionRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LoanCompletionRatio]);
            }
        }
        public string preLoanCreditCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PreLoanCreditCost]);
            }
        }
         public string loanCreditCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LoanCreditCost]);
            }
        }
        public string loanCreditRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LoanCreditRatio]);
            }
        }
         public string gamePayCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.GamePayCost]);
            }
        }
        public string gamePayCount
        {
            get
            {
                // Game payment count and cost each come from their own column, unboxed as double?
                // like the rest of this block.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.GamePayCount]);
            }
        }
         public string wechatLoginCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.WechatLoginCost]);
            }
        }
        public string attributionWechatLogin30dCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionWechatLogin30dCost]);
            }
        }
         public string wechatFirstPayCount
        {
            get
            {
                // First-payment figures come in plain and 30-day attributed variants. Each variant
                // of count, cost and ratio is its own column.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.WechatFirstPayCount]);
            }
        }
        public string attributionWechatFirstPay30dCount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionWechatFirstPay30dCount]);
            }
        }
        public string wechatFirstPayCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.WechatFirstPayCost]);
            }
        }
        public string attributionWechatFirstPay30dCost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionWechatFirstPay30dCost]);
            }
        }
        public string wechatFirstPayRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.WechatFirstPayRatio]);
            }
        }
        public string attributionWechatFirstPay30dRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionWechatFirstPay30dRatio]);
            }
        }
        public string wechatPayAmount
        {
            get
            {
                // The WeChat payment amount is read directly. The 30-day attributed amount and ROI
                // below are separate columns, and neither is derived from this one.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.WechatPayAmount]);
            }
        }
        public string attributionWechatPay30dAmount
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionWechatPay30dAmount]);
            }
        }
        public string attributionWechatPay30dRoi
        {
            get
            {
                // Like lubanOrderRoi, this return figure is read from its own column rather than
                // derived from attributionWechatPay30dAmount and cost.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AttributionWechatPay30dRoi]);
            }
        }
        public string phoneEffective
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PhoneEffective]);
            }
        }
        public string validPlayCost
        {
            get
            {
                // Read directly; validPlay and cost are not combined here, so zero valid plays
                // cause no division.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ValidPlayCost]);
            }
        }
        public string validPlayRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ValidPlayRatio]);
            }
        }
        public string wifiPlayRatio
        {
            get
            {
                // The Wi-Fi play ratio is stored apart from wifiPlay and totalPlay. It is
                // formatted with Double like the other ratios except ctr, convratio and
                // livecomponentclickrate.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.WifiPlayRatio]);
            }
        }
         public string playOverRatio
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.PlayOverRatio]);
            }
        }
         public string advancedCreativeFormSubmit
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.AdvancedCreativeFormSubmit]);
            }
        }
         public string cardShow
        {
            get
            {
                // The card-show and message-action counters are single-column reads with the
                // double? cast.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.CardShow]);
            }
        }
        public string messageAction
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.MessageAction]);
            }
        }
        public string clickLandingPage
        {
            get
            {
                // The click counters for landing page, shop window, website, download and call
                // each read one column. None of them is added into click.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ClickLandingPage]);
            }
        }
        public string clickShopwindow
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ClickShopwindow]);
            }
        }
        public string clickWebsite
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ClickWebsite]);
            }
        }
        public string clickDownload
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ClickDownload]);
            }
        }
        public string clickCallDy
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ClickCallDy]);
            }
        }
         public string livecomponentclickcount
        {
            get
            {
                // The live-component trio needs three different read paths. The count goes through
                // long? and Long, the cost through double? and Double, and the rate through
                // double? and DoublePercent, so each column's stored type must match its own
                // getter.
                return Prilarix.Control.DisplayHelper.Long ((long?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LiveComponentClickCount]);
            }
        }
        public string livecomponentclickcost
        {
            get
            {
                // The cost for live-component clicks is read as stored, not computed from cost and
                // livecomponentclickcount.
                return Prilarix.Control.DisplayHelper.Double ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LiveComponentClickCost]);
            }
        }
        public string livecomponentclickrate
        {
            get
            {
                // The third DoublePercent column, alongside ctr and convratio.
                return Prilarix.Control.DisplayHelper.DoublePercent ((double?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.LiveComponentClickRate]);
            }
        }
        public string approvalcount
        {
            get
            {
                // This and the following order and certification counts go back to long? with
                // DisplayHelper.Long. Their columns must therefore hold boxed long values or null,
                // and a boxed double would throw InvalidCastException at this cast.
                return Prilarix.Control.DisplayHelper.Long ((long?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.ApprovalCount]);
            }
        }
        public string firstrentalordercount
        {
            get
            {
                // The first rental order count uses the same long? path as approvalcount.
                return Prilarix.Control.DisplayHelper.Long ((long?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.FirstRentalOrderCount]);
            }
        }
        public string firstordercount
        {
            get
            {
                // The first order count also uses the long? path.
                return Prilarix.Control.DisplayHelper.Long ((long?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.FirstOrderCount]);
            }
        }
        public string commutefirstpaycount
        {
            get
            {
                // The commute first-payment count also uses the long? path.
                return Prilarix.Control.DisplayHelper.Long ((long?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.CommuteFirstPayCount]);
            }
        }
        public string submitcertificationcount
        {
            get
            {
                // As with the other long columns, a null value reaches DisplayHelper.Long as a
                // null long?, and DisplayHelper decides how it is shown.
                return Prilarix.Control.DisplayHelper.Long ((long?) base[Prilarix.Data.V3.TouTiao.PlanRegionReportStatis.SubmitCertificationCount]);
            }
        }
    }
}

/*
 * Presents one report row for a group as read-only string properties that a grid can bind to.
 * Identity comes from the base item: platid and accountid are read from DBIndex, groupid from the
 * first entry of Key, and GetKey joins platform, account and that first key entry into the row
 * key. Each metric property reads one stored column value through the item's indexer, casts it to
 * a nullable number and passes it to a DisplayHelper formatter, returning the formatted string.
 * Nothing is cached, so each read reflects whatever the item holds at that moment. The class keeps
 * no state of its own, and day comes from a shared provider rather than from the item.
 */
using System;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3.Toutiao;
using Prilarix.TouTiao;
using System.Windows.Controls;
using Prilarix.ExControl;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// [BaseReport_GroupStatic] 静态数据项
    /// </summary>
    public class BaseReportGroupStaticItem : ExGridDataItem
    {
        /// <summary>
        /// 重写唯一Key
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // Builds the key from five pieces in order: platid, the string returned by
            // dHAPkMCuhwp(7750), accountid, that same string again, then Key[0] cast to string.
            // With platid 1, accountid 42 and Key[0] "7", the pieces are "1", the returned string,
            // "42", the returned string, "7". Platform and account are both part of the key, so
            // two rows with the same Key[0] under different accounts still get different keys. A
            // null Key[0] adds nothing to the concatenation rather than throwing.
            return this.platid + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(7750) + this.accountid + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(7750) + (string)this.Key[0];
        }

        #region 静态数据

        //----------------------------------------------------------------
        //基础数据

        /// <summary>
        /// 帐户平台
        /// </summary>
        public int platid
        {
            // Read from DBIndex on every call rather than copied, so GetKey and this property
            // agree with the current DBIndex; accountid works the same way with DBIndex.ID.
            get { return this.DBIndex.Plat; }
        }
        /// <summary>
        /// 帐户ID
        /// </summary>
        public long accountid
        {
            // GetKey converts this to its decimal text, which becomes the middle piece of the row
            // key.
            get { return this.DBIndex.ID; }
        }

        /// <summary>
        /// 分组ID
        /// </summary>
        public long groupid
        {
            get 
            {
                // Unboxes the first key entry, so that entry must be a boxed long. A boxed int or
                // any other type throws InvalidCastException, and a null entry throws
                // NullReferenceException.
                return (long)this.Key[0];
            }
        }

        /// <summary>
        /// 日期
        /// </summary>
        public string day
        {
            // Calls the shared DayProvider delegate on every read instead of storing a date on the
            // item. Every row therefore reports whatever the provider returns at that moment, and
            // replacing the provider changes all rows at once. If DayProvider is unassigned,
            // Invoke on a null delegate throws NullReferenceException.
            get { return BaseReport_GroupStatic.DayProvider.Invoke(); }
        }

        //基础数据
        //----------------------------------------------------------------

        public string groupname
        {
            get
            {
                // Casting the stored value to string gives null when the column holds null; any
                // non-string value makes the cast throw InvalidCastException.
                var n = (string)this[Prilarix.Data.V3.TouTiao.GroupList.GroupName];
                if (n != null)
                    return n.ToString();
                // When no group name is stored, the row shows the string returned for index 6446
                // instead of an empty value. accountname uses the same fallback, so both name
                // columns show the same text when data is missing.
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }
        
        /// <summary>
        /// Follows the same steps as groupname, but reads the account name column: a stored string
        /// is returned unchanged, and null falls back to the string for index 6446.
        /// </summary>
        public string accountname
        {
            get
            {
                var n = (string)this[Prilarix.Data.V3.TouTiao.Account.AccountName];
                if (n != null)
                    return n.ToString();
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(6446);
            }
        }

        #region BaseReportGroupStaticItem_EX

        public string device
        {
            // Returns a fixed string for index 26068 and reads nothing from the item, so this
            // column shows the same text on every row whatever data is loaded.
            get { return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(26068); }
        }

        public string display
        {
            // display and click are unboxed as long? and formatted by DisplayHelper.Long. The
            // stored value must be a boxed long or null, because unboxing any other numeric type,
            // for example a boxed int, throws InvalidCastException. A null stored value reaches
            // the helper as null.
            get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Display]); }
        }

        public string click
        {
            // Uses the same long path as display. If the stored type of this column changes, this
            // cast must change with it, or every read throws.
            get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Click]); }
        }

        public string cost
        {
            // Cost and most later metrics are unboxed as double? and formatted by
            // DisplayHelper.Double. The stored value must be a boxed double or null; a boxed
            // decimal or int throws InvalidCastException at this cast.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Cost]); }
        }

        public string ctr
        {
            // CTR goes through DoublePercent rather than Double. In this class only ctr, convratio
            // and livecomponentclickrate use that helper; other ratio columns such as
            // registerratio or activeRatio go through the plain Double formatter. Moving a column
            // between the two helpers changes only that column's text.
            get { return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.CTR]); }
        }

        public string cpc
        {
            // Every getter runs on each read and caches nothing, so a grid refreshing many rows
            // repeats the indexer lookup and formatting for every bound column.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.CPC]); }
        }

        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.CPM]); }
        }

        public string downloadFinish
        {
            // Count-like columns from here on, such as downloadFinish and active, are read as
            // double? rather than long?, so their stored values must be doubles. Only display,
            // click and the AccountReportStatis counts near the end expect longs.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadFinish]); }
        }

        public string active
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Active]); }
        }

        public string form
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Form]); }
        }

        public string install
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Install]); }
        }

        public string register
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Register]); }
        }

        public string conv
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Conv]); }
        }

        public string deepConv
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DeepConv]); }
        }

        public string updateTime
        {
            // updateTime takes the same double? path as the metrics around it, so its stored value
            // must be a boxed double or null.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.UpdateTime]); }
        }

        public string share
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Share]); }
        }

        public string comment
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Comment]); }
        }

        public string like
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Like]); }
        }

        public string follow
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Follow]); }
        }

        public string downloadStart
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadStart]); }
        }

        public string clickInstall
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickInstall]); }
        }

        public string attributionNextDayOpenCnt
        {
            // The columns from here to clickCallDy all follow one shape: a GroupReportStatis key,
            // a double? cast and DisplayHelper.Double. A new column of this kind needs a key in
            // GroupReportStatis and a property here of the same form.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionNextDayOpenCnt]); }
        }

        public string gameAddiction
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.GameAddiction]); }
        }

        public string payCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PayCount]); }
        }

        public string loanCompletion
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCompletion]); }
        }

        public string preLoanCredit
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PreLoanCredit]); }
        }

        public string loanCredit
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCredit]); }
        }

        public string inAppUv
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppUv]); }
        }

        public string inAppDetailUv
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppDetailUv]); }
        }

        public string inAppCart
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppCart]); }
        }

        public string inAppPay
        {
            // In-app counts are read as double?, so a stored value with a fractional part reaches
            // the formatter unchanged. The cast itself does no truncation.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppPay]); }
        }

        public string inAppOrder
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppOrder]); }
        }

        public string phone
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Phone]); }
        }

        public string mapSearch
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.MapSearch]); }
        }

        public string button
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Button]); }
        }

        public string view
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.View]); }
        }

        public string download
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Download]); }
        }

        public string qq
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Qq]); }
        }

        public string lottery
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Lottery]); }
        }

        public string vote
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Vote]); }
        }

        public string message
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Message]); }
        }

        public string redirect
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Redirect]); }
        }

        public string consult
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Consult]); }
        }

        public string wechat
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Wechat]); }
        }

        public string phoneConfirm
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PhoneConfirm]); }
        }

        public string phoneConnect
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PhoneConnect]); }
        }

        public string consultEffective
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ConsultEffective]); }
        }

        public string coupon
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Coupon]); }
        }

        public string couponSinglePage
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.CouponSinglePage]); }
        }

        public string totalPlay
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.TotalPlay]); }
        }

        public string validPlay
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ValidPlay]); }
        }

        public string play25FeedBreak
        {
            // Feed-break counts at 25, 50, 75 and 100 percent each read their own key. They are
            // not checked against totalPlay or validPlay here, so the row shows each stored value
            // as is.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Play25FeedBreak]); }
        }

        public string play50FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Play50FeedBreak]); }
        }

        public string play75FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Play75FeedBreak]); }
        }

        public string play100FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Play100FeedBreak]); }
        }

        public string averagePlayTimePerPlay
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AveragePlayTimePerPlay]); }
        }

        public string wifiPlay
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.WifiPlay]); }
        }

        public string playDurationSum
        {
            // Summed play duration is passed through as stored. No unit conversion happens here,
            // so the unit shown is whatever the data layer stored.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PlayDurationSum]); }
        }

        public string advancedCreativePhoneClick
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativePhoneClick]); }
        }

        public string advancedCreativeCounselClick
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativeCounselClick]); }
        }

        public string advancedCreativeFormClick
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativeFormClick]); }
        }

        public string advancedCreativeCouponAddition
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativeCouponAddition]); }
        }

        public string homeVisited
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.HomeVisited]); }
        }

        public string iesChallengeClick
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.IesChallengeClick]); }
        }

        public string iesMusicClick
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.IesMusicClick]); }
        }

        public string locationClick
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LocationClick]); }
        }

        public string shopping
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.Shopping]); }
        }

        public string convcost
        {
            // Cost per conversion is a stored value and is not computed from cost and conv here.
            // The row therefore shows exactly what was stored, even if it differs from cost
            // divided by conv.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ConvCost]); }
        }

        public string convratio
        {
            // Conversion ratio uses DoublePercent, like ctr, and passes the stored value in
            // unchanged, so any scaling to a percentage is left to that helper.
            get { return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ConvRatio]); }
        }

        public string activeCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ActiveCost]); }
        }

        public string registercost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.RegisterCost]); }
        }

        public string registerratio
        {
            // Unlike convratio, registerratio uses the plain Double formatter, so the stored ratio
            // is shown in the same form as a cost value.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.RegisterRatio]); }
        }

        public string shoppingCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ShoppingCost]); }
        }

        public string shoppingratio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ShoppingRatio]); }
        }

        public string deepConvRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DeepConvRatio]); }
        }

        public string deepConvCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DeepConvCost]); }
        }

        public string downloadStartRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadStartRatio]); }
        }

        public string downloadStartCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadStartCost]); }
        }

        public string downloadRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadRatio]); }
        }

        public string downloadCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadCost]); }
        }

        public string installCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.InstallCost]); }
        }

        public string installRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.InstallRatio]); }
        }

        public string activeRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ActiveRatio]); }
        }

        public string attributionConvert
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionConvert]); }
        }

        public string attributionDeepConvert
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionDeepConvert]); }
        }

        public string attributionConvertCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionConvertCost]); }
        }

        public string attributionDeepConvertCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionDeepConvertCost]); }
        }

        public string attributionNextDayOpenCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionNextDayOpenCost]); }
        }

        public string attributionNextDayOpenRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionNextDayOpenRatio]); }
        }

        public string attributionWechatLogin30dCount
        {
            // The 30-day attribution login count and wechatLoginCount below read separate keys, so
            // the same row can show different numbers in the two columns.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatLogin30dCount]); }
        }

        public string wechatLoginCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatLoginCount]); }
        }

        public string lubanLivePayOrderStatCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLivePayOrderStatCost]); }
        }

        public string lubanLivePayOrderCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLivePayOrderCount]); }
        }

        public string lubanLiveClickProductCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveClickProductCnt]); }
        }

        public string lubanLiveSlidecartClickCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveSlidecartClickCnt]); }
        }

        public string lubanLiveGiftAmount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveGiftAmount]); }
        }

        public string lubanLiveGiftCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveGiftCnt]); }
        }

        public string lubanLiveShareCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveShareCnt]); }
        }

        public string lubanLiveCommentCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveCommentCnt]); }
        }

        public string liveFansClubJoinCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LiveFansClubJoinCnt]); }
        }

        public string lubanLiveFollowCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveFollowCnt]); }
        }

        public string liveWatchOneMinuteCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LiveWatchOneMinuteCount]); }
        }

        public string lubanLiveEnterCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveEnterCnt]); }
        }

        public string lubanOrderRoi
        {
            // ROI is read as stored and formatted like a cost. It is not derived from
            // lubanOrderStatAmount and cost in this class.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanOrderRoi]); }
        }

        public string lubanOrderStatAmount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanOrderStatAmount]); }
        }

        public string lubanOrderCnt
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanOrderCnt]); }
        }

        public string poiAddressClick
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PoiAddressClick]); }
        }

        public string poiCollect
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PoiCollect]); }
        }

        public string redirectToShop
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.RedirectToShop]); }
        }

        public string attributionGamePay7dCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionGamePay7dCount]); }
        }

        public string attributionGamePay7dCost
        {
            // No cost in this class is computed from counts. attributionGamePay7dCost is read
            // directly, like every other cost column.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionGamePay7dCost]); }
        }

        public string attributionActivePay7dPerCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionActivePay7dPerCount]); }
        }

        public string gameAddictionCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.GameAddictionCost]); }
        }

        public string gameAddictionRation
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.GameAddictionRation]); }
        }

        public string activePayCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ActivePayCost]); }
        }

        public string activePayRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ActivePayRatio]); }
        }

        public string loanCompletionCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCompletionCost]); }
        }

        public string loanCompletionRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCompletionRatio]); }
        }

        public string preLoanCreditCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PreLoanCreditCost]); }
        }

        public string loanCreditCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCreditCost]); }
        }

        public string loanCreditRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCreditRatio]); }
        }

        public string gamePayCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.GamePayCost]); }
        }

        public string gamePayCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.GamePayCount]); }
        }

        public string wechatLoginCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatLoginCost]); }
        }

        public string attributionWechatLogin30dCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatLogin30dCost]); }
        }

        public string wechatFirstPayCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatFirstPayCount]); }
        }

        public string attributionWechatFirstPay30dCount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatFirstPay30dCount]); }
        }

        public string wechatFirstPayCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatFirstPayCost]); }
        }

        public string attributionWechatFirstPay30dCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatFirstPay30dCost]); }
        }

        public string wechatFirstPayRatio
        {
            // Ratios in this block use Double, not DoublePercent, so a stored 0.25 reaches the
            // formatter exactly as a cost of 0.25 would.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatFirstPayRatio]); }
        }

        public string attributionWechatFirstPay30dRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatFirstPay30dRatio]); }
        }

        public string wechatPayAmount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatPayAmount]); }
        }

        public string attributionWechatPay30dAmount
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatPay30dAmount]); }
        }

        public string attributionWechatPay30dRoi
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatPay30dRoi]); }
        }

        public string phoneEffective
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PhoneEffective]); }
        }

        public string validPlayCost
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ValidPlayCost]); }
        }

        public string validPlayRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ValidPlayRatio]); }
        }

        public string wifiPlayRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.WifiPlayRatio]); }
        }

        public string playOverRatio
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.PlayOverRatio]); }
        }

        public string advancedCreativeFormSubmit
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativeFormSubmit]); }
        }

        public string cardShow
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.CardShow]); }
        }

        public string messageAction
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.MessageAction]); }
        }

        public string clickLandingPage
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickLandingPage]); }
        }

        public string clickShopwindow
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickShopwindow]); }
        }

        public string clickWebsite
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickWebsite]); }
        }

        public string clickDownload
        {
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickDownload]); }
        }

        public string clickCallDy
        {
            // Last of the GroupReportStatis columns; every property after it reads a key from
            // AccountReportStatis instead.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickCallDy]); }
        }

        // 直播间绑定组件总点击次数
        public string livecomponentclickcount
        {
            // Reads an AccountReportStatis key through this group item's indexer, so the value
            // must have been stored under that account-level key on this item. It is unboxed as
            // long? and formatted with DisplayHelper.Long.
            get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCount]); }
        }

        // 直播间绑定组件点击平均成本
        public string livecomponentclickcost
        {
            // Uses the same AccountReportStatis source as the click count above, but cost is
            // unboxed as double? and formatted with DisplayHelper.Double.
            get { return DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCost]); }
        }

        // 直播间绑定组件点击率
        public string livecomponentclickrate
        {
            // The rate uses DoublePercent like ctr and convratio, so it is shown in the same form
            // as those two columns.
            get { return DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickRate]); }
        }

        #region 所有账户报表的统计数据（Grid0上面的统计数据）

        //30天-表单收件量
        public string approvalcount
        {
            // The 30-day counts in this region use AccountReportStatis keys and the Long
            // formatter. Their stored values must be boxed longs or null, or the unboxing throws
            // InvalidCastException.
            get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.ApprovalCount]); }
        }

        //30天-租房首次应用内表单提交
        public string firstrentalordercount
        {
            get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.FirstRentalOrderCount]); }
        }

        //30天-应用内提交订单总数
        public string firstordercount
        {
            get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.FirstOrderCount]); }
        }

        public string commutefirstpaycount
        {
            // Same shape as its neighbors: an AccountReportStatis key, a long? cast and
            // DisplayHelper.Long.
            get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.CommuteFirstPayCount]); }
        }

        //30天-提交认证表单数
        public string submitcertificationcount
        {
            // Last property of the class. As with every metric here, a null stored value reaches
            // the formatter as null instead of throwing.
            get { return DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.SubmitCertificationCount]); }
        }

        #endregion

        #endregion //BaseReportGroupStaticItem_EX

        #endregion //静态数据

    }

}

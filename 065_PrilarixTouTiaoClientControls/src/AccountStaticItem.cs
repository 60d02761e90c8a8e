/*
 * Presents one row of per-account, per-region report data as display strings for a grid. GetKey
 * builds a composite identity from the platform and account numbers held in DBIndex plus the first
 * element of the base Key. Every other property is get-only and recomputed on each read: it pulls
 * one column from the row through the inherited indexer and passes it to a DisplayHelper formatter
 * that matches its numeric type. The item keeps no fields of its own, so DBIndex, Key and the
 * row's column values must already be filled by the base class before GetKey or any property is
 * read.
 */
using System;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using static Prilarix.TouTiao.Client.RegionReport_AccountStatic;
using System.Reflection.Emit;
using static Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Every public member is a computed getter over inherited data, so two reads of the same
    /// property can differ if the underlying row changes in between. Adding a column means adding
    /// one more getter whose cast matches the stored value type and whose formatter fits that cast.
    /// </summary>
    public class AccountStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Joins three parts with the string returned by dHAPkMCuhwp(0x1E46) between each pair.
        /// With platid 3, accountid 42 and Key[0] "a", and s standing for that looked-up string,
        /// the result is "3" + s + "42" + s + "a". Key must hold at least one element or the index
        /// throws. When Key holds plain objects, the explicit cast needs that element to be a
        /// string or null. A null element adds nothing to the concatenation.
        /// </summary>
        public override string GetKey()
        {
            return this.platid + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(0x1E46) + this.accountid + t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(0x1E46) + ((string)base.Key[0]);
        }

        /// <summary>
        /// Read straight from DBIndex on every call, so GetKey and any caller always see the
        /// current platform number rather than a snapshot. The int is converted to text only when
        /// GetKey concatenates it.
        /// </summary>
        public int platid
        {
            get { return DBIndex.Plat; }
        }
        /// <summary>
        /// Same pass-through as platid, but from DBIndex.ID as a long. It forms the middle part of
        /// the GetKey composite.
        /// </summary>
        public long accountid
        {
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// Unlike the metric columns, the name comes from the Account column set of the TouTiao
        /// data namespace, so one row carries both account-level and region-report columns. When
        /// the indexer yields null, the text from dHAPkMCuhwp(0x192E) is returned. Otherwise
        /// ToString is used, which accepts a value of any type.
        /// </summary>
        public string accountname
        {
            get
            {
                object o = this[Prilarix.Data.V3.TouTiao.Account.AccountName];
                return o != null ? o.ToString() : t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(0x192E);
            }
        }

        /// <summary>
        /// Ignores the row entirely and returns the text from dHAPkMCuhwp(0x65D4). Every item
        /// therefore shows the same device value.
        /// </summary>
        public string device
        {
            get
            {
                return t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(0x65D4);
            }
        }
        /// <summary>
        /// The day text is not stored on the row. It is produced by GetDayText.Invoke on each read,
        /// so the value shown depends on whatever that call returns at the moment the grid asks for
        /// it.
        /// </summary>
        public string day
        {
            get
            {
                return GetDayText.Invoke();
            }
        }


        /// <summary>
        /// Uses the same null fallback as accountname, the text from dHAPkMCuhwp(0x192E). A
        /// province column missing from the row and one present but null read the same way here, as
        /// long as the indexer returns null for both.
        /// </summary>
        public string provincename
        {
            get
            {
                object o = this[AccountRegionReportStatis.ProvinceName];
                return o != null ? o.ToString() : t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(0x192E);
            }
        }

        /// <summary>
        /// Mirrors provincename for the city column, with the same 0x192E fallback when the indexer
        /// gives null.
        /// </summary>
        public string cityname
        {
            get
            {
                object o = this[AccountRegionReportStatis.CityName];
                return o != null ? o.ToString() : t6e5ywWKXeEM19hsxc.X5eoojyO50OBJMJRy4.dHAPkMCuhwp(0x192E);
            }
        }

        /// <summary>
        /// Count-style columns go through DisplayHelper.Long with a long? cast. The cast has to
        /// match how the value is stored. When the indexer hands back a boxed object, an unboxing
        /// cast to long? accepts only a boxed long or null, and throws InvalidCastException for any
        /// other boxed numeric type.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?)this[AccountRegionReportStatis.Display]); }
        }
        public string click
        {
            get { return DisplayHelper.Long((long?)this[AccountRegionReportStatis.Click]); }
        }

        /// <summary>
        /// Money and average values use a double? cast and DisplayHelper.Double. A null column
        /// reaches the formatter as a null double?, and what is shown for it is decided inside
        /// DisplayHelper.
        /// </summary>
        public string cost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Cost]); }
        }
        /// <summary>
        /// Of the rate columns, only ctr, convratio and livecomponentclickrate are sent to
        /// DisplayHelper.DoublePercent. The other ratio getters further down use
        /// DisplayHelper.Double and are formatted like plain numbers.
        /// </summary>
        public string ctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[AccountRegionReportStatis.CTR]); }
        }
        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.CPC]); }
        }
        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.CPM]); }
        }

        /// <summary>
        /// From here the conversion and interaction counts are read as double? rather than long?.
        /// Changing the storage type of any of these columns requires changing its cast, or the
        /// unboxing cast fails at read time.
        /// </summary>
        public string downloadFinish
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DownloadFinish]); }
        }
        public string active
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Active]); }
        }
        public string form
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Form]); }
        }
        public string install
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Install]); }
        }
        public string register
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Register]); }
        }
        public string conv
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Conv]); }
        }
        public string deepConv
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DeepConv]); }
        }
        public string updateTime
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.UpdateTime]); }
        }
        public string share
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Share]); }
        }
        public string comment
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Comment]); }
        }
        public string like
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Like]); }
        }
        public string follow
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Follow]); }
        }
        public string downloadStart
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DownloadStart]); }
        }
        public string clickInstall
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ClickInstall]); }
        }
        public string attributionNextDayOpenCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionNextDayOpenCnt]); }
        }
        public string gameAddiction
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.GameAddiction]); }
        }
        public string payCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PayCount]); }
        }


        /// <summary>
        /// The loan and in-app getters follow the same single-column read-and-format pattern. Each
        /// one is independent, so reordering or removing one does not affect the others.
        /// </summary>
        public string loanCompletion
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LoanCompletion]); }
        }
        public string preLoanCredit
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PreLoanCredit]); }
        }
        public string loanCredit
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LoanCredit]); }
        }
        public string inAppUv
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.InAppUv]); }
        }
        public string inAppDetailUv
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.InAppDetailUv]); }
        }




        public string inAppCart
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.InAppCart]); }
        }

        public string inAppPay
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.InAppPay]); }
        }
        public string inAppOrder
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.InAppOrder]); }
        }
        public string phone
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Phone]); }
        }
        public string mapSearch
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.MapSearch]); }
        }

        /// <summary>
        /// Each of these action-count columns is formatted as a double. A column absent from the
        /// row behaves however the indexer reports it; if that is null, it flows through as a null
        /// double?.
        /// </summary>
        public string button
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Button]); }
        }
        public string view
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.View]); }
        }
        public string download
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Download]); }
        }
        public string qq
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Qq]); }
        }

        public string lottery
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Lottery]); }
        }

        public string vote
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Vote]); }
        }
        public string message
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Message]); }
        }

        public string redirect
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Redirect]); }
        }

        public string consult
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Consult]); }
        }

        public string wechat
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Wechat]); }
        }

        public string phoneConfirm
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PhoneConfirm]); }
        }

        public string phoneConnect
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PhoneConnect]); }
        }

        public string consultEffective
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ConsultEffective]); }
        }

        public string coupon
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Coupon]); }
        }

        public string couponSinglePage
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.CouponSinglePage]); }
        }

        /// <summary>
        /// The playback statistics, including the quartile break counts at 25, 50, 75 and 100, are
        /// read one column each. No getter derives a value from another, so any totals or ratios
        /// shown come precomputed from the row.
        /// </summary>
        public string totalPlay
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.TotalPlay]); }
        }

        public string validPlay
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ValidPlay]); }
        }

        public string play25FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Play25FeedBreak]); }
        }

        public string play50FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Play50FeedBreak]); }
        }

        public string play75FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Play75FeedBreak]); }
        }

        public string play100FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Play100FeedBreak]); }
        }

        public string averagePlayTimePerPlay
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AveragePlayTimePerPlay]); }
        }

        public string wifiPlay
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.WifiPlay]); }
        }

        public string playDurationSum
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PlayDurationSum]); }
        }

        /// <summary>
        /// The advanced-creative click columns keep the double? cast. A value stored as an integer
        /// type would make the unboxing cast throw rather than convert.
        /// </summary>
        public string advancedCreativePhoneClick
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AdvancedCreativePhoneClick]); }
        }

        public string advancedCreativeCounselClick
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AdvancedCreativeCounselClick]); }
        }

        public string advancedCreativeFormClick
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AdvancedCreativeFormClick]); }
        }

        public string advancedCreativeCouponAddition
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AdvancedCreativeCouponAddition]); }
        }

        public string homeVisited
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.HomeVisited]); }
        }

        public string iesChallengeClick
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.IesChallengeClick]); }
        }

        public string iesMusicClick
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.IesMusicClick]); }
        }

        public string locationClick
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LocationClick]); }
        }

        public string shopping
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.Shopping]); }
        }

        /// <summary>
        /// Cost and ratio columns are not derived here from cost and counts. Each is read
        /// ready-made from its own column, so a division by zero or an empty denominator is
        /// resolved wherever those columns are filled, not in this class.
        /// </summary>
        public string convcost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ConvCost]); }
        }

        /// <summary>
        /// Shown as a percentage through DoublePercent, like ctr, unlike registerratio and the
        /// other ratio columns below.
        /// </summary>
        public string convratio
        {
            get { return DisplayHelper.DoublePercent((double?)this[AccountRegionReportStatis.ConvRatio]); }
        }

        public string activeCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ActiveCost]); }
        }

        public string registercost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.RegisterCost]); }
        }

        /// <summary>
        /// Formatted by DisplayHelper.Double. Whatever scale the stored ratio has is shown as is,
        /// without the percent treatment given to convratio.
        /// </summary>
        public string registerratio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.RegisterRatio]); }
        }

        public string shoppingCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ShoppingCost]); }
        }

        public string shoppingratio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ShoppingRatio]); }
        }

        public string deepConvRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DeepConvRatio]); }
        }

        public string deepConvCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DeepConvCost]); }
        }

        public string downloadStartRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DownloadStartRatio]); }
        }

        public string downloadStartCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DownloadStartCost]); }
        }


        /// <summary>
        /// The download and install ratio and cost columns repeat the same double? read. Each
        /// getter touches exactly one column key from AccountRegionReportStatis.
        /// </summary>
        public string downloadRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DownloadRatio]); }
        }

        public string downloadCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.DownloadCost]); }
        }

        public string installCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.InstallCost]); }
        }

        public string installRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.InstallRatio]); }
        }

        public string activeRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ActiveRatio]); }
        }

        /// <summary>
        /// The attribution columns are read as stored. No attribution window or date range is
        /// applied in this class; the row already holds the final figures.
        /// </summary>
        public string attributionConvert
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionConvert]); }
        }

        public string attributionDeepConvert
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionDeepConvert]); }
        }

        public string attributionConvertCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionConvertCost]); }
        }

        public string attributionDeepConvertCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionDeepConvertCost]); }
        }

        public string attributionNextDayOpenCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionNextDayOpenCost]); }
        }

        public string attributionNextDayOpenRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionNextDayOpenRatio]); }
        }

        public string attributionWechatLogin30dCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionWechatLogin30dCount]); }
        }

        public string wechatLoginCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.WechatLoginCount]); }
        }

        /// <summary>
        /// The live-room and order columns all use DisplayHelper.Double, including the count-like
        /// ones such as lubanLivePayOrderCount, so they need to be stored as double for the cast to
        /// succeed.
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLivePayOrderStatCost]); }
        }

        public string lubanLivePayOrderCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLivePayOrderCount]); }
        }

        public string lubanLiveClickProductCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLiveClickProductCnt]); }
        }

        public string lubanLiveSlidecartClickCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLiveSlidecartClickCnt]); }
        }

        public string lubanLiveGiftAmount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLiveGiftAmount]); }
        }

        public string lubanLiveGiftCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLiveGiftCnt]); }
        }

        public string lubanLiveShareCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLiveShareCnt]); }
        }

        public string lubanLiveCommentCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLiveCommentCnt]); }
        }

        public string liveFansClubJoinCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LiveFansClubJoinCnt]); }
        }

        public string lubanLiveFollowCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLiveFollowCnt]); }
        }

        public string liveWatchOneMinuteCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LiveWatchOneMinuteCount]); }
        }

        public string lubanLiveEnterCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanLiveEnterCnt]); }
        }

        public string lubanOrderRoi
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanOrderRoi]); }
        }

        public string lubanOrderStatAmount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanOrderStatAmount]); }
        }

        public string lubanOrderCnt
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LubanOrderCnt]); }
        }

        public string poiAddressClick
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PoiAddressClick]); }
        }

        public string poiCollect
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PoiCollect]); }
        }

        public string redirectToShop
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.RedirectToShop]); }
        }

        /// <summary>
        /// The seven-day game payment columns are plain column reads with the same double? rule.
        /// They carry no fallback text, unlike the name columns near the top of the class.
        /// </summary>
        public string attributionGamePay7dCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionGamePay7dCount]); }
        }

        public string attributionGamePay7dCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionGamePay7dCost]); }
        }

        public string attributionActivePay7dPerCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionActivePay7dPerCount]); }
        }

        public string gameAddictionCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.GameAddictionCost]); }
        }

        public string gameAddictionRation
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.GameAddictionRation]); }
        }

        public string activePayCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ActivePayCost]); }
        }

        public string activePayRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ActivePayRatio]); }
        }

        /// <summary>
        /// The loan cost and ratio columns follow the shared pattern. Each getter is independent
        /// and safe to move within the class.
        /// </summary>
        public string loanCompletionCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LoanCompletionCost]); }
        }

        public string loanCompletionRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LoanCompletionRatio]); }
        }

        public string preLoanCreditCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PreLoanCreditCost]); }
        }

        public string loanCreditCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LoanCreditCost]); }
        }

        public string loanCreditRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LoanCreditRatio]); }
        }

        public string gamePayCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.GamePayCost]); }
        }

        public string gamePayCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.GamePayCount]); }
        }

        /// <summary>
        /// The WeChat login and payment columns, including the thirty-day attribution ones, are
        /// read and formatted one column at a time, with no combination between them.
        /// </summary>
        public string wechatLoginCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.WechatLoginCost]); }
        }

        public string attributionWechatLogin30dCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionWechatLogin30dCost]); }
        }

        public string wechatFirstPayCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.WechatFirstPayCount]); }
        }

        public string attributionWechatFirstPay30dCount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionWechatFirstPay30dCount]); }
        }

        public string wechatFirstPayCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.WechatFirstPayCost]); }
        }

        public string attributionWechatFirstPay30dCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionWechatFirstPay30dCost]); }
        }

        public string wechatFirstPayRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.WechatFirstPayRatio]); }
        }

        public string attributionWechatFirstPay30dRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionWechatFirstPay30dRatio]); }
        }

        public string wechatPayAmount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.WechatPayAmount]); }
        }

        public string attributionWechatPay30dAmount
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionWechatPay30dAmount]); }
        }

        public string attributionWechatPay30dRoi
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AttributionWechatPay30dRoi]); }
        }

        /// <summary>
        /// The phone and play efficiency columns are read as double? and formatted by
        /// DisplayHelper.Double. The ratio columns here also skip the percent formatter.
        /// </summary>
        public string phoneEffective
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PhoneEffective]); }
        }

        public string validPlayCost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ValidPlayCost]); }
        }

        public string validPlayRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ValidPlayRatio]); }
        }

        public string wifiPlayRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.WifiPlayRatio]); }
        }

        public string playOverRatio
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.PlayOverRatio]); }
        }

        public string advancedCreativeFormSubmit
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.AdvancedCreativeFormSubmit]); }
        }

        /// <summary>
        /// The card and click-through action columns use the same double? cast and Double formatter
        /// as the block above.
        /// </summary>
        public string cardShow
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.CardShow]); }
        }

        public string messageAction
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.MessageAction]); }
        }

        public string clickLandingPage
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ClickLandingPage]); }
        }

        public string clickShopwindow
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ClickShopwindow]); }
        }

        public string clickWebsite
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ClickWebsite]); }
        }

        public string clickDownload
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ClickDownload]); }
        }

        public string clickCallDy
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.ClickCallDy]); }
        }

        /// <summary>
        /// This getter switches back to the long? cast and DisplayHelper.Long, so the live
        /// component click count must be stored as a long or null for the unboxing cast to succeed.
        /// </summary>
        public string livecomponentclickcount
        {
            get { return DisplayHelper.Long((long?)this[AccountRegionReportStatis.LiveComponentClickCount]); }
        }

        /// <summary>
        /// The cost for the same live component is a double?, which shows that the count and cost
        /// columns of one feature can use different storage types.
        /// </summary>
        public string livecomponentclickcost
        {
            get { return DisplayHelper.Double((double?)this[AccountRegionReportStatis.LiveComponentClickCost]); }
        }

        /// <summary>
        /// Shown through DoublePercent, the third rate in the class formatted as a percentage.
        /// </summary>
        public string livecomponentclickrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[AccountRegionReportStatis.LiveComponentClickRate]); }
        }

        /// <summary>
        /// Approval and the order or payment counts that follow all use the long? cast with
        /// DisplayHelper.Long, unlike the earlier count-like metrics that are cast to double?.
        /// </summary>
        public string approvalcount
        {
            get { return DisplayHelper.Long((long?)this[AccountRegionReportStatis.ApprovalCount]); }
        }

        public string firstrentalordercount
        {
            get { return DisplayHelper.Long((long?)this[AccountRegionReportStatis.FirstRentalOrderCount]); }
        }

        public string firstordercount
        {
            get { return DisplayHelper.Long((long?)this[AccountRegionReportStatis.FirstOrderCount]); }
        }

        /// <summary>
        /// Same long? read as the counts just above. A null entry passes to DisplayHelper.Long as a
        /// null long?.
        /// </summary>
        public string commutefirstpaycount
        {
            get { return DisplayHelper.Long((long?)this[AccountRegionReportStatis.CommuteFirstPayCount]); }
        }

        /// <summary>
        /// The last column follows the long? rule as well. Any new count column added after it
        /// should pick its cast to match how the row stores that value.
        /// </summary>
        public string submitcertificationcount
        {
            get { return DisplayHelper.Long((long?)this[AccountRegionReportStatis.SubmitCertificationCount]); }
        }
    }




}

/*
 * Presents one day-level report row for a single idea as a grid data item, exposing each column as
 * a read-only property. The row's identity comes from DBIndex (plat and account) plus three Key
 * entries, which GetKey joins into one underscore-separated string. Most other columns pass a
 * field descriptor to the base class indexer and read it from one of several sources: the account,
 * idea, group, plan, group report or account statistics descriptors. Metric columns hand the
 * nullable value to a DisplayHelper method that turns it into text, while the id and name columns
 * return it almost directly. The class holds no fields of its own, so each getter recomputes its
 * value from the base item on every read.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls
{
    using static Prilarix.Data.V3.TouTiao;
    /// <summary>
    /// Relies on three inherited members: Key, an indexable list of identity parts; DBIndex, which
    /// supplies the plat and account numbers; and the indexer, which maps a field descriptor to a
    /// boxed value or null. Table names such as IdeaList and GroupReport are written without
    /// qualification because of the imports above, while the account name column spells out its
    /// full path. Every property is get-only, so a maintainer changing a value must change the
    /// underlying row, not this item.
    /// </summary>
    public class BaseReportIdeaDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining the plat number, the account number and Key entries
        /// 0, 1 and 2 with underscores. For example, plat 3, account 42 and key parts A, B and C
        /// give 3_42_A_B_C. Each Key entry goes through a string cast, which throws
        /// InvalidCastException if the entry holds a boxed non-string value. A null entry becomes
        /// empty text in the concatenation, leaving two adjacent underscores.
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid + "_" + (string)Key[0] + "_" + (string)Key[1] + "_" + (string)Key[2];
        }

        /// <summary>
        /// Taken directly from DBIndex.Plat. It is the first segment of GetKey, so changing where
        /// it comes from changes every row key.
        /// </summary>
        public int platid
        {
            get { return DBIndex.Plat; }
        }

        /// <summary>
        /// Taken from DBIndex.ID. It is the second segment of GetKey, sitting between platid and
        /// the three Key parts.
        /// </summary>
        public long accountid
        {
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// Unlike the other name columns, the descriptor here carries its full namespace path. A
        /// null from the indexer becomes an empty string, so the column never yields null. A
        /// non-null value of another type would fail the string cast.
        /// </summary>
        public string accountname
        {
            get { return (string)this[Prilarix.Data.V3.TouTiao.Account.AccountName] ?? ""; }
        }

        /// <summary>
        /// This is a constant placeholder: every row returns the same dash whatever data it holds,
        /// and nothing in the item is read.
        /// </summary>
        public string device
        {
            get { return "-"; }
        }

        /// <summary>
        /// Unboxes Key[0] as an int, converts it to a date through DateTimeHelper.GetDateTimeByDay
        /// and formats it with a four-digit year, two-digit month and two-digit day. The dashes in
        /// a custom format string are literal, so they do not vary with culture. A null Key[0]
        /// throws NullReferenceException on unboxing, and a value boxed as any type other than int
        /// throws InvalidCastException.
        /// </summary>
        public string day
        {
            get { return DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("yyyy-MM-dd"); }
        }

        /// <summary>
        /// Converts the third Key part with MyConvert.ToLong, passing 0 as the second argument.
        /// This is the same text GetKey appends last, so the idea number shown and the row key come
        /// from one source.
        /// </summary>
        public long ideaid
        {
            get { return MyConvert.ToLong((string)Key[2], 0); }
        }

        /// <summary>
        /// The idea title, with null mapped to empty text like the other string columns.
        /// </summary>
        public string title
        {
            get { return (string)this[IdeaList.Title] ?? ""; }
        }

        /// <summary>
        /// Unboxes to a non-nullable long. If the indexer returns null this throws
        /// NullReferenceException, and a boxed int or any other type throws InvalidCastException,
        /// so the row must carry a long group id before this is read. Unlike the metric columns,
        /// the value is returned as a number rather than passed to DisplayHelper.
        /// </summary>
        public long groupid
        {
            get { return (long)this[GroupList.GroupId]; }
        }

        /// <summary>
        /// The group name, with null turned into empty text so the grid never receives a null
        /// string here.
        /// </summary>
        public string groupname
        {
            get { return (string)this[GroupList.GroupName] ?? ""; }
        }

        /// <summary>
        /// Uses the same non-nullable unboxing as groupid, so an absent plan id makes this getter
        /// throw instead of returning zero.
        /// </summary>
        public long planid
        {
            get { return (long)this[PlanList.PlanId]; }
        }

        /// <summary>
        /// The plan name. The ?? operator keeps an absent value as empty text.
        /// </summary>
        public string planname
        {
            get { return (string)this[PlanList.PlanName] ?? ""; }
        }

        /// <summary>
        /// Display and click are the only GroupReport columns formatted with DisplayHelper.Long.
        /// The cast to long? yields null when the indexer returns null, so an absent count reaches
        /// the helper as null rather than throwing. A value boxed as int or double still fails the
        /// cast with InvalidCastException.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?)this[GroupReport.Display]); }
        }

        public string click
        {
            get { return DisplayHelper.Long((long?)this[GroupReport.Click]); }
        }

        /// <summary>
        /// From cost onward, every GroupReport value is unboxed as double? and formatted with
        /// DisplayHelper.Double, except ctr and convratio, which go through
        /// DisplayHelper.DoublePercent. Unboxing to double? accepts only a boxed double or null.
        /// </summary>
        public string cost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Cost]); }
        }

        /// <summary>
        /// This is one of only two GroupReport fields sent to DoublePercent. The stored value is
        /// passed unchanged, so any scaling to a percentage happens inside the helper, not here.
        /// </summary>
        public string ctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReport.CTR]); }
        }

        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.CPC]); }
        }

        /// <summary>
        /// Uses the same double? path as cost and cpc, so all three price columns share one
        /// formatting rule.
        /// </summary>
        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.CPM]); }
        }

        /// <summary>
        /// Event totals such as finished downloads, activations, forms and installs are unboxed as
        /// double? here, unlike display and click. A value stored as a boxed long would throw
        /// InvalidCastException, so the backing data must hold doubles for these descriptors.
        /// </summary>
        public string downloadFinish
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DownloadFinish]); }
        }

        public string active
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Active]); }
        }

        public string form
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Form]); }
        }

        public string install
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Install]); }
        }

        public string register
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Register]); }
        }

        public string conv
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Conv]); }
        }

        public string deepConv
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DeepConv]); }
        }

        public string updateTime
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.UpdateTime]); }
        }

        /// <summary>
        /// The engagement columns from share through follow follow the same double? path. Null
        /// passes straight through to the helper, and no default is substituted in this class.
        /// </summary>
        public string share
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Share]); }
        }

        public string comment
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Comment]); }
        }

        public string like
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Like]); }
        }

        public string follow
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Follow]); }
        }

        /// <summary>
        /// Each property reads exactly one descriptor and nothing else. Adding a column means
        /// adding a property that pairs a new descriptor with the matching DisplayHelper method and
        /// unbox type.
        /// </summary>
        public string downloadStart
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DownloadStart]); }
        }

        public string clickInstall
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ClickInstall]); }
        }

        /// <summary>
        /// Next-day open and game-addiction events share the cast and the helper call with the
        /// other GroupReport values, so they fail or succeed under the same type rule.
        /// </summary>
        public string attributionNextDayOpenCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionNextDayOpenCnt]); }
        }

        public string gameAddiction
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.GameAddiction]); }
        }

        public string payCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PayCount]); }
        }

        public string loanCompletion
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LoanCompletion]); }
        }

        public string preLoanCredit
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PreLoanCredit]); }
        }

        public string loanCredit
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LoanCredit]); }
        }

        /// <summary>
        /// In-app events (unique visitors, detail visitors, cart, pay and order) read separate
        /// descriptors. None is derived from another here.
        /// </summary>
        public string inAppUv
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.InAppUv]); }
        }

        public string inAppDetailUv
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.InAppDetailUv]); }
        }

        public string inAppCart
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.InAppCart]); }
        }

        public string inAppPay
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.InAppPay]); }
        }

        public string inAppOrder
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.InAppOrder]); }
        }

        /// <summary>
        /// The contact and interaction events from phone through coupon single page are each a
        /// direct double? read. No totals or ratios are computed in this class.
        /// </summary>
        public string phone
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Phone]); }
        }

        public string mapSearch
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.MapSearch]); }
        }

        public string button
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Button]); }
        }

        public string view
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.View]); }
        }

        public string download
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Download]); }
        }

        public string qq
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Qq]); }
        }

        public string lottery
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Lottery]); }
        }

        public string vote
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Vote]); }
        }

        public string message
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Message]); }
        }

        public string redirect
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Redirect]); }
        }

        public string consult
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Consult]); }
        }

        public string wechat
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Wechat]); }
        }

        public string phoneConfirm
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PhoneConfirm]); }
        }

        public string phoneConnect
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PhoneConnect]); }
        }

        public string consultEffective
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ConsultEffective]); }
        }

        public string coupon
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Coupon]); }
        }

        public string couponSinglePage
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.CouponSinglePage]); }
        }

        /// <summary>
        /// The play totals and quartile breakpoints are independent reads. The 25, 50, 75 and 100
        /// columns are not cross-checked or summed here.
        /// </summary>
        public string totalPlay
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.TotalPlay]); }
        }

        public string validPlay
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ValidPlay]); }
        }

        public string play25FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Play25FeedBreak]); }
        }

        public string play50FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Play50FeedBreak]); }
        }

        public string play75FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Play75FeedBreak]); }
        }

        public string play100FeedBreak
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Play100FeedBreak]); }
        }

        public string averagePlayTimePerPlay
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AveragePlayTimePerPlay]); }
        }

        public string wifiPlay
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.WifiPlay]); }
        }

        public string playDurationSum
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PlayDurationSum]); }
        }

        /// <summary>
        /// The advanced creative click and addition columns come straight from GroupReport with the
        /// shared double formatting.
        /// </summary>
        public string advancedCreativePhoneClick
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AdvancedCreativePhoneClick]); }
        }

        public string advancedCreativeCounselClick
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AdvancedCreativeCounselClick]); }
        }

        public string advancedCreativeFormClick
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AdvancedCreativeFormClick]); }
        }

        public string advancedCreativeCouponAddition
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AdvancedCreativeCouponAddition]); }
        }

        public string homeVisited
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.HomeVisited]); }
        }

        public string iesChallengeClick
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.IesChallengeClick]); }
        }

        public string iesMusicClick
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.IesMusicClick]); }
        }

        public string locationClick
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LocationClick]); }
        }

        public string shopping
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.Shopping]); }
        }

        /// <summary>
        /// Conversion cost uses DisplayHelper.Double, while conversion ratio just below uses
        /// DoublePercent. That makes convratio the second and last GroupReport percent column.
        /// </summary>
        public string convcost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ConvCost]); }
        }

        public string convratio
        {
            get { return DisplayHelper.DoublePercent((double?)this[GroupReport.ConvRatio]); }
        }

        public string activeCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ActiveCost]); }
        }

        /// <summary>
        /// The register cost and ratio pair, like every other ratio column after convratio, goes to
        /// DisplayHelper.Double rather than DoublePercent. These ratios are therefore formatted the
        /// same way as the cost columns beside them.
        /// </summary>
        public string registercost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.RegisterCost]); }
        }

        public string registerratio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.RegisterRatio]); }
        }

        public string shoppingCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ShoppingCost]); }
        }

        public string shoppingratio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ShoppingRatio]); }
        }

        /// <summary>
        /// The deep conversion, download, install and activation cost and ratio pairs are read
        /// directly from stored values. No ratio is computed from a count and cost held in this
        /// item.
        /// </summary>
        public string deepConvRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DeepConvRatio]); }
        }

        public string deepConvCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DeepConvCost]); }
        }

        public string downloadStartRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DownloadStartRatio]); }
        }

        public string downloadStartCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DownloadStartCost]); }
        }

        public string downloadRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DownloadRatio]); }
        }

        public string downloadCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.DownloadCost]); }
        }

        public string installCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.InstallCost]); }
        }

        public string installRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.InstallRatio]); }
        }

        public string activeRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ActiveRatio]); }
        }

        /// <summary>
        /// Attribution conversion counts and costs sit next to the non-attribution columns of the
        /// same name. Each reads its own descriptor, so the two sets can differ for one row.
        /// </summary>
        public string attributionConvert
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionConvert]); }
        }

        public string attributionDeepConvert
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionDeepConvert]); }
        }

        public string attributionConvertCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionConvertCost]); }
        }

        public string attributionDeepConvertCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionDeepConvertCost]); }
        }

        public string attributionNextDayOpenCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionNextDayOpenCost]); }
        }

        public string attributionNextDayOpenRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionNextDayOpenRatio]); }
        }

        public string attributionWechatLogin30dCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionWechatLogin30dCount]); }
        }

        public string wechatLoginCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.WechatLoginCount]); }
        }

        /// <summary>
        /// The live-stream order, product click, gift, share, comment, follow and entry columns all
        /// take the double? path, including the ones that look like counts.
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLivePayOrderStatCost]); }
        }

        public string lubanLivePayOrderCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLivePayOrderCount]); }
        }

        public string lubanLiveClickProductCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLiveClickProductCnt]); }
        }

        public string lubanLiveSlidecartClickCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLiveSlidecartClickCnt]); }
        }

        public string lubanLiveGiftAmount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLiveGiftAmount]); }
        }

        public string lubanLiveGiftCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLiveGiftCnt]); }
        }

        public string lubanLiveShareCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLiveShareCnt]); }
        }

        public string lubanLiveCommentCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLiveCommentCnt]); }
        }

        public string liveFansClubJoinCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LiveFansClubJoinCnt]); }
        }

        public string lubanLiveFollowCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLiveFollowCnt]); }
        }

        public string liveWatchOneMinuteCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LiveWatchOneMinuteCount]); }
        }

        public string lubanLiveEnterCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanLiveEnterCnt]); }
        }

        /// <summary>
        /// Order ROI, amount and count for the same source are three separate reads. The ROI shown
        /// is the stored value, not one derived from the amount and cost here.
        /// </summary>
        public string lubanOrderRoi
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanOrderRoi]); }
        }

        public string lubanOrderStatAmount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanOrderStatAmount]); }
        }

        public string lubanOrderCnt
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LubanOrderCnt]); }
        }

        public string poiAddressClick
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PoiAddressClick]); }
        }

        public string poiCollect
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PoiCollect]); }
        }

        public string redirectToShop
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.RedirectToShop]); }
        }

        /// <summary>
        /// The seven-day game pay, game addiction, active pay and loan columns keep the double? and
        /// Double pairing throughout.
        /// </summary>
        public string attributionGamePay7dCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionGamePay7dCount]); }
        }

        public string attributionGamePay7dCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionGamePay7dCost]); }
        }

        public string attributionActivePay7dPerCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionActivePay7dPerCount]); }
        }

        public string gameAddictionCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.GameAddictionCost]); }
        }

        public string gameAddictionRation
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.GameAddictionRation]); }
        }

        public string activePayCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ActivePayCost]); }
        }

        public string activePayRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ActivePayRatio]); }
        }

        public string loanCompletionCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LoanCompletionCost]); }
        }

        public string loanCompletionRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LoanCompletionRatio]); }
        }

        public string preLoanCreditCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PreLoanCreditCost]); }
        }

        public string loanCreditCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LoanCreditCost]); }
        }

        public string loanCreditRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.LoanCreditRatio]); }
        }

        /// <summary>
        /// The game pay and WeChat login cost and count pairs each read their own descriptor, with
        /// no fallback between the thirty-day attribution figures and the plain figures.
        /// </summary>
        public string gamePayCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.GamePayCost]); }
        }

        public string gamePayCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.GamePayCount]); }
        }

        public string wechatLoginCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.WechatLoginCost]); }
        }

        public string attributionWechatLogin30dCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionWechatLogin30dCost]); }
        }

        /// <summary>
        /// WeChat first-pay and pay-amount columns, plain and thirty-day attribution, are formatted
        /// identically. A null in any of them reaches the helper unchanged.
        /// </summary>
        public string wechatFirstPayCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.WechatFirstPayCount]); }
        }

        public string attributionWechatFirstPay30dCount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionWechatFirstPay30dCount]); }
        }

        public string wechatFirstPayCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.WechatFirstPayCost]); }
        }

        public string attributionWechatFirstPay30dCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionWechatFirstPay30dCost]); }
        }

        public string wechatFirstPayRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.WechatFirstPayRatio]); }
        }

        public string attributionWechatFirstPay30dRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionWechatFirstPay30dRatio]); }
        }

        public string wechatPayAmount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.WechatPayAmount]); }
        }

        public string attributionWechatPay30dAmount
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionWechatPay30dAmount]); }
        }

        public string attributionWechatPay30dRoi
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AttributionWechatPay30dRoi]); }
        }

        public string phoneEffective
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PhoneEffective]); }
        }

        /// <summary>
        /// The valid-play, Wi-Fi play and play-over ratios also use Double, not DoublePercent,
        /// consistent with the other ratios after convratio.
        /// </summary>
        public string validPlayCost
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ValidPlayCost]); }
        }

        public string validPlayRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ValidPlayRatio]); }
        }

        public string wifiPlayRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.WifiPlayRatio]); }
        }

        public string playOverRatio
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.PlayOverRatio]); }
        }

        public string advancedCreativeFormSubmit
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.AdvancedCreativeFormSubmit]); }
        }

        /// <summary>
        /// Card show, message action and the click columns through ClickCallDy are the last
        /// GroupReport reads before the source changes.
        /// </summary>
        public string cardShow
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.CardShow]); }
        }

        public string messageAction
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.MessageAction]); }
        }

        public string clickLandingPage
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ClickLandingPage]); }
        }

        public string clickShopwindow
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ClickShopwindow]); }
        }

        public string clickWebsite
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ClickWebsite]); }
        }

        public string clickDownload
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ClickDownload]); }
        }

        public string clickCallDy
        {
            get { return DisplayHelper.Double((double?)this[GroupReport.ClickCallDy]); }
        }

        /// <summary>
        /// The remaining columns read AccountReportStatis descriptors instead of GroupReport, so
        /// the underlying row must also carry those fields. Counts here go back to long? with
        /// DisplayHelper.Long and must be boxed as long, or the cast throws.
        /// </summary>
        public string livecomponentclickcount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LiveComponentClickCount]); }
        }

        /// <summary>
        /// The cost uses double? and DisplayHelper.Double, matching the GroupReport cost columns.
        /// </summary>
        public string livecomponentclickcost
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LiveComponentClickCost]); }
        }

        /// <summary>
        /// This rate is the third and final column sent to DoublePercent, alongside ctr and
        /// convratio.
        /// </summary>
        public string livecomponentclickrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[AccountReportStatis.LiveComponentClickRate]); }
        }

        /// <summary>
        /// Approval, first rental order, first order, commute first pay and certification
        /// submission counts all use the long? and Long pairing. A value boxed as double under
        /// these descriptors would throw InvalidCastException.
        /// </summary>
        public string approvalcount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.ApprovalCount]); }
        }

        public string firstrentalordercount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.FirstRentalOrderCount]); }
        }

        public string firstordercount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.FirstOrderCount]); }
        }

        public string commutefirstpaycount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.CommuteFirstPayCount]); }
        }

        public string submitcertificationcount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.SubmitCertificationCount]); }
        }
    }
}

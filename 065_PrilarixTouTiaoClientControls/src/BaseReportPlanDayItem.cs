/*
 * Turns one grid data row of daily plan report figures into display-ready properties. Identity
 * comes from the inherited DBIndex and the three-element Key array. Every other value is fetched
 * by column through the base indexer, from account, group, plan, plan report and account report
 * statistics columns. Each getter unboxes the stored object to a fixed type and hands it to
 * DisplayHelper, so the boxed type in each column must match the cast its getter uses. The class
 * has no fields, and every getter except device recomputes from the row on each read, so displayed
 * values follow any later change to the row.
 */
using Prilarix.Control;
using Prilarix.Data.V3.Toutiao;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Rows of this type expect Key to hold at least three elements, with Key[0] a boxed int and
    /// Key[2] a string or null. This is because day, planid and GetKey index and cast those slots
    /// directly, so a shorter or differently typed Key makes those members throw as soon as they
    /// are read.
    /// </summary>
    public class BaseReportPlanDayItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity returned by this override by joining five parts in a fixed
        /// order: platform, account, then the three Key elements, with the same separator literal
        /// between each neighbouring pair. Two rows get the same key only when all five parts
        /// render to the same text.
        /// </summary>
        public override string GetKey()
        {
            // Worked example: with platform 1, account 42 and Key holding 19000, 7 and "123", the
            // result is 1S42S19000S7S123, where S is the separator literal. The literal is a plain
            // string, not an interpolated one, so its characters are copied as written. Any null
            // Key element throws NullReferenceException from ToString. Parts are joined without
            // escaping, so the key stays distinct only while no part's text contains the
            // separator.
            return platid.ToString() + "${env.dot}" + accountid.ToString() + "${env.dot}" + Key[0].ToString() + "${env.dot}" + Key[1].ToString() + "${env.dot}"+Key[2].ToString();
        }

        /// <summary>
        /// The platform number comes from the row's DBIndex rather than from any report column, and
        /// it forms the first segment of GetKey, so changing its source changes every row identity.
        /// </summary>
        public int platid
        {
            get
            {
                return DBIndex.Plat;
            }
        }

        /// <summary>
        /// DBIndex.ID is read the same way as the platform number and becomes the second GetKey
        /// segment, so the account id shown in the grid and the one inside the key always come from
        /// the same place.
        /// </summary>
        public long accountid
        {
            get
            {
                return DBIndex.ID;
            }
        }

        /// <summary>
        /// The account name column is turned into text with ToString, and the ?? "" fallback
        /// applies only when that ToString call itself returns null. The column therefore has to
        /// hold a value for this getter to return a name.
        /// </summary>
        public string accountname
        {
            get
            {
                return this[Data.V3.TouTiao.Account.AccountName].ToString() ?? "";
            }
        }

        /// <summary>
        /// Every row returns the same literal text here, whatever its data, so this column shows
        /// one identical value across the whole grid.
        /// </summary>
        public string device
        {
            get
            {
                return "${env.uid}";
            }
        }

        /// <summary>
        /// The day is kept as an integer in Key[0] and turned back into a date through
        /// GetDateTimeByDay. It is then printed with a custom format: four-digit year, then
        /// zero-padded two-digit month and day, joined by literal hyphens, so month 3 and day 5
        /// print as -03-05 after the year. Key[0] must be a boxed int, because a boxed long or
        /// string throws InvalidCastException on the unbox.
        /// </summary>
        public string day
        {
            get
            {
                return Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Unlike the report getters, this one unboxes to non-nullable long, so the group id column
        /// must contain a boxed long. A null there throws NullReferenceException, and any other
        /// numeric type, such as a boxed int, throws InvalidCastException.
        /// </summary>
        public long groupid
        {
            get
            {
                return (long)this[Data.V3.TouTiao.GroupList.GroupId];
            }
        }

        /// <summary>
        /// Reads the group name column with the same ToString and empty-string fallback used by
        /// accountname and planname, so all three name getters behave alike on missing values.
        /// </summary>
        public string groupname
        {
            get
            {
                return this[Prilarix.Data.V3.TouTiao.GroupList.GroupName].ToString() ?? "";
            }
        }

        /// <summary>
        /// The plan id comes from the key, not from a plan column. Key[2] is cast to string, so it
        /// must be a string or null, and that text is converted to a long through MyConvert with 0
        /// as the second argument. GetKey uses the raw text of the same slot, so the key segment
        /// "123" and planid 123 describe the same plan.
        /// </summary>
        public long planid
        {
            get
            {
                return Prilarix.Common.MyConvert.ToLong((string)Key[2], 0);
            }
        }

        /// <summary>
        /// Plan name text from the plan list column, handled like the other name getters; only the
        /// name comes from the column, since the plan id shown next to it is taken from Key[2].
        /// </summary>
        public string planname
        {
            get
            {
                return this[Prilarix.Data.V3.TouTiao.PlanList.PlanName].ToString() ?? "";
            }
        }

        /// <summary>
        /// Display and click are the only plan report columns unboxed to long? and formatted with
        /// DisplayHelper.Long. These two columns must hold boxed long values or null, because
        /// unboxing needs the exact type and a boxed int or double throws InvalidCastException.
        /// </summary>
        public string display
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanReport.Display]);
            }
        }

        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.TouTiao.PlanReport.Click]);
            }
        }

        /// <summary>
        /// Cost is unboxed to double? and formatted by DisplayHelper.Double. The column must hold a
        /// boxed double or null, since a boxed decimal or float fails the unbox even though the
        /// number would fit.
        /// </summary>
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Cost]);
            }
        }

        /// <summary>
        /// CTR goes through DoublePercent rather than Double. Only ctr, convratio and
        /// livecomponentclickrate use the percent formatter in this class; other ratio columns such
        /// as registerratio, activeRatio or validPlayRatio use the plain Double helper.
        /// </summary>
        public string ctr
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Data.V3.TouTiao.PlanReport.CTR]);
            }
        }

        /// <summary>
        /// CPC and CPM use the plain double formatter, like cost. None of these figures is computed
        /// in this class: each derived value is read exactly as stored in its own column and only
        /// formatted here.
        /// </summary>
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.CPC]);
            }
        }

        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.CPM]);
            }
        }

        /// <summary>
        /// From here on, plan report counters with count-like names, such as downloadFinish, active
        /// or install, are cast to double? rather than long?. Their columns must therefore hold
        /// boxed doubles or null, and storing them as long would make these getters throw
        /// InvalidCastException.
        /// </summary>
        public string downloadFinish
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DownloadFinish]);
            }
        }

        /// <summary>
        /// Active and form follow the same double cast and formatter; switching any single getter
        /// to long? would require the matching column to change its stored type at the same time.
        /// </summary>
        public string active
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Active]);
            }
        }

        public string form
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Form]);
            }
        }

        public string install
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Install]);
            }
        }

        public string register
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Register]);
            }
        }

        public string conv
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Conv]);
            }
        }

        public string deepConv
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DeepConv]);
            }
        }

        /// <summary>
        /// updateTime is also read as double? and formatted with DisplayHelper.Double. Whatever the
        /// column stores must be a boxed double, and it is neither parsed nor shown as a date here.
        /// </summary>
        public string updateTime
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.UpdateTime]);
            }
        }

        /// <summary>
        /// The interaction counters share, comment, like and follow each read their own plan report
        /// column through the same double path, with no combination between them.
        /// </summary>
        public string share
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Share]);
            }
        }

        public string comment
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Comment]);
            }
        }

        public string like
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Like]);
            }
        }

        public string follow
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Follow]);
            }
        }

        public string downloadStart
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DownloadStart]);
            }
        }

        public string clickInstall
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ClickInstall]);
            }
        }

        public string attributionNextDayOpenCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionNextDayOpenCnt]);
            }
        }

        public string gameAddiction
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.GameAddiction]);
            }
        }

        /// <summary>
        /// payCount follows the same double cast; among plan report columns, only display and click
        /// use the long formatter, so a count here can print differently from those two.
        /// </summary>
        public string payCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PayCount]);
            }
        }

        public string loanCompletion
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LoanCompletion]);
            }
        }

        public string preLoanCredit
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PreLoanCredit]);
            }
        }

        public string loanCredit
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LoanCredit]);
            }
        }

        /// <summary>
        /// The in-app counters from inAppUv to inAppOrder are independent column reads; none is
        /// derived from another, so their relative sizes are exactly what the row holds.
        /// </summary>
        public string inAppUv
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.InAppUv]);
            }
        }

        public string inAppDetailUv
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.InAppDetailUv]);
            }
        }

        public string inAppCart
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.InAppCart]);
            }
        }

        public string inAppPay
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.InAppPay]);
            }
        }

        public string inAppOrder
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.InAppOrder]);
            }
        }

        /// <summary>
        /// Phone, mapSearch, button and the neighbouring action counters each map one property to
        /// one plan report column, so adding or removing a column touches only its own getter.
        /// </summary>
        public string phone
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Phone]);
            }
        }

        public string mapSearch
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.MapSearch]);
            }
        }

        public string button
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Button]);
            }
        }

        public string view
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.View]);
            }
        }

        public string download
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Download]);
            }
        }

        public string qq
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Qq]);
            }
        }

        public string lottery
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Lottery]);
            }
        }

        public string vote
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Vote]);
            }
        }

        public string message
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Message]);
            }
        }

        public string redirect
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Redirect]);
            }
        }

        public string consult
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Consult]);
            }
        }

        public string wechat
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Wechat]);
            }
        }

        public string phoneConfirm
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PhoneConfirm]);
            }
        }

        public string phoneConnect
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PhoneConnect]);
            }
        }

        public string consultEffective
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ConsultEffective]);
            }
        }

        public string coupon
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Coupon]);
            }
        }

        public string couponSinglePage
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.CouponSinglePage]);
            }
        }

        /// <summary>
        /// The play getters, including the quartile breakpoints play25FeedBreak through
        /// play100FeedBreak, are separate reads. None is derived from totalPlay or validPlay in
        /// this class, and no getter here divides one column by another.
        /// </summary>
        public string totalPlay
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.TotalPlay]);
            }
        }

        public string validPlay
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ValidPlay]);
            }
        }

        public string play25FeedBreak
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Play25FeedBreak]);
            }
        }

        public string play50FeedBreak
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Play50FeedBreak]);
            }
        }

        public string play75FeedBreak
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Play75FeedBreak]);
            }
        }

        public string play100FeedBreak
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Play100FeedBreak]);
            }
        }

        /// <summary>
        /// averagePlayTimePerPlay is read as stored beside playDurationSum and totalPlay. It is not
        /// computed from them here, so the three can disagree only if the stored values do.
        /// </summary>
        public string averagePlayTimePerPlay
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AveragePlayTimePerPlay]);
            }
        }

        public string wifiPlay
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.WifiPlay]);
            }
        }

        public string playDurationSum
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PlayDurationSum]);
            }
        }

        /// <summary>
        /// The advanced creative click counters read their own columns; the related
        /// advancedCreativeFormSubmit further down is also a separate column, not a sum of these.
        /// </summary>
        public string advancedCreativePhoneClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AdvancedCreativePhoneClick]);
            }
        }

        public string advancedCreativeCounselClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AdvancedCreativeCounselClick]);
            }
        }

        public string advancedCreativeFormClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AdvancedCreativeFormClick]);
            }
        }

        public string advancedCreativeCouponAddition
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AdvancedCreativeCouponAddition]);
            }
        }

        public string homeVisited
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.HomeVisited]);
            }
        }

        public string iesChallengeClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.IesChallengeClick]);
            }
        }

        public string iesMusicClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.IesMusicClick]);
            }
        }

        public string locationClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LocationClick]);
            }
        }

        public string shopping
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.Shopping]);
            }
        }

        /// <summary>
        /// The cost and ratio getters from convcost onward sit beside the counters they relate to,
        /// but they are still plain column reads. For example, a stored ratio of 0.05 goes to its
        /// formatter unchanged rather than being multiplied or divided in this class.
        /// </summary>
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ConvCost]);
            }
        }

        /// <summary>
        /// convratio is one of the three getters that use DoublePercent, so for the same stored
        /// number it can render differently from registerratio below, which uses Double.
        /// </summary>
        public string convratio
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Data.V3.TouTiao.PlanReport.ConvRatio]);
            }
        }

        public string activeCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ActiveCost]);
            }
        }

        public string registercost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.RegisterCost]);
            }
        }

        public string registerratio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.RegisterRatio]);
            }
        }

        public string shoppingCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ShoppingCost]);
            }
        }

        public string shoppingratio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ShoppingRatio]);
            }
        }

        public string deepConvRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DeepConvRatio]);
            }
        }

        public string deepConvCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DeepConvCost]);
            }
        }

        public string downloadStartRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DownloadStartRatio]);
            }
        }

        public string downloadStartCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DownloadStartCost]);
            }
        }

        public string downloadRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DownloadRatio]);
            }
        }

        public string downloadCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.DownloadCost]);
            }
        }

        public string installCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.InstallCost]);
            }
        }

        public string installRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.InstallRatio]);
            }
        }

        public string activeRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ActiveRatio]);
            }
        }

        /// <summary>
        /// attributionConvert and attributionDeepConvert sit next to conv and deepConv but read
        /// separate columns, so the two pairs can show different values for the same row.
        /// </summary>
        public string attributionConvert
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionConvert]);
            }
        }

        public string attributionDeepConvert
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionDeepConvert]);
            }
        }

        public string attributionConvertCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionConvertCost]);
            }
        }

        public string attributionDeepConvertCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionDeepConvertCost]);
            }
        }

        public string attributionNextDayOpenCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionNextDayOpenCost]);
            }
        }

        public string attributionNextDayOpenRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionNextDayOpenRatio]);
            }
        }

        public string attributionWechatLogin30dCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionWechatLogin30dCount]);
            }
        }

        public string wechatLoginCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.WechatLoginCount]);
            }
        }

        /// <summary>
        /// The luban and live getters use the same double cast, even those named as counts such as
        /// lubanLiveGiftCnt or lubanLiveEnterCnt, so these columns must also be boxed doubles or
        /// null.
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLivePayOrderStatCost]);
            }
        }

        public string lubanLivePayOrderCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLivePayOrderCount]);
            }
        }

        public string lubanLiveClickProductCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLiveClickProductCnt]);
            }
        }

        public string lubanLiveSlidecartClickCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLiveSlidecartClickCnt]);
            }
        }

        public string lubanLiveGiftAmount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLiveGiftAmount]);
            }
        }

        public string lubanLiveGiftCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLiveGiftCnt]);
            }
        }

        public string lubanLiveShareCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLiveShareCnt]);
            }
        }

        public string lubanLiveCommentCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLiveCommentCnt]);
            }
        }

        public string liveFansClubJoinCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LiveFansClubJoinCnt]);
            }
        }

        public string lubanLiveFollowCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLiveFollowCnt]);
            }
        }

        public string liveWatchOneMinuteCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LiveWatchOneMinuteCount]);
            }
        }

        public string lubanLiveEnterCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanLiveEnterCnt]);
            }
        }

        /// <summary>
        /// lubanOrderRoi is read directly from its column; this class does not compute it from
        /// lubanOrderStatAmount and cost.
        /// </summary>
        public string lubanOrderRoi
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanOrderRoi]);
            }
        }

        public string lubanOrderStatAmount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanOrderStatAmount]);
            }
        }

        public string lubanOrderCnt
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LubanOrderCnt]);
            }
        }

        public string poiAddressClick
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PoiAddressClick]);
            }
        }

        public string poiCollect
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PoiCollect]);
            }
        }

        public string redirectToShop
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.RedirectToShop]);
            }
        }

        /// <summary>
        /// The seven-day attribution game pay count and cost read columns separate from
        /// gamePayCount and gamePayCost further down, so the two sets do not have to match.
        /// </summary>
        public string attributionGamePay7dCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionGamePay7dCount]);
            }
        }

        public string attributionGamePay7dCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionGamePay7dCost]);
            }
        }

        public string attributionActivePay7dPerCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionActivePay7dPerCount]);
            }
        }

        public string gameAddictionCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.GameAddictionCost]);
            }
        }

        public string gameAddictionRation
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.GameAddictionRation]);
            }
        }

        public string activePayCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ActivePayCost]);
            }
        }

        public string activePayRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ActivePayRatio]);
            }
        }

        /// <summary>
        /// Each loan cost and ratio reads its own column; nothing here divides cost by
        /// loanCompletion, preLoanCredit or loanCredit.
        /// </summary>
        public string loanCompletionCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LoanCompletionCost]);
            }
        }

        public string loanCompletionRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LoanCompletionRatio]);
            }
        }

        public string preLoanCreditCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PreLoanCreditCost]);
            }
        }

        public string loanCreditCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LoanCreditCost]);
            }
        }

        public string loanCreditRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.LoanCreditRatio]);
            }
        }

        public string gamePayCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.GamePayCost]);
            }
        }

        public string gamePayCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.GamePayCount]);
            }
        }

        public string wechatLoginCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.WechatLoginCost]);
            }
        }

        public string attributionWechatLogin30dCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionWechatLogin30dCost]);
            }
        }

        /// <summary>
        /// wechatFirstPayCount and attributionWechatFirstPay30dCount, and likewise their cost and
        /// ratio pairs, are distinct columns read side by side with no link made between them in
        /// this class.
        /// </summary>
        public string wechatFirstPayCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.WechatFirstPayCount]);
            }
        }

        public string attributionWechatFirstPay30dCount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionWechatFirstPay30dCount]);
            }
        }

        public string wechatFirstPayCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.WechatFirstPayCost]);
            }
        }

        public string attributionWechatFirstPay30dCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionWechatFirstPay30dCost]);
            }
        }

        public string wechatFirstPayRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.WechatFirstPayRatio]);
            }
        }

        public string attributionWechatFirstPay30dRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionWechatFirstPay30dRatio]);
            }
        }

        public string wechatPayAmount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.WechatPayAmount]);
            }
        }

        public string attributionWechatPay30dAmount
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionWechatPay30dAmount]);
            }
        }

        public string attributionWechatPay30dRoi
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AttributionWechatPay30dRoi]);
            }
        }

        public string phoneEffective
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PhoneEffective]);
            }
        }

        /// <summary>
        /// validPlayCost and the play ratio getters use the plain Double formatter, not
        /// DoublePercent, even though several are ratios.
        /// </summary>
        public string validPlayCost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ValidPlayCost]);
            }
        }

        public string validPlayRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ValidPlayRatio]);
            }
        }

        public string wifiPlayRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.WifiPlayRatio]);
            }
        }

        public string playOverRatio
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.PlayOverRatio]);
            }
        }

        public string advancedCreativeFormSubmit
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.AdvancedCreativeFormSubmit]);
            }
        }

        public string cardShow
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.CardShow]);
            }
        }

        public string messageAction
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.MessageAction]);
            }
        }

        /// <summary>
        /// The click getters from clickLandingPage to clickCallDy stay on the double path, while
        /// the similar livecomponentclickcount below uses long.
        /// </summary>
        public string clickLandingPage
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ClickLandingPage]);
            }
        }

        public string clickShopwindow
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ClickShopwindow]);
            }
        }

        public string clickWebsite
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ClickWebsite]);
            }
        }

        public string clickDownload
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ClickDownload]);
            }
        }

        public string clickCallDy
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.PlanReport.ClickCallDy]);
            }
        }

        /// <summary>
        /// The last group reads AccountReportStatis columns instead of PlanReport ones, still
        /// through the same base indexer. This count is unboxed to long? and shown with
        /// DisplayHelper.Long, unlike the double-typed counters above.
        /// </summary>
        public string livecomponentclickcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCount]);
            }
        }

        /// <summary>
        /// The live component click cost from the statistics columns uses the double formatter,
        /// matching cost and cpc in the plan report group.
        /// </summary>
        public string livecomponentclickcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCost]);
            }
        }

        /// <summary>
        /// This is the third and last DoublePercent use, so this rate renders like ctr and
        /// convratio rather than like the other ratios.
        /// </summary>
        public string livecomponentclickrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)this[Data.V3.TouTiao.AccountReportStatis.LiveComponentClickRate]);
            }
        }

        /// <summary>
        /// approvalcount and every counter below it through submitcertificationcount use long? with
        /// DisplayHelper.Long. These statistics columns must hold boxed long values or null,
        /// because a boxed double there throws InvalidCastException.
        /// </summary>
        public string approvalcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.TouTiao.AccountReportStatis.ApprovalCount]);
            }
        }

        public string firstrentalordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.TouTiao.AccountReportStatis.FirstRentalOrderCount]);
            }
        }

        public string firstordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.TouTiao.AccountReportStatis.FirstOrderCount]);
            }
        }

        public string commutefirstpaycount
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.TouTiao.AccountReportStatis.CommuteFirstPayCount]);
            }
        }

        /// <summary>
        /// To add a column, follow the pattern above: choose the cast that matches the column's
        /// stored boxed type, and choose Long, Double or DoublePercent for how the value should be
        /// shown.
        /// </summary>
        public string submitcertificationcount
        {
            get
            {
                return DisplayHelper.Long((long?)this[Data.V3.TouTiao.AccountReportStatis.SubmitCertificationCount]);
            }
        }
    }
}

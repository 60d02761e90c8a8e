/*
 * Wraps one grid row of plan report statistics and turns each stored value into a display string
 * for one column. The row's identity comes from two places: DBIndex supplies the platform and
 * account, and the first Key element supplies the plan. GetKey joins these three parts with
 * underscores. Text columns read the row indexer and turn null into an empty string, while numeric
 * columns unbox the stored object to long? or double? and pass it to DisplayHelper.Long, Double or
 * DoublePercent. The class holds no state of its own, so every getter recomputes from inherited
 * storage on each read and the getters can be called in any order.
 */
using System;
using System.Runtime.CompilerServices;
namespace Prilarix.TouTiao.Client.Controls
{
    
    /// <summary>
    /// Adds no fields: every member reads the indexer, Key or DBIndex inherited from
    /// ExGridDataItem. Field keys come from the GroupList, PlanList, Account, PlanReportStatis and
    /// AccountReportStatis classes, so one row object has to carry entries from all of them under
    /// those keys.
    /// </summary>
    public class BaseReportPlanStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers. The same attribute
        /// sits on GetKey and on every property getter below, so each read runs as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // For example, platid 3, accountid 1001 and Key[0] holding the string "77" give
            // "3_1001_77". The (string) cast succeeds only when Key[0] is a string or null. A null
            // gives "3_1001_", because concatenation treats null as empty. Any other boxed type
            // throws InvalidCastException. Two items produce the same key only when all three
            // parts match.
            return this.platid.ToString() + "_" + this.accountid.ToString() + "_" + (string)this.Key[0];
        }
        /// <summary>
        /// The first segment of GetKey. It is read directly from DBIndex.Plat on every call, so it
        /// follows whatever index object the row currently holds rather than a value captured at
        /// construction.
        /// </summary>
        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DBIndex.Plat;
            }
        }
        /// <summary>
        /// The second segment of GetKey, read from DBIndex.ID. Because it is a long, ToString
        /// writes the full digits with no separators in the default culture, which keeps the joined
        /// key free of extra characters.
        /// </summary>
        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DBIndex.ID;
            }
        }
        /// <summary>
        /// The only group-level numeric column. It reads GroupList.GroupId through the row indexer
        /// rather than through Key or DBIndex.
        /// </summary>
        public long groupid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast to a non-nullable long is an unboxing. It works only for a boxed long.
                // A null value throws NullReferenceException, and a boxed int or double throws
                // InvalidCastException, so unlike the nullable metric getters this one needs the
                // group id to be present with that exact type.
                return (long)this[Prilarix.Data.V3.TouTiao.GroupList.GroupId];
            }
        }
        public string groupname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The indexer is read twice: once for the null test and once for the result. A
                // null value yields "" rather than null, so callers can concatenate the result
                // directly. A stored non-string object makes the (string) cast throw, and ToString
                // on a string returns that same string.
                return ((string)this[Prilarix.Data.V3.TouTiao.GroupList.GroupName]) != null ? ((string)this[Prilarix.Data.V3.TouTiao.GroupList.GroupName]).ToString() : "";
            }
        }
        public long planid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads base.Key[0] with a non-nullable long unboxing. Key[0] must therefore be a
                // boxed long here; a null or a boxed value of another numeric type throws instead
                // of converting.
                return (long)base.Key[0];
            }
        }
        public string planname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same null-to-empty pattern as groupname, keyed by PlanList.PlanName. A missing
                // plan name shows as an empty cell instead of raising an error.
                return ((string)this[Prilarix.Data.V3.TouTiao.PlanList.PlanName]) != null ? ((string)this[Prilarix.Data.V3.TouTiao.PlanList.PlanName]).ToString() : "";
            }
        }
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Keyed by Account.AccountName. The account's name is therefore looked up in the
                // same row indexer as the plan's statistics, not through DBIndex, which supplies
                // only the account's numeric id.
                return ((string)this[Prilarix.Data.V3.TouTiao.Account.AccountName]) != null ? ((string)this[Prilarix.Data.V3.TouTiao.Account.AccountName]).ToString() : "";
            }
        }
        public string device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A constant empty string for every row. Nothing is read from the indexer, so this
                // column is blank whatever the row holds.
                return "";
            }
        }
        public string day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Taken from the static BaseReport_PlanStatic.GetDay() rather than from this row.
                // Every item read at the same moment therefore reports the same day, and a change
                // to what that call returns shows on all rows at once.
                return BaseReport_PlanStatic.GetDay();
            }
        }
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // One of eight getters formatted by DisplayHelper.Long. The (long?) unboxing
                // accepts null or a boxed long and passes either through unchanged. A boxed int or
                // double throws InvalidCastException, because unboxing performs no numeric
                // conversion.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Display]);
            }
        }
        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same Long path as display. The stored click value must be a boxed long or null
                // before it reaches the formatter.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Click]);
            }
        }
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first of the Double-formatted columns. The (double?) unboxing accepts only a
                // boxed double or null. A value stored as a long throws even though long converts
                // implicitly to double, because that conversion applies to typed values, not to
                // boxed objects.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Cost]);
            }
        }
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // One of three getters in this class that use DoublePercent rather than Double. It
                // follows the same double? unboxing rule, so only the formatter differs from cost.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.CTR]);
            }
        }
        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formatted with plain Double, not DoublePercent. A null stored value is handed to
                // the formatter as null rather than being replaced here.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.CPC]);
            }
        }
        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same Double path as cpc. The getter adds no rounding or scaling of its own; any
                // change to how the number looks belongs in DisplayHelper.Double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.CPM]);
            }
        }
        public string downloadFinish
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Goes through Double, like nearly all the remaining PlanReportStatis metrics,
                // including those whose names read as counts. The stored object must still be a
                // boxed double or null.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DownloadFinish]);
            }
        }
        public string active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Another Double column. Its key, PlanReportStatis.Active, is passed to the
                // indexer on every read; no value is cached between reads.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Active]);
            }
        }
        public string form
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same pattern as active. The key is PlanReportStatis.Form, and the unboxing rule
                // is unchanged.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Form]);
            }
        }
        public string install
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Install]);
            }
        }
        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Register]);
            }
        }
        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The Conv metric is read under its own key. The getter does not derive it from
                // any other column, so conv, convcost and convratio each depend only on their own
                // stored entries.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Conv]);
            }
        }
        public string deepConv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DeepConv]);
            }
        }
        public string updateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formatted with DisplayHelper.Double like the numeric metrics. The UpdateTime
                // entry must therefore be held as a boxed double or null, or the unboxing throws.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.UpdateTime]);
            }
        }
        public string share
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Share]);
            }
        }
        public string comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Comment]);
            }
        }
        public string like
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Like]);
            }
        }
        public string follow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Follow]);
            }
        }
        public string downloadStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DownloadStart]);
            }
        }
        public string clickInstall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ClickInstall]);
            }
        }
        public string attributionNextDayOpenCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read under the key AttributionNextDayOpenCnt. The property name uses the same
                // spelling, so the property and the field key match apart from the first letter's
                // case.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionNextDayOpenCnt]);
            }
        }
        public string gameAddiction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Double path under GameAddiction. The related gameAddictionCost and
                // gameAddictionRation getters further down read their own keys and do not compute
                // from this value.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.GameAddiction]);
            }
        }
        public string payCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Double path. Its unboxing requires a boxed double even though the key name ends
                // in Count.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PayCount]);
            }
        }
        public string loanCompletion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LoanCompletion]);
            }
        }
        public string preLoanCredit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PreLoanCredit]);
            }
        }
        public string loanCredit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LoanCredit]);
            }
        }
        public string inAppUv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first of five in-app metrics (InAppUv, InAppDetailUv, InAppCart, InAppPay,
                // InAppOrder). Each reads its own PlanReportStatis key through the same Double
                // formatter.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.InAppUv]);
            }
        }
        public string inAppDetailUv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.InAppDetailUv]);
            }
        }
        public string inAppCart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.InAppCart]);
            }
        }
        public string inAppPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.InAppPay]);
            }
        }
        public string inAppOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.InAppOrder]);
            }
        }
        public string phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read under PlanReportStatis.Phone. The phoneConfirm, phoneConnect and
                // phoneEffective getters further down use separate keys, not this one.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Phone]);
            }
        }
        public string mapSearch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.MapSearch]);
            }
        }
        public string button
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Button]);
            }
        }
        public string view
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.View]);
            }
        }
        public string download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Download]);
            }
        }
        public string qq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The property is named qq and the key is PlanReportStatis.Qq. Only the casing
                // differs; the lookup goes by the key constant, not by the property name.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Qq]);
            }
        }
        public string lottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Lottery]);
            }
        }
        public string vote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Vote]);
            }
        }
        public string message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Message]);
            }
        }
        public string redirect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Redirect]);
            }
        }
        public string consult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Consult]);
            }
        }
        public string wechat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Wechat]);
            }
        }
        public string phoneConfirm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PhoneConfirm]);
            }
        }
        public string phoneConnect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PhoneConnect]);
            }
        }
        public string consultEffective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ConsultEffective]);
            }
        }
        public string coupon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Coupon]);
            }
        }
        public string couponSinglePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.CouponSinglePage]);
            }
        }
        public string totalPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first of the play metrics. totalPlay, validPlay, the four play..FeedBreak
                // values and the averages each read a separate key, with no arithmetic between
                // them in this class.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.TotalPlay]);
            }
        }
        public string validPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ValidPlay]);
            }
        }
        public string play25FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // One of four FeedBreak getters (25, 50, 75, 100). They differ only in the key
                // constant they pass to the indexer.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Play25FeedBreak]);
            }
        }
        public string play50FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Play50FeedBreak]);
            }
        }
        public string play75FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Play75FeedBreak]);
            }
        }
        public string play100FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Play100FeedBreak]);
            }
        }
        public string averagePlayTimePerPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An average read as stored. The getter divides nothing: if the number is wrong,
                // the source is the row data, not this property.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AveragePlayTimePerPlay]);
            }
        }
        public string wifiPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // wifiPlay and wifiPlayRatio read separate keys. The ratio is not computed from
                // this count here.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.WifiPlay]);
            }
        }
        public string playDurationSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A summed duration passed through Double unchanged. The getter neither converts
                // units nor scales the value.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PlayDurationSum]);
            }
        }
        public string advancedCreativePhoneClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first of five AdvancedCreative getters (PhoneClick, CounselClick, FormClick,
                // CouponAddition and the later FormSubmit). All take the same Double path with
                // different keys.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AdvancedCreativePhoneClick]);
            }
        }
        public string advancedCreativeCounselClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AdvancedCreativeCounselClick]);
            }
        }
        public string advancedCreativeFormClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AdvancedCreativeFormClick]);
            }
        }
        public string advancedCreativeCouponAddition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AdvancedCreativeCouponAddition]);
            }
        }
        public string homeVisited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.HomeVisited]);
            }
        }
        public string iesChallengeClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.IesChallengeClick]);
            }
        }
        public string iesMusicClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.IesMusicClick]);
            }
        }
        public string locationClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LocationClick]);
            }
        }
        public string shopping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.Shopping]);
            }
        }
        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The property name convcost is lowercase, while the key is ConvCost. The mismatch
                // in case affects only the property's name; the lookup uses the key constant.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ConvCost]);
            }
        }
        public string convratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The second DoublePercent getter. Compare registerratio and shoppingratio below,
                // which go through plain Double.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ConvRatio]);
            }
        }
        public string activeCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ActiveCost]);
            }
        }
        public string registercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.RegisterCost]);
            }
        }
        public string registerratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Although the name ends in ratio, this uses DisplayHelper.Double, not
                // DoublePercent. Its output therefore comes from the plain double formatter,
                // unlike convratio's.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.RegisterRatio]);
            }
        }
        public string shoppingCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ShoppingCost]);
            }
        }
        public string shoppingratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Plain Double like registerratio. The key is PlanReportStatis.ShoppingRatio, with
                // an uppercase R where the property name has a lowercase one.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ShoppingRatio]);
            }
        }
        public string deepConvRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read under DeepConvRatio with plain Double. deepConvCost, next, reads its own
                // key rather than being derived from deepConv and cost here.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DeepConvRatio]);
            }
        }
        public string deepConvCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DeepConvCost]);
            }
        }
        public string downloadStartRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // One of the download ratio and cost pairs (DownloadStartRatio/Cost,
                // DownloadRatio/Cost). Each of the four reads its own key.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DownloadStartRatio]);
            }
        }
        public string downloadStartCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DownloadStartCost]);
            }
        }
        public string downloadRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DownloadRatio]);
            }
        }
        public string downloadCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.DownloadCost]);
            }
        }
        public string installCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // installCost and installRatio read separate keys. Neither is computed from
                // install or cost inside this class.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.InstallCost]);
            }
        }
        public string installRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.InstallRatio]);
            }
        }
        public string activeRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ActiveRatio]);
            }
        }
        public string attributionConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first of the Attribution getters: Convert, DeepConvert, their costs,
                // NextDayOpen and the later Wechat and GamePay variants. Every one is a single
                // indexer read followed by Double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionConvert]);
            }
        }
        public string attributionDeepConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionDeepConvert]);
            }
        }
        public string attributionConvertCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionConvertCost]);
            }
        }
        public string attributionDeepConvertCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionDeepConvertCost]);
            }
        }
        public string attributionNextDayOpenCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionNextDayOpenCost]);
            }
        }
        public string attributionNextDayOpenRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Plain Double even though the key is a ratio. Only ctr, convratio and
                // livecomponentclickrate use the percent formatter.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionNextDayOpenRatio]);
            }
        }
        public string attributionWechatLogin30dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The 30d in the key name is part of the field key as given. The getter applies no
                // time window; it formats whatever the row stores under that key.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionWechatLogin30dCount]);
            }
        }
        public string wechatLoginCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.WechatLoginCount]);
            }
        }
        public string lubanLivePayOrderStatCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first of the Luban getters. Each reads a distinct PlanReportStatis key, and
                // all unbox to double? before formatting.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLivePayOrderStatCost]);
            }
        }
        public string lubanLivePayOrderCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLivePayOrderCount]);
            }
        }
        public string lubanLiveClickProductCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLiveClickProductCnt]);
            }
        }
        public string lubanLiveSlidecartClickCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }
        public string lubanLiveGiftAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLiveGiftAmount]);
            }
        }
        public string lubanLiveGiftCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLiveGiftCnt]);
            }
        }
        public string lubanLiveShareCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A share count in the same Double path. The earlier share property reads
                // PlanReportStatis.Share, a different key from LubanLiveShareCnt.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLiveShareCnt]);
            }
        }
        public string lubanLiveCommentCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLiveCommentCnt]);
            }
        }
        public string liveFansClubJoinCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Grouped with the Luban live metrics, but its key is LiveFansClubJoinCnt, without
                // the Luban prefix. Use the key exactly as written.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LiveFansClubJoinCnt]);
            }
        }
        public string lubanLiveFollowCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLiveFollowCnt]);
            }
        }
        public string liveWatchOneMinuteCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LiveWatchOneMinuteCount]);
            }
        }
        public string lubanLiveEnterCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanLiveEnterCnt]);
            }
        }
        public string lubanOrderRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An ROI value read as stored and formatted with plain Double. It is not scaled to
                // a percentage here.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanOrderRoi]);
            }
        }
        public string lubanOrderStatAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanOrderStatAmount]);
            }
        }
        public string lubanOrderCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LubanOrderCnt]);
            }
        }
        public string poiAddressClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PoiAddressClick]);
            }
        }
        public string poiCollect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PoiCollect]);
            }
        }
        public string redirectToShop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.RedirectToShop]);
            }
        }
        public string attributionGamePay7dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The 7d in the key name is part of the key. The getter does no day arithmetic and
                // only formats the stored double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionGamePay7dCount]);
            }
        }
        public string attributionGamePay7dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionGamePay7dCost]);
            }
        }
        public string attributionActivePay7dPerCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionActivePay7dPerCount]);
            }
        }
        public string gameAddictionCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.GameAddictionCost]);
            }
        }
        public string gameAddictionRation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The property name gameAddictionRation matches its key GameAddictionRation. The
                // two must stay in step if either is renamed.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.GameAddictionRation]);
            }
        }
        public string activePayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ActivePayCost]);
            }
        }
        public string activePayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Plain Double under ActivePayRatio. It pairs by name with activePayCost above,
                // but the two reads are independent.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ActivePayRatio]);
            }
        }
        public string loanCompletionCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LoanCompletionCost]);
            }
        }
        public string loanCompletionRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // One of the loan getters (Completion, PreLoanCredit, Credit, and their costs and
                // ratios). Each is a single lookup and none reads another loan value.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LoanCompletionRatio]);
            }
        }
        public string preLoanCreditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PreLoanCreditCost]);
            }
        }
        public string loanCreditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LoanCreditCost]);
            }
        }
        public string loanCreditRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.LoanCreditRatio]);
            }
        }
        public string gamePayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.GamePayCost]);
            }
        }
        public string gamePayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // gamePayCount and gamePayCost read separate keys. The count goes through Double
                // rather than Long, so it must be stored as a double.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.GamePayCount]);
            }
        }
        public string wechatLoginCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.WechatLoginCost]);
            }
        }
        public string attributionWechatLogin30dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionWechatLogin30dCost]);
            }
        }
        public string wechatFirstPayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.WechatFirstPayCount]);
            }
        }
        public string attributionWechatFirstPay30dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionWechatFirstPay30dCount]);
            }
        }
        public string wechatFirstPayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.WechatFirstPayCost]);
            }
        }
        public string attributionWechatFirstPay30dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionWechatFirstPay30dCost]);
            }
        }
        public string wechatFirstPayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Plain Double under WechatFirstPayRatio. The attribution 30d variant two getters
                // below reads a different key.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.WechatFirstPayRatio]);
            }
        }
        public string attributionWechatFirstPay30dRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionWechatFirstPay30dRatio]);
            }
        }
        public string wechatPayAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.WechatPayAmount]);
            }
        }
        public string attributionWechatPay30dAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionWechatPay30dAmount]);
            }
        }
        public string attributionWechatPay30dRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Another ROI read under its own key and formatted with plain Double, like
                // lubanOrderRoi.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AttributionWechatPay30dRoi]);
            }
        }
        public string phoneEffective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read under PhoneEffective. It is independent of phone, phoneConfirm and
                // phoneConnect above.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PhoneEffective]);
            }
        }
        public string validPlayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ValidPlayCost]);
            }
        }
        public string validPlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // validPlayRatio reads its own key. Neither it nor validPlayCost is derived from
                // validPlay and cost here.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ValidPlayRatio]);
            }
        }
        public string wifiPlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.WifiPlayRatio]);
            }
        }
        public string playOverRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Plain Double under PlayOverRatio, so the value is shown with the same formatter
                // as the count columns.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.PlayOverRatio]);
            }
        }
        public string advancedCreativeFormSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.AdvancedCreativeFormSubmit]);
            }
        }
        public string cardShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // cardShow and messageAction are both single-key Double reads with no dependency
                // on other columns.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.CardShow]);
            }
        }
        public string messageAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.MessageAction]);
            }
        }
        public string clickLandingPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ClickLandingPage]);
            }
        }
        public string clickShopwindow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ClickShopwindow]);
            }
        }
        public string clickWebsite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // One of five click getters (LandingPage, Shopwindow, Website, Download, CallDy),
                // each with its own key.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ClickWebsite]);
            }
        }
        public string clickDownload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ClickDownload]);
            }
        }
        public string clickCallDy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The last getter keyed from PlanReportStatis. Everything below uses
                // AccountReportStatis keys instead.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.PlanReportStatis.ClickCallDy]);
            }
        }
        public string livecomponentclickcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Switches to AccountReportStatis keys and back to DisplayHelper.Long. The stored
                // entry must be a boxed long or null: a boxed double would throw
                // InvalidCastException, unlike the double? getters above.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCount]);
            }
        }
        public string livecomponentclickcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same AccountReportStatis table as the count above, but with the Double path. The
                // row must hold the cost as a double while the count beside it is held as a long.
                return Prilarix.Control.DisplayHelper.Double((double?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCost]);
            }
        }
        public string livecomponentclickrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The third DoublePercent getter and the only one keyed from AccountReportStatis.
                // It follows the double? unboxing rule.
                return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickRate]);
            }
        }
        public string approvalcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A Long getter, so ApprovalCount must be stored as a boxed long. The property
                // name is all lowercase, unlike the key.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.ApprovalCount]);
            }
        }
        public string firstrentalordercount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The same long? unboxing rule as approvalcount. A null stored value reaches
                // DisplayHelper.Long as null.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.FirstRentalOrderCount]);
            }
        }
        public string firstordercount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A Long path under AccountReportStatis.FirstOrderCount. It is independent of
                // firstrentalordercount above.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.FirstOrderCount]);
            }
        }
        public string commutefirstpaycount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A Long path under CommuteFirstPayCount. The stored type must be long or null, or
                // the read throws.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.CommuteFirstPayCount]);
            }
        }
        public string submitcertificationcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The last Long getter, the eighth counting display and click. Together with the
                // three getters above it, this shows that AccountReportStatis entries mix long and
                // double storage.
                return Prilarix.Control.DisplayHelper.Long((long?)this[Prilarix.Data.V3.TouTiao.AccountReportStatis.SubmitCertificationCount]);
            }
        }
        /// <summary>
        /// A parameterless constructor that adds no setup. Every value this item shows comes from
        /// the storage it inherits, filled after construction.
        /// </summary>
        public BaseReportPlanStaticItem()
        {
        }
    }
}

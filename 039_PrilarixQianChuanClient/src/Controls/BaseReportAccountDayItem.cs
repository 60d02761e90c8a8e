/*
 * Presents one account's daily report as a grid row. Each property reads a stored value from the
 * item's indexer, its Key or its DBIndex, and turns it into display text. Counts go through
 * DisplayHelper.Long, amounts and unit costs through DisplayHelper.Double, and rates through
 * DisplayHelper.DoublePercent. GetKey gives the row its identity by combining the platform, the
 * account and both parts of Key.
 */
using System;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.ExControl;
namespace Prilarix.QianChuan.Client.Controls
{
    using static Prilarix.Data.V3.QianChuan;
    //账户日报汇总
    public class BaseReportAccountDayItem : ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account id, Key[1] and Key[0] with underscores, in that order. For
        /// example, platform 1 and account 123 give "1_123_" followed by Key[1], "_" and Key[0].
        /// Each explicit cast throws InvalidCastException if that Key element holds a value of
        /// another runtime type.
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid+"_"+(string)Key[1]+"_"+(string)Key[0];
        }

        /// <summary>
        /// Platform and account id come from DBIndex rather than from the report values read
        /// through the indexer.
        /// </summary>
        public int platid => DBIndex.Plat;
        public long accountid => DBIndex.ID;
        /// <summary>
        /// Concatenating with an empty string turns a null name into "" instead of null.
        /// </summary>
        public string accountname => (string)this[Account.AccountName] + "";
        /// <summary>
        /// Fixed placeholder text, because this row carries no per-device split.
        /// </summary>
        public string device => "--";
        /// <summary>
        /// Key[0] is unboxed as an int day number, turned into a date by DateTimeHelper and
        /// formatted as yyyy-MM-dd. Unboxing throws if the boxed value is not an int.
        /// </summary>
        public string day => DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("yyyy-MM-dd");

        /// <summary>
        /// Casting to long? lets a missing value arrive as null at DisplayHelper instead of
        /// throwing. A boxed value of a different numeric type would still throw.
        /// </summary>
        public string display => DisplayHelper.Long((long?)this[AccountReportStatis.Display]);
        public string click => DisplayHelper.Long((long?)this[AccountReportStatis.Click]);
        public string cost => DisplayHelper.Double((double?)this[AccountReportStatis.Cost]);
        /// <summary>
        /// Click-through rate is formatted as a percentage, while CPC and CPM below are plain
        /// decimals.
        /// </summary>
        public string ctr => DisplayHelper.DoublePercent((double?)this[AccountReportStatis.CTR]);
        public string cpc => DisplayHelper.Double((double?)this[AccountReportStatis.CPC]);
        public string cpm => DisplayHelper.Double((double?)this[AccountReportStatis.CPM]);

        public string conv => DisplayHelper.Long((long?)this[AccountReportStatis.Conv]);
        public string convcost => DisplayHelper.Double((double?)this[AccountReportStatis.ConvCost]);
        /// <summary>
        /// The conversion ratio is read through an IdeaReportStatis field, not an
        /// AccountReportStatis one.
        /// </summary>
        public string convratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ConvRatio]);

        /// <summary>
        /// Order counts are formatted as whole numbers, and the order amounts and ROI values below
        /// as decimals.
        /// </summary>
        public string payordercount => DisplayHelper.Long((long?)this[AccountReportStatis.PayOrderCount]);
        public string payorderamount => DisplayHelper.Double((double?)this[AccountReportStatis.PayOrderAmount]);
        public string prepayandpayorderroi => DisplayHelper.Double((double?)this[AccountReportStatis.PrepayAndPayOrderRoi]);
        public string prepayordercount => DisplayHelper.Long((long?)this[AccountReportStatis.PrepayOrderCount]);
        public string prepayorderamount => DisplayHelper.Double((double?)this[AccountReportStatis.PrepayOrderAmount]);
        public string createordercount => DisplayHelper.Long((long?)this[AccountReportStatis.CreateOrderCount]);
        public string createorderamount => DisplayHelper.Double((double?)this[AccountReportStatis.CreateOrderAmount]);
        public string createorderroi => DisplayHelper.Double((double?)this[AccountReportStatis.CreateOrderRoi]);
        public string dyfollow => DisplayHelper.Long((long?)this[AccountReportStatis.DyFollow]);

        public string dyshare => DisplayHelper.Long((long?)this[AccountReportStatis.DyShare]);
        public string dycomment => DisplayHelper.Long((long?)this[AccountReportStatis.DyComment]);
        public string dylike => DisplayHelper.Long((long?)this[AccountReportStatis.DyLike]);

        /// <summary>
        /// These are live-room engagement counts, formatted the same way as the other counts.
        /// </summary>
        public string lubanliveentercnt => DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveEnterCnt]);
        public string livewatchoneminutecount => DisplayHelper.Long((long?)this[AccountReportStatis.LiveWatchOneMinuteCount]);
        public string livefansclubjoincnt => DisplayHelper.Long((long?)this[AccountReportStatis.LiveFansClubJoinCnt]);

        public string lubanliveslidecartclickcnt => DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveSlidecartClickCnt]);
        public string lubanliveclickproductcnt => DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveClickProductCnt]);

        public string lubanlivecommentcnt => DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveCommentCnt]);
        public string lubanlivesharecnt => DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveShareCnt]);
        public string lubanlivegiftcnt => DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveGiftCnt]);
        /// <summary>
        /// The gift amount is a decimal value, unlike the gift count above it.
        /// </summary>
        public string lubanlivegiftamount => DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveGiftAmount]);

        public string livepayordercostperorder => DisplayHelper.Double((double?)this[AccountReportStatis.LivePayOrderCostPerOrder]);

        /// <summary>
        /// Total plays and 3-second plays are also read through IdeaReportStatis fields.
        /// </summary>
        public string totalplay => DisplayHelper.Long((long?)this[IdeaReportStatis.TotalPlay]);
        public string playduration3s => DisplayHelper.Long((long?)this[IdeaReportStatis.PlayDuration3s]);
        /// <summary>
        /// Counts at each playback milestone, from 25% through full plays.
        /// </summary>
        public string play25feedbreak => DisplayHelper.Long((long?)this[AccountReportStatis.Play25FeedBreak]);
        public string play50feedbreak => DisplayHelper.Long((long?)this[AccountReportStatis.Play50FeedBreak]);
        public string play75feedbreak => DisplayHelper.Long((long?)this[AccountReportStatis.Play75FeedBreak]);
        public string playover => DisplayHelper.Long((long?)this[AccountReportStatis.PlayOver]);
        /// <summary>
        /// The completion ratio is formatted as a percentage.
        /// </summary>
        public string playoverratio => DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PlayOverRatio]);
    }
}

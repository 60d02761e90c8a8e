/*
 * Presents one row of a per-day creative report as grid item properties. Each property reads a raw
 * value through the inherited indexer, DBIndex or the Key array, then turns it into display text.
 * Names and ids come from account, idea, group and plan fields. Metrics come from report statistic
 * fields and are formatted by DisplayHelper. GetKey joins the platform, the account and three Key
 * parts into one comma-separated string. The class declares no fields, so every value is
 * recomputed on each read.
 */
using System;
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    ///  创意,分日报表信息
    /// </summary>
    public class BaseReportIdeaDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining five parts with commas, so two rows share a key only
        /// if all five parts match; for example, platform 1, account 100 and keys a, b, c give
        /// "1,100,a,b,c".
        /// </summary>
        public override string GetKey()
        {
            return platid + "," + accountid + "," + Key[0] + "," + Key[1] + "," + Key[2];
        }

        /// <summary>
        /// Platform and account come from DBIndex rather than from the row's fields, so they follow
        /// whatever DBIndex holds, not the report data.
        /// </summary>
        public int platid
        {
            get { return DBIndex.Plat; }
        }
        public long accountid
        {
            get { return DBIndex.ID; }
        }
        /// <summary>
        /// Appending an empty string turns a null name into "" rather than null. The cast still
        /// needs the stored value to be a string or null. Title, groupname and planname use the
        /// same pattern.
        /// </summary>
        public string accountname
        {
            get { return (string)this[Account.AccountName] + ""; }
        }
        /// <summary>
        /// Returns the same fixed text for every row and reads no field.
        /// </summary>
        public string device
        {
            get { return "手机"; }
        }
        /// <summary>
        /// Key[0] must be a boxed int. It is turned into a date by DateTimeHelper.GetDateTimeByDay
        /// and formatted with the standard "d" short-date pattern, so the text depends on the
        /// current culture.
        /// </summary>
        public string day
        {
            get { return DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("d"); }
        }
        /// <summary>
        /// The creative id is kept in Key[2] as a string and converted by MyConvert.ToLong, with 0
        /// passed as the second argument.
        /// </summary>
        public long ideaid
        {
            get { return MyConvert.ToLong((string)Key[2], 0); }
        }
        public string title
        {
            get { return (string)this[IdeaList.Title] + ""; }
        }
        /// <summary>
        /// Unlike the metric columns, this casts to a non-nullable long. A null value throws
        /// NullReferenceException, and a value boxed as another numeric type throws
        /// InvalidCastException; planid behaves the same way.
        /// </summary>
        public long groupid
        {
            get { return (long)this[GroupList.GroupId]; }
        }
        public string groupname
        {
            get { return (string)this[GroupList.GroupName] + ""; }
        }
        public long planid
        {
            get { return (long)this[PlanList.PlanId]; }
        }
        public string planname
        {
            get { return (string)this[PlanList.PlanName] + ""; }
        }
        /// <summary>
        /// Metric columns cast to nullable types, so an absent value reaches DisplayHelper as null.
        /// The cast succeeds only for null or an exact boxed long, or a boxed double for the
        /// columns formatted with Double. Counts go through Long and amounts through Double.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.Display]); }
        }

        public string click
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.Click]); }
        }

        public string cost
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Cost]); }
        }

        /// <summary>
        /// Rates such as CTR are formatted with DoublePercent instead of Double.
        /// </summary>
        public string ctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[AccountReportStatis.CTR]); }
        }

        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.CPC]); }
        }

        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.CPM]); }
        }

        public string conv
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.Conv]); }
        }

        public string convcost
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ConvCost]); }
        }

        /// <summary>
        /// This ratio reads IdeaReportStatis, while conv and convcost beside it read
        /// AccountReportStatis. When changing a column's source, check which statistic set the row
        /// holds that field under.
        /// </summary>
        public string convratio
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ConvRatio]); }
        }

        public string payordercount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.PayOrderCount]); }
        }

        public string payorderamount
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PayOrderAmount]); }
        }

        public string prepayandpayorderroi
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PrepayAndPayOrderRoi]); }
        }

        public string prepayordercount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.PrepayOrderCount]); }
        }

        public string prepayorderamount
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PrepayOrderAmount]); }
        }

        public string createordercount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.CreateOrderCount]); }
        }

        public string createorderamount
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.CreateOrderAmount]); }
        }

        public string createorderroi
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.CreateOrderRoi]); }
        }

        public string dyfollow
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.DyFollow]); }
        }

        public string dyshare
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.DyShare]); }
        }

        public string dycomment
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.DyComment]); }
        }

        public string dylike
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.DyLike]); }
        }

        public string lubanliveentercnt
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveEnterCnt]); }
        }

        public string livewatchoneminutecount
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LiveWatchOneMinuteCount]); }
        }

        public string livefansclubjoincnt
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LiveFansClubJoinCnt]); }
        }

        public string lubanliveslidecartclickcnt
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveSlidecartClickCnt]); }
        }

        public string lubanliveclickproductcnt
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveClickProductCnt]); }
        }

        public string lubanlivecommentcnt
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveCommentCnt]); }
        }

        public string lubanlivesharecnt
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveShareCnt]); }
        }

        public string lubanlivegiftcnt
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveGiftCnt]); }
        }

        public string lubanlivegiftamount
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveGiftAmount]); }
        }

        public string livepayordercostperorder
        {
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LivePayOrderCostPerOrder]); }
        }

        /// <summary>
        /// Total plays and 3-second plays also read IdeaReportStatis. The 25/50/75 break counts and
        /// playover below read AccountReportStatis.
        /// </summary>
        public string totalplay
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.TotalPlay]); }
        }

        public string playduration3s
        {
            get { return DisplayHelper.Long((long?)this[IdeaReportStatis.PlayDuration3s]); }
        }

        public string play25feedbreak
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.Play25FeedBreak]); }
        }

        public string play50feedbreak
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.Play50FeedBreak]); }
        }

        public string play75feedbreak
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.Play75FeedBreak]); }
        }

        public string playover
        {
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.PlayOver]); }
        }

        /// <summary>
        /// The completion rate reads IdeaReportStatis again and is formatted as a percentage
        /// through DoublePercent.
        /// </summary>
        public string playoverratio
        {
            get { return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PlayOverRatio]); }
        }
    }
}

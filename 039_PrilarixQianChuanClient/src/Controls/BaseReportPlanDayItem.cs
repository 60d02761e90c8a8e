/*
 * Wraps one row of a per-day plan report so a grid can bind to it. Each public property reads one
 * column through the base item's indexer and turns it into display text, while the identity values
 * come from DBIndex and the Key array. Key[0] holds the day and Key[2] holds the plan id as text,
 * and GetKey joins the platform, the account and all three Key parts into the row's key. Counts
 * are formatted by DisplayHelper.Long, amounts and averages by DisplayHelper.Double, and rates by
 * DisplayHelper.DoublePercent.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Qianchuan;
using System;
using QianChuanData = Prilarix.Data.V3.QianChuan;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// Declares no fields of its own; every property is computed on each read from the indexer, Key
    /// and DBIndex, so it reflects the current contents of the underlying row.
    /// </summary>
    public class BaseReportPlanDayItem : Prilarix.ExControl.ExGridDataItem
    {

        /// <summary>
        /// Produces platid_accountid_Key0_Key1_Key2; for example, platform 1, account 1001 and keys
        /// "19000", "5", "77" give "1_1001_19000_5_77". Each Key element is cast to string, so all
        /// three must hold strings here, and rows that share every part get the same key.
        /// </summary>
        public override string GetKey()
        {
            return platid.ToString() + "_" + accountid.ToString() + "_" + (string)this.Key[0] + "_" + (string)this.Key[1] + "_" + (string)this.Key[2];
        }

        public int platid
        {
            get { return DBIndex.Plat; }
        }
        public long accountid
        {
            get { return DBIndex.ID; }
        }
        /// <summary>
        /// Returns an empty string instead of null when the cell has no value, a pattern groupname
        /// and planname repeat.
        /// </summary>
        public string accountname
        {
            get { return this[QianChuanData.Account.AccountName].Value == null ? "" : this[QianChuanData.Account.AccountName].ToString(); }
        }

        /// <summary>
        /// A constant label that is not read from the row, so every item shows the same device
        /// text.
        /// </summary>
        public string device { get { return "全部"; } }
        /// <summary>
        /// Key[0] is unboxed as an int day number and turned into a date by
        /// DateTimeHelper.GetDateTimeByDay before formatting.
        /// </summary>
        public string day { get { return DateTimeHelper.GetDateTimeByDay((int)Key[0]).ToString("yyyy-MM-dd"); } } // the day format is a choice: DateTimeHelper has no FORMAT_DAY_EN

        public long groupid
        {
            // Unboxes directly to long, so this cell must hold a boxed long; a null value throws
            // instead of giving a default.
            get { return (long)this[QianChuanData.GroupList.GroupId]; }
        }
        public string groupname
        {
            get { return this[QianChuanData.GroupList.GroupName].Value == null ? "" : this[QianChuanData.GroupList.GroupName].ToString(); }
        }

        public long planid
        {
            // Parsed from the text in Key[2] rather than read from a column, so it matches the
            // plan part of GetKey.
            get { return MyConvert.ToLong((string)Key[2]); }
        }
        public string planname
        {
            get { return this[QianChuanData.PlanList.PlanName].Value == null ? "" : this[QianChuanData.PlanList.PlanName].ToString(); }
        }

        /// <summary>
        /// Metric cells are cast to nullable types, so an empty cell reaches DisplayHelper as null;
        /// otherwise the cell must hold exactly that boxed type, since unboxing a long as double?,
        /// or a double as long?, throws InvalidCastException.
        /// </summary>
        public string display
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.Display]); }
        }

        public string click
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.Click]); }
        }

        public string cost
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.Cost]); }
        }
        /// <summary>
        /// CTR goes through DoublePercent, which sets it apart from the cost-style values around it
        /// that use Double.
        /// </summary>
        public string ctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[QianChuanData.AccountReportStatis.CTR]); }
        }
        public string cpc
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.CPC]); }
        }
        public string cpm
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.CPM]); }
        }
        public string conv
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.Conv]); }
        }
        public string convcost
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.ConvCost]); }
        }
        /// <summary>
        /// Unlike its neighbours, this reads the ConvRatio column defined on IdeaReportStatis
        /// rather than AccountReportStatis.
        /// </summary>
        public string convratio
        {
            get { return DisplayHelper.DoublePercent((double?)this[QianChuanData.IdeaReportStatis.ConvRatio]); }
        }

        public string payordercount
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.PayOrderCount]); }
        }
        public string payorderamount
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.PayOrderAmount]); }
        }
        /// <summary>
        /// ROI is formatted with Double, like the amounts, not as a percentage.
        /// </summary>
        public string prepayandpayorderroi
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.PrepayAndPayOrderRoi]); }
        }
        public string prepayordercount
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.PrepayOrderCount]); }
        }
        public string prepayorderamount
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.PrepayOrderAmount]); }
        }
        public string createordercount
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.CreateOrderCount]); }
        }
        public string createorderamount
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.CreateOrderAmount]); }
        }
        public string createorderroi
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.CreateOrderRoi]); }
        }

        /// <summary>
        /// The counts from here to the live counts use DisplayHelper.Long; in this group only the
        /// gift amount and the per-order pay cost use Double.
        /// </summary>
        public string dyfollow
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.DyFollow]); }
        }
        public string dyshare
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.DyShare]); }
        }
        public string dycomment
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.DyComment]); }
        }
        public string dylike
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.DyLike]); }
        }

        public string lubanliveentercnt
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.LubanLiveEnterCnt]); }
        }
        public string livewatchoneminutecount
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.LiveWatchOneMinuteCount]); }
        }
        public string livefansclubjoincnt
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.LiveFansClubJoinCnt]); }
        }
        public string lubanliveslidecartclickcnt
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.LubanLiveSlidecartClickCnt]); }
        }
        public string lubanliveclickproductcnt
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.LubanLiveClickProductCnt]); }
        }
        public string lubanlivecommentcnt
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.LubanLiveCommentCnt]); }
        }
        public string lubanlivesharecnt
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.LubanLiveShareCnt]); }
        }
        public string lubanlivegiftcnt
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.LubanLiveGiftCnt]); }
        }
        public string lubanlivegiftamount
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.LubanLiveGiftAmount]); }
        }
        public string livepayordercostperorder
        {
            get { return DisplayHelper.Double((double?)this[QianChuanData.AccountReportStatis.LivePayOrderCostPerOrder]); }
        }

        /// <summary>
        /// totalplay and playduration3s read IdeaReportStatis columns, while the 25, 50 and 75
        /// percent break counts and playover read AccountReportStatis.
        /// </summary>
        public string totalplay
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.IdeaReportStatis.TotalPlay]); }
        }
        public string playduration3s
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.IdeaReportStatis.PlayDuration3s]); }
        }
        public string play25feedbreak
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.Play25FeedBreak]); }
        }
        public string play50feedbreak
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.Play50FeedBreak]); }
        }
        public string play75feedbreak
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.Play75FeedBreak]); }
        }
        public string playover
        {
            get { return DisplayHelper.Long((long?)this[QianChuanData.AccountReportStatis.PlayOver]); }
        }
        /// <summary>
        /// The completion ratio again comes from IdeaReportStatis and is shown as a percentage
        /// through DoublePercent.
        /// </summary>
        public string playoverratio
        {
            get { return DisplayHelper.DoublePercent((double?)this[QianChuanData.IdeaReportStatis.PlayOverRatio]); }
        }

    }
}

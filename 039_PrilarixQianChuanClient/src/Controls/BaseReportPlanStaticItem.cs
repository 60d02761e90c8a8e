/*
 * Wraps one plan's row of statistics for display, turning each stored value into a ready-made
 * string through read-only properties. The row's identity comes from DBIndex (platform and
 * account) plus the first element of Key, and GetKey joins these into one text key. Names are read
 * through the row indexer with descriptors from GroupList, PlanList and Account, and fall back to
 * a fixed placeholder when absent. Each metric is read the same way and formatted by DisplayHelper
 * as a whole number, a decimal or a percentage. The date range comes from BaseReport_PlanStatic
 * and is shared by every row.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;
using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// Holds no fields of its own; every property is computed on each read from the indexer, Key
    /// and DBIndex.
    /// </summary>
    public class BaseReportPlanStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account id and the first Key element with underscores, so platform 3,
        /// account 100 and key element 55 give 3_100_55; rows from different accounts that share a
        /// plan id still get distinct keys.
        /// </summary>
        public override string GetKey()
        {
            return platid.ToString()+ "_" + accountid.ToString()+ "_" + (string)Key[0];
        }
        public int platid
        {
            get
            {
                // Platform number from DBIndex, the first part of the key built in GetKey.
                return DBIndex.Plat;
            }
        }
        public long accountid
        {
            get
            {
                // Account id from DBIndex, the middle part of the key built in GetKey.
                return DBIndex.ID;
            }
        }
        public long groupid
        {
            get
            {
                // Unboxes straight to long with no null check, so the group id must be stored as a
                // boxed long for this read to succeed.
                return (long)this[GroupList.GroupId];
            }
        }
        public string groupname
        {
            get
            {
                string name = (string)this[GroupList.GroupName];
                // A missing group name yields the fixed placeholder text rather than null, so
                // callers always get a string; planname and accountname below follow the same
                // rule.
                if (name != null)
                {
                    return name.ToString();
                }
                return "未知";
            }
        }
        public long planid
        {
            get
            {
                // Reads the same first Key element that GetKey uses, unboxed as a long.
                return (long)Key[0];
            }
        }
        public string planname
        {
            get
            {
                string name = (string)this[PlanList.PlanName];
                if (name != null)
                {
                    return name.ToString();
                }
                return "未知";
            }
        }
        public string accountname
        {
            get
            {
                string name = (string)this[Account.AccountName];
                if (name != null)
                {
                    return name.ToString();
                }
                return "未知";
            }
        }
        public string device
        {
            get
            {
                // Returns the same constant text for every row, whatever data the row holds.
                return "--";
            }
        }
        public string day
        {
            get
            {
                // The range is fetched from BaseReport_PlanStatic on each read rather than stored
                // per row, so every row shows whatever range it currently reports.
                return BaseReport_PlanStatic.GetRange();
            }
        }
        public string display
        {
            get
            {
                // Every metric getter follows this pattern: the stored value is cast to a nullable
                // type, so a missing value reaches DisplayHelper as null, while a value boxed as a
                // different numeric type would make the cast throw. Counts use Long; amounts and
                // costs use Double.
                return DisplayHelper.Long((long?)this[AccountReportStatis.Display]);
            }
        }
        public string click
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.Click]);
            }
        }
        public string cost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.Cost]);
            }
        }
        public string ctr
        {
            get
            {
                // Ratio columns use DoublePercent instead of Double; ctr, convratio and
                // playoverratio are the ones that do.
                return DisplayHelper.DoublePercent((double?)this[AccountReportStatis.CTR]);
            }
        }
        public string cpc
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.CPC]);
            }
        }
        public string cpm
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.CPM]);
            }
        }
        public string conv
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.Conv]);
            }
        }
        public string convcost
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.ConvCost]);
            }
        }
        public string convratio
        {
            get
            {
                // Unlike most neighbours, this value is read with an IdeaReportStatis descriptor;
                // totalplay, playduration3s and playoverratio do the same.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.ConvRatio]);
            }
        }
        public string payordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.PayOrderCount]);
            }
        }
        public string payorderamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.PayOrderAmount]);
            }
        }
        public string prepayandpayorderroi
        {
            get
            {
                // ROI values are formatted as plain decimals through Double, not as percentages.
                return DisplayHelper.Double((double?)this[AccountReportStatis.PrepayAndPayOrderRoi]);
            }
        }
        public string prepayordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.PrepayOrderCount]);
            }
        }
        public string prepayorderamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.PrepayOrderAmount]);
            }
        }
        public string createordercount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.CreateOrderCount]);
            }
        }
        public string createorderamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.CreateOrderAmount]);
            }
        }
        public string createorderroi
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.CreateOrderRoi]);
            }
        }
        public string dyfollow
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.DyFollow]);
            }
        }
        public string dyshare
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.DyShare]);
            }
        }
        public string dycomment
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.DyComment]);
            }
        }
        public string dylike
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.DyLike]);
            }
        }
        public string lubanliveentercnt
        {
            get
            {
                // The live-room counters from here through lubanlivegiftamount follow the same
                // cast-and-format pattern; only lubanlivegiftamount uses Double.
                return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveEnterCnt]);
            }
        }
        public string livewatchoneminutecount
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.LiveWatchOneMinuteCount]);
            }
        }
        public string livefansclubjoincnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.LiveFansClubJoinCnt]);
            }
        }
        public string lubanliveslidecartclickcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveSlidecartClickCnt]);
            }
        }
        public string lubanliveclickproductcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveClickProductCnt]);
            }
        }
        public string lubanlivecommentcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveCommentCnt]);
            }
        }
        public string lubanlivesharecnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveShareCnt]);
            }
        }
        public string lubanlivegiftcnt
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.LubanLiveGiftCnt]);
            }
        }
        public string lubanlivegiftamount
        {
            get
            {
                return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveGiftAmount]);
            }
        }
        public string livepayordercostperorder
        {
            get
            {
                // Cost per paid order is an amount, so it uses Double like the other cost columns.
                return DisplayHelper.Double((double?)this[AccountReportStatis.LivePayOrderCostPerOrder]);
            }
        }
        public string totalplay
        {
            get
            {
                // The play counts switch to IdeaReportStatis descriptors, but the 25, 50 and 75
                // percent break counts and playover below go back to AccountReportStatis.
                return DisplayHelper.Long((long?)this[IdeaReportStatis.TotalPlay]);
            }
        }
        public string playduration3s
        {
            get
            {
                return DisplayHelper.Long((long?)this[IdeaReportStatis.PlayDuration3s]);
            }
        }
        public string play25feedbreak
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.Play25FeedBreak]);
            }
        }
        public string play50feedbreak
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.Play50FeedBreak]);
            }
        }
        public string play75feedbreak
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.Play75FeedBreak]);
            }
        }
        public string playover
        {
            get
            {
                return DisplayHelper.Long((long?)this[AccountReportStatis.PlayOver]);
            }
        }
        public string playoverratio
        {
            get
            {
                // Formatted as a percentage and read from IdeaReportStatis, like totalplay and
                // playduration3s above.
                return DisplayHelper.DoublePercent((double?)this[IdeaReportStatis.PlayOverRatio]);
            }
        }
    }
}

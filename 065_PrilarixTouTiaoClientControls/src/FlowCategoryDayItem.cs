/*
 * Presents one row of a daily live-room flow-category report in a grid by turning raw column
 * values held by the ExGridDataItem base into display strings. The base supplies three things:
 * DBIndex, which gives the platform and account numbers; Key, whose parts identify the row; and an
 * indexer that looks up a column by a descriptor from Account or LiveRoomFlowCategoryReport. Each
 * metric property reads its value only when called and formats it, so nothing is cached and every
 * read shows the base's current data. Counts go through DisplayHelper.Long, most amounts and
 * durations through DisplayHelper.Double, and rates through DisplayHelper.DoublePercent.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using static Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Declares no fields of its own, so all row state lives in the base item and every displayed
    /// value changes as soon as the base's data or Key changes.
    /// </summary>
    public class FlowCategoryDayItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row identity by joining the platform number, the account number and the first
        /// and third Key parts with underscores. For platform 2, account 500 and Key parts "a" and
        /// "b", the result is "2_500_a_b". Key[1] is not included, so two rows that differ only in
        /// that part get the same key. A null part adds nothing between its underscores, because
        /// string concatenation treats null as empty.
        /// </summary>
        public override string GetKey()
        {
            return this.platid + "_" + this.accountid + "_" + (string)base.Key[0] + "_" + (string)base.Key[2];
        }

        /// <summary>
        /// Platform number read from the base's DBIndex. It is the first segment of GetKey.
        /// </summary>
        public int platid
        {
            get
            {
                return base.DBIndex.Plat;
            }
        }
        /// <summary>
        /// Account number read from DBIndex. It is the second segment of GetKey, so one key never
        /// spans two accounts.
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
                // The cast leaves a missing column as null, and the check below turns that into an
                // empty string. A value stored as any type other than string makes the cast throw
                // InvalidCastException instead.
                string obj2 = (string)base[Prilarix.Data.V3.TouTiao.Account.AccountName];
                if (obj2 != null)
                {
                    return obj2.ToString();
                }
                return "";
            }
        }
        public string device
        {
            get
            {
                // Returns the same fixed label for every row, because this item reads no device
                // column from the base.
                return "全部";
            }
        }
        public string day
        {
            get
            {
                // Reads Key[0] as a day number, converts it to a DateTime with
                // DateTimeHelper.GetDateTimeByDay, and formats it as a four-digit year, 年, a
                // two-digit month, 月 and a two-digit day.
                return DateTimeHelper.GetDateTimeByDay((int)base.Key[0]).ToString("yyyy年MM月dd");
            }
        }
        public string firstflowcategory
        {
            get
            {
                // Uses the same null-to-empty rule as accountname, but reads the flow-category
                // column of the report instead of the account table.
                string obj2 = (string)base[LiveRoomFlowCategoryReport.FirstFlowCategory];
                if (obj2 != null)
                {
                    return obj2.ToString();
                }
                return "";
            }
        }
        public string livewatchcount
        {
            get
            {
                // The (long?) cast gives null for a missing value and leaves it to
                // DisplayHelper.Long to decide how to show that. A value boxed as another numeric
                // type, such as int, throws InvalidCastException rather than being converted.
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveWatchCount]);
            }
        }
        public string livewatchucount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveWatchUcount]);
            }
        }
        public string livewatchduration
        {
            get
            {
                // Durations are passed to DisplayHelper.Double, so this column must hold a boxed
                // double or null.
                return DisplayHelper.Double((double?)base[LiveRoomFlowCategoryReport.LiveWatchDuration]);
            }
        }
        public string payordergmv
        {
            get
            {
                // Order value is formatted as a double here, unlike the group-buy value and the
                // per-customer figure further down, which go through Long.
                return DisplayHelper.Double((double?)base[LiveRoomFlowCategoryReport.PayOrderGmv]);
            }
        }
        public string livecount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveCount]);
            }
        }
        public string liveavgwatchcount
        {
            get
            {
                // This average is read straight from the report and formatted as a long, so no
                // fractional part reaches the display.
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAvgWatchCount]);
            }
        }
        public string liveavgwatchduration
        {
            get
            {
                return DisplayHelper.Double((double?)base[LiveRoomFlowCategoryReport.LiveAvgWatchDuration]);
            }
        }
        public string livepayavgordergmv
        {
            get
            {
                return DisplayHelper.Double((double?)base[LiveRoomFlowCategoryReport.LivePayAvgOrderGmv]);
            }
        }
        public string liveduration60scount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveDuration60sCount]);
            }
        }
        public string liveduration60sucount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveDuration60sUcount]);
            }
        }
        public string liveonlineucount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveOnlineUcount]);
            }
        }
        public string clickproductcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.ClickProductCount]);
            }
        }
        public string clickproductucount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.ClickProductUcount]);
            }
        }
        public string liveorderscount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveOrdersCount]);
            }
        }
        public string orderucount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.OrderUcount]);
            }
        }
        public string payordercount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.PayOrderCount]);
            }
        }
        public string payorderucount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.PayOrderUcount]);
            }
        }
        public string orderconvertrate
        {
            get
            {
                // Rates go through DisplayHelper.DoublePercent. The column holds a double, and any
                // scaling to a percentage is done by that helper, not here.
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.OrderConvertRate]);
            }
        }
        public string percustomertransaction
        {
            get
            {
                // Formatted with DisplayHelper.Long, so the stored value must be a boxed long even
                // though it is a per-customer amount.
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.PerCustomerTransaction]);
            }
        }
        public string livefollowcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveFollowCount]);
            }
        }
        public string livefanscount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveFansCount]);
            }
        }
        public string livecommentcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveCommentCount]);
            }
        }
        public string livesharecount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveShareCount]);
            }
        }
        public string livegiftcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveGiftCount]);
            }
        }
        public string livegiftmoney
        {
            get
            {
                // Gift money is also formatted with Long, which means a fractional amount cannot
                // be stored in this column without the cast throwing.
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveGiftMoney]);
            }
        }
        public string clickcartcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.ClickCartCount]);
            }
        }
        public string liveduration60scounttolivewatchcountrate
        {
            get
            {
                // This is the first of a run of stage-to-stage ratios that are read from the
                // report as stored values. They are not worked out here from the counts above, so
                // they stay as stored even if those counts differ.
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.LiveDuration60sCountToLiveWatchCountRate]);
            }
        }
        public string clickproductcounttoliveduration60scountrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.ClickProductCountToLiveDuration60sCountRate]);
            }
        }
        public string liveorderscounttoclickproductcountrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.LiveOrdersCountToClickProductCountRate]);
            }
        }
        public string payordercounttoliveorderscountrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.PayOrderCountToLiveOrdersCountRate]);
            }
        }
        public string liveduration60sucounttolivewatchucountrate
        {
            get
            {
                // The unique-user ratios below mirror the count-based ones above, one for each
                // funnel step, and likewise come straight from the report.
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.LiveDuration60sUcountToLiveWatchUcountRate]);
            }
        }
        public string clickproductucounttoliveduration60sucountrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.ClickProductUcountToLiveDuration60sUcountRate]);
            }
        }
        public string orderucounttoclickproductucountrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.OrderUcountToClickProductUcountRate]);
            }
        }
        public string payorderucounttoorderucountrate
        {
            get
            {
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.PayOrderUcountToOrderUcountRate]);
            }
        }
        public string livecardiconcomponentclickcount
        {
            get
            {
                // App and card metrics from here to the end follow the same pattern: counts use
                // Long and the two rates use DoublePercent.
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveCardIconComponentClickCount]);
            }
        }
        public string livecardiconcomponentshowcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveCardIconComponentShowCount]);
            }
        }
        public string livecomponentctr
        {
            get
            {
                // The click-through rate is a stored value and is not derived from the click and
                // show counts just above.
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.LiveComponentCtr]);
            }
        }
        public string liveappdownloadstartcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAppDownloadStartCount]);
            }
        }
        public string liveappdownloadfinishcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAppDownloadFinishCount]);
            }
        }
        public string liveappinstallfinishcount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAppInstallFinishCount]);
            }
        }
        public string liveappactivecount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAppActiveCount]);
            }
        }
        public string liveappactiveregistercount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAppActiveRegisterCount]);
            }
        }
        public string liveappgamepaycount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAppGamePayCount]);
            }
        }
        public string liveappactivepaycount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAppActivePayCount]);
            }
        }
        public string liveappattributionnextdayopencount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveAppAttributionNextDayOpenCount]);
            }
        }
        public string liveappattributionnextdayopenrate
        {
            get
            {
                // The next-day open rate is stored separately from the next-day open count and is
                // formatted as a percentage.
                return DisplayHelper.DoublePercent((double?)base[LiveRoomFlowCategoryReport.LiveAppAttributionNextDayOpenRate]);
            }
        }
        public string livegroupbuyordercount
        {
            get
            {
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveGroupbuyOrderCount]);
            }
        }
        public string statlivegroupbuyordergmv
        {
            get
            {
                // Group-buy order value is formatted with Long, so its column must be stored as a
                // long, not a double like payordergmv.
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.StatLiveGroupbuyOrderGmv]);
            }
        }
        public string liveformsubmitcount
        {
            get
            {
                // The last column follows the same cast-and-format rule as the other counts: null
                // passes through to DisplayHelper.Long, and any boxed type other than long throws.
                return DisplayHelper.Long((long?)base[LiveRoomFlowCategoryReport.LiveFormSubmitCount]);
            }
        }
    }
}

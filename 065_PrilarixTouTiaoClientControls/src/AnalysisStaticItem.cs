/*
 * Presents one row of live-room analysis statistics as display text, on top of the ExGridDataItem
 * base class. Each getter reads one column through the inherited indexer, keyed by a
 * LiveRoomAnalysisReportStatis or Account field. It then formats the value with
 * DisplayHelper.Long, Double or DoublePercent, or returns the raw string with null replaced by an
 * empty string. Platform and account identity come from the inherited DBIndex. The day text comes
 * from a static delegate shared by every row. Nothing is cached, so each read reflects the row's
 * current values.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using System;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// All members are read-only getters computed on each access, so a row holds no state of its
    /// own beyond what the base class stores.
    /// </summary>
    public class AnalysisStaticItem : ExGridDataItem
    {
        /// <summary>
        /// 获取标识
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // Joins platform id, account id and the first key element with double underscores, so
            // rows from different accounts or platforms that share a first key value stay
            // distinct. For example, platid 3, accountid 1001 and Key[0] "abc" give
            // "3__1001__abc". Key[0] must hold a string or null, or the cast throws
            // InvalidCastException.
            return $"{platid}__{accountid}__{(string)Key[0]}";
        }

        /// <summary>
        /// 平台ID
        /// </summary>
        public int platid
        {
            // Read straight from the inherited DBIndex on every access, so the value follows
            // whatever DBIndex currently points at.
            get { return DBIndex.Plat; }
        }

        /// <summary>
        /// 实际平台账号ID
        /// </summary>
        public long accountid
        {
            // Same source as platid: DBIndex.ID, widened to long by the property type.
            get { return DBIndex.ID; }
        }

        public string accountname
        {
            // The cast requires the stored value to be a string or null. A null or missing name
            // becomes an empty string, so bound cells never receive null.
            get { return (string)this[Prilarix.Data.V3.TouTiao.Account.AccountName] ?? ""; }
        }

        public string device
        {
            // Returns a fixed text that does not depend on the row's data, so every row shows the
            // same device value.
            get { return "全部"; }
        }

        public string day
        {
            // Calls a static delegate on LiveRoomReport_AnalysisStatic, so all rows share one day
            // text. It must be assigned before this getter is read, because invoking a null
            // delegate throws NullReferenceException.
            get { return LiveRoomReport_AnalysisStatic.GetDayText.Invoke(); }
        }

        public string roomid
        {
            // Like accountname, a null room id becomes an empty string. This keeps text
            // comparisons and display free of null.
            get { return (string)this[LiveRoomAnalysisReportStatis.RoomId] ?? ""; }
        }

        public string roomtitle
        {
            get { return (string)this[LiveRoomAnalysisReportStatis.RoomTitle] ?? ""; }
        }

        public string livewatchcount
        {
            // The (long?) cast is an unboxing conversion, so the stored object must be a boxed
            // long or null. A boxed int or double here throws InvalidCastException. Null is passed
            // through to DisplayHelper.Long, so its handling is decided there.
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveWatchCount]); }
        }
        public string livewatchucount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveWatchUcount]); }
        }
        public string livewatchduration
        {
            // The (double?) unbox needs a boxed double or null. A value stored as long would throw
            // InvalidCastException rather than convert.
            get { return DisplayHelper.Double((double?)this[LiveRoomAnalysisReportStatis.LiveWatchDuration]); }
        }
        public string payordergmv
        {
            get { return DisplayHelper.Double((double?)this[LiveRoomAnalysisReportStatis.PayOrderGmv]); }
        }
        public string livecount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveCount]); }
        }
        public string liveavgwatchcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAvgWatchCount]); }
        }
        public string liveavgwatchduration
        {
            get { return DisplayHelper.Double((double?)this[LiveRoomAnalysisReportStatis.LiveAvgWatchDuration]); }
        }
        public string livepayavgordergmv
        {
            get { return DisplayHelper.Double((double?)this[LiveRoomAnalysisReportStatis.LivePayAvgOrderGmv]); }
        }
        public string liveduration60scount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveDuration60sCount]); }
        }
        public string liveduration60sucount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveDuration60sUcount]); }
        }
        public string liveonlineucount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveOnlineUcount]); }
        }
        public string clickproductcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.ClickProductCount]); }
        }
        public string clickproductucount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.ClickProductUcount]); }
        }
        public string liveorderscount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveOrdersCount]); }
        }
        public string orderucount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.OrderUcount]); }
        }
        public string payordercount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.PayOrderCount]); }
        }
        public string payorderucount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.PayOrderUcount]); }
        }
        public string orderconvertrate
        {
            // Rate columns go through DoublePercent rather than Double, so the percent formatting
            // is applied by the helper, not by this class.
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.OrderConvertRate]); }
        }
        public string percustomertransaction
        {
            // Read as a long, unlike payordergmv above, so the stored value must be a boxed long
            // for this cast to succeed.
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.PerCustomerTransaction]); }
        }
        public string livefollowcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveFollowCount]); }
        }
        public string livefanscount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveFansCount]); }
        }
        public string livecommentcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveCommentCount]); }
        }
        public string livesharecount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveShareCount]); }
        }
        public string livegiftcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveGiftCount]); }
        }
        public string livegiftmoney
        {
            // Gift money is also unboxed as long, so its column must hold long values, not double.
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveGiftMoney]); }
        }
        public string clickcartcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.ClickCartCount]); }
        }
        public string liveduration60scounttolivewatchcountrate
        {
            // This and the following ratio columns each read a stored rate. None is computed here
            // from the count columns, so a rate can differ from the counts it is named after.
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.LiveDuration60sCountToLiveWatchCountRate]); }
        }
        public string clickproductcounttoliveduration60scountrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.ClickProductCountToLiveDuration60sCountRate]); }
        }
        public string liveorderscounttoclickproductcountrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.LiveOrdersCountToClickProductCountRate]); }
        }
        public string payordercounttoliveorderscountrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.PayOrderCountToLiveOrdersCountRate]); }
        }
        public string liveduration60sucounttolivewatchucountrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.LiveDuration60sUcountToLiveWatchUcountRate]); }
        }
        public string clickproductucounttoliveduration60sucountrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.ClickProductUcountToLiveDuration60sUcountRate]); }
        }
        public string orderucounttoclickproductucountrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.OrderUcountToClickProductUcountRate]); }
        }
        public string payorderucounttoorderucountrate
        {
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.PayOrderUcountToOrderUcountRate]); }
        }
        public string livecardiconcomponentclickcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveCardIconComponentClickCount]); }
        }
        public string livecardiconcomponentshowcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveCardIconComponentShowCount]); }
        }
        /// <summary>
        /// The component click-through rate is likewise read as a stored double and formatted by
        /// DoublePercent.
        /// </summary>
        public string livecomponentctr
        {
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.LiveComponentCtr]); }
        }
        public string liveappdownloadstartcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAppDownloadStartCount]); }
        }
        public string liveappdownloadfinishcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAppDownloadFinishCount]); }
        }
        public string liveappinstallfinishcount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAppInstallFinishCount]); }
        }
        public string liveappactivecount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAppActiveCount]); }
        }
        public string liveappactiveregistercount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAppActiveRegisterCount]); }
        }
        public string liveappgamepaycount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAppGamePayCount]); }
        }
        public string liveappactivepaycount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAppActivePayCount]); }
        }
        public string liveappattributionnextdayopencount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveAppAttributionNextDayOpenCount]); }
        }
        public string liveappattributionnextdayopenrate
        {
            // The next-day open rate is the only percentage in the app-download group; the
            // surrounding app columns are counts formatted by DisplayHelper.Long.
            get { return DisplayHelper.DoublePercent((double?)this[LiveRoomAnalysisReportStatis.LiveAppAttributionNextDayOpenRate]); }
        }
        public string livegroupbuyordercount
        {
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveGroupbuyOrderCount]); }
        }
        public string statlivegroupbuyordergmv
        {
            // Group-buy GMV is unboxed as long, like livegiftmoney, so any fractional part must
            // already be gone in the stored value.
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.StatLiveGroupbuyOrderGmv]); }
        }
        public string liveformsubmitcount
        {
            // Last column: form submissions, unboxed as long? and formatted the same way as the
            // other count columns.
            get { return DisplayHelper.Long((long?)this[LiveRoomAnalysisReportStatis.LiveFormSubmitCount]); }
        }
    }
}

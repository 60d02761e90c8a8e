using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls
{
    public class FlowCategoryStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Joins platform, account id and the first key element with underscores, so plat 3,
        /// account 1001 and key "natural" give "3_1001_natural". A null Key[0] adds nothing after
        /// the last underscore, giving "3_1001_". A non-string Key[0] makes the cast throw.
        /// </summary>
        public override string GetKey() => this.platid.ToString() + "_" + this.accountid.ToString() + "_" + (string)this.Key[0];
        public int platid => DBIndex.Plat;
        public long accountid => DBIndex.ID;
        /// <summary>
        /// A null account-name column becomes an empty string, so the grid never shows a null name.
        /// </summary>
        public string accountname => (string)this[Prilarix.Data.V3.TouTiao.Account.AccountName] ?? "";
        /// <summary>
        /// Device is always empty for this row type.
        /// </summary>
        public string device => "";
        /// <summary>
        /// The day text is not read from the row's own data. Every row asks
        /// LiveRoomReport_AnalysisStatic for it.
        /// </summary>
        public string day => LiveRoomReport_AnalysisStatic.GetDayText();
        public string firstflowcategory => (string)this[LiveRoomFlowCategoryReportStatis.FirstFlowCategory] ?? "";
        /// <summary>
        /// Each count property unboxes the column to long?. The stored value must be a boxed long
        /// or null. A boxed int or other type makes the cast throw at display time. Null passes
        /// straight to DisplayHelper.Long.
        /// </summary>
        public string livewatchcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveWatchCount]);
        public string livewatchucount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveWatchUcount]);
        /// <summary>
        /// Durations unbox to double?, so this column must hold a boxed double or null.
        /// </summary>
        public string livewatchduration => DisplayHelper.Double((double?)this[LiveRoomFlowCategoryReportStatis.LiveWatchDuration]);
        /// <summary>
        /// GMV is formatted as a double here, while the group-buy GMV further down is formatted as
        /// a long.
        /// </summary>
        public string payordergmv => DisplayHelper.Double((double?)this[LiveRoomFlowCategoryReportStatis.PayOrderGmv]);
        public string livecount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveCount]);
        public string liveavgwatchcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAvgWatchCount]);
        public string liveavgwatchduration => DisplayHelper.Double((double?)this[LiveRoomFlowCategoryReportStatis.LiveAvgWatchDuration]);
        public string livepayavgordergmv => DisplayHelper.Double((double?)this[LiveRoomFlowCategoryReportStatis.LivePayAvgOrderGmv]);
        public string liveduration60scount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveDuration60sCount]);
        public string liveduration60sucount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveDuration60sUcount]);
        public string liveonlineucount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveOnlineUcount]);
        public string clickproductcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.ClickProductCount]);
        public string clickproductucount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.ClickProductUcount]);
        public string liveorderscount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveOrdersCount]);
        public string orderucount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.OrderUcount]);
        public string payordercount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.PayOrderCount]);
        public string payorderucount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.PayOrderUcount]);
        /// <summary>
        /// Rate columns go through DoublePercent, so they must hold a boxed double or null.
        /// </summary>
        public string orderconvertrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.OrderConvertRate]);
        /// <summary>
        /// Per-customer transaction is unboxed as long? and formatted with Long, so its column must
        /// hold a long, not a double.
        /// </summary>
        public string percustomertransaction => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.PerCustomerTransaction]);
        public string livefollowcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveFollowCount]);
        public string livefanscount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveFansCount]);
        public string livecommentcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveCommentCount]);
        public string livesharecount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveShareCount]);
        public string livegiftcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveGiftCount]);
        /// <summary>
        /// Gift money is unboxed as long? like the counts, not as double like the GMV columns.
        /// </summary>
        public string livegiftmoney => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveGiftMoney]);
        public string clickcartcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.ClickCartCount]);
        /// <summary>
        /// This property and the seven after it hold step-to-step ratios, each read as a stored
        /// double. Four use plain counts, for example 60-second viewers over watchers, and four use
        /// the matching unique-user counts. None of them is computed here from the count
        /// properties.
        /// </summary>
        public string liveduration60scounttolivewatchcountrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.LiveDuration60sCountToLiveWatchCountRate]);
        public string clickproductcounttoliveduration60scountrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.ClickProductCountToLiveDuration60sCountRate]);
        public string liveorderscounttoclickproductcountrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.LiveOrdersCountToClickProductCountRate]);
        public string payordercounttoliveorderscountrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.PayOrderCountToLiveOrdersCountRate]);
        public string liveduration60sucounttolivewatchucountrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.LiveDuration60sUcountToLiveWatchUcountRate]);
        public string clickproductucounttoliveduration60sucountrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.ClickProductUcountToLiveDuration60sUcountRate]);
        public string orderucounttoclickproductucountrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.OrderUcountToClickProductUcountRate]);
        public string payorderucounttoorderucountrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.PayOrderUcountToOrderUcountRate]);
        /// <summary>
        /// The card and icon component click and show counts sit beside livecomponentctr, which is
        /// read from its own stored column and not derived from these two.
        /// </summary>
        public string livecardiconcomponentclickcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveCardIconComponentClickCount]);
        public string livecardiconcomponentshowcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveCardIconComponentShowCount]);
        public string livecomponentctr => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.LiveComponentCtr]);
        /// <summary>
        /// The app download, install, activation, payment and next-day-open counts all share the
        /// long? unboxing rule.
        /// </summary>
        public string liveappdownloadstartcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAppDownloadStartCount]);
        public string liveappdownloadfinishcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAppDownloadFinishCount]);
        public string liveappinstallfinishcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAppInstallFinishCount]);
        public string liveappactivecount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAppActiveCount]);
        public string liveappactiveregistercount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAppActiveRegisterCount]);
        public string liveappgamepaycount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAppGamePayCount]);
        public string liveappactivepaycount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAppActivePayCount]);
        public string liveappattributionnextdayopencount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveAppAttributionNextDayOpenCount]);
        /// <summary>
        /// The next-day open rate is a stored double shown as a percent, like the other ratio
        /// properties.
        /// </summary>
        public string liveappattributionnextdayopenrate => DisplayHelper.DoublePercent((double?)this[LiveRoomFlowCategoryReportStatis.LiveAppAttributionNextDayOpenRate]);
        public string livegroupbuyordercount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveGroupbuyOrderCount]);
        /// <summary>
        /// Group-buy GMV is unboxed as long?, unlike payordergmv, so its column must hold a boxed
        /// long or null.
        /// </summary>
        public string statlivegroupbuyordergmv => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.StatLiveGroupbuyOrderGmv]);
        /// <summary>
        /// Form submissions follow the same long? count pattern as the properties above.
        /// </summary>
        public string liveformsubmitcount => DisplayHelper.Long((long?)this[LiveRoomFlowCategoryReportStatis.LiveFormSubmitCount]);
    }
}

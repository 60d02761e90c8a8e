/*
 * Builds four fixed lookup tables that map a column's Naming string to its SqlColumn: two for the
 * per-day live room report and two for the per-day flow category report. Each "Day" table starts
 * with the account columns PlatId, AccountId and AccountName and the Day and Device columns,
 * followed by the metric columns of that report. Each matching "Static" table uses the same
 * report's names as keys, but its values are the columns of the LiveRoomAnalysisReportStatis or
 * LiveRoomFlowCategoryReportStatis table. A name taken from a Day table can therefore be looked up
 * in its Static table to reach the corresponding Statis column. The account, Day and Device
 * entries, and the room's create and finish times, have no entry in the Static tables, so those
 * lookups find nothing.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using System.Collections.Generic;


namespace Prilarix.TouTiao.Bll
{
    /// <summary>
    /// Holds only static dictionaries, which are built by the type initializer on first use of the
    /// class. A collection initializer calls Add for each entry, so two entries with the same
    /// Naming would throw, and the class would then fail with a TypeInitializationException. The
    /// fields are readonly, but that only stops the field from being reassigned, so callers must
    /// not add or remove entries. In both flow category tables, the keys for the derived counts and
    /// the conversion rates come from LiveRoomAnalysisReport's column names, while the values come
    /// from the flow category tables.
    /// </summary>
    public class BLiveRoomReport
    {
        /// <summary>
        /// 直播间维度指标按天
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayAnalysisDayColumn
            = new Dictionary<string, SqlColumn>()
        {
            {Prilarix.Data.V3.TouTiao.Account.PlatId.Naming,Prilarix.Data.V3.TouTiao.Account.PlatId },
            {Prilarix.Data.V3.TouTiao.Account.AccountId.Naming,Prilarix.Data.V3.TouTiao.Account.AccountId },
            {Prilarix.Data.V3.TouTiao.Account.AccountName.Naming,Prilarix.Data.V3.TouTiao.Account.AccountName },

            {LiveRoomAnalysisReport.Day.Naming,LiveRoomAnalysisReport.Day },
            {LiveRoomAnalysisReport.Device.Naming,LiveRoomAnalysisReport.Device },

            {LiveRoomAnalysisReport.RoomId.Naming,LiveRoomAnalysisReport.RoomId},
            {LiveRoomAnalysisReport.RoomCreateTime.Naming,LiveRoomAnalysisReport.RoomCreateTime },
            {LiveRoomAnalysisReport.RoomFinishTime.Naming,LiveRoomAnalysisReport.RoomFinishTime },
            {LiveRoomAnalysisReport.RoomTitle.Naming,LiveRoomAnalysisReport.RoomTitle },

            {LiveRoomAnalysisReport.LiveWatchCount.Naming,LiveRoomAnalysisReport.LiveWatchCount },
            {LiveRoomAnalysisReport.LiveWatchUcount.Naming,LiveRoomAnalysisReport.LiveWatchUcount },
            {LiveRoomAnalysisReport.LiveWatchDuration.Naming,LiveRoomAnalysisReport.LiveWatchDuration },
            {LiveRoomAnalysisReport.PayOrderGmv.Naming,LiveRoomAnalysisReport.PayOrderGmv },
            {LiveRoomAnalysisReport.LiveCount.Naming,LiveRoomAnalysisReport.LiveCount },

            {LiveRoomAnalysisReport.LiveAvgWatchCount.Naming,LiveRoomAnalysisReport.LiveAvgWatchCount },
            {LiveRoomAnalysisReport.LiveAvgWatchDuration.Naming,LiveRoomAnalysisReport.LiveAvgWatchDuration },

            {LiveRoomAnalysisReport.LivePayAvgOrderGmv.Naming,LiveRoomAnalysisReport.LivePayAvgOrderGmv },
            {LiveRoomAnalysisReport.LiveDuration60sCount.Naming,LiveRoomAnalysisReport.LiveDuration60sCount },
            {LiveRoomAnalysisReport.LiveDuration60sUcount.Naming,LiveRoomAnalysisReport.LiveDuration60sUcount },
            {LiveRoomAnalysisReport.LiveOnlineUcount.Naming,LiveRoomAnalysisReport.LiveOnlineUcount },
            {LiveRoomAnalysisReport.ClickProductCount.Naming,LiveRoomAnalysisReport.ClickProductCount },
            {LiveRoomAnalysisReport.ClickProductUcount.Naming,LiveRoomAnalysisReport.ClickProductUcount },

            {LiveRoomAnalysisReport.LiveOrdersCount.Naming,LiveRoomAnalysisReport.LiveOrdersCount },
            {LiveRoomAnalysisReport.OrderUcount.Naming,LiveRoomAnalysisReport.OrderUcount },
            {LiveRoomAnalysisReport.PayOrderCount.Naming,LiveRoomAnalysisReport.PayOrderCount },
            {LiveRoomAnalysisReport.PayOrderUcount.Naming,LiveRoomAnalysisReport.PayOrderUcount },
            {LiveRoomAnalysisReport.OrderConvertRate.Naming,LiveRoomAnalysisReport.OrderConvertRate },
            {LiveRoomAnalysisReport.PerCustomerTransaction.Naming,LiveRoomAnalysisReport.PerCustomerTransaction },

            //--派生
            {LiveRoomAnalysisReport.LiveFollowCount.Naming,LiveRoomAnalysisReport.LiveFollowCount },
            {LiveRoomAnalysisReport.LiveFansCount.Naming,LiveRoomAnalysisReport.LiveFansCount },
            {LiveRoomAnalysisReport.LiveCommentCount.Naming,LiveRoomAnalysisReport.LiveCommentCount },
            {LiveRoomAnalysisReport.LiveShareCount.Naming,LiveRoomAnalysisReport.LiveShareCount },
            {LiveRoomAnalysisReport.LiveGiftCount.Naming,LiveRoomAnalysisReport.LiveGiftCount },
            {LiveRoomAnalysisReport.LiveGiftMoney.Naming,LiveRoomAnalysisReport.LiveGiftMoney },
            {LiveRoomAnalysisReport.ClickCartCount.Naming,LiveRoomAnalysisReport.ClickCartCount },

            // 转化率
            {LiveRoomAnalysisReport.LiveDuration60sCountToLiveWatchCountRate.Naming,LiveRoomAnalysisReport.LiveDuration60sCountToLiveWatchCountRate },
            {LiveRoomAnalysisReport.ClickProductCountToLiveDuration60sCountRate.Naming,LiveRoomAnalysisReport.ClickProductCountToLiveDuration60sCountRate },
            {LiveRoomAnalysisReport.LiveOrdersCountToClickProductCountRate.Naming,LiveRoomAnalysisReport.LiveOrdersCountToClickProductCountRate },
            {LiveRoomAnalysisReport.PayOrderCountToLiveOrdersCountRate.Naming,LiveRoomAnalysisReport.PayOrderCountToLiveOrdersCountRate },
            // Ucount
            {LiveRoomAnalysisReport.LiveDuration60sUcountToLiveWatchUcountRate.Naming,LiveRoomAnalysisReport.LiveDuration60sUcountToLiveWatchUcountRate },
            {LiveRoomAnalysisReport.ClickProductUcountToLiveDuration60sUcountRate.Naming,LiveRoomAnalysisReport.ClickProductUcountToLiveDuration60sUcountRate },
            {LiveRoomAnalysisReport.OrderUcountToClickProductUcountRate.Naming,LiveRoomAnalysisReport.OrderUcountToClickProductUcountRate },
            {LiveRoomAnalysisReport.PayOrderUcountToOrderUcountRate.Naming,LiveRoomAnalysisReport.PayOrderUcountToOrderUcountRate },

            //组件-成交
            {LiveRoomAnalysisReport.LiveCardIconComponentClickCount.Naming,LiveRoomAnalysisReport.LiveCardIconComponentClickCount },
            {LiveRoomAnalysisReport.LiveCardIconComponentShowCount.Naming,LiveRoomAnalysisReport.LiveCardIconComponentShowCount },
            {LiveRoomAnalysisReport.LiveComponentCtr.Naming,LiveRoomAnalysisReport.LiveComponentCtr },

            //组件-直接 下载
            {LiveRoomAnalysisReport.LiveAppDownloadStartCount.Naming,LiveRoomAnalysisReport.LiveAppDownloadStartCount },
            {LiveRoomAnalysisReport.LiveAppDownloadFinishCount.Naming,LiveRoomAnalysisReport.LiveAppDownloadFinishCount },

            {LiveRoomAnalysisReport.LiveAppInstallFinishCount.Naming,LiveRoomAnalysisReport.LiveAppInstallFinishCount },

            //组件-直接 回传
            {LiveRoomAnalysisReport.LiveAppActiveCount.Naming,LiveRoomAnalysisReport.LiveAppActiveCount },
            {LiveRoomAnalysisReport.LiveAppActiveRegisterCount.Naming,LiveRoomAnalysisReport.LiveAppActiveRegisterCount },
            {LiveRoomAnalysisReport.LiveAppGamePayCount.Naming,LiveRoomAnalysisReport.LiveAppGamePayCount },
            {LiveRoomAnalysisReport.LiveAppActivePayCount.Naming,LiveRoomAnalysisReport.LiveAppActivePayCount },
            //组件-直接-归因
            {LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenCount.Naming,LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenCount },
            {LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenRate.Naming,LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenRate },

            //组件-团购
            {LiveRoomAnalysisReport.LiveGroupbuyOrderCount.Naming,LiveRoomAnalysisReport.LiveGroupbuyOrderCount },
            {LiveRoomAnalysisReport.StatLiveGroupbuyOrderGmv.Naming,LiveRoomAnalysisReport.StatLiveGroupbuyOrderGmv },

            //组件-表单
            {LiveRoomAnalysisReport.LiveFormSubmitCount.Naming,LiveRoomAnalysisReport.LiveFormSubmitCount },
        };

        /// <summary>
        /// 直播间维度指标按天-->非每个字段都要做统计，这里用于区分哪些字段可重复统计
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayAnalysisStaticColumn
            = new Dictionary<string, SqlColumn>()
        {
            {LiveRoomAnalysisReport.RoomId.Naming,LiveRoomAnalysisReportStatis.RoomId},
            {LiveRoomAnalysisReport.RoomTitle.Naming,LiveRoomAnalysisReportStatis.RoomTitle },

            {LiveRoomAnalysisReport.LiveWatchCount.Naming,LiveRoomAnalysisReportStatis.LiveWatchCount },
            {LiveRoomAnalysisReport.LiveWatchUcount.Naming,LiveRoomAnalysisReportStatis.LiveWatchUcount },
            {LiveRoomAnalysisReport.LiveWatchDuration.Naming,LiveRoomAnalysisReportStatis.LiveWatchDuration },
            {LiveRoomAnalysisReport.PayOrderGmv.Naming,LiveRoomAnalysisReportStatis.PayOrderGmv },
            {LiveRoomAnalysisReport.LiveCount.Naming,LiveRoomAnalysisReportStatis.LiveCount },

            {LiveRoomAnalysisReport.LiveAvgWatchCount.Naming,LiveRoomAnalysisReportStatis.LiveAvgWatchCount },
            {LiveRoomAnalysisReport.LiveAvgWatchDuration.Naming,LiveRoomAnalysisReportStatis.LiveAvgWatchDuration },

            {LiveRoomAnalysisReport.LivePayAvgOrderGmv.Naming,LiveRoomAnalysisReportStatis.LivePayAvgOrderGmv },
            {LiveRoomAnalysisReport.LiveDuration60sCount.Naming,LiveRoomAnalysisReportStatis.LiveDuration60sCount },
            {LiveRoomAnalysisReport.LiveDuration60sUcount.Naming,LiveRoomAnalysisReportStatis.LiveDuration60sUcount },
            {LiveRoomAnalysisReport.LiveOnlineUcount.Naming,LiveRoomAnalysisReportStatis.LiveOnlineUcount },
            {LiveRoomAnalysisReport.ClickProductCount.Naming,LiveRoomAnalysisReportStatis.ClickProductCount },
            {LiveRoomAnalysisReport.ClickProductUcount.Naming,LiveRoomAnalysisReportStatis.ClickProductUcount },

            {LiveRoomAnalysisReport.LiveOrdersCount.Naming,LiveRoomAnalysisReportStatis.LiveOrdersCount },
            {LiveRoomAnalysisReport.OrderUcount.Naming,LiveRoomAnalysisReportStatis.OrderUcount },
            {LiveRoomAnalysisReport.PayOrderCount.Naming,LiveRoomAnalysisReportStatis.PayOrderCount },
            {LiveRoomAnalysisReport.PayOrderUcount.Naming,LiveRoomAnalysisReportStatis.PayOrderUcount },
            {LiveRoomAnalysisReport.OrderConvertRate.Naming,LiveRoomAnalysisReportStatis.OrderConvertRate },
            {LiveRoomAnalysisReport.PerCustomerTransaction.Naming,LiveRoomAnalysisReportStatis.PerCustomerTransaction },

            //--派生
            {LiveRoomAnalysisReport.LiveFollowCount.Naming,LiveRoomAnalysisReportStatis.LiveFollowCount },
            {LiveRoomAnalysisReport.LiveFansCount.Naming,LiveRoomAnalysisReportStatis.LiveFansCount },
            {LiveRoomAnalysisReport.LiveCommentCount.Naming,LiveRoomAnalysisReportStatis.LiveCommentCount },
            {LiveRoomAnalysisReport.LiveShareCount.Naming,LiveRoomAnalysisReportStatis.LiveShareCount },
            {LiveRoomAnalysisReport.LiveGiftCount.Naming,LiveRoomAnalysisReportStatis.LiveGiftCount },
            {LiveRoomAnalysisReport.LiveGiftMoney.Naming,LiveRoomAnalysisReportStatis.LiveGiftMoney },
            {LiveRoomAnalysisReport.ClickCartCount.Naming,LiveRoomAnalysisReportStatis.ClickCartCount },

            // 转化率
            {LiveRoomAnalysisReport.LiveDuration60sCountToLiveWatchCountRate.Naming,LiveRoomAnalysisReportStatis.LiveDuration60sCountToLiveWatchCountRate },
            {LiveRoomAnalysisReport.ClickProductCountToLiveDuration60sCountRate.Naming,LiveRoomAnalysisReportStatis.ClickProductCountToLiveDuration60sCountRate },
            {LiveRoomAnalysisReport.LiveOrdersCountToClickProductCountRate.Naming,LiveRoomAnalysisReportStatis.LiveOrdersCountToClickProductCountRate },
            {LiveRoomAnalysisReport.PayOrderCountToLiveOrdersCountRate.Naming,LiveRoomAnalysisReportStatis.PayOrderCountToLiveOrdersCountRate },
            // Ucount
            {LiveRoomAnalysisReport.LiveDuration60sUcountToLiveWatchUcountRate.Naming,LiveRoomAnalysisReportStatis.LiveDuration60sUcountToLiveWatchUcountRate },
            {LiveRoomAnalysisReport.ClickProductUcountToLiveDuration60sUcountRate.Naming,LiveRoomAnalysisReportStatis.ClickProductUcountToLiveDuration60sUcountRate },
            {LiveRoomAnalysisReport.OrderUcountToClickProductUcountRate.Naming,LiveRoomAnalysisReportStatis.OrderUcountToClickProductUcountRate },
            {LiveRoomAnalysisReport.PayOrderUcountToOrderUcountRate.Naming,LiveRoomAnalysisReportStatis.PayOrderUcountToOrderUcountRate },

            //组件-成交
            {LiveRoomAnalysisReport.LiveCardIconComponentClickCount.Naming,LiveRoomAnalysisReportStatis.LiveCardIconComponentClickCount },
            {LiveRoomAnalysisReport.LiveCardIconComponentShowCount.Naming,LiveRoomAnalysisReportStatis.LiveCardIconComponentShowCount },
            {LiveRoomAnalysisReport.LiveComponentCtr.Naming,LiveRoomAnalysisReportStatis.LiveComponentCtr },

            //组件-直接 下载
            {LiveRoomAnalysisReport.LiveAppDownloadStartCount.Naming,LiveRoomAnalysisReportStatis.LiveAppDownloadStartCount },
            {LiveRoomAnalysisReport.LiveAppDownloadFinishCount.Naming,LiveRoomAnalysisReportStatis.LiveAppDownloadFinishCount },

            {LiveRoomAnalysisReport.LiveAppInstallFinishCount.Naming,LiveRoomAnalysisReportStatis.LiveAppInstallFinishCount },

            //组件-直接 回传
            {LiveRoomAnalysisReport.LiveAppActiveCount.Naming,LiveRoomAnalysisReportStatis.LiveAppActiveCount },
            {LiveRoomAnalysisReport.LiveAppActiveRegisterCount.Naming,LiveRoomAnalysisReportStatis.LiveAppActiveRegisterCount },
            {LiveRoomAnalysisReport.LiveAppGamePayCount.Naming,LiveRoomAnalysisReportStatis.LiveAppGamePayCount },
            {LiveRoomAnalysisReport.LiveAppActivePayCount.Naming,LiveRoomAnalysisReportStatis.LiveAppActivePayCount },
            //组件-直接-归因
            {LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenCount.Naming,LiveRoomAnalysisReportStatis.LiveAppAttributionNextDayOpenCount },
            {LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenRate.Naming,LiveRoomAnalysisReportStatis.LiveAppAttributionNextDayOpenRate },

            //组件-团购
            {LiveRoomAnalysisReport.LiveGroupbuyOrderCount.Naming,LiveRoomAnalysisReportStatis.LiveGroupbuyOrderCount },
            {LiveRoomAnalysisReport.StatLiveGroupbuyOrderGmv.Naming,LiveRoomAnalysisReportStatis.StatLiveGroupbuyOrderGmv },

            //组件-表单
            {LiveRoomAnalysisReport.LiveFormSubmitCount.Naming,LiveRoomAnalysisReportStatis.LiveFormSubmitCount },
        };

        /// <summary>
        /// 流量分类维度指标按天
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayFlowCategoryDayColumn
            = new Dictionary<string, SqlColumn>()
        {
            {Prilarix.Data.V3.TouTiao.Account.PlatId.Naming,Prilarix.Data.V3.TouTiao.Account.PlatId },
            {Prilarix.Data.V3.TouTiao.Account.AccountId.Naming,Prilarix.Data.V3.TouTiao.Account.AccountId },
            {Prilarix.Data.V3.TouTiao.Account.AccountName.Naming,Prilarix.Data.V3.TouTiao.Account.AccountName },

            {LiveRoomFlowCategoryReport.Day.Naming,LiveRoomFlowCategoryReport.Day},
            {LiveRoomFlowCategoryReport.Device.Naming,LiveRoomFlowCategoryReport.Device},
            {LiveRoomFlowCategoryReport.FirstFlowCategory.Naming,LiveRoomFlowCategoryReport.FirstFlowCategory},

            {LiveRoomFlowCategoryReport.LiveWatchCount.Naming,LiveRoomFlowCategoryReport.LiveWatchCount },
            {LiveRoomFlowCategoryReport.LiveWatchUcount.Naming,LiveRoomFlowCategoryReport.LiveWatchUcount },
            {LiveRoomFlowCategoryReport.LiveWatchDuration.Naming,LiveRoomFlowCategoryReport.LiveWatchDuration },
            {LiveRoomFlowCategoryReport.PayOrderGmv.Naming,LiveRoomFlowCategoryReport.PayOrderGmv },
            {LiveRoomFlowCategoryReport.LiveCount.Naming,LiveRoomFlowCategoryReport.LiveCount },

            {LiveRoomFlowCategoryReport.LiveAvgWatchCount.Naming,LiveRoomFlowCategoryReport.LiveAvgWatchCount },
            {LiveRoomFlowCategoryReport.LiveAvgWatchDuration.Naming,LiveRoomFlowCategoryReport.LiveAvgWatchDuration },

            {LiveRoomFlowCategoryReport.LivePayAvgOrderGmv.Naming,LiveRoomFlowCategoryReport.LivePayAvgOrderGmv },
            {LiveRoomFlowCategoryReport.LiveDuration60sCount.Naming,LiveRoomFlowCategoryReport.LiveDuration60sCount },
            {LiveRoomFlowCategoryReport.LiveDuration60sUcount.Naming,LiveRoomFlowCategoryReport.LiveDuration60sUcount },
            {LiveRoomFlowCategoryReport.LiveOnlineUcount.Naming,LiveRoomFlowCategoryReport.LiveOnlineUcount },
            {LiveRoomFlowCategoryReport.ClickProductCount.Naming,LiveRoomFlowCategoryReport.ClickProductCount },
            {LiveRoomFlowCategoryReport.ClickProductUcount.Naming,LiveRoomFlowCategoryReport.ClickProductUcount },

            {LiveRoomFlowCategoryReport.LiveOrdersCount.Naming,LiveRoomFlowCategoryReport.LiveOrdersCount },
            {LiveRoomFlowCategoryReport.OrderUcount.Naming,LiveRoomFlowCategoryReport.OrderUcount },
            {LiveRoomFlowCategoryReport.PayOrderCount.Naming,LiveRoomFlowCategoryReport.PayOrderCount },
            {LiveRoomFlowCategoryReport.PayOrderUcount.Naming,LiveRoomFlowCategoryReport.PayOrderUcount },
            {LiveRoomFlowCategoryReport.OrderConvertRate.Naming,LiveRoomFlowCategoryReport.OrderConvertRate },
            {LiveRoomFlowCategoryReport.PerCustomerTransaction.Naming,LiveRoomFlowCategoryReport.PerCustomerTransaction },

            //--派生
            {LiveRoomAnalysisReport.LiveFollowCount.Naming,LiveRoomFlowCategoryReport.LiveFollowCount },
            {LiveRoomAnalysisReport.LiveFansCount.Naming,LiveRoomFlowCategoryReport.LiveFansCount },
            {LiveRoomAnalysisReport.LiveCommentCount.Naming,LiveRoomFlowCategoryReport.LiveCommentCount },
            {LiveRoomAnalysisReport.LiveShareCount.Naming,LiveRoomFlowCategoryReport.LiveShareCount },
            {LiveRoomAnalysisReport.LiveGiftCount.Naming,LiveRoomFlowCategoryReport.LiveGiftCount },
            {LiveRoomAnalysisReport.LiveGiftMoney.Naming,LiveRoomFlowCategoryReport.LiveGiftMoney },
            {LiveRoomAnalysisReport.ClickCartCount.Naming,LiveRoomFlowCategoryReport.ClickCartCount },

            // 转化率
            {LiveRoomAnalysisReport.LiveDuration60sCountToLiveWatchCountRate.Naming,LiveRoomFlowCategoryReport.LiveDuration60sCountToLiveWatchCountRate },
            {LiveRoomAnalysisReport.ClickProductCountToLiveDuration60sCountRate.Naming,LiveRoomFlowCategoryReport.ClickProductCountToLiveDuration60sCountRate },
            {LiveRoomAnalysisReport.LiveOrdersCountToClickProductCountRate.Naming,LiveRoomFlowCategoryReport.LiveOrdersCountToClickProductCountRate },
            {LiveRoomAnalysisReport.PayOrderCountToLiveOrdersCountRate.Naming,LiveRoomFlowCategoryReport.PayOrderCountToLiveOrdersCountRate },
            // Ucount
            {LiveRoomAnalysisReport.LiveDuration60sUcountToLiveWatchUcountRate.Naming,LiveRoomFlowCategoryReport.LiveDuration60sUcountToLiveWatchUcountRate },
            {LiveRoomAnalysisReport.ClickProductUcountToLiveDuration60sUcountRate.Naming,LiveRoomFlowCategoryReport.ClickProductUcountToLiveDuration60sUcountRate },
            {LiveRoomAnalysisReport.OrderUcountToClickProductUcountRate.Naming,LiveRoomFlowCategoryReport.OrderUcountToClickProductUcountRate },
            {LiveRoomAnalysisReport.PayOrderUcountToOrderUcountRate.Naming,LiveRoomFlowCategoryReport.PayOrderUcountToOrderUcountRate },
        };

        /// <summary>
        /// 流量分类维度指标按天-->非每个字段都要做统计，这里用于区分哪些字段可重复统计
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayFlowCategoryStaticColumn
            = new Dictionary<string, SqlColumn>()
        {
            {LiveRoomFlowCategoryReport.FirstFlowCategory.Naming,LiveRoomFlowCategoryReportStatis.FirstFlowCategory},

            {LiveRoomFlowCategoryReport.LiveWatchCount.Naming,LiveRoomFlowCategoryReportStatis.LiveWatchCount },
            {LiveRoomFlowCategoryReport.LiveWatchUcount.Naming,LiveRoomFlowCategoryReportStatis.LiveWatchUcount },
            {LiveRoomFlowCategoryReport.LiveWatchDuration.Naming,LiveRoomFlowCategoryReportStatis.LiveWatchDuration },
            {LiveRoomFlowCategoryReport.PayOrderGmv.Naming,LiveRoomFlowCategoryReportStatis.PayOrderGmv },
            {LiveRoomFlowCategoryReport.LiveCount.Naming,LiveRoomFlowCategoryReportStatis.LiveCount },

            {LiveRoomFlowCategoryReport.LiveAvgWatchCount.Naming,LiveRoomFlowCategoryReportStatis.LiveAvgWatchCount },
            {LiveRoomFlowCategoryReport.LiveAvgWatchDuration.Naming,LiveRoomFlowCategoryReportStatis.LiveAvgWatchDuration },

            {LiveRoomFlowCategoryReport.LivePayAvgOrderGmv.Naming,LiveRoomFlowCategoryReportStatis.LivePayAvgOrderGmv },
            {LiveRoomFlowCategoryReport.LiveDuration60sCount.Naming,LiveRoomFlowCategoryReportStatis.LiveDuration60sCount },
            {LiveRoomFlowCategoryReport.LiveDuration60sUcount.Naming,LiveRoomFlowCategoryReportStatis.LiveDuration60sUcount },
            {LiveRoomFlowCategoryReport.LiveOnlineUcount.Naming,LiveRoomFlowCategoryReportStatis.LiveOnlineUcount },
            {LiveRoomFlowCategoryReport.ClickProductCount.Naming,LiveRoomFlowCategoryReportStatis.ClickProductCount },
            {LiveRoomFlowCategoryReport.ClickProductUcount.Naming,LiveRoomFlowCategoryReportStatis.ClickProductUcount },

            {LiveRoomFlowCategoryReport.LiveOrdersCount.Naming,LiveRoomFlowCategoryReportStatis.LiveOrdersCount },
            {LiveRoomFlowCategoryReport.OrderUcount.Naming,LiveRoomFlowCategoryReportStatis.OrderUcount },
            {LiveRoomFlowCategoryReport.PayOrderCount.Naming,LiveRoomFlowCategoryReportStatis.PayOrderCount },
            {LiveRoomFlowCategoryReport.PayOrderUcount.Naming,LiveRoomFlowCategoryReportStatis.PayOrderUcount },
            {LiveRoomFlowCategoryReport.OrderConvertRate.Naming,LiveRoomFlowCategoryReportStatis.OrderConvertRate },
            {LiveRoomFlowCategoryReport.PerCustomerTransaction.Naming,LiveRoomFlowCategoryReportStatis.PerCustomerTransaction },

            //--派生
            {LiveRoomAnalysisReport.LiveFollowCount.Naming,LiveRoomFlowCategoryReportStatis.LiveFollowCount },
            {LiveRoomAnalysisReport.LiveFansCount.Naming,LiveRoomFlowCategoryReportStatis.LiveFansCount },
            {LiveRoomAnalysisReport.LiveCommentCount.Naming,LiveRoomFlowCategoryReportStatis.LiveCommentCount },
            {LiveRoomAnalysisReport.LiveShareCount.Naming,LiveRoomFlowCategoryReportStatis.LiveShareCount },
            {LiveRoomAnalysisReport.LiveGiftCount.Naming,LiveRoomFlowCategoryReportStatis.LiveGiftCount },
            {LiveRoomAnalysisReport.LiveGiftMoney.Naming,LiveRoomFlowCategoryReportStatis.LiveGiftMoney },
            {LiveRoomAnalysisReport.ClickCartCount.Naming,LiveRoomFlowCategoryReportStatis.ClickCartCount },

            // 转化率
            {LiveRoomAnalysisReport.LiveDuration60sCountToLiveWatchCountRate.Naming,LiveRoomFlowCategoryReportStatis.LiveDuration60sCountToLiveWatchCountRate },
            {LiveRoomAnalysisReport.ClickProductCountToLiveDuration60sCountRate.Naming,LiveRoomFlowCategoryReportStatis.ClickProductCountToLiveDuration60sCountRate },
            {LiveRoomAnalysisReport.LiveOrdersCountToClickProductCountRate.Naming,LiveRoomFlowCategoryReportStatis.LiveOrdersCountToClickProductCountRate },
            {LiveRoomAnalysisReport.PayOrderCountToLiveOrdersCountRate.Naming,LiveRoomFlowCategoryReportStatis.PayOrderCountToLiveOrdersCountRate },
            // Ucount
            {LiveRoomAnalysisReport.LiveDuration60sUcountToLiveWatchUcountRate.Naming,LiveRoomFlowCategoryReportStatis.LiveDuration60sUcountToLiveWatchUcountRate },
            {LiveRoomAnalysisReport.ClickProductUcountToLiveDuration60sUcountRate.Naming,LiveRoomFlowCategoryReportStatis.ClickProductUcountToLiveDuration60sUcountRate },
            {LiveRoomAnalysisReport.OrderUcountToClickProductUcountRate.Naming,LiveRoomFlowCategoryReportStatis.OrderUcountToClickProductUcountRate },
            {LiveRoomAnalysisReport.PayOrderUcountToOrderUcountRate.Naming,LiveRoomFlowCategoryReportStatis.PayOrderUcountToOrderUcountRate },
        };
    }
}

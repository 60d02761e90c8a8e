/*
 * Defines the column layout of a live-room report table, with each column given a stored name, a
 * Chinese display title and a data type. The public constructor first hands its name, title and
 * keys to the base Table. It then creates the device column and the four date columns (day, week,
 * month and year), and calls InitializeAttribute to create every metric column. Each Column
 * returned by the inherited Create method is kept in a property, so callers can reach columns
 * through typed members rather than strings. Nothing here computes any value; the class only
 * declares the layout.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// The metric set is fixed by InitializeAttribute. Adding a column means adding a property here
    /// and a matching Create call there. If the Create call is left out, the property stays null,
    /// because an unassigned reference property defaults to null.
    /// </summary>
    public class TableLiveRoomReport : Table
    {
        // Properties
        #region 读取属性

        public Column Device { get; }

        /// <summary>
        /// Device and Day have no setter at all, so C# allows them to be assigned only inside a
        /// constructor. That is why they are created in the constructor and not in
        /// InitializeAttribute; moving either assignment into that method would not compile.
        /// </summary>
        public Column Day { get; }

        /// <summary>
        ///  落库字段（趋势分析-周）
        /// </summary>
        public Column Week { get; private set; }

        /// <summary>
        /// 落库字段（趋势分析-月）
        /// </summary>
        public Column Month { get; private set; }

        /// <summary>
        /// 落库字段（趋势分析-年）
        /// </summary>
        public Column Year { get; private set; }

        /// <summary>
        /// The metric properties use private set because InitializeAttribute, an ordinary method,
        /// assigns them. Outside the class they are read-only.
        /// </summary>
        public Column LiveWatchCount { get; private set; }

        public Column LiveWatchUcount { get; private set; }

        public Column LiveWatchDuration { get; private set; }

        public Column PayOrderGmv { get; private set; }

        public Column LiveCount { get; private set; }

        public Column LiveAvgWatchCount { get; private set; }

        public Column LiveAvgWatchDuration { get; private set; }

        public Column LivePayAvgOrderGmv { get; private set; }

        public Column LiveDuration60sCount { get; private set; }

        public Column LiveDuration60sUcount { get; private set; }

        public Column LiveOnlineUcount { get; private set; }

        public Column ClickProductCount { get; private set; }

        public Column ClickProductUcount { get; private set; }

        public Column LiveOrdersCount { get; private set; }

        public Column OrderUcount { get; private set; }

        public Column PayOrderCount { get; private set; }

        public Column PayOrderUcount { get; private set; }

        public Column OrderConvertRate { get; private set; }

        public Column PerCustomerTransaction { get; private set; }

        public Column LiveFollowCount { get; private set; }

        public Column LiveFansCount { get; private set; }

        public Column LiveCommentCount { get; private set; }

        public Column LiveShareCount { get; private set; }

        public Column LiveGiftCount { get; private set; }

        public Column LiveGiftMoney { get; private set; }

        public Column ClickCartCount { get; private set; }

        /// <summary>
        /// These eight ratio columns only hold stored values. Each name pairs a numerator column
        /// with a denominator column, count with count and ucount with ucount. This class never
        /// derives them from those columns, so whoever writes a row decides their values.
        /// </summary>
        public Column LiveDuration60sCountToLiveWatchCountRate { get; private set; }

        public Column ClickProductCountToLiveDuration60sCountRate { get; private set; }

        public Column LiveOrdersCountToClickProductCountRate { get; private set; }

        public Column PayOrderCountToLiveOrdersCountRate { get; private set; }

        public Column LiveDuration60sUcountToLiveWatchUcountRate { get; private set; }

        public Column ClickProductUcountToLiveDuration60sUcountRate { get; private set; }

        public Column OrderUcountToClickProductUcountRate { get; private set; }

        public Column PayOrderUcountToOrderUcountRate { get; private set; }

        public Column LiveCardIconComponentClickCount { get; private set; }

        public Column LiveCardIconComponentShowCount { get; private set; }

        public Column LiveComponentCtr { get; private set; }

        public Column LiveAppDownloadStartCount { get; private set; }

        public Column LiveAppDownloadFinishCount { get; private set; }

        public Column LiveAppInstallFinishCount { get; private set; }

        public Column LiveAppActiveCount { get; private set; }

        public Column LiveAppActiveRegisterCount { get; private set; }

        public Column LiveAppGamePayCount { get; private set; }

        public Column LiveAppActivePayCount { get; private set; }

        public Column LiveAppAttributionNextDayOpenCount { get; private set; }

        public Column LiveAppAttributionNextDayOpenRate { get; private set; }

        public Column LiveGroupbuyOrderCount { get; private set; }


        /// <summary>
        /// The stored column name passed to Create lacks the Stat prefix. Code that looks the
        /// column up by its string name must use live_groupbuy_order_gmv, not the property name.
        /// </summary>
        public Column StatLiveGroupbuyOrderGmv { get; private set; }

        public Column LiveFormSubmitCount { get; private set; }
        #endregion
        // Creators
        protected TableLiveRoomReport() : this(null, string.Empty) { }
        /// <summary>
        /// The order of steps here is fixed. base(name, title, dbKeys) runs first, then the
        /// dimension columns are created, then InitializeAttribute, so the dimensions are always
        /// created before the metrics. Because dbKeys is a params array, a call with no keys passes
        /// an empty array rather than null.
        /// </summary>
        public TableLiveRoomReport(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            // 公共维度
            Device = Create("device", "设备", DataType.Int32);

            // Day, Week, Month and Year are all Int32, so dates are stored as integer codes rather
            // than DateTime values. How those codes are formed is up to the code that fills the
            // rows.
            Day = Create("day", "日期", DataType.Int32);

            // Week, Month and Year are the three roll-up periods of the daily date.
            Week = Create("week", "周", DataType.Int32);

            Month = Create("month", "月", DataType.Int32);

            Year = Create("year", "年", DataType.Int32);

            // Every metric property stays null until this call returns. Any code added above this
            // line must therefore not read them.
            InitializeAttribute();
        }

        /// <summary>
        /// The method is protected and non-virtual, so subclasses can call it but cannot replace
        /// it. Calling it again after construction reassigns every metric property with the result
        /// of another Create call.
        /// </summary>
        protected void InitializeAttribute()
        {
            // Counts of events and people use DataType.Int32 with no further arguments.
            LiveWatchCount = Create("live_watch_count", "直播间观看次数", DataType.Int32);

            LiveWatchUcount = Create("live_watch_ucount", "直播间观看人数", DataType.Int32);

            // Durations, amounts and ratios use DataType.Double with the same 7 and false arguments. A
            // new floating column should pass the same values so that it matches the others.
            LiveWatchDuration = Create("live_watch_duration", "直播间观看总时长", DataType.Double, 7, false);

            PayOrderGmv = Create("pay_order_gmv", "直播间支付GMV", DataType.Double, 7, false);

            LiveCount = Create("live_count", "直播场次", DataType.Int32);

            // Unlike the per-live average duration and GMV below, this average is Int32, so a
            // fractional average such as 12.5 must be rounded or truncated before it is stored.
            LiveAvgWatchCount = Create("live_avg_watch_count", "场均直播间观看次数", DataType.Int32);

            LiveAvgWatchDuration = Create("live_avg_watch_duration", "场均直播场次时长", DataType.Double, 7, false);

            LivePayAvgOrderGmv = Create("live_pay_avg_order_gmv", "场均直播间支付GMV", DataType.Double, 7, false);

            LiveDuration60sCount = Create("live_duration_60s_count", "直播间停留时长≥60s次数", DataType.Int32);

            LiveDuration60sUcount = Create("live_duration_60s_ucount", "直播间停留时长≥60s人数", DataType.Int32);

            LiveOnlineUcount = Create("live_online_ucount", "直播间在线人数", DataType.Int32);

            ClickProductCount = Create("click_product_count", "商品点击次数", DataType.Int32);

            ClickProductUcount = Create("click_product_ucount", "商品点击人数", DataType.Int32);

            LiveOrdersCount = Create("live_orders_count", "下单次数", DataType.Int32);

            OrderUcount = Create("order_ucount", "下单人数", DataType.Int32);

            PayOrderCount = Create("pay_order_count", "支付次数", DataType.Int32);

            PayOrderUcount = Create("pay_order_ucount", "支付人数", DataType.Int32);

            // The conversion rate and the per-customer amount are stored as given. They are not
            // recalculated from PayOrderCount, PayOrderUcount or PayOrderGmv, so a change to those
            // counts does not update them.
            OrderConvertRate = Create("order_convert_rate", "订单转化率(%)", DataType.Double, 7, false);
            
            PerCustomerTransaction = Create("per_customer_transaction", "客单价)", DataType.Double, 7, false);

            LiveFollowCount = Create("live_follow_count", "直播间关注次数", DataType.Int32);

            LiveFansCount = Create("live_fans_count", "直播间加入粉丝团次数", DataType.Int32);

            LiveCommentCount = Create("live_comment_count", "直播间评论次数", DataType.Int32);
            
            LiveShareCount = Create("live_share_count", "直播间分享次数", DataType.Int32);

            // The gift count and the gift value are both created as Int32. A gift value with a
            // fractional part would have to be converted to an integer before it is stored.
            LiveGiftCount = Create("live_gift_count", "礼物总个数", DataType.Int32);

            LiveGiftMoney = Create("live_gift_money", "礼物总价值", DataType.Int32);

            ClickCartCount = Create("click_cart_count", "商品加车点击次数", DataType.Int32);

            LiveDuration60sCountToLiveWatchCountRate = Create("live_duration_60s_count_to_live_watch_count_rate", "60s停留人数占观看次数比", DataType.Double, 7, false);

            ClickProductCountToLiveDuration60sCountRate = Create("click_product_count_to_live_duration_60s_count_rate", "商品点击次数占60s停留人数比", DataType.Double, 7, false);

            LiveOrdersCountToClickProductCountRate = Create("live_orders_count_to_click_product_count_rate", "下单次数占商品点击次数比", DataType.Double, 7, false);

            PayOrderCountToLiveOrdersCountRate = Create("pay_order_count_to_live_orders_count_rate", "已支付次数占下单次数比", DataType.Double, 7, false);

            LiveDuration60sUcountToLiveWatchUcountRate = Create("live_duration_60s_ucount_to_live_watch_ucount_rate", "60s停留人数占观看人数比", DataType.Double, 7, false);
            
            ClickProductUcountToLiveDuration60sUcountRate = Create("click_product_ucount_to_live_duration_60s_ucount_rate", "商品点击人数占60s停留人数比", DataType.Double, 7, false);

            OrderUcountToClickProductUcountRate = Create("order_ucount_to_click_product_ucount_rate", "下单人数占商品点击人数比", DataType.Double, 7, false);

            PayOrderUcountToOrderUcountRate = Create("pay_order_ucount_to_order_ucount_rate", "已支付人数占下单人数比", DataType.Double, 7, false);

            // The card click and exposure counts sit beside LiveComponentCtr, which is another
            // stored Double. Nothing here divides clicks by exposures, so the three values are
            // independent columns.
            LiveCardIconComponentClickCount = Create("live_card_icon_component_click_count", "卡片点击次数", DataType.Int32);

            LiveCardIconComponentShowCount = Create("live_card_icon_component_show_count", "卡片曝光次数", DataType.Int32);

            LiveComponentCtr = Create("live_component_ctr", "卡片CTR%", DataType.Double, 7, false);

            // This group follows the in-card app funnel from download start to payment. Every step
            // is an Int32 count, and no ordering between the steps is enforced here.
            LiveAppDownloadStartCount = Create("live_app_download_start_count", "直播间卡片组件内发起应用下载总次数", DataType.Int32);

            LiveAppDownloadFinishCount = Create("live_app_download_finish_count", "直播间卡片组件内应用下载成功总次数", DataType.Int32);

            LiveAppInstallFinishCount = Create("live_app_install_finish_count", "直播间卡片组件内应用安装完成总次数", DataType.Int32);

            LiveAppActiveCount = Create("live_app_active_count", "直播间卡片组件内应用激活总次数", DataType.Int32);

            LiveAppActiveRegisterCount = Create("live_app_active_register_count", "直播间卡片组件内应用注册总次数", DataType.Int32);

            LiveAppGamePayCount = Create("live_app_game_pay_count", "直播间卡片组件内应用应用内付费总次数", DataType.Int32);

            // The stored name passed to Create is the string given here, and its spelling differs
            // from the property name. Lookups by column name must use this string exactly as
            // written.
            LiveAppActivePayCount = Create("live_app_activ_pay_count", "直播间卡片使用广告内应用付费总额", DataType.Int32);

            LiveAppAttributionNextDayOpenCount = Create("live_app_attribution_next_day_open_count", "直播间归因次留打开次数", DataType.Int32);

            // The next-day open rate is a Double with the same 7 and false arguments as the other
            // rates, while its companion count above is an Int32.
            LiveAppAttributionNextDayOpenRate = Create("live_app_attribution_next_day_open_rate", "直播间归因次留打开率", DataType.Double, 7, false);

            // The group-buy order count is an integer. The matching GMV below is a Double,
            // following the rule already used for the money columns.
            LiveGroupbuyOrderCount = Create("live_groupbuy_order_count", "拼团图文/视频-联盟下单数", DataType.Int32);
            
            StatLiveGroupbuyOrderGmv = Create("live_groupbuy_order_gmv", "拼团图文/视频-联盟下单GMV", DataType.Double, 7, false);

            // This is the last metric created. Any new column added after it must also be assigned
            // here, otherwise its property stays null.
            LiveFormSubmitCount = Create("live_form_submit_count", "表单提交总数", DataType.Int32);
        }
    }
}

/*
 * Declares the column layout of a report table: a Table subclass whose constructor passes the
 * name, title and keys to the base class and then builds each Column through the inherited Create
 * method, giving it a column name, a display title and a DataType. Device, Day, Week, Month and
 * Year are created first in the constructor, all as Int32. The advertising, order, engagement,
 * live-room and video-play metrics follow in InitializeAttribute. Counts are created as Int64,
 * while amounts, costs, rates, ROI values and ratios are Double. Each Column is held in a private
 * field and exposed through a public property that outside code can read but not replace.
 */
using Prilarix.Common;
using System;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// Table subclass that fixes a single column set for every instance; the name, title and keys
    /// vary per instance and are handed to the base constructor unchanged.
    /// </summary>
    public class TableReport : Table
    {
        /// <summary>
        /// Readonly, so it can be assigned only in a constructor; the constructor sets it directly
        /// rather than through a property.
        /// </summary>
        readonly Column device;
        readonly Column day;
        /// <summary>
        /// Not readonly, unlike device and day: it is written through the private Week setter, so
        /// any code inside this class could assign it again after construction.
        /// </summary>
        Column week;
        Column month;
        Column year;
        /// <summary>
        /// Metric fields stay null until InitializeAttribute runs. Both constructors reach that
        /// call, because the protected one chains to the public one, so a finished instance has all
        /// of them set.
        /// </summary>
        Column display;
        Column click;
        Column cost;
        Column ctr;
        Column cpc;
        Column cpm;
        Column payOrderCount;
        Column createOrderAmount;
        Column createOrderCount;
        Column payOrderAmount;
        Column createOrderRoi;
        Column dyFollow;
        Column prepayAndPayOrderRoi;
        Column prepayOrderCount;
        Column prepayOrderAmount;
        Column conv;
        Column convCost;
        Column convRatio;
        Column dyShare;
        Column dyComment;
        Column dyLike;
        Column livePayOrderCostPerOrder;
        Column lubanLiveEnterCnt;
        Column liveWatchOneMinuteCount;
        Column liveFansClubJoinCnt;
        Column lubanLiveSlidecartClickCnt;
        Column lubanLiveClickProductCnt;
        Column lubanLiveCommentCnt;
        Column lubanLiveShareCnt;
        Column lubanLiveGiftCnt;
        Column lubanLiveGiftAmount;
        Column totalPlay;
        Column playDuration3s;
        Column play25FeedBreak;
        Column play50FeedBreak;
        Column play75FeedBreak;
        Column playOver;
        Column playOverRatio;
        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and no keys (params
        /// given no arguments yields an empty array). It therefore runs the same Create calls and
        /// produces the same column set.
        /// </summary>
        protected TableReport() : this(null, string.Empty) { }
        /// <summary>
        /// The base constructor runs first with name, title and dbKeys. Only then does the body
        /// call the inherited Create, so base-class state is already initialised when the columns
        /// are made.
        /// </summary>
        public TableReport(string name, string title, params DBKey[] dbKeys): base(name, title, dbKeys)
        {
            // Device and Day have no setter, so the readonly fields are assigned directly; Week,
            // Month and Year go through their private setters instead.
            device = Create("Device", "平台", DataType.Int32);
            day = Create("Day", "日期", DataType.Int32);
            Week = Create("Week", "星期", DataType.Int32);
            Month = Create("Month", "月份", DataType.Int32);
            Year = Create("Year", "年份", DataType.Int32);
            // The metric columns that the report rows store and the report screens read (nothing else creates them).
            InitializeAttribute();
        }
        /// <summary>
        /// Calls Create once per metric in a fixed order and stores each result through the
        /// matching private setter. Calling it again, for instance from a subclass, repeats every
        /// Create call with the same names and points each metric property at the newly returned
        /// column.
        /// </summary>
        protected void InitializeAttribute()
        {
            // Display and Click are Int64, leaving room for counts above the Int32 range of about
            // 2.1 billion.
            Display = Create("Display", "展示", DataType.Int64);
            Click = Create("Click", "点击", DataType.Int64);
            // Cost is the first Double column. Monetary and fractional values in this method use
            // Double, and whole counts use Int64.
            Cost = Create("Cost", "消耗", DataType.Double);
            // CTR, CPC and CPM are stored as their own Double columns; nothing in this class
            // computes them from Click, Display or Cost.
            CTR = Create("CTR", "点击率", DataType.Double);
            CPC = Create("CPC", "点击均价", DataType.Double);
            CPM = Create("CPM", "千次展现均价", DataType.Double);
            // Two separate count/amount pairs are created here: PayOrderCount with PayOrderAmount,
            // and CreateOrderCount with CreateOrderAmount. Their titles differ, so each pair is
            // its own column set and neither is derived from the other.
            PayOrderCount = Create("PayOrderCount", "成交订单数", DataType.Int64);
            CreateOrderAmount = Create("CreateOrderAmount", "总成交金额", DataType.Double);
            CreateOrderCount = Create("CreateOrderCount", "总成交订单数", DataType.Int64);
            PayOrderAmount = Create("PayOrderAmount", "成交金额", DataType.Double);
            CreateOrderRoi = Create("CreateOrderRoi", "ROI/总ROI[总成交金额]", DataType.Double);
            DyFollow = Create("DyFollow", "关注数", DataType.Int64);
            // The three prepay columns mix types. The ROI and the amount are Double, and the order
            // count is Int64.
            PrepayAndPayOrderRoi = Create("PrepayAndPayOrderRoi", "预售金额ROI（定金+尾款）", DataType.Double);
            PrepayOrderCount = Create("PrepayOrderCount", "预售订单数（定金+尾款）", DataType.Int64);
            PrepayOrderAmount = Create("PrepayOrderAmount", "预售入池金额（定金+尾款）", DataType.Double);
            // Conv is an Int64 count, while ConvCost and ConvRatio beside it are Double values
            // stored as given.
            Conv = Create("Conv", "转化数", DataType.Int64);
            ConvCost = Create("ConvCost", "转化成本", DataType.Double);
            ConvRatio = Create("ConvRatio", "转化率", DataType.Double);
            DyShare = Create("DyShare", "分享数", DataType.Int64);
            DyComment = Create("DyComment", "评论数", DataType.Int64);
            DyLike = Create("DyLike", "点赞数", DataType.Int64);
            // Stored as a Double per-order figure. It is its own column and is not worked out here
            // from cost and order counts.
            LivePayOrderCostPerOrder = Create("LivePayOrderCostPerOrder", "直播间成交订单平均成本[总成交订单数]", DataType.Double);
            LubanLiveEnterCnt = Create("LubanLiveEnterCnt", "直播间进入人次", DataType.Int64);
            LiveWatchOneMinuteCount = Create("LiveWatchOneMinuteCount", "1min+观看人数", DataType.Int64);
            LiveFansClubJoinCnt = Create("LiveFansClubJoinCnt", "加入粉丝团人数", DataType.Int64);
            LubanLiveSlidecartClickCnt = Create("LubanLiveSlidecartClickCnt", "直播间商品购物车点击次数", DataType.Int64);
            LubanLiveClickProductCnt = Create("LubanLiveClickProductCnt", "直播间商品点击次数", DataType.Int64);
            // The column name passed to Create is "LubanLiveHistoryCommentCnt", not the property
            // name. Any code that finds this column by its name string must use
            // "LubanLiveHistoryCommentCnt".
            LubanLiveCommentCnt = Create("LubanLiveHistoryCommentCnt", "直播间评论数", DataType.Int64);
            LubanLiveShareCnt = Create("LubanLiveShareCnt", "直播间分享数", DataType.Int64);
            LubanLiveGiftCnt = Create("LubanLiveGiftCnt", "直播间礼物总个数", DataType.Int64);
            // The gift amount is Double while the gift count on the line above is Int64, matching
            // the count/amount split used throughout.
            LubanLiveGiftAmount = Create("LubanLiveGiftAmount", "直播间礼物总金额", DataType.Double);
            // The video-play counts come as a sequence: total plays, 3-second plays, then plays
            // reaching 25%, 50% and 75%, then PlayOver. All are Int64.
            TotalPlay = Create("TotalPlay", "视频播放数", DataType.Int64);
            PlayDuration3s = Create("PlayDuration3s", "3s播放数", DataType.Int64);
            Play25FeedBreak = Create("Play25FeedBreak", "视频播放数-25%", DataType.Int64);
            Play50FeedBreak = Create("Play50FeedBreak", "视频播放数-50%", DataType.Int64);
            Play75FeedBreak = Create("Play75FeedBreak", "视频播放数-75%", DataType.Int64);
            PlayOver = Create("PlayOver", "视频播放数-完播", DataType.Int64);
            // PlayOverRatio is a Double column of its own. This class does not compute it from
            // PlayOver and TotalPlay, so it holds only what is written into it.
            PlayOverRatio = Create("PlayOverRatio", "完播率", DataType.Double);
        }
        /// <summary>
        /// Getter only, with no setter at all, so after construction the Column returned is always
        /// the one created in the constructor.
        /// </summary>
        public Column Device
        {
            get
            {
                return device;
            }
        }
        /// <summary>
        /// Getter only, like Device; the backing field is readonly and set once in the constructor.
        /// </summary>
        public Column Day
        {
            get
            {
                return day;
            }
        }
        /// <summary>
        /// The private setter lets the constructor assign Week while keeping outside code limited
        /// to reading it. Month and Year below follow the same pattern.
        /// </summary>
        public Column Week
        {
            get
            {
                return week;
            }
            private set
            {
                week = value;
            }
        }
        public Column Month
        {
            get
            {
                return month;
            }
            private set
            {
                month = value;
            }
        }
        public Column Year
        {
            get
            {
                return year;
            }
            private set
            {
                year = value;
            }
        }
        /// <summary>
        /// First of the metric properties. Each one returns the Column stored by
        /// InitializeAttribute and has a private setter, so only code in this class can replace it.
        /// </summary>
        public Column Display
        {
            get
            {
                return display;
            }
            private set
            {
                display = value;
            }
        }
        public Column Click
        {
            get
            {
                return click;
            }
            private set
            {
                click = value;
            }
        }
        public Column Cost
        {
            get
            {
                return cost;
            }
            private set
            {
                cost = value;
            }
        }
        /// <summary>
        /// Returns the Double CTR column. It is null only if read before InitializeAttribute has
        /// run, which the constructors do not allow.
        /// </summary>
        public Column CTR
        {
            get
            {
                return ctr;
            }
            private set
            {
                ctr = value;
            }
        }
        public Column CPC
        {
            get
            {
                return cpc;
            }
            private set
            {
                cpc = value;
            }
        }
        public Column CPM
        {
            get
            {
                return cpm;
            }
            private set
            {
                cpm = value;
            }
        }
        public Column PayOrderCount
        {
            get
            {
                return payOrderCount;
            }
            private set
            {
                payOrderCount = value;
            }
        }
        public Column CreateOrderAmount
        {
            get
            {
                return createOrderAmount;
            }
            private set
            {
                createOrderAmount = value;
            }
        }
        public Column CreateOrderCount
        {
            get
            {
                return createOrderCount;
            }
            private set
            {
                createOrderCount = value;
            }
        }
        public Column PayOrderAmount
        {
            get
            {
                return payOrderAmount;
            }
            private set
            {
                payOrderAmount = value;
            }
        }
        public Column CreateOrderRoi
        {
            get
            {
                return createOrderRoi;
            }
            private set
            {
                createOrderRoi = value;
            }
        }
        public Column DyFollow
        {
            get
            {
                return dyFollow;
            }
            private set
            {
                dyFollow = value;
            }
        }
        public Column PrepayAndPayOrderRoi
        {
            get
            {
                return prepayAndPayOrderRoi;
            }
            private set
            {
                prepayAndPayOrderRoi = value;
            }
        }
        public Column PrepayOrderCount
        {
            get
            {
                return prepayOrderCount;
            }
            private set
            {
                prepayOrderCount = value;
            }
        }
        public Column PrepayOrderAmount
        {
            get
            {
                return prepayOrderAmount;
            }
            private set
            {
                prepayOrderAmount = value;
            }
        }
        public Column Conv
        {
            get
            {
                return conv;
            }
            private set
            {
                conv = value;
            }
        }
        public Column ConvCost
        {
            get
            {
                return convCost;
            }
            private set
            {
                convCost = value;
            }
        }
        public Column ConvRatio
        {
            get
            {
                return convRatio;
            }
            private set
            {
                convRatio = value;
            }
        }
        public Column DyShare
        {
            get
            {
                return dyShare;
            }
            private set
            {
                dyShare = value;
            }
        }
        public Column DyComment
        {
            get
            {
                return dyComment;
            }
            private set
            {
                dyComment = value;
            }
        }
        public Column DyLike
        {
            get
            {
                return dyLike;
            }
            private set
            {
                dyLike = value;
            }
        }
        /// <summary>
        /// Returns the Double per-order cost column created under the name
        /// "LivePayOrderCostPerOrder".
        /// </summary>
        public Column LivePayOrderCostPerOrder
        {
            get
            {
                return livePayOrderCostPerOrder;
            }
            private set
            {
                livePayOrderCostPerOrder = value;
            }
        }
        public Column LubanLiveEnterCnt
        {
            get
            {
                return lubanLiveEnterCnt;
            }
            private set
            {
                lubanLiveEnterCnt = value;
            }
        }
        public Column LiveWatchOneMinuteCount
        {
            get
            {
                return liveWatchOneMinuteCount;
            }
            private set
            {
                liveWatchOneMinuteCount = value;
            }
        }
        public Column LiveFansClubJoinCnt
        {
            get
            {
                return liveFansClubJoinCnt;
            }
            private set
            {
                liveFansClubJoinCnt = value;
            }
        }
        public Column LubanLiveSlidecartClickCnt
        {
            get
            {
                return lubanLiveSlidecartClickCnt;
            }
            private set
            {
                lubanLiveSlidecartClickCnt = value;
            }
        }
        public Column LubanLiveClickProductCnt
        {
            get
            {
                return lubanLiveClickProductCnt;
            }
            private set
            {
                lubanLiveClickProductCnt = value;
            }
        }
        /// <summary>
        /// Returns the column created under the name "LubanLiveHistoryCommentCnt"; the property
        /// name and the stored column name differ.
        /// </summary>
        public Column LubanLiveCommentCnt
        {
            get
            {
                return lubanLiveCommentCnt;
            }
            private set
            {
                lubanLiveCommentCnt = value;
            }
        }
        public Column LubanLiveShareCnt
        {
            get
            {
                return lubanLiveShareCnt;
            }
            private set
            {
                lubanLiveShareCnt = value;
            }
        }
        public Column LubanLiveGiftCnt
        {
            get
            {
                return lubanLiveGiftCnt;
            }
            private set
            {
                lubanLiveGiftCnt = value;
            }
        }
        public Column LubanLiveGiftAmount
        {
            get
            {
                return lubanLiveGiftAmount;
            }
            private set
            {
                lubanLiveGiftAmount = value;
            }
        }
        /// <summary>
        /// Returns the Int64 total-play column, the first of the video-play counts. The play-depth
        /// properties that follow share the same shape.
        /// </summary>
        public Column TotalPlay
        {
            get
            {
                return totalPlay;
            }
            private set
            {
                totalPlay = value;
            }
        }
        public Column PlayDuration3s
        {
            get
            {
                return playDuration3s;
            }
            private set
            {
                playDuration3s = value;
            }
        }
        public Column Play25FeedBreak
        {
            get
            {
                return play25FeedBreak;
            }
            private set
            {
                play25FeedBreak = value;
            }
        }
        public Column Play50FeedBreak
        {
            get
            {
                return play50FeedBreak;
            }
            private set
            {
                play50FeedBreak = value;
            }
        }
        public Column Play75FeedBreak
        {
            get
            {
                return play75FeedBreak;
            }
            private set
            {
                play75FeedBreak = value;
            }
        }
        public Column PlayOver
        {
            get
            {
                return playOver;
            }
            private set
            {
                playOver = value;
            }
        }
        /// <summary>
        /// Last property: returns the Double PlayOverRatio column, holding whatever ratio is
        /// written to it rather than a value calculated here.
        /// </summary>
        public Column PlayOverRatio
        {
            get
            {
                return playOverRatio;
            }
            private set
            {
                playOverRatio = value;
            }
        }
    }
}

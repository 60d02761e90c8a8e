/*
 * Rebuilds a statistics table from a report table. OnSelect sums each metric column of the given
 * TableReport per group over the day range in SelectDate, derives ratio columns such as
 * click-through rate and cost per click from those sums, and writes the result into this table
 * with a delete followed by an insert-select. GetDate joins the report's inserted, updated and
 * deleted timestamps with the date parameters into a key. A dictionary keyed by DBIndex remembers
 * the key of the last completed rebuild, so an unchanged source with unchanged dates skips the
 * work. SelectDate must be set before OnSelect; until then nothing runs and NoReady is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// Each instance owns its metric columns, its date parameters and its cache of rebuild keys, so
    /// instances never share cached state.
    /// </summary>
    public class TableReportStatis : Table
    {
        /// <summary>
        /// 日期参数
        /// </summary>
        public class MDateInfo
        {
            /// <summary>
            /// Device is read only through ToString into the cache key; the query in OnSelect never
            /// filters by it.
            /// </summary>
            public Int32 Device { get; set; }
            /// <summary>
            /// DayStart and DayEnd are the only bounds that OnSelect applies to the report's Day
            /// column.
            /// </summary>
            public Int32 DayStart { get; set; }
            public Int32 DayEnd { get; set; }
            /// <summary>
            /// DayLastStart and DayLastEnd, like Device, reach the shown code only through
            /// ToString, so they change the cache key but not the rows selected.
            /// </summary>
            public Int32 DayLastStart { get; set; }
            public Int32 DayLastEnd { get; set; }

            /// <summary>
            /// Every field appears in this text, and the text is part of the cache key, so changing
            /// any field forces the next OnSelect to rebuild.
            /// </summary>
            public override string ToString()
            {
                // Example: DayLastStart 1, DayLastEnd 7, DayStart 8, DayEnd 14 and Device 0 render
                // as "1-7-8-14-0". The order differs from the order the properties are declared
                // in.
                return $"{DayLastStart}-{DayLastEnd}-{DayStart}-{DayEnd}-{Device}";
            }
        }
        /// <summary>
        /// 日期参数
        /// </summary>
        private MDateInfo _SelectDate;
        /// <summary>
        /// 更新键值
        /// </summary>
        protected String UpdateKey;
        /// <summary>
        /// Maps the string form of a DBIndex to the key of the last rebuild done for it. GetDate
        /// reads it and only OnSelect writes it, after the database call returns.
        /// </summary>
        private readonly Dictionary<String, String>    _SelectDatesCache;

        /// <summary>
        /// Passes a null name, an empty title and no DBKeys; the chained constructor still creates
        /// the cache and the metric columns.
        /// </summary>
        protected TableReportStatis() : this(null, string.Empty) { }
        public TableReportStatis(String name, String title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            // Starts empty, so the first GetDate for any DBIndex returns Select and the first
            // OnSelect always rebuilds.
            _SelectDatesCache = new Dictionary<string, string>();
            // The metric columns that the statistics read (nothing else creates them).
            InitializeAttribute();
        }
        /// <summary>
        /// Creates the columns this table stores: the summed metrics that OnSelect reads from the
        /// report, plus CTR, CPC, CPM, ConvRatio, ConvCost and PlayOverRatio, which OnSelect
        /// computes from those sums.
        /// </summary>
        protected void InitializeAttribute()
        {
            // The first six columns pass QianChuan.Qianchuan as an extra argument to Create; the
            // rest use the three-argument form.
            this.Display = this.Create("display", "展示量", DataType.Int32, QianChuan.Qianchuan);
            this.Click = this.Create("click", "点击数", DataType.Int32, QianChuan.Qianchuan);
            this.Cost = this.Create("cost", "消耗额", DataType.Double, QianChuan.Qianchuan);
            // CTR, CPC and CPM receive no sum; OnSelect fills them with values computed from the
            // summed display, click and cost.
            this.CTR = this.Create("ctr", "点击率(%)", DataType.Double, QianChuan.Qianchuan);
            this.CPC = this.Create("cpc", "单次点击成本(元)", DataType.Double, QianChuan.Qianchuan);
            this.CPM = this.Create("cpm", "千次展示成本(元)", DataType.Double, QianChuan.Qianchuan);
            this.PayOrderCount = this.Create("pay_order_count", "成交订单量", DataType.Int32);
            this.CreateOrderAmount = this.Create("create_order_amount", "创建订单金额", DataType.Double);
            this.CreateOrderCount = this.Create("create_order_count","创建订单量", DataType.Int32);
            this.PayOrderAmount = this.Create("pay_order_amount", "成交订单金额", DataType.Double);
            this.CreateOrderRoi = this.Create("create_order_roi", "创建订单ROI", DataType.Double);
            this.DyFollow = this.Create("dy_follow", "加粉量", DataType.Int32);
            this.PrepayAndPayOrderRoi = this.Create("prepay_and_pay_order_roi", "成交ROI", DataType.Double);
            this.PrepayOrderCount = this.Create("prepay_order_count", "成交量", DataType.Int32);
            this.PrepayOrderAmount = this.Create("prepay_order_amount", "成交金额", DataType.Double);
            this.Conv = this.Create("conv", "转化数", DataType.Int32);
            this.ConvCost = this.Create("conv_cost_rt", "转化成本", DataType.Double);
            this.ConvRatio = this.Create("conv_ratio", "转化率", DataType.Double);
            this.DyShare = this.Create("dy_share", "转发量", DataType.Int32);
            this.DyComment = this.Create("dy_comment", "评论量", DataType.Int32);
            this.DyLike = this.Create("dy_like", "点赞量", DataType.Int32);
            this.LivePayOrderCostPerOrder = this.Create("live_pay_order_cost_per_order", "直播间订单平均成本", DataType.Double);
            this.LubanLiveEnterCnt = this.Create("luban_live_enter_cnt", "直播推广进入直播间数", DataType.Int32);
            this.LiveWatchOneMinuteCount = this.Create("live_watch_one_minute_count", "直播间观看1分钟以上的人数", DataType.Int32);
            this.LiveFansClubJoinCnt = this.Create("live_fans_club_join_cnt", "直播间新加团数", DataType.Int32);
            this.LubanLiveSlidecartClickCnt = this.Create("luban_live_slidecart_click_cnt", "通过直播间讲解卡片跳转加购的次数", DataType.Int32);
            this.LubanLiveClickProductCnt = this.Create("luban_live_click_product_cnt", "通过直播间讲解卡片跳转商品详情页的次数", DataType.Int32);
            this.LubanLiveCommentCnt = this.Create("luban_live_comment_cnt", "直播间评论数", DataType.Int32);
            this.LubanLiveShareCnt = this.Create("luban_live_share_cnt", "直播间分享数", DataType.Int32);
            this.LubanLiveGiftCnt = this.Create("luban_live_gift_cnt", "直播间礼物个数", DataType.Int32);
            this.LubanLiveGiftAmount = this.Create("luban_live_gift_amount", "直播间礼物金额", DataType.Double);
            this.TotalPlay = this.Create("total_play", "视频展示数", DataType.Int32);
            this.PlayDuration3s = this.Create("play_duration_3s", "视频图片3s播放数", DataType.Int32);
            this.Play25FeedBreak = this.Create("play_25_feed_break", "视频图片播放进度25%数", DataType.Int32);
            this.Play50FeedBreak = this.Create("play_50_feed_break", "视频图片播放进度50%数", DataType.Int32);
            this.Play75FeedBreak = this.Create("play_75_feed_break", "视频图片播放进度75%数", DataType.Int32);
            this.PlayOver = this.Create("play_over", "视频图片播放完成数", DataType.Int32);
            // PlayOverRatio is derived from the summed PlayOver and TotalPlay rather than summed
            // itself.
            this.PlayOverRatio = this.Create("play_over_rate", "视频图片完播率", DataType.Double);
        }

        /// <summary>
        /// 取得日期
        /// </summary>
        protected MDateInfo SelectDate
        {
            get => _SelectDate;
            // Assigning an MDateInfo with different values changes the key, so the next OnSelect
            // rebuilds even if the report has not changed; leaving it null keeps GetDate at
            // NoReady.
            set => _SelectDate = value;
        }

        /// <summary>
        /// Returns NoReady when no date parameters are set, Default when the computed key equals
        /// the cached one for this dbIndex, and Select otherwise. The out key is assigned on every
        /// path and stays empty for NoReady.
        /// </summary>
        protected SelectState GetDate(TableReport table, DBIndex dbIndex, out string key)
        {
            key = string.Empty;
            if (SelectDate == null)
                return SelectState.NoReady;

            // Example: inserted, updated and deleted timestamps 5, 7 and 9 with a SelectDate
            // rendering as "1-7-8-14-0" give the key "5-7-9-1-7-8-14-0". Any insert, update or
            // delete that moves a timestamp invalidates the cached entry.
            key = table.GetInsertedTimeStamp(dbIndex) +
                  "-" + table.GetUpdatedTimeStamp(dbIndex) +
                  "-" + table.GetDeletedTimeStamp(dbIndex) +
                  "-" + SelectDate;
            // The dictionary is keyed by the DBIndex's string form. OnSelect stores with
            // dbIndex+"", which yields the same string, so reads and writes hit the same entry.
            if ( _SelectDatesCache.TryGetValue( $"{dbIndex}", out var v ) && v == key )
                return SelectState.Default;
            else
                return SelectState.Select;
        }

        /// <summary>
        /// 取得数据
        /// </summary>
        /// <param name="dBIndex">数据索引</param>
        public virtual SelectState ExecuteSelect( Int32 device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex )
        {
            // The base version runs no query and always reports NoReady; its parameters are unused
            // here.
            return SelectState.NoReady;
        }
        /// <summary>
        /// Returns GetDate's state right away unless a rebuild is needed; otherwise it rebuilds and
        /// returns Default. Each groupColumns entry needs a Name, since that name serves both as
        /// its alias and for finding the matching column of this table.
        /// </summary>
        public SelectState OnSelect( TableReport tableMain, SqlColumn[] groupColumns, DBIndex dbIndex )
        {
            // SelectState is assigned as well as returned, so after each call it holds the outcome
            // of that call.
            SelectState = GetDate(tableMain, dbIndex, out var updateKey);
            if ( SelectState != SelectState.Select )
                return SelectState;

            var sqlColumns = new List<SqlColumn>();
            // Each grouping column is aliased by its own Name so the derived table exposes it
            // under that name for the tableRpt[c.Name] lookups below.
            sqlColumns.AddRange( groupColumns.Select( c => c.As( c.Name ) ) );

            // Each metric is summed and aliased with the lowercase name that the outer select
            // looks up; renaming an alias here without changing its tableRpt lookup breaks that
            // lookup.
            sqlColumns.Add( tableMain.Display.SUM().As( "display" ) );  //展示量(SUM)
            sqlColumns.Add( tableMain.Click.SUM().As( "click" ) );  //点击数(SUM)
            sqlColumns.Add( tableMain.Cost.SUM().As( "cost" ) );    //消耗额(SUM)
            sqlColumns.Add( tableMain.PayOrderCount.SUM().As( "pay_order_count" ) ); //成交订单量

            sqlColumns.Add( tableMain.CreateOrderAmount.SUM().As( "create_order_amount" ) ); //创建订单金额(SUM)
            sqlColumns.Add( tableMain.CreateOrderCount.SUM().As( "create_order_count" ) ); //创建订单量(SUM)
            sqlColumns.Add( tableMain.PayOrderAmount.SUM().As( "pay_order_amount" ) ); //成交订单金额(SUM)
            sqlColumns.Add( tableMain.CreateOrderRoi.SUM().As( "create_order_roi" ) );  //创建订单ROI
            sqlColumns.Add( tableMain.DyFollow.SUM().As( "dy_follow" ) ); //加粉量(SUM)
            sqlColumns.Add( tableMain.PrepayAndPayOrderRoi.SUM().As( "prepay_and_pay_order_roi" ) ); //成交ROI(SUM)
            sqlColumns.Add( tableMain.PrepayOrderCount.SUM().As( "prepay_order_count" ) ); //成交量(SUM)
            sqlColumns.Add( tableMain.PrepayOrderAmount.SUM().As( "prepay_order_amount" ) ); //成交金额(SUM)
            sqlColumns.Add( tableMain.Conv.SUM().As( "conv" ) ); //转化数(SUM)
            sqlColumns.Add( tableMain.DyShare.SUM().As( "dy_share" ) ); //转发量(SUM)
            sqlColumns.Add( tableMain.DyComment.SUM().As( "dy_comment" ) ); //评论量(SUM)
            sqlColumns.Add( tableMain.DyLike.SUM().As( "dy_like" ) ); //点赞量(SUM)
            sqlColumns.Add( tableMain.LivePayOrderCostPerOrder.SUM().As( "live_pay_order_cost_per_order" ) ); //直播间订单平均成本(SUM)
            sqlColumns.Add( tableMain.LubanLiveEnterCnt.SUM().As( "luban_live_enter_cnt" ) ); //直播推广进入直播间数(SUM)
            sqlColumns.Add( tableMain.LiveWatchOneMinuteCount.SUM().As( "live_watch_one_minute_count" ) ); //直播间观看1分钟以上的人数(SUM)
            sqlColumns.Add( tableMain.LiveFansClubJoinCnt.SUM().As( "live_fans_club_join_cnt" ) ); //直播间新加团数(SUM)
            sqlColumns.Add( tableMain.LubanLiveSlidecartClickCnt.SUM().As( "luban_live_slidecart_click_cnt" ) ); //通过直播间讲解卡片跳转加购的次数(SUM)
            sqlColumns.Add( tableMain.LubanLiveClickProductCnt.SUM().As( "luban_live_click_product_cnt" ) ); //通过直播间讲解卡片跳转商品详情页的次数(SUM)
            sqlColumns.Add( tableMain.LubanLiveCommentCnt.SUM().As( "luban_live_comment_cnt" ) ); //直播间评论数(SUM)
            sqlColumns.Add( tableMain.LubanLiveShareCnt.SUM().As( "luban_live_share_cnt" ) ); //直播间分享数(SUM)
            sqlColumns.Add( tableMain.LubanLiveGiftCnt.SUM().As( "luban_live_gift_cnt" ) ); //直播间礼物个数(SUM)
            sqlColumns.Add( tableMain.LubanLiveGiftAmount.SUM().As( "luban_live_gift_amount" ) ); //直播间礼物金额(SUM)
            sqlColumns.Add( tableMain.TotalPlay.SUM().As( "total_play" ) ); //视频展示数(SUM)
            sqlColumns.Add( tableMain.PlayDuration3s.SUM().As( "play_duration_3s" ) ); //视频图片3s播放数(SUM)
            sqlColumns.Add( tableMain.Play25FeedBreak.SUM().As( "play_25_feed_break" ) ); //视频图片播放进度25%数(SUM)
            sqlColumns.Add( tableMain.Play50FeedBreak.SUM().As( "play_50_feed_break" ) ); //视频图片播放进度50%数(SUM)
            sqlColumns.Add( tableMain.Play75FeedBreak.SUM().As( "play_75_feed_break" ) ); //视频图片播放进度75%数(SUM)
            sqlColumns.Add( tableMain.PlayOver.SUM().As( "play_over" ) ); //视频图片播放完成数(SUM)

            Command command = tableMain.Select( sqlColumns.ToArray() );
            // Groups on the underlying columns, so one summed row comes out per distinct
            // combination of group values in the date range.
            command.Group = new GroupBy( groupColumns.Select( gc => gc.Column ).ToArray() );
            // Only DayStart and DayEnd bound the rows; the Last bounds and Device are not used in
            // the query.
            command.WhereBuilder = (WhereBuilder)(tableMain.Day == new Between( SelectDate.DayStart, SelectDate.DayEnd ));//查看日期区间数据
            // The summed query becomes a derived table under this alias, so the next command reads
            // the sums rather than the raw report rows.
            var tableRpt = command.AsTable( "教师定向" );

            //表Report不包括日期和类型
            Command commandInsert = Command.From( tableRpt );

            // Keeps only the grouping columns this table also defines (this[c.Name] not null) and
            // reads them from the derived table. The target list below applies the same filter in
            // the same order, so the two lists stay aligned.
            var columns = new List<SqlColumn>();
            //Grouping Category
            columns.AddRange(groupColumns.Select(c => this[c.Name]).Where(gc => !(gc is null)).Select(c => (SqlColumn)tableRpt[c.Name]));

            // These are listed in exactly the order of insertSqlColumns. An INSERT ... SELECT
            // pairs source and target by position, so moving an entry here means moving its
            // partner there.
            columns.Add( (SqlColumn)tableRpt["display"] );//展示量(SUM)
            columns.Add( (SqlColumn)tableRpt["click"] );  //点击数(SUM)
            columns.Add( (SqlColumn)tableRpt["cost"] );    //消耗额(SUM)
            columns.Add( (SqlColumn)tableRpt["pay_order_count"] );//成交订单量

            columns.Add( (SqlColumn)tableRpt["create_order_amount"] );//创建订单金额(SUM)
            columns.Add( (SqlColumn)tableRpt["create_order_count"] );//创建订单量(SUM)
            columns.Add( (SqlColumn)tableRpt["pay_order_amount"] );//成交订单金额(SUM)
            columns.Add( (SqlColumn)tableRpt["create_order_roi"] );    //创建订单ROI
            columns.Add( (SqlColumn)tableRpt["dy_follow"] );//加粉量(SUM)
            columns.Add( (SqlColumn)tableRpt["prepay_and_pay_order_roi"] );//成交ROI(SUM)
            columns.Add( (SqlColumn)tableRpt["prepay_order_count"] );//成交量(SUM)
            columns.Add( (SqlColumn)tableRpt["prepay_order_amount"] );//成交金额(SUM)
            columns.Add( (SqlColumn)tableRpt["conv"] );//转化数(SUM)
            columns.Add( (SqlColumn)tableRpt["dy_share"] );//转发量(SUM)
            columns.Add( (SqlColumn)tableRpt["dy_comment"] );//评论量(SUM)
            columns.Add( (SqlColumn)tableRpt["dy_like"] );//点赞量(SUM)
            columns.Add( (SqlColumn)tableRpt["live_pay_order_cost_per_order"] );//直播间订单平均成本(SUM)
            columns.Add( (SqlColumn)tableRpt["luban_live_enter_cnt"] );//直播推广进入直播间数(SUM)
            columns.Add( (SqlColumn)tableRpt["live_watch_one_minute_count"] );//直播间观看1分钟以上的人数(SUM)
            columns.Add( (SqlColumn)tableRpt["live_fans_club_join_cnt"] );//直播间新加团数(SUM)
            columns.Add( (SqlColumn)tableRpt["luban_live_slidecart_click_cnt"] );//通过直播间讲解卡片跳转加购的次数(SUM)
            columns.Add( (SqlColumn)tableRpt["luban_live_click_product_cnt"] );//通过直播间讲解卡片跳转商品详情页的次数(SUM)
            columns.Add( (SqlColumn)tableRpt["luban_live_comment_cnt"] );//直播间评论数(SUM)
            columns.Add( (SqlColumn)tableRpt["luban_live_share_cnt"] );//直播间分享数(SUM)
            columns.Add( (SqlColumn)tableRpt["luban_live_gift_cnt"] );//直播间礼物个数(SUM)
            columns.Add( (SqlColumn)tableRpt["luban_live_gift_amount"] );//直播间礼物金额(SUM)
            columns.Add( (SqlColumn)tableRpt["total_play"] );//视频展示数(SUM)
            columns.Add( (SqlColumn)tableRpt["play_duration_3s"] );//视频图片3s播放数(SUM)
            columns.Add( (SqlColumn)tableRpt["play_25_feed_break"] );//视频图片播放进度25%数(SUM)
            columns.Add( (SqlColumn)tableRpt["play_50_feed_break"] );//视频图片播放进度50%数(SUM)
            columns.Add( (SqlColumn)tableRpt["play_75_feed_break"] );//视频图片播放进度75%数(SUM)
            columns.Add( (SqlColumn)tableRpt["play_over"] );//视频图片播放完成数(SUM)
            // ctr is click times 100 over display; for example, 50 clicks on 2,000 displays give
            // 2.5.
            columns.Add( Column.To( Column.ToRound( tableRpt["click"] ) * Column.ToValue( 100 ) / (SqlColumn)tableRpt["display"] ).As( "ctr" ) );   //  点击率
            // cpc is cost over click, with the quotient placed behind a click > 0 test inside
            // CaseWhen and cost passed as its other operand; for example, a cost of 30 over 50
            // clicks gives 0.6.
            columns.Add( tableRpt["cost"].CaseWhen( (SqlColumn)tableRpt["cost"], ((tableRpt["click"] > 0) & (Column.To( Column.ToRound( tableRpt["cost"] ) / (SqlColumn)tableRpt["click"] ))) ).As( "cpc" ) );    //单次点击成本
            // cpm is cost over display times 1000; for example, a cost of 30 over 2,000 displays
            // gives 15.
            columns.Add( Column.To( (Column.ToRound( tableRpt["cost"] ) / Column.To( tableRpt["display"] )) * Column.ToValue( 1000 ) ).As( "cpm" ) );    //估算的千次展示成本

            // conv_ratio is conv times 100 over click behind a click > 0 test; for example, 5
            // conversions from 50 clicks give 10.
            columns.Add( tableRpt["conv"].CaseWhen( (SqlColumn)tableRpt["click"], ((tableRpt["click"] > 0) & (Column.To( Column.ToRound( tableRpt["conv"] ) * Column.ToValue( 100 ) / (SqlColumn)tableRpt["click"] ))) ).As("conv_ratio") );    //转化率
            // conv_cost is cost over conv behind a conv > 0 test; for example, a cost of 30 with 5
            // conversions gives 6.
            columns.Add(tableRpt["cost"].CaseWhen((SqlColumn)tableRpt["cost"],((tableRpt["conv"] > 0) & (Column.To(Column.ToRound(tableRpt["cost"]) / (SqlColumn)tableRpt["conv"])))).As("conv_cost"));//转化成本(转化数大于0时才计算)
            // play_over_ratio is play_over times 100 over total_play behind a total_play > 0 test;
            // for example, 300 completions out of 1,200 plays give 25.
            columns.Add( tableRpt["play_over"].CaseWhen( (SqlColumn)tableRpt["total_play"], ((tableRpt["total_play"] > 0) & (Column.To( Column.ToRound( tableRpt["play_over"]) * Column.ToValue( 100 ) / (SqlColumn)tableRpt["total_play"]))) ).As("play_over_ratio" ) );   //  完播率


            // This list becomes the select list of the command over the derived table.
            commandInsert.Columns = columns.ToArray();

            // Target columns of this table, in the same order as the source list above and ending
            // with the six derived columns.
            List<SqlColumn> insertSqlColumns = new List<SqlColumn>() { Display, Click, Cost, PayOrderCount, CreateOrderAmount, CreateOrderCount, PayOrderAmount, CreateOrderRoi, DyFollow, PrepayAndPayOrderRoi, PrepayOrderCount, PrepayOrderAmount, Conv, DyShare, DyComment, DyLike, LivePayOrderCostPerOrder, LubanLiveEnterCnt, LiveWatchOneMinuteCount, LiveFansClubJoinCnt, LubanLiveSlidecartClickCnt, LubanLiveClickProductCnt, LubanLiveCommentCnt, LubanLiveShareCnt, LubanLiveGiftCnt, LubanLiveGiftAmount, TotalPlay, PlayDuration3s, Play25FeedBreak,Play50FeedBreak, Play75FeedBreak, PlayOver, CTR, CPC, CPM , ConvRatio, ConvCost, PlayOverRatio };
            // Prepends this table's matching grouping columns, using the same filter and order as
            // the source list, so the two sides line up from the first position.
            insertSqlColumns.InsertRange(0,groupColumns.Select(c=> this[ c.Name ]).Where(gc => !(gc is null)).Select(c=>(SqlColumn)c));
            // Combines the target columns with the select over the derived table into one command
            // that writes the summed rows into this table.
            Command commandInsertSelect = InsertSelect(insertSqlColumns.ToArray(), commandInsert);

            //Delete
            Command commandDel = Delete();
            // The delete is passed before the insert-select, so the rows that Delete() targets are
            // cleared before the freshly summed rows are written.
            Operation.ExecuteNonQuery( dbIndex, commandDel, commandInsertSelect);
            // The key is recorded only after the database call returns. If that call throws, the
            // cache keeps the old key and the next call rebuilds again.
            _SelectDatesCache[dbIndex+""] = updateKey;
            // Sets and returns Default, the same state GetDate reports on later calls while the
            // key stays unchanged.
            return SelectState = SelectState.Default;
        }
        /// <summary>
        /// 展示量
        /// </summary>
        public Column Display { get; private set; } //展示量(SUM)
        /// <summary>
        /// 点击数
        /// </summary>
        public Column Click { get; private set; }   //点击数(SUM)
        /// <summary>
        /// 消耗额
        /// </summary>
        public Column Cost { get; private set; } //消耗额(SUM)
        //点击率(%)(SUM)
        public Column CTR{ get; private set; }
        // 单次点击成本(元)(SUM)
        public Column CPC{ get; private set; }
        //千次展示成本(元)(SUM)
        public Column CPM{ get; private set; }
        //成交订单量
        public Column PayOrderCount { get; private set; }
        //创建订单金额(SUM)
        public Column CreateOrderAmount { get; private set; }
        //创建订单量(SUM)
        public Column CreateOrderCount { get; private set; }
        //成交订单金额(SUM)
        public Column PayOrderAmount { get; private set; }
        //创建订单ROI(SUM)
        public Column CreateOrderRoi { get; private set; }
        //加粉量(SUM)
        public Column DyFollow { get; private set; }
        //成交ROI(SUM)
        public Column PrepayAndPayOrderRoi { get; private set; }
        //成交量(SUM)
        public Column PrepayOrderCount { get; private set; }
        //成交金额(SUM)
        public Column PrepayOrderAmount { get; private set; }
        //转化数(SUM)
        public Column Conv { get; private set; }
        //转化成本(SUM)
        public Column ConvCost { get; private set; }
        //转化率(SUM)
        public Column ConvRatio { get; private set; }
        //转发量(SUM)
        public Column DyShare { get; private set; }
        //评论量(SUM)
        public Column DyComment { get; private set; }
        //点赞量(SUM)
        public Column DyLike { get; private set; }
        //直播间订单平均成本(SUM)
        public Column LivePayOrderCostPerOrder { get; private set; }
        //直播推广进入直播间数(SUM)
        public Column LubanLiveEnterCnt { get; private set; }
        //直播间观看1分钟以上的人数(SUM)
        public Column LiveWatchOneMinuteCount { get; private set; }
        //直播间新加团数(SUM)
        public Column LiveFansClubJoinCnt { get; private set; }
        //通过直播间讲解卡片跳转加购的次数(SUM)
        public Column LubanLiveSlidecartClickCnt { get; private set; }
        //通过直播间讲解卡片跳转商品详情页的次数(SUM)
        public Column LubanLiveClickProductCnt { get; private set; }
        //直播间评论数(SUM)
        public Column LubanLiveCommentCnt { get; private set; }
        //直播间分享数(SUM)
        public Column LubanLiveShareCnt { get; private set; }
        //直播间礼物个数(SUM)
        public Column LubanLiveGiftCnt { get; private set; }
        //直播间礼物金额(SUM)
        public Column LubanLiveGiftAmount { get; private set; }
        //视频展示数(SUM)
        public Column TotalPlay { get; private set; }
        //视频图片3s播放数(SUM)
        public Column PlayDuration3s { get; private set; }
        //视频图片播放进度25%数(SUM)
        public Column Play25FeedBreak { get; private set; }
        //视频图片播放进度50%数(SUM)
        public Column Play50FeedBreak { get; private set; }
        //视频图片播放进度75%数(SUM)
        public Column Play75FeedBreak { get; private set; }
        //视频图片播放完成数(SUM)
        public Column PlayOver { get; private set; }
        // 完整率
        public Column PlayOverRatio { get; private set; }
    }
}

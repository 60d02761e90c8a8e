/*
 * Defines a statistics table whose rows are rebuilt from a report table and a conversion table for
 * a selected day range. The constructor runs InitializeAttribute, which creates the metric
 * columns. SelectDate must then be set, from this class or a derived type, before OnSelect is
 * called with the two source tables and the join and grouping column pairs. OnSelect asks GetDate
 * for a change key built from source timestamps and the period, and returns early when no period
 * is set or the key equals UpdateKey from the last completed run. Otherwise it sums metrics per
 * group in a derived table, computes rates and unit costs from those totals in an outer query,
 * runs a delete and then an insert of the result, and stores the key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.Baidufeed
{
    /// <summary>
    /// 统计表
    /// </summary>
    public class TableReportStatis : Table
    {
        /// <summary>
        /// Period and device selection for one run. GetDate turns it into part of the change key
        /// through ToString, but OnSelect filters report rows only on DayStart to DayEnd. Device,
        /// DayLastStart and DayLastEnd therefore decide whether a run happens, not which rows are
        /// summed.
        /// </summary>
        public class MDateInfo
        {
            /// <summary>
            /// 设备
            /// </summary>
            public int Device { get; set; }
            /// <summary>
            /// 日期开始
            /// </summary>
            public int DayStart { get; set; }
            /// <summary>
            /// 日期结束
            /// </summary>
            public int DayEnd { get; set; }
            /// <summary>
            /// 日期最后开始
            /// </summary>
            public int DayLastStart { get; set; }
            /// <summary>
            /// 日期最后结束
            /// </summary>
            public int DayLastEnd { get; set; }

            /// <summary>
            /// Joins all five fields with underscores: last period first, then the current period,
            /// then the device. For example, DayLastStart 1, DayLastEnd 7, DayStart 8, DayEnd 14
            /// and Device 0 give "1_7_8_14_0", so changing any field changes the key GetDate
            /// builds.
            /// </summary>
            public override string ToString()
            {
                return $"{DayLastStart}_{DayLastEnd}_{DayStart}_{DayEnd}_{Device}";
            }
        }

        /// <summary>
        /// 选择日期
        /// </summary>
        protected MDateInfo SelectDate { get; set; }

        /// <summary>
        /// 更新Key
        /// </summary>
        protected string UpdateKey;

        /// <summary>
        /// 获取日期段
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="table"></param>
        /// <param name="jTable"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        protected SelectState GetDate(DBIndex dbIndex, TableReport table, TableReportConvert jTable, out string key)
        {
            // The out key is set first so every return path assigns it; on the Cancel path the
            // caller receives this empty key.
            key = string.Empty;
            // Without a selected period there is no day range to filter on, so the run is
            // cancelled before any key or query is built.
            if (SelectDate == null)
            {
                return SelectState.Cancel;
            }
            // The key joins the source table's insert, update and delete timestamps for this
            // database with the selected period, followed by the joined conversion table's three
            // timestamps. It changes whenever source or conversion rows change or a different
            // period or device is chosen.
            key = table.GetInsertedTimeStamp(dbIndex) + "_" + table.GetUpdatedTimeStamp(dbIndex) + "_" + table.GetDeletedTimeStamp(dbIndex) + "__" + SelectDate.ToString()
                + "_" + jTable.GetInsertedTimeStamp(dbIndex) + "_" + jTable.GetUpdatedTimeStamp(dbIndex) + "_" + jTable.GetDeletedTimeStamp(dbIndex);
            // Successed means the sources and period are unchanged since the last completed
            // OnSelect, which stored this same key in UpdateKey; None tells OnSelect to rebuild.
            // UpdateKey starts null and the built key is never null, so the first call with
            // SelectDate set returns None.
            return UpdateKey == key ? SelectState.Successed : SelectState.None;
        }

        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and no database keys,
        /// so InitializeAttribute still runs and the metric columns exist.
        /// </summary>
        protected TableReportStatis() : this(null, string.Empty) { }
        /// <summary>
        /// Initialize the Table instance with the specified name, title and dbKeys.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="title">Title.</param>
        /// <param name="dbKeys">Db keys.</param>
        public TableReportStatis(string name, string title, params DBKey[] dbKeys)
            : base(name, title, dbKeys)
        {
            // The metric columns that the report rows store and the report screens read (nothing else creates them).
            InitializeAttribute();
        }

        /// <summary>
        /// Display receives the summed impressions and is the denominator for the click rate and
        /// the cost per thousand impressions.
        /// </summary>
        public Column Display { get; private set; }
        public Column DisplayLast { get; private set; }
        public Column DisplayDiff { get; private set; }
        public Column DisplayRate { get; private set; }

        /// <summary>
        /// Click receives summed clicks and is the denominator for cost per click, conversion rate
        /// and completion rate; Cost holds total spend, the numerator of every unit cost.
        /// </summary>
        public Column Click { get; private set; }
        public Column ClickLast { get; private set; }
        public Column ClickDiff { get; private set; }
        public Column ClickRate { get; private set; }

        public Column Cost { get; private set; }
        public Column CostLast { get; private set; }
        public Column CostDiff { get; private set; }
        public Column CostRate { get; private set; }

        /// <summary>
        /// These three are not summed from the source; OnSelect fills them from totals as click
        /// rate in percent, cost per click and cost per thousand impressions.
        /// </summary>
        public Column CTR { get; private set; }
        public Column CPC { get; private set; }
        public Column CPM { get; private set; }

        /// <summary>
        /// Conv comes from the joined conversion table's Conv sum, while ConvRatio and ConvCost are
        /// computed from the period totals in OnSelect.
        /// </summary>
        public Column Conv { get; private set; }
        public Column ConvRatio { get; private set; }
        public Column ConvCost { get; private set; }

        #region 百度报表数据项
        /// <summary>
        /// In this region each count column receives a summed total in OnSelect, and each cost
        /// column receives total spend divided by its matching count, not a sum of stored costs.
        /// </summary>
        public Column AggrFormSubmitSuccess { get; private set; }
        public Column FormSubmitCost { get; private set; }
        public Column AggrOrderSubmitSuccess { get; private set; }
        public Column OrderSubmitCost { get; private set; }
        public Column AggrEffectiveConsults { get; private set; }
        public Column EffectiveConsultCost { get; private set; }
        public Column HighqualityConsults { get; private set; }
        public Column HighqualityConsultsCost { get; private set; }
        public Column AggrFormClickSuccess { get; private set; }
        public Column AggrReverseClicks { get; private set; }
        public Column AggrConcultClicks { get; private set; }
        public Column AggrPhoneClicks { get; private set; }
        public Column ActiveConversions { get; private set; }
        public Column ActiveCost { get; private set; }
        public Column AppRegisterConversions { get; private set; }
        public Column AppRegisterCost { get; private set; }
        public Column AppPayConversions { get; private set; }
        public Column AppPayCost { get; private set; }
        public Column AggrPageViews { get; private set; }
        public Column AggrTongJiConversions { get; private set; }
        public Column EffectiveClient { get; private set; }
        public Column EffectiveClientCost { get; private set; }
        public Column WeiXinCopyConversions { get; private set; }
        public Column WeiXinCopyConversionsCost { get; private set; }

        public Column EcBuy { get; private set; }
        public Column EcBuyCost { get; private set; }
        public Column EcShoppingCart { get; private set; }
        public Column EcShoppingCartCost { get; private set; }
        public Column EcFavorite { get; private set; }
        public Column EcFavoriteCost { get; private set; }
        public Column EcPageArrival { get; private set; }
        public Column EcPageArrivalCost { get; private set; }
        public Column ReserveDownloadConversions { get; private set; }
        public Column EcPaidSuccess { get; private set; }
        public Column EcPaidSuccessCost { get; private set; }

        public Column PhoneDialUpConversions { get; private set; }
        public Column PhoneDialUpConversionsCost { get; private set; }
        /// <summary>
        /// 留资
        /// </summary>
        public Column Retentions { get; private set; }
        public Column RetentionsCost { get; private set; }
        /// <summary>
        /// 关键行为
        /// </summary>
        public Column KeyBehavior { get; private set; }
        public Column KeyBehaviorCost { get; private set; }
        /// <summary>
        /// 下单
        /// </summary>
        public Column OrderSubmit { get; private set; }
        public Column DeepOrderSubmitCost { get; private set; }
        public Column AggrMiniProgramFormSubmit { get; private set; }
        public Column AggrMiniProgramFormSubmitCost { get; private set; }

        public Column MpOrderSuccess { get; private set; }
        public Column MpOrderSuccessCost { get; private set; }

        public Column MpCallButtonClicks { get; private set; }
        public Column MpCallButtonClicksCost { get; private set; }

        public Column MpEffectiveConsults { get; private set; }
        public Column MpEffectiveConsultsCost { get; private set; }

        public Column MpThreeConsults { get; private set; }
        public Column MpThreeConsultsCost { get; private set; }

        public Column AdvisoryClueCount { get; private set; }
        public Column AdvisoryClueCountCost { get; private set; }

        public Column DeepPageVisitConversions { get; private set; }
        public Column DeepPageVisitConversionsCost { get; private set; }

        /// <summary>
        /// UpdateTime, FormRatio, RegisterRatio and OcpcTransType are copied from the summed
        /// derived-table values in the same way as the counts; they are not recalculated.
        /// </summary>
        public Column UpdateTime { get; private set; }
        public Column FormRatio { get; private set; }
        public Column RegisterRatio { get; private set; }
        public Column OcpcTransType { get; private set; }
        #endregion

        #region 视频数据指标
        /// <summary>
        /// Completion count, the four play counts and average play time are copied as sums;
        /// CompletePlayRatio and CompletePlayCost are recomputed from the totals.
        /// </summary>
        public Column CompletePlayCount { get; private set; }//视频完播数
        public Column CompletePlayRatio { get; private set; }//视频完播率
        public Column PlayCount1 { get; private set; }//视频播放数1
        public Column PlayCount2 { get; private set; }//视频播放数2
        public Column PlayCount3 { get; private set; }//视频播放数3
        public Column PlayCount4 { get; private set; }//视频播放数4
        public Column AvgPlayTime { get; private set; }//视频平均播放时长
        public Column CompletePlayCost { get; private set; }//视频完播成本
        #endregion

        /// <summary>
        /// 获取表结构项
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void InitializeAttribute()
        {
            // Each column's name and title are the same label, and OnSelect reuses these labels as
            // SQL aliases in the derived table. When renaming, keep the alias in As(...) and the
            // tableRpt[...] lookup consistent with each other.
            Display = Create("展示量", "展示量", DataType.Int32, BaiduFeed.Baidufeed);
            Click = Create("点击量", "点击量", DataType.Int32, BaiduFeed.Baidufeed);
            Cost = Create("消费", "消费", DataType.Decimal, BaiduFeed.Baidufeed);

            // CTR, CPC and CPM are created right after the base totals but receive computed values
            // in OnSelect, not sums.
            CTR = Create("点击率", "点击率", DataType.Decimal, BaiduFeed.Baidufeed);
            CPC = Create("平均点击价格", "平均点击价格", DataType.Decimal, BaiduFeed.Baidufeed);
            CPM = Create("平均千次展现价格", "平均千次展现价格", DataType.Decimal, BaiduFeed.Baidufeed);

            // Where a count has a cost partner they are created as a pair, and OnSelect later
            // derives that cost as 消费 divided by the summed count.
            AggrFormSubmitSuccess = Create("表单提交成功量", "表单提交成功量", DataType.Int32, BaiduFeed.Baidufeed);
            FormSubmitCost = Create("表单提交成功成本", "表单提交成功成本", DataType.Decimal, BaiduFeed.Baidufeed);
            AggrOrderSubmitSuccess = Create("下单成功量", "下单成功量", DataType.Int32, BaiduFeed.Baidufeed);
            OrderSubmitCost = Create("下单成功成本", "下单成功成本", DataType.Decimal, BaiduFeed.Baidufeed);
            AggrEffectiveConsults = Create("有效咨询量", "有效咨询量", DataType.Int32, BaiduFeed.Baidufeed);
            EffectiveConsultCost = Create("有效咨询成本", "有效咨询成本", DataType.Decimal, BaiduFeed.Baidufeed);
            HighqualityConsults = Create("优质咨询量", "优质咨询量", DataType.Int32, BaiduFeed.Baidufeed);
            HighqualityConsultsCost = Create("优质咨询成本", "优质咨询成本", DataType.Decimal, BaiduFeed.Baidufeed);

            // These four click counts have no cost partner, so OnSelect only copies their sums.
            AggrFormClickSuccess = Create("表单提交按钮点击量", "表单提交按钮点击量", DataType.Int32, BaiduFeed.Baidufeed);
            AggrReverseClicks = Create("回拨电话点击量", "回拨电话点击量", DataType.Int32, BaiduFeed.Baidufeed);
            AggrConcultClicks = Create("商桥客服点击量", "商桥客服点击量", DataType.Int32, BaiduFeed.Baidufeed);
            AggrPhoneClicks = Create("电话拨打按钮点击量", "电话拨打按钮点击量", DataType.Int32, BaiduFeed.Baidufeed);

            // Activation, app registration and app payment each pair an Int32 count with a Decimal
            // cost, and the cost gets spend divided by the count.
            ActiveConversions = Create("激活量", "激活量", DataType.Int32, BaiduFeed.Baidufeed);
            ActiveCost = Create("激活成本", "激活成本", DataType.Decimal, BaiduFeed.Baidufeed);
            AppRegisterConversions = Create("APP注册量", "APP注册量", DataType.Int32, BaiduFeed.Baidufeed);
            AppRegisterCost = Create("APP注册成本", "APP注册成本", DataType.Decimal, BaiduFeed.Baidufeed);
            AppPayConversions = Create("APP付费量", "APP付费量", DataType.Int32, BaiduFeed.Baidufeed);
            AppPayCost = Create("APP付费成本", "APP付费成本", DataType.Decimal, BaiduFeed.Baidufeed);

            AggrPageViews = Create("网页浏览量", "网页浏览量", DataType.Int32, BaiduFeed.Baidufeed);
            AggrTongJiConversions = Create("统计代码触发量", "统计代码触发量", DataType.Int32, BaiduFeed.Baidufeed);

            EffectiveClient = Create("有效客资量", "有效客资量", DataType.Int32, BaiduFeed.Baidufeed);
            EffectiveClientCost = Create("有效客资成本", "有效客资成本", DataType.Decimal, BaiduFeed.Baidufeed);

            WeiXinCopyConversions = Create("复制微信量", "复制微信量", DataType.Int32, BaiduFeed.Baidufeed);
            WeiXinCopyConversionsCost = Create("复制微信成本", "复制微信成本", DataType.Decimal, BaiduFeed.Baidufeed);

            EcBuy = Create("购买（电商）量", "购买（电商）量", DataType.Int32, BaiduFeed.Baidufeed);
            EcBuyCost = Create("购买（电商）成本", "购买（电商）成本", DataType.Decimal, BaiduFeed.Baidufeed);
            EcShoppingCart = Create("加入购物车（电商）量", "加入购物车（电商）量", DataType.Int32, BaiduFeed.Baidufeed);
            EcShoppingCartCost = Create("加入购物车（电商）成本", "加入购物车（电商）成本", DataType.Decimal, BaiduFeed.Baidufeed);
            EcFavorite = Create("收藏商品（电商）量", "收藏商品（电商）量", DataType.Int32, BaiduFeed.Baidufeed);
            EcFavoriteCost = Create("收藏商品（电商）成本", "收藏商品（电商）成本", DataType.Decimal, BaiduFeed.Baidufeed);
            EcPageArrival = Create("到达页面（电商）量", "到达页面（电商）量", DataType.Int32, BaiduFeed.Baidufeed);
            EcPageArrivalCost = Create("到达页面（电商）成本", "到达页面（电商）成本", DataType.Decimal, BaiduFeed.Baidufeed);
            ReserveDownloadConversions = Create("预约/下载量", "预约/下载量", DataType.Int32, BaiduFeed.Baidufeed);
            EcPaidSuccess = Create("付款成功量", "付款成功量", DataType.Int32, BaiduFeed.Baidufeed);
            EcPaidSuccessCost = Create("付款成功成本", "付款成功成本", DataType.Decimal, BaiduFeed.Baidufeed);

            PhoneDialUpConversions = Create("电话拨通量", "电话拨通量", DataType.Int32, BaiduFeed.Baidufeed);
            PhoneDialUpConversionsCost = Create("电话拨通成本", "电话拨通成本", DataType.Decimal, BaiduFeed.Baidufeed);
            Retentions = Create("留资量", "留资量", DataType.Int32, BaiduFeed.Baidufeed);
            RetentionsCost = Create("留资成本", "留资成本", DataType.Decimal, BaiduFeed.Baidufeed);
            KeyBehavior = Create("关键行为量", "关键行为量", DataType.Int32, BaiduFeed.Baidufeed);
            KeyBehaviorCost = Create("关键行为成本", "关键行为成本", DataType.Decimal, BaiduFeed.Baidufeed);
            OrderSubmit = Create("下单量", "下单量", DataType.Int32, BaiduFeed.Baidufeed);
            DeepOrderSubmitCost = Create("下单成本", "下单成本", DataType.Decimal, BaiduFeed.Baidufeed);

            // Mini-program metrics follow the same count and cost pairing as the web metrics
            // above.
            AggrMiniProgramFormSubmit = Create("小程序表单提交成功量", "小程序表单提交成功量", DataType.Int32, BaiduFeed.Baidufeed);
            AggrMiniProgramFormSubmitCost = Create("小程序表单提交成功成本", "小程序表单提交成功成本", DataType.Decimal, BaiduFeed.Baidufeed);

            MpOrderSuccess = Create("小程序下单量", "小程序下单量", DataType.Int32, BaiduFeed.Baidufeed);
            MpOrderSuccessCost = Create("小程序下单成本", "小程序下单成本", DataType.Decimal, BaiduFeed.Baidufeed);

            MpCallButtonClicks = Create("小程序拨打电话按钮点击量", "小程序拨打电话按钮点击量", DataType.Int32, BaiduFeed.Baidufeed);
            MpCallButtonClicksCost = Create("小程序拨打电话按钮点击成本", "小程序拨打电话按钮点击成本", DataType.Decimal, BaiduFeed.Baidufeed);

            MpEffectiveConsults = Create("小程序有效咨询量", "小程序有效咨询量", DataType.Int32, BaiduFeed.Baidufeed);
            MpEffectiveConsultsCost = Create("小程序有效咨询成本", "小程序有效咨询成本", DataType.Decimal, BaiduFeed.Baidufeed);

            MpThreeConsults = Create("14天三次无效咨询量", "14天三次无效咨询量", DataType.Int32, BaiduFeed.Baidufeed);
            MpThreeConsultsCost = Create("14天三次无效咨询成本", "14天三次无效咨询成本", DataType.Decimal, BaiduFeed.Baidufeed);

            AdvisoryClueCount = Create("咨询线索量", "咨询线索量", DataType.Int32, BaiduFeed.Baidufeed);
            AdvisoryClueCountCost = Create("咨询线索成本", "咨询线索成本", DataType.Decimal, BaiduFeed.Baidufeed);

            DeepPageVisitConversions = Create("深度页面访问量", "深度页面访问量", DataType.Int32, BaiduFeed.Baidufeed);
            DeepPageVisitConversionsCost = Create("深度页面访问成本", "深度页面访问成本", DataType.Decimal, BaiduFeed.Baidufeed);

            UpdateTime = Create("上次工具同步时间", "上次工具同步时间", DataType.Datetime, BaiduFeed.Baidufeed);
            FormRatio = Create("转化率（表单）", "转化率（表单）", DataType.Datetime, BaiduFeed.Baidufeed);
            RegisterRatio = Create("转化率（注册）", "转化率（注册）", DataType.Datetime, BaiduFeed.Baidufeed);

            OcpcTransType = Create("回传事件类型", "回传事件类型", DataType.String, BaiduFeed.Baidufeed);

            // Conv, ConvRatio and ConvCost are created late, but insert order comes from the
            // explicit target list in OnSelect, not from the order of creation here.
            Conv = Create("转化量", "转化量", DataType.Int32, BaiduFeed.Baidufeed);
            ConvRatio = Create("转化率", "转化率", DataType.Decimal, BaiduFeed.Baidufeed);
            ConvCost = Create("转化成本", "转化成本", DataType.Decimal, BaiduFeed.Baidufeed);

            // For the video columns, the inserted completion ratio and completion cost come from
            // computed expressions; every other video column comes from a sum.
            CompletePlayCount = Create("视频完播数", "视频完播数", DataType.Int32, BaiduFeed.Baidufeed);
            CompletePlayRatio = Create("视频完播率", "视频完播率", DataType.Int32, BaiduFeed.Baidufeed);
            PlayCount1 = Create("视频播放数1", "视频播放数1", DataType.Int32, BaiduFeed.Baidufeed);
            PlayCount2 = Create("视频播放数2", "视频播放数2", DataType.Int32, BaiduFeed.Baidufeed);
            PlayCount3 = Create("视频播放数3", "视频播放数3", DataType.Int32, BaiduFeed.Baidufeed);
            PlayCount4 = Create("视频播放数4", "视频播放数4", DataType.Int32, BaiduFeed.Baidufeed);
            AvgPlayTime = Create("视频平均播放时长", "视频平均播放时长", DataType.Int32, BaiduFeed.Baidufeed);
            CompletePlayCost = Create("视频完播成本", "视频完播成本", DataType.Decimal, BaiduFeed.Baidufeed);
        }

        /// <summary>
        /// 通用视图统计单条数据
        /// </summary>
        /// <param name="device">设备标记</param>
        /// <param name="dtStartDate">开始时间</param>
        /// <param name="dtEndDate">结束时间</param>
        /// <param name="dBIndex">数据库索引</param>
        /// <returns>返回同步结果，0成功，1开始，2失败</returns>
        public virtual SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // The base implementation does no work and reports Cancel. The method is virtual so a
            // derived table can run its own selection for a device and date range.
            return SelectState.Cancel;
        }

        /// <summary>
        /// Rebuilds this table from table left-joined to jTable on joinColumns, for the SelectDate
        /// day range, grouped by the ColumnA side of groupColumns. The database work is one delete
        /// followed by one insert-select on dbIndex. The resulting state is stored in SelectState
        /// and also returned. A group column with no same-named column in this table is still
        /// grouped on but not stored.
        /// </summary>
        public SelectState OnSelect(TableReport table, TableReportConvert jTable, ColumnPair[] joinColumns, ColumnPair[] groupColumns, DBIndex dbIndex)
        {
            // GetDate also yields psKey, which is stored in UpdateKey only after the rebuild
            // finishes.
            SelectState = GetDate(dbIndex, table, jTable, out string psKey);
            // Cancel (no period) and Successed (unchanged key) both return here without touching
            // the database; only None continues.
            if (SelectState != SelectState.None)
            {
                return SelectState;
            }
            // groupColumnsA holds the source columns used both as grouping keys and as the leading
            // output columns.
            List<SqlColumn> groupColumnsA = new List<SqlColumn>();
            List<SqlColumn> groupColumnsB = new List<SqlColumn>();
            foreach (var item in groupColumns)
            {
                groupColumnsA.Add(table[item.ColumnA.Name]);
                groupColumnsB.Add(table[item.ColumnB.Name]);
            }
            List<SqlColumn> sqlColumns = new List<SqlColumn>();
            // Group columns are aliased to their own names so the outer query can look them up in
            // tableRpt by name.
            sqlColumns.AddRange(groupColumnsA.Select(c => c.As(c.Name)));
            // Every metric is summed per group under the same label used in InitializeAttribute.
            // The outer query reads these aliases back by string, so each alias and its later
            // tableRpt lookup must be spelled identically.
            sqlColumns.Add(table.Display.SUM().As("展示量"));
            sqlColumns.Add(table.Click.SUM().As("点击量"));
            sqlColumns.Add(table.Cost.SUM().As("消费"));

            sqlColumns.Add(table.AggrFormSubmitSuccess.SUM().As("表单提交成功量"));
            sqlColumns.Add(table.FormSubmitCost.SUM().As("表单提交成功成本"));
            sqlColumns.Add(table.AggrOrderSubmitSuccess.SUM().As("下单成功量"));
            sqlColumns.Add(table.OrderSubmitCost.SUM().As("下单成功成本"));
            sqlColumns.Add(table.AggrEffectiveConsults.SUM().As("有效咨询量"));
            sqlColumns.Add(table.EffectiveConsultCost.SUM().As("有效咨询成本"));
            sqlColumns.Add(table.HighqualityConsults.SUM().As("优质咨询量"));
            sqlColumns.Add(table.HighqualityConsultsCost.SUM().As("优质咨询成本"));

            sqlColumns.Add(table.AggrFormClickSuccess.SUM().As("表单提交按钮点击量"));
            sqlColumns.Add(table.AggrReverseClicks.SUM().As("回拨电话点击量"));
            sqlColumns.Add(table.AggrConcultClicks.SUM().As("商桥客服点击量"));
            sqlColumns.Add(table.AggrPhoneClicks.SUM().As("电话拨打按钮点击量"));

            sqlColumns.Add(table.ActiveConversions.SUM().As("激活量"));
            sqlColumns.Add(table.ActiveCost.SUM().As("激活成本"));
            sqlColumns.Add(table.AppRegisterConversions.SUM().As("APP注册量"));
            sqlColumns.Add(table.AppRegisterCost.SUM().As("APP注册成本"));
            sqlColumns.Add(table.AppPayConversions.SUM().As("APP付费量"));
            sqlColumns.Add(table.AppPayCost.SUM().As("APP付费成本"));

            sqlColumns.Add(table.AggrPageViews.SUM().As("网页浏览量"));
            sqlColumns.Add(table.AggrTongJiConversions.SUM().As("统计代码触发量"));

            sqlColumns.Add(table.EffectiveClient.SUM().As("有效客资量"));
            sqlColumns.Add(table.EffectiveClientCost.SUM().As("有效客资成本"));
            sqlColumns.Add(table.WeiXinCopyConversions.SUM().As("复制微信量"));
            sqlColumns.Add(table.WeiXinCopyConversionsCost.SUM().As("复制微信成本"));

            sqlColumns.Add(table.EcBuy.SUM().As("购买（电商）量"));
            sqlColumns.Add(table.EcBuyCost.SUM().As("购买（电商）成本"));
            sqlColumns.Add(table.EcShoppingCart.SUM().As("加入购物车（电商）量"));
            sqlColumns.Add(table.EcShoppingCartCost.SUM().As("加入购物车（电商）成本"));
            sqlColumns.Add(table.EcFavorite.SUM().As("收藏商品（电商）量"));
            sqlColumns.Add(table.EcFavoriteCost.SUM().As("收藏商品（电商）成本"));
            sqlColumns.Add(table.EcPageArrival.SUM().As("到达页面（电商）量"));
            sqlColumns.Add(table.EcPageArrivalCost.SUM().As("到达页面（电商）成本"));
            sqlColumns.Add(table.ReserveDownloadConversions.SUM().As("预约/下载量"));
            sqlColumns.Add(table.EcPaidSuccess.SUM().As("付款成功量"));
            sqlColumns.Add(table.EcPaidSuccessCost.SUM().As("付款成功成本"));

            sqlColumns.Add(table.PhoneDialUpConversions.SUM().As("电话拨通量"));
            sqlColumns.Add(table.PhoneDialUpConversionsCost.SUM().As("电话拨通成本"));
            sqlColumns.Add(table.Retentions.SUM().As("留资量"));
            sqlColumns.Add(table.RetentionsCost.SUM().As("留资成本"));
            sqlColumns.Add(table.KeyBehavior.SUM().As("关键行为量"));
            sqlColumns.Add(table.KeyBehaviorCost.SUM().As("关键行为成本"));
            sqlColumns.Add(table.OrderSubmit.SUM().As("下单量"));
            sqlColumns.Add(table.DeepOrderSubmitCost.SUM().As("下单成本"));

            sqlColumns.Add(table.AggrMiniProgramFormSubmit.SUM().As("小程序表单提交成功量"));
            sqlColumns.Add(table.AggrMiniProgramFormSubmitCost.SUM().As("小程序表单提交成功成本"));

            sqlColumns.Add(table.MpOrderSuccess.SUM().As("小程序下单量"));
            sqlColumns.Add(table.MpOrderSuccessCost.SUM().As("小程序下单成本"));
            sqlColumns.Add(table.MpCallButtonClicks.SUM().As("小程序拨打电话按钮点击量"));
            sqlColumns.Add(table.MpCallButtonClicksCost.SUM().As("小程序拨打电话按钮点击成本"));

            sqlColumns.Add(table.MpEffectiveConsults.SUM().As("小程序有效咨询量"));
            sqlColumns.Add(table.MpEffectiveConsultsCost.SUM().As("小程序有效咨询成本"));
            sqlColumns.Add(table.MpThreeConsults.SUM().As("14天三次无效咨询量"));
            sqlColumns.Add(table.MpThreeConsultsCost.SUM().As("14天三次无效咨询成本"));

            sqlColumns.Add(table.AdvisoryClueCount.SUM().As("咨询线索量"));
            sqlColumns.Add(table.AdvisoryClueCountCost.SUM().As("咨询线索成本"));
            sqlColumns.Add(table.DeepPageVisitConversions.SUM().As("深度页面访问量"));
            sqlColumns.Add(table.DeepPageVisitConversionsCost.SUM().As("深度页面访问成本"));

            sqlColumns.Add(table.UpdateTime.SUM().As("上次工具同步时间"));
            sqlColumns.Add(table.FormRatio.SUM().As("转化率（表单）"));
            sqlColumns.Add(table.RegisterRatio.SUM().As("转化率（注册）"));

            sqlColumns.Add(table.OcpcTransType.SUM().As("回传事件类型"));

            // The conversion count is summed from the left-joined jTable. Report rows with no
            // matching conversion row still contribute their own metrics and add nothing to 转化量.
            sqlColumns.Add(jTable.Conv.SUM().As("转化量"));

            //新增视频数据
            sqlColumns.Add(table.CompletePlayCount.SUM().As("视频完播数"));//视频完播数
            // The summed completion ratio is not copied out; the outer query recomputes 视频完播率 from
            // the completion count.
            sqlColumns.Add(table.CompletePlayRatio.SUM().As("视频完播率"));//视频完播率
            sqlColumns.Add(table.PlayCount1.SUM().As("视频播放数1"));//视频播放数1
            sqlColumns.Add(table.PlayCount2.SUM().As("视频播放数2"));//视频播放数2
            sqlColumns.Add(table.PlayCount3.SUM().As("视频播放数3"));//视频播放数3
            sqlColumns.Add(table.PlayCount4.SUM().As("视频播放数4"));//视频播放数4
            sqlColumns.Add(table.AvgPlayTime.SUM().As("视频平均播放时长"));//视频平均播放时长
            sqlColumns.Add(table.CompletePlayCost.SUM().As("视频完播成本"));//视频完播成本

            // The inner query selects from table and left-joins jTable on joinColumns, so every
            // report row in range is kept even without a conversion match.
            Command commandSelect = table.Select(sqlColumns.ToArray());
            commandSelect.LeftJoin(jTable, joinColumns);
            // Grouping uses the underlying columns of groupColumnsA, matching the aliased group
            // columns at the front of the select list.
            commandSelect.Group = new GroupBy(groupColumnsA.Select(c => c.Column).ToArray());
            // Only table.Day is filtered, inclusive at both ends as with SQL BETWEEN;
            // DayLastStart, DayLastEnd and Device play no part in the query.
            commandSelect.WhereBuilder = (WhereBuilder)(table.Day == new Between((Value)SelectDate.DayStart, (Value)SelectDate.DayEnd));
            // Wrapping the grouped query as the derived table tableRpt lets the outer query
            // compute ratios from period totals. For two days with 10 clicks on 100 impressions
            // and 0 clicks on 900, the click rate is 10*100/1000 = 1, not 5, the average of the
            // two daily rates.
            Table tableRpt = commandSelect.AsTable("tableRpt");

            // The outer query reads from tableRpt; its column list, set below, is what gets
            // inserted.
            Command commandInsertViewStat = Command.From(tableRpt);
            commandSelect.GetSqlText(dbIndex);

            List<SqlColumn> sqlColumns1 = new List<SqlColumn>();
            // Only group columns whose name also exists in this table are carried out, read from
            // tableRpt by alias. The same filter at the front of sqlRowsName keeps both lists
            // aligned.
            sqlColumns1.AddRange(groupColumnsA.Select(c => this[c.Name]).Where(gc => (object)gc != null).Select(c => (SqlColumn)tableRpt[c.Name]));
            // Counts and the other summed values pass through unchanged, in the same order as
            // their target columns in sqlRowsName.
            sqlColumns1.Add(tableRpt["展示量"]);
            sqlColumns1.Add(tableRpt["点击量"]);
            sqlColumns1.Add(tableRpt["消费"]);

            sqlColumns1.Add(tableRpt["表单提交成功量"]);
            sqlColumns1.Add(tableRpt["下单成功量"]);
            sqlColumns1.Add(tableRpt["有效咨询量"]);
            sqlColumns1.Add(tableRpt["优质咨询量"]);
            sqlColumns1.Add(tableRpt["表单提交按钮点击量"]);
            sqlColumns1.Add(tableRpt["回拨电话点击量"]);
            sqlColumns1.Add(tableRpt["商桥客服点击量"]);
            sqlColumns1.Add(tableRpt["电话拨打按钮点击量"]);
            sqlColumns1.Add(tableRpt["激活量"]);
            sqlColumns1.Add(tableRpt["APP注册量"]);
            sqlColumns1.Add(tableRpt["APP付费量"]);
            sqlColumns1.Add(tableRpt["网页浏览量"]);
            sqlColumns1.Add(tableRpt["统计代码触发量"]);
            sqlColumns1.Add(tableRpt["有效客资量"]);
            sqlColumns1.Add(tableRpt["复制微信量"]);
            sqlColumns1.Add(tableRpt["购买（电商）量"]);
            sqlColumns1.Add(tableRpt["加入购物车（电商）量"]);
            sqlColumns1.Add(tableRpt["收藏商品（电商）量"]);
            sqlColumns1.Add(tableRpt["到达页面（电商）量"]);
            sqlColumns1.Add(tableRpt["预约/下载量"]);
            sqlColumns1.Add(tableRpt["付款成功量"]);
            sqlColumns1.Add(tableRpt["电话拨通量"]);
            sqlColumns1.Add(tableRpt["留资量"]);
            sqlColumns1.Add(tableRpt["关键行为量"]);
            sqlColumns1.Add(tableRpt["下单量"]);
            sqlColumns1.Add(tableRpt["小程序表单提交成功量"]);
            sqlColumns1.Add(tableRpt["小程序下单量"]);
            sqlColumns1.Add(tableRpt["小程序拨打电话按钮点击量"]);
            sqlColumns1.Add(tableRpt["小程序有效咨询量"]);
            sqlColumns1.Add(tableRpt["14天三次无效咨询量"]);
            sqlColumns1.Add(tableRpt["咨询线索量"]);
            sqlColumns1.Add(tableRpt["深度页面访问量"]);
            sqlColumns1.Add(tableRpt["上次工具同步时间"]);
            sqlColumns1.Add(tableRpt["转化率（表单）"]);
            sqlColumns1.Add(tableRpt["转化率（注册）"]);
            sqlColumns1.Add(tableRpt["回传事件类型"]);
            sqlColumns1.Add(tableRpt["转化量"]);
            sqlColumns1.Add(tableRpt["视频完播数"]);
            sqlColumns1.Add(tableRpt["视频播放数1"]);
            sqlColumns1.Add(tableRpt["视频播放数2"]);
            sqlColumns1.Add(tableRpt["视频播放数3"]);
            sqlColumns1.Add(tableRpt["视频播放数4"]);
            sqlColumns1.Add(tableRpt["视频平均播放时长"]);

            // Click rate in percent, with the division paired with the condition that 展示量 is above
            // zero, so a group without impressions is not divided by it. For example, 25 clicks on
            // 1000 impressions give 25*100/1000 = 2.5.
            sqlColumns1.Add(tableRpt["展示量"].CaseWhen(tableRpt["展示量"], tableRpt["展示量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["点击量"]) * Column.ToValue((Value)100) / (SqlColumn)tableRpt["展示量"])).As("点击率"));//点击率=点击/展示，单位百分比%
            // Cost per thousand impressions, guarded by 展示量 above zero: spend of 50 on 1000
            // impressions gives 50/1000*1000 = 50.
            sqlColumns1.Add(tableRpt["展示量"].CaseWhen(tableRpt["展示量"], tableRpt["展示量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / Column.To(tableRpt["展示量"]) * Column.ToValue((Value)1000))).As("平均千次展现价格"));//消费/展示*1000
            // Cost per click, guarded by 点击量 above zero: spend of 50 over 25 clicks gives 2.
            sqlColumns1.Add(tableRpt["点击量"].CaseWhen(tableRpt["点击量"], tableRpt["点击量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["点击量"])).As("平均点击价格"));//消费/点击

            // From here each unit cost is total spend divided by one summed count, paired with
            // that count being above zero. For example, spend of 50 and 5 successful form submits
            // give a form submit cost of 10.
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["表单提交成功量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["表单提交成功量"])).As("表单提交成功成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["下单成功量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["下单成功量"])).As("下单成功成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["有效咨询量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["有效咨询量"])).As("有效咨询成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["优质咨询量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["优质咨询量"])).As("优质咨询成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["激活量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["激活量"])).As("激活成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["APP注册量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["APP注册量"])).As("APP注册成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["APP付费量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["APP付费量"])).As("APP付费成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["有效客资量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["有效客资量"])).As("有效客资成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["复制微信量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["复制微信量"])).As("复制微信成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["购买（电商）量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["购买（电商）量"])).As("购买（电商）成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["加入购物车（电商）量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["加入购物车（电商）量"])).As("加入购物车（电商）成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["收藏商品（电商）量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["收藏商品（电商）量"])).As("收藏商品（电商）成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["到达页面（电商）量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["到达页面（电商）量"])).As("到达页面（电商）成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["付款成功量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["付款成功量"])).As("付款成功成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["电话拨通量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["电话拨通量"])).As("电话拨通成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["留资量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["留资量"])).As("留资成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["关键行为量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["关键行为量"])).As("关键行为成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["下单量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["下单量"])).As("下单成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["小程序表单提交成功量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["小程序表单提交成功量"])).As("小程序表单提交成功成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["小程序下单量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["小程序下单量"])).As("小程序下单成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["小程序拨打电话按钮点击量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["小程序拨打电话按钮点击量"])).As("小程序拨打电话按钮点击成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["小程序有效咨询量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["小程序有效咨询量"])).As("小程序有效咨询成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["14天三次无效咨询量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["14天三次无效咨询量"])).As("14天三次无效咨询成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["咨询线索量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["咨询线索量"])).As("咨询线索成本"));
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["深度页面访问量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["深度页面访问量"])).As("深度页面访问成本"));
            // Cost per conversion uses 转化量 from the joined conversion table: spend of 50 and 4
            // conversions give 12.5.
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["转化量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["转化量"])).As("转化成本"));// 消费/转化量
            // Conversion rate is conversions per click in percent: 3 conversions on 25 clicks give
            // 3*100/25 = 12.
            sqlColumns1.Add(tableRpt["点击量"].CaseWhen(tableRpt["点击量"], tableRpt["点击量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["转化量"]) * Column.ToValue((Value)100) / (SqlColumn)tableRpt["点击量"])).As("转化率"));//转化量*100/点击

            //完播
            sqlColumns1.Add(tableRpt["点击量"].CaseWhen(tableRpt["点击量"], tableRpt["点击量"] > (Value)0 & Column.To(Column.ToRound(tableRpt["视频完播数"]) * Column.ToValue((Value)100) / (SqlColumn)tableRpt["点击量"])).As("视频完播率"));//视频完播数*100/点击
            // Cost per completed play, guarded by 视频完播数 above zero. The completion rate just above
            // divides completions by 点击量, so 10 completions on 25 clicks give a rate of 40.
            sqlColumns1.Add(tableRpt["消费"].CaseWhen(tableRpt["消费"], tableRpt["视频完播数"] > (Value)0 & Column.To(Column.ToRound(tableRpt["消费"]) / (SqlColumn)tableRpt["视频完播数"])).As("视频完播成本"));// 消费/完播数

            // These expressions become the outer query's select list, in order; each position here
            // feeds the same position in sqlRowsName.
            commandInsertViewStat.Columns = sqlColumns1.ToArray();//插入到数据表的数据

            // Target columns of this table, in exactly the order of sqlColumns1: summed values
            // first, then CTR, CPM and CPC, then the unit costs, ending with ConvCost, ConvRatio,
            // CompletePlayRatio and CompletePlayCost. INSERT ... SELECT pairs columns by position,
            // so adding or moving a metric needs the same change in both lists.
            var sqlRowsName = new List<SqlColumn>() {
                Display, Click, Cost,
                AggrFormSubmitSuccess, AggrOrderSubmitSuccess, AggrEffectiveConsults, HighqualityConsults,
                AggrFormClickSuccess, AggrReverseClicks, AggrConcultClicks, AggrPhoneClicks,
                ActiveConversions,
                AppRegisterConversions, AppPayConversions, AggrPageViews, AggrTongJiConversions,
                EffectiveClient,
                WeiXinCopyConversions,
                EcBuy, EcShoppingCart, EcFavorite, EcPageArrival, ReserveDownloadConversions, EcPaidSuccess,
                PhoneDialUpConversions, Retentions, KeyBehavior, OrderSubmit,
                AggrMiniProgramFormSubmit,
                MpOrderSuccess, MpCallButtonClicks, MpEffectiveConsults, MpThreeConsults,
                AdvisoryClueCount, DeepPageVisitConversions,
                UpdateTime, FormRatio, RegisterRatio,
                OcpcTransType, Conv,
                CompletePlayCount, PlayCount1, PlayCount2, PlayCount3, PlayCount4,AvgPlayTime,
                CTR, CPM, CPC,
                FormSubmitCost, OrderSubmitCost, EffectiveConsultCost, HighqualityConsultsCost,
                ActiveCost,
                AppRegisterCost, AppPayCost, EffectiveClientCost,
                WeiXinCopyConversionsCost,
                EcBuyCost, EcShoppingCartCost, EcFavoriteCost, EcPageArrivalCost, EcPaidSuccessCost,
                PhoneDialUpConversionsCost, RetentionsCost, KeyBehaviorCost, DeepOrderSubmitCost,
                AggrMiniProgramFormSubmitCost,
                MpOrderSuccessCost, MpCallButtonClicksCost, MpEffectiveConsultsCost, MpThreeConsultsCost,
                AdvisoryClueCountCost, DeepPageVisitConversionsCost,
                ConvCost,ConvRatio,CompletePlayRatio, CompletePlayCost
            };
            // Group columns go to the front using the same name filter as sqlColumns1, so the
            // stored group keys line up with the leading values of the outer query.
            sqlRowsName.InsertRange(0, groupColumnsA.Select(c => this[c.Name]).Where(gc => (object)gc != null).Select(gc => (SqlColumn)gc).ToArray());

            // The insert takes its rows from the outer query over tableRpt and writes them into
            // the listed columns of this table.
            var insert = InsertSelect(sqlRowsName.ToArray(), commandInsertViewStat);
            // The delete is built on this table with no condition passed.
            var deleteView = Delete();

            // The delete is passed ahead of the insert, so whatever it removes is gone before the
            // new aggregation is written.
            Operation.ExecuteNonQuery(dbIndex, deleteView, insert);

            // The key is saved only after ExecuteNonQuery returns. If that call throws, UpdateKey
            // keeps its old value and the next call rebuilds again.
            UpdateKey = psKey;
            // Stores and returns Successed, so a repeat call with the same key stops at the
            // GetDate check without querying.
            return SelectState = SelectState.Successed;
        }
    }
}

/*
 * Declares a report table layout that subclasses share. Each property holds a Column made through
 * the base Table's Create, given a source field name, a display title and a data type. The
 * constructor always builds the five String dimension columns, but the metric columns exist only
 * after a subclass calls InitializeAttribute. Until then every metric property stays null, so a
 * subclass that reads Display, Cost or any event column must call InitializeAttribute, normally
 * from its own constructor. No values are computed here: the class only describes columns.
 */
using Prilarix.Common;

namespace Prilarix.Data.V3.Kuaishou
{
    /// <summary>
    /// Holds no rows itself. Every member is a Column descriptor created against this table, and
    /// callers reach columns through these properties rather than by field name strings.
    /// </summary>
    public class TableReportBase : Table
    {
        /// <summary>
        /// Lets subclasses construct without a name. It forwards a null name, an empty title and an
        /// empty dbKeys array to the public constructor, so the dimension columns are still created
        /// on this path.
        /// </summary>
        protected TableReportBase() : this(null, string.Empty) { }
        /// <summary>
        /// dbKeys is a params array, so a caller that passes no keys gets an empty array rather
        /// than null. The array is handed straight to Table.
        /// </summary>
        public TableReportBase(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            // Device and Day are get-only auto-properties, which C# lets only a constructor
            // assign. These two Create calls must therefore stay in the constructor and cannot
            // move into InitializeAttribute.
            this.Device = this.Create("label_device", "分类", DataType.String);
            // All five dimensions, the date included, are typed String. They keep the text as
            // delivered, and no date parsing happens anywhere in this class.
            this.Day = this.Create("log_date", "日期", DataType.String);
            this.Week = this.Create("week", "周几", DataType.String);
            // The field names for Month and Year begin with an underscore and are passed to Create
            // exactly as written, like every other field name here.
            this.Month = this.Create("_yyyy_MM", "月份", DataType.String);
            this.Year = this.Create("_yyyy", "年份", DataType.String);
        }

        /// <summary>
        /// Neither constructor calls this method, so metric columns are opt-in per subclass. One
        /// call creates every metric column and fills all the private setters. A second call would
        /// run Create again for each field and overwrite the properties with the new columns.
        /// </summary>
        protected void InitializeAttribute()
        {
            // Counts use DataType.Int64 and money or derived values use DataType.Double. A new
            // metric should follow the same split so that aggregation keeps whole numbers whole.
            this.Display = this.Create("impression", "展现数", DataType.Int64);

            this.Click = this.Create("click", "点击数", DataType.Int64);

            // Cost is the first Double column. The per-event cost columns further down are read
            // from their own source fields and are not computed here from Cost and a count.
            this.Cost = this.Create("cost", "消费", DataType.Double);

            this.CTR = this.Create("ctr", "点击率", DataType.Double);

            this.CPC = this.Create("cpc", "平均点击价格", DataType.Double);

            this.CPM = this.Create("cpm", "千次展现价格", DataType.Double);

            this.Aclick = this.Create("action_1", "行动数", DataType.Int64);

            this.Conv = this.Create("action_1_convert_rate", "行动转化率", DataType.Int64);

            this.Play3sRatio = this.Create("effective_play_ratio", "3秒播放比率", DataType.Double);

            this.Share = this.Create("share", "转发", DataType.Int64);

            this.Comment = this.Create("comment", "评论", DataType.Int64);

            this.Like = this.Create("like", "点赞", DataType.Int64);

            this.Follow = this.Create("follow", "关注", DataType.Int64);

            this.CancelFollow = this.Create("follow_cancel", "取消关注", DataType.Int64);

            this.Report = this.Create("report", "举报", DataType.Int64);

            this.Block = this.Create("block", "屏蔽", DataType.Int64);

            this.Negative = this.Create("negative", "减少相似内容", DataType.Int64);

            this.Submit = this.Create("lp_submit", "表单提交", DataType.Int64);

            this.DownloadStarted = this.Create("down_start", "APP下载", DataType.Int64);

            this.DownloadCompleted = this.Create("down_finish", "APP激活", DataType.Int64);

            this.Activation = this.Create("down_activation", "应用激活", DataType.Int64);

            // Event columns come in groups: a count typed Int64, sometimes with a value column
            // typed Double. The matching cost, ratio and ROI columns sit in the second half of
            // this method, each bound to its own field name.
            this.EventPayFirstDay = this.Create("content_pay_num", "次留_首日付费", DataType.Int64);

            this.EventPayPurchaseAmountFirstDay = this.Create("content_pay_goal_value_new", "次留_首日总内容资源价值", DataType.Double);

            this.EventPay = this.Create("cumulate_pay_num", "付费", DataType.Int64);

            this.EventPayPurchaseAmount = this.Create("cumulate_pay_goal_value_new", "总内容资源价值", DataType.Double);

            this.EventRegister = this.Create("reg_success", "注册", DataType.Int64);

            this.EventJinJianApp = this.Create("install_jump_ocpc_launch", "进件_APP", DataType.Int64);

            this.EventCreditGrantApp = this.Create("install_applets_shown", "授信_APP", DataType.Int64);

            this.EventOrderPaid = this.Create("install_applets_shown_ocpc_launch", "订单成交", DataType.Int64);

            this.EventOrderPaidPurchaseAmount = this.Create("iaa_goal_value", "总内容资源价值_订单成交", DataType.Double);

            this.EventNextDayStay = this.Create("custom_next_day_stay", "次留", DataType.Int64);

            this.EventJinJianLandingPage = this.Create("install_applets_ocpc_launch", "进件_落地页", DataType.Int64);

            this.EventCreditGrantLandingPage = this.Create("credit_grant_success", "授信_落地页", DataType.Int64);

            this.EventValidClues = this.Create("valid_clues", "有效线索", DataType.Int64);

            this.EventAddWechat = this.Create("wx_exchange", "加微", DataType.Int64);

            this.EventGetThrough = this.Create("through_the_train", "过件", DataType.Int64);

            this.FormCount = this.Create("lp_click", "表单提交量", DataType.Int64);

            this.ConvCost = this.Create("avg_action_price", "行动转化成本", DataType.Double);

            this.ConvRatio = this.Create("action_1_cost_ratio", "行动转化率", DataType.Double);

            // The ROI columns are bound to fields whose names already describe a division by cost,
            // so the ratio arrives precomputed and this class does no arithmetic.
            this.EventPayFirstDayRoi = this.Create("content_pay_goal_value_new_divide_cost", "次留_首日付费ROI", DataType.Double);

            this.EventPayRoi = this.Create("cumulate_pay_goal_value_new_divide_cost", "付费ROI", DataType.Double);

            this.EventRegisterCost = this.Create("reg_success_cost", "注册成本", DataType.Double);

            this.EventRegisterRatio = this.Create("reg_success_cost_ratio", "注册转化率", DataType.Double);

            this.EventJinJianAppCost = this.Create("cost_per_install_jump_ocpc_launch", "进件_APP成本", DataType.Double);

            this.EventCreditGrantAppCost = this.Create("cost_per_install_applets_shown", "授信_APP成本", DataType.Double);

            this.EventCreditGrantAppRatio = this.Create("install_applets_shown_divide_shows", "授信转化率_APP", DataType.Double);

            this.EventOrderPaidCost = this.Create("cost_per_install_applets_shown_ocpc_launch", "订单成交成本", DataType.Double);

            this.EventNextDayStayCost = this.Create("custom_next_day_stay_cost", "次留成本", DataType.Double);

            this.EventNextDayStayRatio = this.Create("custom_next_day_stay_cost_ratio", "次留成本", DataType.Double);

            this.FormCost = this.Create("lp_click_cost", "表单提交成本", DataType.Double);

            this.FormActionRatio = this.Create("lp_click_action_ratio", "表单行动率", DataType.Double);

            this.EventJinJianLandingPageCost = this.Create("cost_per_install_applets_ocpc_launch", "进件_落地页成本", DataType.Double);

            this.EventCreditGrantLandingPageCost = this.Create("cost_per_credit_grant_success", "授信_落地页成本", DataType.Double);

            this.EventCreditGrantLandingPageRatio = this.Create("cost_per_credit_grant_success_ratio", "授信转化率_落地页", DataType.Double);

            // EventValidCluesCost and EventAddWechatCost read from clickrate_js and click_js,
            // names unlike the cost_per_ or _cost pattern of the other cost columns. Each Create
            // call binds its property to the field name exactly as written.
            this.EventValidCluesCost = this.Create("clickrate_js", "有效线索成本", DataType.Double);

            this.EventAddWechatCost = this.Create("click_js", "加微成本", DataType.Double);

            this.EventAddWechatRatio = this.Create("wx_exchange_cost_ratio", "加微转化率", DataType.Double);

            this.EventGetThroughCost = this.Create("through_the_train_cost", "过件成本", DataType.Double);

            this.EventGetThroughRatio = this.Create("through_the_train_cost_ratio", "过件转化率", DataType.Double);
        }

        /// <summary>
        /// Device and Day have no setter at all, while Week, Month and Year have private setters
        /// that only the constructor assigns.
        /// </summary>
        public Column Device { get; }

        public Column Day { get; }

        public Column Week { get; private set; }

        public Column Month { get; private set; }

        public Column Year { get; private set; }

        /// <summary>
        /// From here on, each metric property is null until InitializeAttribute runs, because that
        /// method is the only place its private setter is assigned.
        /// </summary>
        public Column Display { get; private set; }

        public Column Click { get; private set; }

        public Column Cost { get;private set; }

        public Column CTR { get; private set; }

        public Column CPC { get; private set; }

        public Column CPM { get; private set; }

        public Column Aclick { get; private set; }

        public Column Conv { get; private set; }

        public Column Play3sRatio { get; private set; }

        public Column Share { get; private set; }

        public Column Comment { get; private set; }

        public Column Like { get; private set; }

        public Column Follow { get; private set; }

        public Column CancelFollow { get; private set; }

        public Column Report { get; private set; }

        public Column Block { get; private set; }

        public Column Negative { get; private set; }

        public Column Submit { get; private set; }

        public Column DownloadStarted { get; private set; }

        public Column DownloadCompleted { get; private set; }

        public Column Activation { get; private set; }

        /// <summary>
        /// The event count and value properties below match the first block of InitializeAttribute
        /// and use the same order, which makes them easier to cross-check.
        /// </summary>
        public Column EventPayFirstDay { get; private set; }

        public Column EventPayPurchaseAmountFirstDay { get; private set; }

        public Column EventPay { get; private set; }

        public Column EventPayPurchaseAmount { get; private set; }

        public Column EventRegister { get; private set; }

        public Column EventJinJianApp { get; private set; }

        public Column EventCreditGrantApp { get; private set; }

        public Column EventOrderPaid { get; private set; }

        public Column EventOrderPaidPurchaseAmount { get; private set; }

        public Column EventNextDayStay { get; private set; }

        public Column EventJinJianLandingPage { get; private set; }

        public Column EventCreditGrantLandingPage { get; private set; }

        public Column EventValidClues { get; private set; }

        public Column EventAddWechat { get; private set; }

        public Column EventGetThrough { get; private set; }

        public Column FormCount { get; private set; }

        /// <summary>
        /// From ConvCost to the end, every property holds a cost, ratio or ROI column, all typed
        /// Double, and they mirror the second half of InitializeAttribute.
        /// </summary>
        public Column ConvCost { get; private set; }

        public Column ConvRatio { get; private set; }

        public Column EventPayFirstDayRoi { get; private set; }

        public Column EventPayRoi { get; private set; }

        public Column EventRegisterCost { get; private set; }

        public Column EventRegisterRatio { get; private set; }

        public Column EventJinJianAppCost { get; private set; }

        public Column EventCreditGrantAppCost { get; private set; }

        public Column EventCreditGrantAppRatio { get; private set; }

        public Column EventOrderPaidCost { get; private set; }

        public Column EventNextDayStayCost { get; private set; }

        public Column EventNextDayStayRatio { get; private set; }

        public Column FormCost { get; private set; }

        public Column FormActionRatio { get; private set; }

        public Column EventJinJianLandingPageCost { get; private set; }

        public Column EventCreditGrantLandingPageCost { get; private set; }

        public Column EventCreditGrantLandingPageRatio { get; private set; }

        public Column EventValidCluesCost { get; private set; }

        public Column EventAddWechatCost { get; private set; }

        public Column EventAddWechatRatio { get; private set; }

        public Column EventGetThroughCost { get; private set; }

        /// <summary>
        /// This is the last column InitializeAttribute creates. A new metric needs both a property
        /// here with a private setter and a matching Create call in that method, or the property
        /// stays null.
        /// </summary>
        public Column EventGetThroughRatio { get; private set; }
    }
}

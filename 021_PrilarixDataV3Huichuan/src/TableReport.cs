/*
 * Builds the column set of a promotion report table on top of Table. The constructor passes name,
 * title and any DBKey values to the base, creates the six time columns itself, then calls
 * InitializeAttribute for every metric column. Each column comes from the inherited Create, given
 * a short key, a display title and a DataType, and the returned Column is kept in a property so
 * callers refer to a column by property instead of by key string. Time parts are Int32, most
 * counts are Text, and money, rates and the cvr/cpa pairs are Double. Only the constructor and
 * InitializeAttribute assign these properties.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 推广报表的所有字段
    /// </summary>
    public class TableReport : Table
    {
        #region 列枚举

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Device { get; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Hour { get; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Day { get; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Week { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Month { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Year { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Display { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Click { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Cost { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CTR { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CPC { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CPM { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column DeepBindingConversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column BindingConversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column DownloadCreate_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Downloaded_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Activate_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CompleteRegistrationApi_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToCartApi_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column PurchaseApi_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Retained_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column ViewContent_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Search_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column FormSubmit_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Phone_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Download_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToCart_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToWishlist_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column InitiateCheckout_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Purchase_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CompleteRegistration_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Consult_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Other_conversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Scheme_schemeNum { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AttachCreative_phoneClick { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AttachCreative_formSubmit { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column SevenDayConsume { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column SevenDayConversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column SevenDayCostState { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column SevenDayDeepConversion { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column DayCostState { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AcceptAmount { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column PaidState { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Amount { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column PaidRate { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_playNum { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_effectPlayNum { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_p25PlayNum { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_p50PlayNum { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_p75PlayNum { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_p90PlayNum { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_p100PlayNum { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_viewTime { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column BindingCvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column BindingCpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column DeepBindingCvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column DeepBindingCpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column DownloadCreate_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column DownloadCreate_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Downloaded_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Downloaded_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Activate_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Activate_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CompleteRegistrationApi_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CompleteRegistrationApi_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToCartApi_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToCartApi_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column PurchaseApi_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column PurchaseApi_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Retained_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Retained_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column ViewContent_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column ViewContent_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Search_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Search_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column FormSubmit_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column FormSubmit_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Phone_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Phone_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Download_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Download_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToCart_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToCart_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToWishlist_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AddToWishlist_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column InitiateCheckout_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column InitiateCheckout_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Purchase_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Purchase_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CompleteRegistration_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column CompleteRegistration_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Consult_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Consult_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Other_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Other_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Scheme_cvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Scheme_cpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column SevenDayCvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column SevenDayCpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column SevenDayDeepCvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column SevenDayDeepCpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_effectPlayCvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_effectPlayCpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_finishPlayCvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_finishPlayCpa { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column Video_viewTimeCvr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AttachCreative_phoneCtr { get; private set; }

        /// <summary>
        /// 数据依赖的枚举类
        /// </summary>
        public Column AttachCreative_formCtr { get; private set; }

        #endregion

        /// <summary>
        /// Lets derived types construct without arguments by chaining to the public constructor
        /// with a null name and an empty title. No DBKey is passed, so params hands the base an
        /// empty dbKeys array rather than null. The full column setup, InitializeAttribute
        /// included, still runs.
        /// </summary>
        protected TableReport() : this(null, string.Empty) { }
        /// <summary>
        /// 初始化
        /// </summary>
        public TableReport(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            // Device, Hour and Day are get-only auto-properties, which C# lets only a constructor
            // assign. That is why they are created here and not in InitializeAttribute; moving
            // these three lines into that method would not compile.
            Device = Create("pd", "设备类型", DataType.Int32);
            // Hour, like Device, is stored as a whole number (DataType.Int32), not as text or a
            // time value.
            Hour = Create("lc", "小时", DataType.Int32);
            // The date column (title 日期) is also Int32, so a day is held as an integer and not as
            // a date type; readers convert it themselves.
            Day = Create("tf", "日期", DataType.Int32);

            // Week, Month and Year have private setters, unlike the three columns above, so
            // InitializeAttribute could set them too. Keeping them here puts all six Int32 time
            // columns in place before any metric column is created.
            Week = Create("aK", "星期", DataType.Int32);
            // Month and Year follow the same Int32 pattern, so every time part of a row is
            // numeric.
            Month = Create("mt", "月份", DataType.Int32);
            Year = Create("cP", "年份", DataType.Int32);
            // The metric columns that the report rows store and the report screens read (nothing else creates them).
            InitializeAttribute();
        }

        /// <summary>
        /// 初始化列
        /// </summary>
        protected void InitializeAttribute()
        {
            // Impressions (广告展现量) and clicks (广告点击量) are DataType.Text, while cost, click rate and
            // the two average costs below are Double. Getting numbers from these two count columns
            // means converting the stored text first.
            Display = Create("BA", "广告展现量", DataType.Text);
            Click = Create("yF", "广告点击量", DataType.Text);
            // Per its title, cost is in yuan (元), as are CPC and CPM below.
            Cost = Create("PY", "广告消费(元)", DataType.Double);
            // The click rate title carries (%), so a stored 2.5 reads as 2.5 percent, not 0.025.
            CTR = Create("kr", "点击率(%)", DataType.Double);
            CPC = Create("ug", "平均点击花费(元)", DataType.Double);
            // Per its title, this is average cost per thousand impressions; for example, 50 yuan
            // spent over 20000 impressions is 50 / 20000 × 1000 = 2.5. Nothing here computes it;
            // it is stored like any other column.
            CPM = Create("vV", "平均千次展现花费(元)", DataType.Double);

            // Starts the block of conversion counts, every one of them DataType.Text. This
            // column's title reads as a shopping-cart count, so go by the title rather than the
            // property name when deciding what it holds.
            DeepBindingConversion = Create("kid", "购物车数", DataType.Text);
            BindingConversion = Create("YG", "加粉量", DataType.Text);
            DownloadCreate_conversion = Create("lB", "应用下载量(下载完成后回传)", DataType.Text);
            // The title 应用激活量 is given again to Downloaded_cvr further down, so two columns share
            // one label; a title alone cannot pick out a column, use the property.
            Downloaded_conversion = Create("Ax", "应用激活量", DataType.Text);
            Activate_conversion = Create("ud", "授权量", DataType.Text);
            // Titles marked (API回传) label counts reported back through an API; this one and the
            // next two form one group of registration, add-to-cart and purchase counts.
            CompleteRegistrationApi_conversion = Create("S2", "完成注册量(API回传)", DataType.Text);
            AddToCartApi_conversion = Create("Yp", "加入购物车量(API回传)", DataType.Text);
            PurchaseApi_conversion = Create("um", "购买量(API回传)", DataType.Text);
            // The retained-user count carries its update note in the title only; nothing in this
            // class acts on it.
            Retained_conversion = Create("eV", "次日留存量(每日11.30更新)", DataType.Text);
            ViewContent_conversion = Create("US", "查看详情量(API回传)", DataType.Text);
            Search_conversion = Create("FL", "搜索量(API回传)", DataType.Text);
            FormSubmit_conversion = Create("wB", "表单提交量(API回传)", DataType.Text);
            Phone_conversion = Create("Cb", "电话拨打量(API回传)", DataType.Text);
            Download_conversion = Create("hg", "应用下载量(API回传)", DataType.Text);
            // AddToCart_conversion, Purchase_conversion and CompleteRegistration_conversion have
            // titles matching the earlier Api columns but marked 2.0. They are separate columns
            // with separate keys, so code reading these figures has to choose which set it uses.
            AddToCart_conversion = Create("SO", "加入购物车量(API回传)2.0", DataType.Text);
            AddToWishlist_conversion = Create("Y5", "加入收藏量(API回传)", DataType.Text);
            InitiateCheckout_conversion = Create("ns", "发起订单量(API回传)", DataType.Text);
            Purchase_conversion = Create("Ug", "购买量(API回传)2.0", DataType.Text);
            CompleteRegistration_conversion = Create("ufE", "完成注册量(API回传)2.0", DataType.Text);
            // Per its title, this column counts online payments, while Consult_cvr and Consult_cpa
            // below are titled as consultation figures; rely on each column's own title.
            Consult_conversion = Create("FW", "在线支付量(API回传)", DataType.Text);
            // Catch-all count for API-reported conversions that fit none of the named kinds above.
            Other_conversion = Create("J02", "其他(API回传)", DataType.Text);
            // Counts guidance through the micro-conversion component; Scheme_cvr and Scheme_cpa
            // below hold the matching total and cost as Double.
            Scheme_schemeNum = Create("UC", "微转化组件引导量", DataType.Text);
            // Component phone and form counts are Text; their click rates, AttachCreative_phoneCtr
            // and AttachCreative_formCtr, are created last as Double.
            AttachCreative_phoneClick = Create("IwwI", "组件网电量", DataType.Text);
            AttachCreative_formSubmit = Create("y0YI", "组件表单量", DataType.Text);
            // The four SevenDay columns here are DataType.Text. The SevenDayCvr, SevenDayCpa and
            // deep pair created below are Double. The same seven-day figures are therefore kept in
            // two differently typed forms.
            SevenDayConsume = Create("Kh5I", "点击后7日花费", DataType.Text);
            SevenDayConversion = Create("sQjI", "点击后7日转化", DataType.Text);
            // Despite its place among the seven-day counts, this column holds a state (花费转化状态),
            // not a number, which fits its Text type.
            SevenDayCostState = Create("d3PI", "点击后7日花费转化状态", DataType.Text);
            SevenDayDeepConversion = Create("oFkI", "点击后7日深度转化目标量", DataType.Text);
            // DayCostState and PaidState (two lines down) both carry the title 应付状态, so the label
            // does not tell them apart; read them through their properties.
            DayCostState = Create("TtDI", "应付状态", DataType.Text);
            // Receivable (AcceptAmount) and payable (Amount) amounts are Double money values;
            // PaidRate is stored alongside them and is not derived from them here.
            AcceptAmount = Create("Eac", "应收金额", DataType.Double);
            PaidState = Create("OTv", "应付状态", DataType.Text);
            Amount = Create("eWk", "应付金额", DataType.Double);
            PaidRate = Create("HFi", "应付比例", DataType.Double);
            // Video play counts and effective-play counts are Text, like the other counts in this
            // table.
            Video_playNum = Create("PM0", "视频播放数", DataType.Text);
            Video_effectPlayNum = Create("daG", "视频有效播放量", DataType.Text);
            // Per their titles, the p25 to p100 columns count plays that reached 25, 50, 75, 90
            // and 100 percent of the video; all five are Text.
            Video_p25PlayNum = Create("Rs4", "视频25%进度播放数", DataType.Text);
            Video_p50PlayNum = Create("A3H", "视频50%进度播放数", DataType.Text);
            Video_p75PlayNum = Create("jOc", "视频75%进度播放数", DataType.Text);
            Video_p90PlayNum = Create("YxW", "视频90%进度播放数", DataType.Text);
            Video_p100PlayNum = Create("X9w", "视频100%进度播放数", DataType.Text);
            // The only DataType.Float column in the table. Video_viewTimeCvr near the end has the
            // same title 平均播放时长(s) but is Double, so one label appears with two numeric types.
            Video_viewTime = Create("Be4", "平均播放时长(s)", DataType.Float);
            // Every cvr/cpa column from here to the end is Double. For most pairs the title makes
            // _cvr a conversion count and _cpa the cost per conversion; for example, 100 yuan over
            // 4 conversions gives a cpa of 25. Here, though, BindingCvr is titled as a cost (互动成本)
            // and DeepBindingCvr as a count, so follow the titles.
            BindingCvr = Create("SnwI", "互动成本", DataType.Double);
            BindingCpa = Create("qg2I", "加粉成本", DataType.Double);
            DeepBindingCvr = Create("k2xI", "深度互动量(total)", DataType.Double);
            DeepBindingCpa = Create("hww", "深度互动成本", DataType.Double);
            // Download, activation and authorisation pairs mirror the Text counts created above,
            // but as Double conversion figures with their own keys.
            DownloadCreate_cvr = Create("VJN", "下载应用转化量", DataType.Double);
            DownloadCreate_cpa = Create("IPm", "下载应用单次转化成本", DataType.Double);
            Downloaded_cvr = Create("RXD", "应用激活量", DataType.Double);
            Downloaded_cpa = Create("UG1", "激活应用单次转化成本", DataType.Double);
            Activate_cvr = Create("j85", "授权转化量", DataType.Double);
            Activate_cpa = Create("jtK", "单次授权转化成本", DataType.Double);
            // API-reported registration, add-to-cart and purchase pairs; each _cvr/_cpa pair has
            // its own key, separate from the Text count of the same event.
            CompleteRegistrationApi_cvr = Create("loE", "完成注册转化量(API回传)", DataType.Double);
            CompleteRegistrationApi_cpa = Create("h7V", "完成注册转化成本(API回传)", DataType.Double);
            AddToCartApi_cvr = Create("G8x", "加入购物车转化量(API回传)", DataType.Double);
            AddToCartApi_cpa = Create("PZ2", "加入购物车转化成本(API回传)", DataType.Double);
            PurchaseApi_cvr = Create("a35", "购买转化量(API回传)", DataType.Double);
            PurchaseApi_cpa = Create("d2V", "购买转化成本(API回传)", DataType.Double);
            // Retained-user count and cost, both Double, pairing with the Text Retained_conversion
            // count.
            Retained_cvr = Create("ebI", "次日留存转化量(每日11.30更新)", DataType.Double);
            Retained_cpa = Create("m7U", "次日留存转化成本(每日11.30更新)", DataType.Double);
            ViewContent_cvr = Create("VgV", "查看详情转化量(API回传)", DataType.Double);
            ViewContent_cpa = Create("T3b", "查看详情转化成本(API回传)", DataType.Double);
            Search_cvr = Create("NOa", "搜索转化量(API回传)", DataType.Double);
            Search_cpa = Create("fJ0", "搜索转化成本(API回传)", DataType.Double);
            FormSubmit_cvr = Create("u5o", "表单提交转化量(API回传)", DataType.Double);
            FormSubmit_cpa = Create("ODa", "表单提交转化成本(API回传)", DataType.Double);
            Phone_cvr = Create("o8A", "电话拨打转化量(API回传)", DataType.Double);
            Phone_cpa = Create("U71I", "电话拨打转化成本(API回传)", DataType.Double);
            Download_cvr = Create("yJE", "应用下载转化量(API回传)", DataType.Double);
            Download_cpa = Create("cFP", "应用下载转化成本(API回传)", DataType.Double);
            // The pairs marked 2.0 in their titles match the 2.0 counts above, not the Api pairs,
            // so keep the two sets apart when reading.
            AddToCart_cvr = Create("SHn", "购物车转化量(API回传)2.0", DataType.Double);
            AddToCart_cpa = Create("pQO", "购物车转化成本(API回传)2.0", DataType.Double);
            AddToWishlist_cvr = Create("Bgc", "收藏转化量(API回传)", DataType.Double);
            AddToWishlist_cpa = Create("mba", "收藏转化成本(API回传)", DataType.Double);
            InitiateCheckout_cvr = Create("epy", "提交订单转化量(API回传)", DataType.Double);
            InitiateCheckout_cpa = Create("LBV", "提交订单转化成本(API回传)", DataType.Double);
            Purchase_cvr = Create("IOO", "购买转化量(API回传)2.0", DataType.Double);
            Purchase_cpa = Create("Oc8", "购买转化成本(API回传)2.0", DataType.Double);
            CompleteRegistration_cvr = Create("UnH", "完成注册转化量(API回传)2.0", DataType.Double);
            CompleteRegistration_cpa = Create("rO4", "完成注册转化成本(API回传)2.0", DataType.Double);
            // Titled as consultation count and cost; compare the Consult_conversion title, which
            // names payments instead.
            Consult_cvr = Create("ihE", "咨询转化量(API回传)", DataType.Double);
            Consult_cpa = Create("IQs", "咨询转化成本(API回传)", DataType.Double);
            Other_cvr = Create("pnC", "其他转化量(API回传)", DataType.Double);
            Other_cpa = Create("nqZ8", "其他转化成本(API回传)", DataType.Double);
            // Total guidance count and cost for the micro-conversion component, matching
            // Scheme_schemeNum.
            Scheme_cvr = Create("r2M8", "微转化组件总引导量", DataType.Double);
            Scheme_cpa = Create("rqP8", "微转化组件总引导成本", DataType.Double);
            // Conversion count and cost in the seven days after a click; SevenDayDeepCvr and
            // SevenDayDeepCpa are the same for the deep conversion target.
            SevenDayCvr = Create("k5R8", "点击后7日转化量", DataType.Double);
            SevenDayCpa = Create("p4k8", "点击后7日转化成本", DataType.Double);
            SevenDayDeepCvr = Create("P2H8", "7日深度转化目标量", DataType.Double);
            SevenDayDeepCpa = Create("m5r8", "7日深度转化目标成本", DataType.Double);
            // Effective-play and completed-play figures for video, each as a count and a cost, all
            // Double.
            Video_effectPlayCvr = Create("rFt8", "视频有效播放转化量", DataType.Double);
            Video_effectPlayCpa = Create("sdy8", "视频有效播放成本", DataType.Double);
            Video_finishPlayCvr = Create("Yi08", "视频完播转化量", DataType.Double);
            Video_finishPlayCpa = Create("WEj8", "视频完播成本", DataType.Double);
            // Shares its title with Video_viewTime but is Double instead of Float; reading either
            // means knowing which of the two is wanted.
            Video_viewTimeCvr = Create("RLf8", "平均播放时长(s)", DataType.Double);
            // The two component click rates finish the table; they are Double like CTR and go with
            // the Text component counts AttachCreative_phoneClick and AttachCreative_formSubmit.
            AttachCreative_phoneCtr = Create("wdF8", "组件网电点击率", DataType.Double);
            AttachCreative_formCtr = Create("pPQ8", "组件表单点击率", DataType.Double);
        }
    }
}

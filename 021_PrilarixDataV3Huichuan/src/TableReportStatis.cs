/*
 * Rebuilds a summary report table from a source report table: OnSelect sums the source metrics
 * over the day range in SelectDate, derives rate and per-unit cost columns from those sums, then
 * deletes this table's rows and inserts the new result. InitializeAttribute creates the column
 * objects during construction. The same database names tie three places together: the SUM aliases
 * of the inner query, the names read back from derived table TR, and the insert's target list.
 * GetDate builds a key from the source table's insert, update and delete timestamps plus
 * SelectDate, and OnSelect rebuilds only when that key differs from UpdateKey, which it stores
 * after a successful run. SelectDate must be assigned before OnSelect does anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Table subclass with one Column property per stored metric; OnSelect fills the rows, and the
    /// Column objects are created by InitializeAttribute from the constructor chain.
    /// </summary>
    public class TableReportStatis : Table
    {
        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and no DBKey values,
        /// so InitializeAttribute still runs and the column properties are set.
        /// </summary>
        protected TableReportStatis() : this(null, string.Empty) { }
        /// <summary>
        /// Passes middlePath as the title argument of the public constructor, with a null name and
        /// no DBKey values; the columns are created the same way as for the other constructors.
        /// </summary>
        protected TableReportStatis(string middlePath) : this(null, middlePath) { }
        /// <summary>
        /// The only constructor that calls InitializeAttribute directly; both protected
        /// constructors reach it through chaining, so each construction path sets the column
        /// properties.
        /// </summary>
        public TableReportStatis(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys) { InitializeAttribute(); }
        /// <summary>
        /// Creates each stored column through Create with a database name, a display title and a
        /// data type. The database name, not the C# property name, is what OnSelect's aliases and
        /// lookups must match: Scheme_schemeNum is stored as deepInteraction_conversion, and
        /// DownloadCreate_cvr as downloadCreateCvr. Renaming a column here means renaming its alias
        /// in both projections of OnSelect and keeping the insert list in step.
        /// </summary>
        protected void InitializeAttribute()
        {
            // Only these first six Create calls pass HuiChuan.Huichuan as a fourth argument; the
            // remaining columns are created with name, title and type alone.
            Display = this.Create("show", "下单次数", DataType.Int32, HuiChuan.Huichuan);
            Click = this.Create("click", "下单账户数", DataType.Int32, HuiChuan.Huichuan);
            Cost = this.Create("cost", "花费", DataType.Double, HuiChuan.Huichuan);
            CTR = this.Create("ctr", "点击率", DataType.Double, HuiChuan.Huichuan);
            CPC = this.Create("cpc", "平均每次点击花费", DataType.Double, HuiChuan.Huichuan);
            CPM = this.Create("cpm", "平均每千次展示花费", DataType.Double, HuiChuan.Huichuan);
            // The Int32 counts from here on are each filled from the SUM of the matching source
            // column under the same database name.
            DeepBindingConversion = this.Create("deepBindingConversion", "下单金额", DataType.Int32);
            BindingConversion = this.Create("bindingConversion", "下单用户数", DataType.Int32);
            DownloadCreate_conversion = this.Create("downloadCreate_conversion", "新增下载数", DataType.Int32);
            Downloaded_conversion = this.Create("downloaded_conversion", "App下载完成数", DataType.Int32);
            Activate_conversion = this.Create("activate_conversion", "App激活数", DataType.Int32);
            CompleteRegistrationApi_conversion = this.Create("completeRegistrationApi_conversion", "App-注册完成数", DataType.Int32);
            AddToCartApi_conversion = this.Create("AddToCartApi_conversion", "App-加入购物车数", DataType.Int32);
            PurchaseApi_conversion = this.Create("purchaseApi_conversion", "App-购买数", DataType.Int32);
            Retained_conversion = this.Create("retained_conversion", "App-次日留存数", DataType.Int32);
            ViewContent_conversion = this.Create("viewcontent_conversion", "App-查看细节页数", DataType.Int32);
            Search_conversion = this.Create("search_conversion", "App-搜索数", DataType.Int32);
            FormSubmit_conversion = this.Create("formSubmit_conversion", "表单提交数", DataType.Int32);
            Phone_conversion = this.Create("phone_conversion", "电话拨打数", DataType.Int32);
            Download_conversion = this.Create("download_conversion", "下载数", DataType.Int32);
            AddToCart_conversion = this.Create("AddToCart_conversion", "加入购物车", DataType.Int32);
            AddToWishlist_conversion = this.Create("AddToWishlist_conversion", "加入收藏", DataType.Int32);
            InitiateCheckout_conversion = this.Create("InitiateCheckout_conversion", "开始结算", DataType.Int32);
            Purchase_conversion = this.Create("purchase_conversion", "购买", DataType.Int32);
            CompleteRegistration_conversion = this.Create("CompleteRegistration_conversion", "完成注册", DataType.Int32);
            Consult_conversion = this.Create("Consult_conversion", "咨询", DataType.Int32);
            Other_conversion = this.Create("other_conversion", "其他", DataType.Int32);
            // The property is Scheme_schemeNum but the stored name is deepInteraction_conversion;
            // OnSelect sums and reads it under that name and derives deepInteractionCvr and
            // deepInteractionCpa from it.
            Scheme_schemeNum = this.Create("deepInteraction_conversion", "方案数", DataType.Int32);
            AttachCreative_phoneClick = this.Create("attachCreative_phoneClick", "组件电话点击数", DataType.Int32);
            AttachCreative_formSubmit = this.Create("attachCreative_formSubmit", "组件表单提交数", DataType.Int32);

            // SevenDayConsume is summed and copied through, but the seven-day cost-per-conversion
            // columns divide the summed cost, not this column.
            SevenDayConsume = this.Create("sevenDayConsume", "7日花费", DataType.Int32);
            SevenDayConversion = this.Create("sevenDayConversion", "7日转化", DataType.Int32);
            // SevenDayCostState is not among the insert's target columns in OnSelect; DayCostState
            // is.
            SevenDayCostState = this.Create("sevenDayCostState", "当天是否满足无金额转化策略", DataType.Int32);
            SevenDayDeepConversion = this.Create("sevenDayDeepConversion", "7日深度转化", DataType.Int32);
            DayCostState = this.Create("dayCostState", "当天是否满足无金额转化策略", DataType.Int32);

            // AcceptAmount, Amount and PaidRate are Double while PaidState is Int32; all four are
            // summed as they are, PaidRate included, and no rate is derived from them in this
            // class.
            AcceptAmount = this.Create("acceptAmount", "应收金额", DataType.Double);
            PaidState = this.Create("paidState", "已收回款", DataType.Int32);
            Amount = this.Create("amount", "消耗", DataType.Double);
            PaidRate = this.Create("paidRate", "回款率", DataType.Double);

            // Video counters feed the video rates: effective plays and p100 plays are divided by
            // video_playNum, and video_viewTime by video_playNum without the ×100 factor. The p25
            // to p90 counts are only copied.
            Video_playNum = this.Create("video_playNum", "视频开始播放数", DataType.Int32);
            Video_effectPlayNum = this.Create("video_effectPlayNum", "视频有效播放数", DataType.Int32);
            Video_p25PlayNum = this.Create("video_p25PlayNum", "视频播放25%数量", DataType.Int32);
            Video_p50PlayNum = this.Create("video_p50PlayNum", "视频播放50%数量", DataType.Int32);
            Video_p75PlayNum = this.Create("video_p75PlayNum", "视频播放75%数量", DataType.Int32);
            Video_p90PlayNum = this.Create("video_p90PlayNum", "视频播放90%数量", DataType.Int32);
            Video_p100PlayNum = this.Create("video_p100PlayNum", "视频播放90%数量", DataType.Int32);
            // The only Int64 column; it is summed like the Int32 counters.
            Video_viewTime = this.Create("video_viewTime", "视频播放比例", DataType.Int64);

            // Derived Double columns from here on are not summed from the source; OnSelect
            // computes each in the outer projection from TR's sums and inserts it under this name.
            BindingCvr = this.Create("bindingCvr", "下单转化率", DataType.Double);
            BindingCpa = this.Create("bindingCpa", "下单的单笔成本", DataType.Double);
            DeepBindingCvr = this.Create("deepBindingCvr", "下单转化转化成本", DataType.Double);
            DeepBindingCpa = this.Create("deepBindingCpa", "下单的单笔成本", DataType.Double);

            // Each pair below is a rate (conversions ×100 over a base count) and a cost per
            // conversion (cost over conversions), created under the camel-case name OnSelect uses
            // as its alias.
            DownloadCreate_cvr = this.Create("downloadCreateCvr", "新增下载转化率", DataType.Double);
            DownloadCreate_cpa = this.Create("downloadCreateCpa", "新增下载单笔成本", DataType.Double);

            Downloaded_cvr = this.Create("downloadedCvr", "App下载完成转化率", DataType.Double);
            Downloaded_cpa = this.Create("downloadedCpa", "App下载完成单笔成本", DataType.Double);

            Activate_cvr = this.Create("activateCvr", "App激活转化率", DataType.Double);
            Activate_cpa = this.Create("activateCpa", "App激活单笔成本", DataType.Double);

            CompleteRegistrationApi_cvr = this.Create("completeRegistrationApiCvr", "App-注册完成转化率", DataType.Double);
            CompleteRegistrationApi_cpa = this.Create("completeRegistrationApiCpa", "App-注册完成单笔成本", DataType.Double);

            AddToCartApi_cvr = this.Create("AddToCartApiCvr", "App-加入购物车转化率", DataType.Double);
            AddToCartApi_cpa = this.Create("AddToCartApiCpa", "App-加入购物车单笔成本", DataType.Double);

            PurchaseApi_cvr = this.Create("purchaseApiCvr", "App-购买转化率", DataType.Double);
            PurchaseApi_cpa = this.Create("purchaseApiCpa", "App-购买单笔成本", DataType.Double);

            Retained_cvr = this.Create("retainedCvr", "App-次日留存转化率", DataType.Double);
            Retained_cpa = this.Create("retainedCpa", "App-次日留存单笔成本", DataType.Double);

            ViewContent_cvr = this.Create("viewContentCvr", "App-查看细节页转化率", DataType.Double);
            ViewContent_cpa = this.Create("viewContentCpa", "App-查看细节页单笔成本", DataType.Double);
            Search_cvr = this.Create("searchCvr", "App-搜索转化率", DataType.Double);
            Search_cpa = this.Create("searchCpa", "App-搜索单笔成本", DataType.Double);

            FormSubmit_cvr = this.Create("formSubmitCvr", "表单提交转化率", DataType.Double);
            FormSubmit_cpa = this.Create("formSubmitCpa", "表单提交单笔成本", DataType.Double);

            Phone_cvr = this.Create("phoneCvr", "电话拨打转化率", DataType.Double);
            Phone_cpa = this.Create("phoneCpa", "电话拨打单笔成本", DataType.Double);

            Download_cvr = this.Create("downloadCvr", "下载转化率", DataType.Double);
            Download_cpa = this.Create("downloadCpa", "下载单笔成本", DataType.Double);

            AddToCart_cvr = this.Create("AddToCartCvr", "加入购物车转化率", DataType.Double);
            AddToCart_cpa = this.Create("AddToCartCpa", "加入购物车单笔成本", DataType.Double);

            AddToWishlist_cvr = this.Create("AddToWishlistCvr", "加入收藏转化率", DataType.Double);
            AddToWishlist_cpa = this.Create("AddToWishlistCpa", "加入收藏单笔成本", DataType.Double);

            InitiateCheckout_cvr = this.Create("InitiateCheckoutCvr", "开始结算转化率", DataType.Double);
            InitiateCheckout_cpa = this.Create("InitiateCheckoutCpa", "开始结算单笔成本", DataType.Double);

            Purchase_cvr = this.Create("purchaseCvr", "购买转化率", DataType.Double);
            Purchase_cpa = this.Create("purchaseCpa", "购买单笔成本", DataType.Double);

            CompleteRegistration_cvr = this.Create("CompleteRegistrationCvr", "完成注册转化率", DataType.Double);
            CompleteRegistration_cpa = this.Create("CompleteRegistrationCpa", "完成注册单笔成本", DataType.Double);

            Consult_cvr = this.Create("ConsultCvr", "咨询转化率", DataType.Double);
            Consult_cpa = this.Create("ConsultCpa", "咨询单笔成本", DataType.Double);

            Other_cvr = this.Create("otherCvr", "其他转化率", DataType.Double);
            Other_cpa = this.Create("otherCpa", "其他单笔成本", DataType.Double);

            Scheme_cvr = this.Create("deepInteractionCvr", "方案数转化率", DataType.Double);
            Scheme_cpa = this.Create("deepInteractionCpa", "方案数单笔成本", DataType.Double);

            SevenDayCvr = this.Create("sevenDayCvr", "7日转化率", DataType.Double);
            SevenDayCpa = this.Create("sevenDayCpa", "7日转化的单笔成本", DataType.Double);

            SevenDayDeepCvr = this.Create("sevenDayDeepCvr", "7日深度转化率", DataType.Double);
            SevenDayDeepCpa = this.Create("sevenDayDeepCpa", "7日深度转化单笔成本", DataType.Double);

            Video_effectPlayCvr = this.Create("video_effectPlayCvr", "视频有效播放率", DataType.Double);
            Video_effectPlayCpa = this.Create("video_effectPlayCpa", "视频有效播放成本", DataType.Double);

            Video_finishPlayCvr = this.Create("video_finishPlayCvr", "视频完成播放率", DataType.Double);
            Video_finishPlayCpa = this.Create("video_finishPlayCpa", "视频完成播放成本", DataType.Double);

            // Ratio of summed view time to summed plays; unlike the other rates it is not
            // multiplied by 100.
            Video_viewTimeCvr = this.Create("video_viewTimeCvr", "视频播放比例(%)", DataType.Double);

            // Both are rates over clicks times 100; in OnSelect's projection and insert list the
            // form rate comes before the phone rate.
            AttachCreative_phoneCtr = this.Create("attachCreative_phoneCtr", "组件电话点击数的点击率", DataType.Double);
            AttachCreative_formCtr = this.Create("attachCreative_formCtr", "组件表单提交数的点击率", DataType.Double);
        }
        /// <summary>
        /// Day range of the rebuild: its DayStart and DayEnd bound OnSelect's WHERE clause and its
        /// string form is part of the change key. While it is null GetDate returns Default and no
        /// rebuild happens.
        /// </summary>
        protected MDateInfo SelectDate = null;
        /// <summary>
        /// Key of the last successful rebuild. While it is null, GetDate with a SelectDate reports
        /// Update, because the key it builds is a non-null interpolated string.
        /// </summary>
        protected string UpdateKey = null;
        /// <summary>
        /// Builds a change key from the source table's inserted, updated and deleted timestamps for
        /// dbIndex plus SelectDate's string form, and compares it with UpdateKey. Example:
        /// timestamps 5, 7 and 0 with SelectDate printing as D give key "5|7|0|D"; if UpdateKey
        /// already holds that string the result is Finish, otherwise Update. A change to any
        /// timestamp or to SelectDate therefore forces a rebuild.
        /// </summary>
        protected SelectState GetDate(TableReport table, DBIndex dbIndex, out string key)
        {
            // On the Default path the key stays empty; OnSelect returns before it could store it.
            key = string.Empty;
            if (this.SelectDate == null)
                return SelectState.Default;
            // The order and separators matter only for equality with the stored UpdateKey;
            // changing the format makes the next call rebuild once.
            key = $"{table.GetInsertedTimeStamp(dbIndex)}|{table.GetUpdatedTimeStamp(dbIndex)}|{table.GetDeletedTimeStamp(dbIndex)}|{this.SelectDate}";
            return this.UpdateKey == key ? SelectState.Finish : SelectState.Update;
        }
        /// <summary>
        /// Virtual hook that returns Default in this class; its device and date parameters are not
        /// used here, and OnSelect does not call it.
        /// </summary>
        public virtual SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            return SelectState.Default;
        }
        /// <summary>
        /// Rebuilds this table from tableMain in five steps: check the change key, build a grouped
        /// inner SELECT of sums over the day range, wrap it as derived table TR, project the sums
        /// plus derived rates from TR, then run a delete and an insert-select on this table.
        /// groupColumns are source columns; only those whose name also exists on this table reach
        /// the output. Returns Default when SelectDate is null, Finish when the key is unchanged or
        /// after a rebuild.
        /// </summary>
        public SelectState OnSelect(TableReport tableMain, SqlColumn[] groupColumns, DBIndex dbIndex)
        {
            // The inherited SelectState is set even on an early return, so the outcome is readable
            // from the table as well as from the return value.
            this.SelectState = this.GetDate(tableMain, dbIndex, out string key);
            // Only Update proceeds; Default (no SelectDate) and Finish (key unchanged) return
            // without building or running any command.
            if (this.SelectState != SelectState.Update) return this.SelectState;
            var columns = new List<SqlColumn>();
            // Each group column is aliased to its own name so that TR exposes it under that name,
            // which is how the outer projection finds it again.
            columns.AddRange(groupColumns.Select(c => c.As(c.Name)));
            // Each SUM alias below must equal the string used later to read it from TR and the
            // database name of the target column; Scheme_schemeNum, for instance, is summed under
            // deepInteraction_conversion.
            columns.Add(tableMain.Display.SUM().As("show"));
            columns.Add(tableMain.Click.SUM().As("click"));
            columns.Add(tableMain.Cost.SUM().As("cost"));
            columns.Add(tableMain.DeepBindingConversion.SUM().As("deepBindingConversion"));
            columns.Add(tableMain.BindingConversion.SUM().As("bindingConversion"));
            columns.Add(tableMain.DownloadCreate_conversion.SUM().As("downloadCreate_conversion"));
            columns.Add(tableMain.Downloaded_conversion.SUM().As("downloaded_conversion"));
            columns.Add(tableMain.Activate_conversion.SUM().As("activate_conversion"));
            columns.Add(tableMain.CompleteRegistrationApi_conversion.SUM().As("completeRegistrationApi_conversion"));
            columns.Add(tableMain.AddToCartApi_conversion.SUM().As("AddToCartApi_conversion"));
            columns.Add(tableMain.PurchaseApi_conversion.SUM().As("purchaseApi_conversion"));
            columns.Add(tableMain.Retained_conversion.SUM().As("retained_conversion"));
            columns.Add(tableMain.ViewContent_conversion.SUM().As("viewcontent_conversion"));
            columns.Add(tableMain.Search_conversion.SUM().As("search_conversion"));
            columns.Add(tableMain.FormSubmit_conversion.SUM().As("formSubmit_conversion"));
            columns.Add(tableMain.Phone_conversion.SUM().As("phone_conversion"));
            columns.Add(tableMain.Download_conversion.SUM().As("download_conversion"));
            columns.Add(tableMain.AddToCart_conversion.SUM().As("AddToCart_conversion"));
            columns.Add(tableMain.AddToWishlist_conversion.SUM().As("AddToWishlist_conversion"));
            columns.Add(tableMain.InitiateCheckout_conversion.SUM().As("InitiateCheckout_conversion"));
            columns.Add(tableMain.Purchase_conversion.SUM().As("purchase_conversion"));
            columns.Add(tableMain.CompleteRegistration_conversion.SUM().As("CompleteRegistration_conversion"));
            columns.Add(tableMain.Consult_conversion.SUM().As("Consult_conversion"));
            columns.Add(tableMain.Other_conversion.SUM().As("other_conversion"));
            columns.Add(tableMain.Scheme_schemeNum.SUM().As("deepInteraction_conversion"));
            columns.Add(tableMain.AttachCreative_phoneClick.SUM().As("attachCreative_phoneClick"));
            columns.Add(tableMain.AttachCreative_formSubmit.SUM().As("attachCreative_formSubmit"));
            columns.Add(tableMain.SevenDayConsume.SUM().As("sevenDayConsume"));
            columns.Add(tableMain.SevenDayConversion.SUM().As("sevenDayConversion"));
            // Like its neighbours, this column is selected with SUM. It is not carried
            // into the outer projection below.
            columns.Add(tableMain.SevenDayCostState.SUM().As("sevenDayCostState"));
            columns.Add(tableMain.SevenDayDeepConversion.SUM().As("sevenDayDeepConversion"));
            columns.Add(tableMain.DayCostState.SUM().As("dayCostState"));
            columns.Add(tableMain.AcceptAmount.SUM().As("acceptAmount"));
            columns.Add(tableMain.PaidState.SUM().As("paidState"));
            columns.Add(tableMain.Amount.SUM().As("amount"));
            columns.Add(tableMain.PaidRate.SUM().As("paidRate"));
            columns.Add(tableMain.Video_playNum.SUM().As("video_playNum"));
            columns.Add(tableMain.Video_effectPlayNum.SUM().As("video_effectPlayNum"));
            columns.Add(tableMain.Video_p25PlayNum.SUM().As("video_p25PlayNum"));
            columns.Add(tableMain.Video_p50PlayNum.SUM().As("video_p50PlayNum"));
            columns.Add(tableMain.Video_p75PlayNum.SUM().As("video_p75PlayNum"));
            columns.Add(tableMain.Video_p90PlayNum.SUM().As("video_p90PlayNum"));
            columns.Add(tableMain.Video_p100PlayNum.SUM().As("video_p100PlayNum"));
            columns.Add(tableMain.Video_viewTime.SUM().As("video_viewTime"));
            // The inner SELECT is first grouped by the caller's group columns; the two table-name
            // checks below may replace that grouping.
            var select = tableMain.Select(columns.ToArray());
            select.Group = new GroupBy(groupColumns.Select(c => c.Column).ToArray());
            // Tables are matched by name, not by instance. For the group report the grouping
            // becomes GroupId alone; the select list built above is left as it was.
            if (tableMain.GetTableName() == HuiChuan.GroupReport.GetTableName())
            {
                // groupColumns is swapped only to build the GroupBy and is restored at once, so
                // the outer projection and the insert still use the caller's columns.
                var temp = groupColumns;
                groupColumns = new SqlColumn[] { HuiChuan.GroupReport.GroupId };
                select.Group = new GroupBy(groupColumns.Select(c => c.Column).ToArray());
                groupColumns = temp;
            }
            // Same swap for the plan report, grouping by PlanId, ObjectiveType and DeliveryMode,
            // again without touching the select list.
            if(tableMain.GetTableName() == HuiChuan.PlanReport.GetTableName())
            {
                var temp = groupColumns;
                groupColumns = new SqlColumn[] { HuiChuan.PlanReport.PlanId, HuiChuan.PlanReport.ObjectiveType, HuiChuan.PlanReport.DeliveryMode };
                select.Group = new GroupBy(groupColumns.Select(c => c.Column).ToArray());
                groupColumns = temp;
            }
            // SelectDate is non-null here because GetDate returns Update only when it is set;
            // source rows are limited to Day between its DayStart and DayEnd.
            select.WhereBuilder = tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd);
            // TR names the derived table; the outer query reads its columns by the alias strings
            // given above, so those strings must match the lookups below.
            var tableRpt = select.AsTable("TR");
            // The outer query gets only a column list, with no WHERE or GROUP BY of its own, so it
            // yields one row per inner group.
            var selectRpt = Command.From(tableRpt);
            var columnsRpt = new List<SqlColumn>();
            // A group column is kept only when this table has a column with the same name, then
            // read from TR by that name; the insert list applies the same filter so both lists
            // stay aligned. A grouping column that this table lacks is dropped from both.
            columnsRpt.AddRange(groupColumns.Select(c => this[c.Name]).Where(gc => !(gc is null)).Select(c => (SqlColumn)tableRpt[c.Name]));
            // The sums follow in the same order that the insert's target list uses.
            columnsRpt.Add(tableRpt["show"]);
            columnsRpt.Add(tableRpt["click"]);
            columnsRpt.Add(tableRpt["cost"]);
            columnsRpt.Add(tableRpt["deepBindingConversion"]);
            columnsRpt.Add(tableRpt["bindingConversion"]);
            columnsRpt.Add(tableRpt["downloadCreate_conversion"]);
            columnsRpt.Add(tableRpt["downloaded_conversion"]);
            columnsRpt.Add(tableRpt["activate_conversion"]);
            columnsRpt.Add(tableRpt["completeRegistrationApi_conversion"]);
            columnsRpt.Add(tableRpt["AddToCartApi_conversion"]);
            columnsRpt.Add(tableRpt["purchaseApi_conversion"]);
            columnsRpt.Add(tableRpt["retained_conversion"]);
            columnsRpt.Add(tableRpt["viewcontent_conversion"]);
            columnsRpt.Add(tableRpt["search_conversion"]);
            columnsRpt.Add(tableRpt["formSubmit_conversion"]);
            columnsRpt.Add(tableRpt["phone_conversion"]);
            columnsRpt.Add(tableRpt["download_conversion"]);
            columnsRpt.Add(tableRpt["AddToCart_conversion"]);
            columnsRpt.Add(tableRpt["AddToWishlist_conversion"]);
            columnsRpt.Add(tableRpt["InitiateCheckout_conversion"]);
            columnsRpt.Add(tableRpt["purchase_conversion"]);
            columnsRpt.Add(tableRpt["CompleteRegistration_conversion"]);
            columnsRpt.Add(tableRpt["Consult_conversion"]);
            columnsRpt.Add(tableRpt["other_conversion"]);
            columnsRpt.Add(tableRpt["deepInteraction_conversion"]);
            columnsRpt.Add(tableRpt["attachCreative_phoneClick"]);
            columnsRpt.Add(tableRpt["attachCreative_formSubmit"]);
            columnsRpt.Add(tableRpt["sevenDayConsume"]);
            columnsRpt.Add(tableRpt["sevenDayConversion"]);
            columnsRpt.Add(tableRpt["sevenDayDeepConversion"]);
            columnsRpt.Add(tableRpt["dayCostState"]);
            columnsRpt.Add(tableRpt["acceptAmount"]);
            columnsRpt.Add(tableRpt["paidState"]);
            columnsRpt.Add(tableRpt["amount"]);
            columnsRpt.Add(tableRpt["paidRate"]);
            columnsRpt.Add(tableRpt["video_playNum"]);
            columnsRpt.Add(tableRpt["video_effectPlayNum"]);
            columnsRpt.Add(tableRpt["video_p25PlayNum"]);
            columnsRpt.Add(tableRpt["video_p50PlayNum"]);
            columnsRpt.Add(tableRpt["video_p75PlayNum"]);
            columnsRpt.Add(tableRpt["video_p90PlayNum"]);
            columnsRpt.Add(tableRpt["video_p100PlayNum"]);
            columnsRpt.Add(tableRpt["video_viewTime"]);


            // Derived columns are computed from the sums. ctr is clicks ×100 over impressions,
            // with the numerator passed through Column.ToRound: click 30 and show 1000 give
            // 30×100/1000 = 3.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["click"]) * Column.ToValue(100) / tableRpt["show"]).As("ctr"));
            // cpc divides summed cost by summed clicks: cost 60 over click 30 gives 2.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["click"]).As("cpc"));
            // cpm is cost over impressions, times 1000: cost 60 and show 1000 give 60/1000×1000 =
            // 60.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["cost"]) / Column.To(tableRpt["show"]) * Column.ToValue(1000)).As("cpm"));
            // Conversion rates share one shape, conversions ×100 over clicks: bindingConversion 6
            // and click 30 give bindingCvr 6×100/30 = 20.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["bindingConversion"]) * Column.ToValue(100) / tableRpt["click"]).As("bindingCvr"));
            // Cost per conversion is cost over conversions, built through CaseWhen with the
            // conversion column as first argument and a conversions > 0 condition joined to the
            // division; cost 60 and bindingConversion 6 give 10. Each *Cpa column below uses this
            // same guarded shape.
            columnsRpt.Add(tableRpt["bindingConversion"].CaseWhen(tableRpt["bindingConversion"], tableRpt["bindingConversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["bindingConversion"])).As("bindingCpa"));
            // Unlike the other rates, deepBindingCvr divides by bindingConversion instead of
            // clicks: 3 deep conversions over 6 bindings give 50.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["deepBindingConversion"]) * Column.ToValue(100) / tableRpt["bindingConversion"]).As("deepBindingCvr"));
            columnsRpt.Add(tableRpt["deepBindingConversion"].CaseWhen(tableRpt["deepBindingConversion"], tableRpt["deepBindingConversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["deepBindingConversion"])).As("deepBindingCpa"));
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["downloadCreate_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("downloadCreateCvr"));
            columnsRpt.Add(tableRpt["downloadCreate_conversion"].CaseWhen(tableRpt["downloadCreate_conversion"], tableRpt["downloadCreate_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["downloadCreate_conversion"])).As("downloadCreateCpa"));

            // downloadedCvr also leaves the pattern, dividing by downloadCreate_conversion: 8
            // completed over 10 created give 80.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["downloaded_conversion"]) * Column.ToValue(100) / tableRpt["downloadCreate_conversion"]).As("downloadedCvr"));
            columnsRpt.Add(tableRpt["downloaded_conversion"].CaseWhen(tableRpt["downloaded_conversion"], tableRpt["downloaded_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["downloaded_conversion"])).As("downloadedCpa"));
            
            // From here through the seven-day pairs, each rate is over clicks and each cost is
            // over its own conversion count.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["activate_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("activateCvr"));
            columnsRpt.Add(tableRpt["activate_conversion"].CaseWhen(tableRpt["activate_conversion"], tableRpt["activate_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["activate_conversion"])).As("activateCpa"));

            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["completeRegistrationApi_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("completeRegistrationApiCvr"));
            columnsRpt.Add(tableRpt["completeRegistrationApi_conversion"].CaseWhen(tableRpt["completeRegistrationApi_conversion"], tableRpt["completeRegistrationApi_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["completeRegistrationApi_conversion"])).As("completeRegistrationApiCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["AddToCartApi_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("AddToCartApiCvr"));
            columnsRpt.Add(tableRpt["AddToCartApi_conversion"].CaseWhen(tableRpt["AddToCartApi_conversion"], tableRpt["AddToCartApi_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["AddToCartApi_conversion"])).As("AddToCartApiCpa"));

            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["purchaseApi_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("purchaseApiCvr"));
            columnsRpt.Add(tableRpt["purchaseApi_conversion"].CaseWhen(tableRpt["purchaseApi_conversion"], tableRpt["purchaseApi_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["purchaseApi_conversion"])).As("purchaseApiCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["retained_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("retainedCvr"));
            columnsRpt.Add(tableRpt["retained_conversion"].CaseWhen(tableRpt["retained_conversion"], tableRpt["retained_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["retained_conversion"])).As("retainedCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["viewcontent_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("viewContentCvr"));
            columnsRpt.Add(tableRpt["viewcontent_conversion"].CaseWhen(tableRpt["viewcontent_conversion"], tableRpt["viewcontent_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["viewcontent_conversion"])).As("viewContentCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["search_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("searchCvr"));
            columnsRpt.Add(tableRpt["search_conversion"].CaseWhen(tableRpt["search_conversion"], tableRpt["search_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["search_conversion"])).As("searchCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["formSubmit_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("formSubmitCvr"));
            columnsRpt.Add(tableRpt["formSubmit_conversion"].CaseWhen(tableRpt["formSubmit_conversion"], tableRpt["formSubmit_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["formSubmit_conversion"])).As("formSubmitCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["phone_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("phoneCvr"));
            columnsRpt.Add(tableRpt["phone_conversion"].CaseWhen(tableRpt["phone_conversion"], tableRpt["phone_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["phone_conversion"])).As("phoneCpa"));

            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["download_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("downloadCvr"));
            columnsRpt.Add(tableRpt["download_conversion"].CaseWhen(tableRpt["download_conversion"], tableRpt["download_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["download_conversion"])).As("downloadCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["AddToCart_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("AddToCartCvr"));
            columnsRpt.Add(tableRpt["AddToCart_conversion"].CaseWhen(tableRpt["AddToCart_conversion"], tableRpt["AddToCart_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["AddToCart_conversion"])).As("AddToCartCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["AddToWishlist_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("AddToWishlistCvr"));
            columnsRpt.Add(tableRpt["AddToWishlist_conversion"].CaseWhen(tableRpt["AddToWishlist_conversion"], tableRpt["AddToWishlist_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["AddToWishlist_conversion"])).As("AddToWishlistCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["InitiateCheckout_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("InitiateCheckoutCvr"));
            columnsRpt.Add(tableRpt["InitiateCheckout_conversion"].CaseWhen(tableRpt["InitiateCheckout_conversion"], tableRpt["InitiateCheckout_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["InitiateCheckout_conversion"])).As("InitiateCheckoutCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["purchase_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("purchaseCvr"));
            columnsRpt.Add(tableRpt["purchase_conversion"].CaseWhen(tableRpt["purchase_conversion"], tableRpt["purchase_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["purchase_conversion"])).As("purchaseCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["CompleteRegistration_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("CompleteRegistrationCvr"));
            columnsRpt.Add(tableRpt["CompleteRegistration_conversion"].CaseWhen(tableRpt["CompleteRegistration_conversion"], tableRpt["CompleteRegistration_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["CompleteRegistration_conversion"])).As("CompleteRegistrationCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["Consult_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("ConsultCvr"));
            columnsRpt.Add(tableRpt["Consult_conversion"].CaseWhen(tableRpt["Consult_conversion"], tableRpt["Consult_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["Consult_conversion"])).As("ConsultCpa"));
            
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["other_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("otherCvr"));
            columnsRpt.Add(tableRpt["other_conversion"].CaseWhen(tableRpt["other_conversion"], tableRpt["other_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["other_conversion"])).As("otherCpa"));
            
            // The source is the deepInteraction_conversion alias, which holds the summed
            // Scheme_schemeNum.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["deepInteraction_conversion"]) * Column.ToValue(100) / tableRpt["click"]).As("deepInteractionCvr"));
            columnsRpt.Add(tableRpt["deepInteraction_conversion"].CaseWhen(tableRpt["deepInteraction_conversion"], tableRpt["deepInteraction_conversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["deepInteraction_conversion"])).As("deepInteractionCpa"));

            // Seven-day rate and cost divide by the summed click and cost of the selected day
            // range, not by sevenDayConsume.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["sevenDayConversion"]) * Column.ToValue(100) / tableRpt["click"]).As("sevenDayCvr"));
            columnsRpt.Add(tableRpt["sevenDayConversion"].CaseWhen(tableRpt["sevenDayConversion"], tableRpt["sevenDayConversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["sevenDayConversion"])).As("sevenDayCpa"));

            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["sevenDayDeepConversion"]) * Column.ToValue(100) / tableRpt["click"]).As("sevenDayDeepCvr"));
            columnsRpt.Add(tableRpt["sevenDayDeepConversion"].CaseWhen(tableRpt["sevenDayDeepConversion"], tableRpt["sevenDayDeepConversion"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["sevenDayDeepConversion"])).As("sevenDayDeepCpa"));

            // Video rates use video_playNum as their base: 40 effective plays over 50 started give
            // 80. The matching cost still divides the summed cost.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["video_effectPlayNum"]) * Column.ToValue(100) / tableRpt["video_playNum"]).As("video_effectPlayCvr"));
            columnsRpt.Add(tableRpt["video_effectPlayNum"].CaseWhen(tableRpt["video_effectPlayNum"], tableRpt["video_effectPlayNum"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["video_effectPlayNum"])).As("video_effectPlayCpa"));

            // The finish rate and cost are taken from video_p100PlayNum.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["video_p100PlayNum"]) * Column.ToValue(100) / tableRpt["video_playNum"]).As("video_finishPlayCvr"));
            columnsRpt.Add(tableRpt["video_p100PlayNum"].CaseWhen(tableRpt["video_p100PlayNum"], tableRpt["video_p100PlayNum"] > 0 & Column.To(Column.ToRound(tableRpt["cost"]) / tableRpt["video_p100PlayNum"])).As("video_finishPlayCpa"));

            // No ×100 here: view time 500 over 50 plays gives 10.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["video_viewTime"]) / tableRpt["video_playNum"]).As("video_viewTimeCvr"));

            // The form rate is added before the phone rate, and the insert's target list ends in
            // the same order.
            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["attachCreative_formSubmit"]) * Column.ToValue(100)  / tableRpt["click"]).As("attachCreative_formCtr"));

            columnsRpt.Add(Column.To(Column.ToRound(tableRpt["attachCreative_phoneClick"]) * Column.ToValue(100) / tableRpt["click"]).As("attachCreative_phoneCtr"));

            // The projection is complete; its column count and order must match columnsDay.
            selectRpt.Columns = columnsRpt.ToArray();

            // Target columns of the insert, in the same order as columnsRpt: sums, then CTR, CPC
            // and CPM, then the rate and cost pairs, ending with the two attach-creative rates.
            // Each value lines up with its target only while both lists change together, so add,
            // remove or reorder entries in both places at once.
            var columnsDay = new List<SqlColumn>()
            {
                Display,Click,Cost,
                DeepBindingConversion,
                BindingConversion,DownloadCreate_conversion,
                Downloaded_conversion,
                Activate_conversion,
                CompleteRegistrationApi_conversion,
                AddToCartApi_conversion,
                PurchaseApi_conversion,
                Retained_conversion,
                ViewContent_conversion,
                Search_conversion,
                FormSubmit_conversion,
                Phone_conversion,
                Download_conversion,
                AddToCart_conversion,
                AddToWishlist_conversion,
                InitiateCheckout_conversion,
                Purchase_conversion,
                CompleteRegistration_conversion,
                Consult_conversion,
                Other_conversion,
                Scheme_schemeNum,
                AttachCreative_phoneClick,
                AttachCreative_formSubmit,
                SevenDayConsume,
                SevenDayConversion,
                SevenDayDeepConversion,
                DayCostState,
                AcceptAmount,
                PaidState,
                Amount,
                PaidRate,
                Video_playNum,
                Video_effectPlayNum,
                Video_p25PlayNum,
                Video_p50PlayNum,
                Video_p75PlayNum,
                Video_p90PlayNum,
                Video_p100PlayNum,
                Video_viewTime,
                this.CTR,
                this.CPC,
                this.CPM,
                this.BindingCvr,
                this.BindingCpa,
                this.DeepBindingCvr,
                this.DeepBindingCpa,
                this.DownloadCreate_cvr,
                this.DownloadCreate_cpa,
                this.Downloaded_cvr,
                this.Downloaded_cpa,
                this.Activate_cvr,
                this.Activate_cpa,
                this.CompleteRegistrationApi_cvr,
                this.CompleteRegistrationApi_cpa,
                this.AddToCartApi_cvr,
                this.AddToCartApi_cpa,
                this.PurchaseApi_cvr,
                this.PurchaseApi_cpa,
                this.Retained_cvr,
                this.Retained_cpa,
                this.ViewContent_cvr,
                this.ViewContent_cpa,
                this.Search_cvr,
                this.Search_cpa,
                this.FormSubmit_cvr,
                this.FormSubmit_cpa,
                this.Phone_cvr,this.Phone_cpa,
                this.Download_cvr,
                this.Download_cpa,
                this.AddToCart_cvr,
                this.AddToCart_cpa,
                this.AddToWishlist_cvr,
                this.AddToWishlist_cpa,
                this.InitiateCheckout_cvr,
                this.InitiateCheckout_cpa,
                this.Purchase_cvr,
                this.Purchase_cpa,
                this.CompleteRegistration_cvr,
                this.CompleteRegistration_cpa,
                this.Consult_cvr,
                this.Consult_cpa,
                this.Other_cvr,
                this.Other_cpa,
                this.Scheme_cvr,
                this.Scheme_cpa, this.SevenDayCvr,
                this.SevenDayCpa,
                this.SevenDayDeepCvr,
                this.SevenDayDeepCpa,
                this.Video_effectPlayCvr,
                this.Video_effectPlayCpa,
                this.Video_finishPlayCvr,
                this.Video_finishPlayCpa,
                this.Video_viewTimeCvr,
                this.AttachCreative_formCtr,
                this.AttachCreative_phoneCtr
            };
            // Prepends this table's group columns through the same name filter as the projection,
            // so group values lead both lists.
            columnsDay.InsertRange(0, groupColumns.Select(c => this[c.Name]).Where(gc => !(gc is null)).Select(gc => (SqlColumn)gc).ToArray());
            // Pairs the target list with the outer query over TR.
            var insert = this.InsertSelect(columnsDay.ToArray(), selectRpt);
            // The delete is built with no condition and is handed to ExecuteNonQuery ahead of the
            // insert; keep that order so clearing comes before refilling.
            var delete = this.Delete();
            Operation.ExecuteNonQuery(dbIndex, delete, insert);
            // Stored only after ExecuteNonQuery returns; if it throws, UpdateKey keeps its old
            // value and the next call with the same key rebuilds again.
            this.UpdateKey = key;
            // Also sets the inherited SelectState so it matches the returned value.
            return this.SelectState = SelectState.Finish;
        }
        /// <summary>
        /// Summed metric columns; OnSelect writes each from the SUM of the source column with the
        /// same database name.
        /// </summary>
        public Column Display { get; private set; }
        public Column Click { get; private set; }
        public Column Cost { get; private set; }
        /// <summary>
        /// CTR, CPC and CPM sit among the sums here but are derived in OnSelect's outer projection,
        /// not summed.
        /// </summary>
        public Column CTR { get; private set; }
        public Column CPC { get; private set; }
        public Column CPM { get; private set; }
        public Column DeepBindingConversion { get; private set; }
        public Column BindingConversion { get; private set; }
        public Column DownloadCreate_conversion { get; private set; }
        public Column Downloaded_conversion { get; private set; }
        public Column Activate_conversion { get; private set; }
        public Column CompleteRegistrationApi_conversion { get; private set; }
        public Column AddToCartApi_conversion { get; private set; }
        public Column PurchaseApi_conversion { get; private set; }
        public Column Retained_conversion { get; private set; }
        public Column ViewContent_conversion { get; private set; }
        public Column Search_conversion { get; private set; }
        public Column FormSubmit_conversion { get; private set; }
        public Column Phone_conversion { get; private set; }
        public Column Download_conversion { get; private set; }
        public Column AddToCart_conversion { get; private set; }
        public Column AddToWishlist_conversion { get; private set; }
        public Column InitiateCheckout_conversion { get; private set; }
        public Column Purchase_conversion { get; private set; }
        public Column CompleteRegistration_conversion { get; private set; }
        public Column Consult_conversion { get; private set; }
        public Column Other_conversion { get; private set; }
        /// <summary>
        /// Stored and summed under the name deepInteraction_conversion.
        /// </summary>
        public Column Scheme_schemeNum { get; private set; }
        public Column AttachCreative_phoneClick { get; private set; }
        public Column AttachCreative_formSubmit { get; private set; }

        public Column SevenDayConsume { get; private set; }
        public Column SevenDayConversion { get; private set; }
        /// <summary>
        /// Summed in OnSelect's inner query, but not one of the insert's target columns.
        /// </summary>
        public Column SevenDayCostState { get; private set; }
        public Column SevenDayDeepConversion { get; private set; }
        public Column DayCostState { get; private set; }
        public Column AcceptAmount { get; private set; }
        public Column PaidState { get; private set; }
        public Column Amount { get; private set; }
        public Column PaidRate { get; private set; }
        public Column Video_playNum { get; private set; }
        public Column Video_effectPlayNum { get; private set; }
        public Column Video_p25PlayNum { get; private set; }
        public Column Video_p50PlayNum { get; private set; }
        public Column Video_p75PlayNum { get; private set; }
        public Column Video_p90PlayNum { get; private set; }
        public Column Video_p100PlayNum { get; private set; }
        public Column Video_viewTime { get; private set; }


        /// <summary>
        /// Derived rate and cost columns, all Double, each computed in OnSelect's outer projection
        /// from TR's sums and written by the insert.
        /// </summary>
        public Column BindingCvr { get; private set; }
        public Column BindingCpa { get; private set; }
        public Column DeepBindingCvr { get; private set; }
        public Column DeepBindingCpa { get; private set; }
        public Column DownloadCreate_cvr { get; private set; }
        public Column DownloadCreate_cpa { get; private set; }
        public Column Downloaded_cvr { get; private set; }
        public Column Downloaded_cpa { get; private set; }
        public Column Activate_cvr { get; private set; }
        public Column Activate_cpa { get; private set; }
        public Column CompleteRegistrationApi_cvr { get; private set; }
        public Column CompleteRegistrationApi_cpa { get; private set; }
        public Column AddToCartApi_cvr { get; private set; }
        public Column AddToCartApi_cpa { get; private set; }
        public Column PurchaseApi_cvr { get; private set; }
        public Column PurchaseApi_cpa { get; private set; }
        public Column Retained_cvr { get; private set; }
        public Column Retained_cpa { get; private set; }
        public Column ViewContent_cvr { get; private set; }
        public Column ViewContent_cpa { get; private set; }
        public Column Search_cvr { get; private set; }
        public Column Search_cpa { get; private set; }
        public Column FormSubmit_cvr { get; private set; }
        public Column FormSubmit_cpa { get; private set; }
        public Column Phone_cvr { get; private set; }
        public Column Phone_cpa { get; private set; }
        public Column Download_cvr { get; private set; }
        public Column Download_cpa { get; private set; }
        public Column AddToCart_cvr { get; private set; }
        public Column AddToCart_cpa { get; private set; }
        public Column AddToWishlist_cvr { get; private set; }
        public Column AddToWishlist_cpa { get; private set; }
        public Column InitiateCheckout_cvr { get; private set; }
        public Column InitiateCheckout_cpa { get; private set; }
        public Column Purchase_cvr { get; private set; }
        public Column Purchase_cpa { get; private set; }
        public Column CompleteRegistration_cvr { get; private set; }
        public Column CompleteRegistration_cpa { get; private set; }
        public Column Consult_cvr { get; private set; }
        public Column Consult_cpa { get; private set; }
        public Column Other_cvr { get; private set; }
        public Column Other_cpa { get; private set; }
        public Column Scheme_cvr { get; private set; }
        public Column Scheme_cpa { get; private set; }
        public Column SevenDayCvr { get; private set; }
        public Column SevenDayCpa { get; private set; }
        public Column SevenDayDeepCvr { get; private set; }
        public Column SevenDayDeepCpa { get; private set; }
        public Column Video_effectPlayCvr { get; private set; }
        public Column Video_effectPlayCpa { get; private set; }
        public Column Video_finishPlayCvr { get; private set; }
        public Column Video_finishPlayCpa { get; private set; }
        /// <summary>
        /// Plain ratio of view time to plays, without the ×100 the other rates use.
        /// </summary>
        public Column Video_viewTimeCvr { get; private set; }
        public Column AttachCreative_phoneCtr { get; private set; }
        public Column AttachCreative_formCtr { get; private set; }
    }
}

/*
 * Rebuilds a Kuaishou report statistics table from the main report table for one device and day
 * range, grouped by columns the caller chooses. InitializeAttribute adds count, average, cost,
 * ratio and ROI columns after the base columns. OnSelect asks GetDate whether a run is due. It
 * then nests a grouped SUM over tableMain inside an outer query that joins back to tableMain to
 * add derived rates and further aggregates. Last, it passes a delete and an insert-select of the
 * outer query to one ExecuteNonQuery call and only then stores the new update key.
 */
using System;
using System.Collections.Generic;
using Prilarix.Data.V3;
using QuaveNor.V3;
using System.Linq;

namespace Prilarix.Data.V3.Kuaishou
{
    /// <summary>
    /// Each Column property is filled by InitializeAttribute and then used by OnSelect as an insert
    /// target. The name given to Create matches the alias of the select expression that feeds it.
    /// </summary>
    public class TableReportStatis : TableReportStatisBase
    {
        #region
        ///<summary>
        ///广告数
        ///</summary>
        public Column AdProductCnt { get; private set; }
        /// <summary>
        /// 闺蜜组队支付
        /// </summary>
        public Column EventGoodsView { get; private set; }
        /// <summary>
        /// 闺蜜组队关注
        /// </summary>
        public Column MerchantRecoFans { get; private set; }
        /// <summary>
        /// 新客资金支持
        /// </summary>
        public Column EventNewUserPay { get; private set; }
        /// <summary>
        /// 公测首周末抽奖
        /// </summary>
        public Column EventButtonClick { get; private set; }
        /// <summary>
        /// 新客极简应用激活
        /// </summary>
        public Column EventNewUserJinjianApp { get; private set; }
        /// <summary>
        /// 新客授信开店应用激活
        /// </summary>
        public Column EventNewUserCreditGrantApp { get; private set; }
        /// <summary>
        /// 新客极简页激活
        /// </summary>
        public Column EventNewUserJinjianPage { get; private set; }
        /// <summary>
        /// 新客授信页激活
        /// </summary>
        public Column EventNewUserCreditGrantPage { get; private set; }
        /// <summary>
        /// 完整播放5s率
        /// </summary>
        public Column Play5sRatio { get; private set; }
        /// <summary>
        /// 播放完成率
        /// </summary>
        public Column PlayEndRatio { get; private set; }

        /// <summary>
        /// The undocumented columns below hold values the outer query in OnSelect computes from the
        /// inner sums, such as Cost divided by EventGoodsView for EventGoodsViewCost. None of them
        /// is read or summed from tableMain.
        /// </summary>
        public Column EventGoodsViewCost { get; private set; }
        public Column MerchantRecoFansCost { get; private set; }
        public Column EventNewUserPayCost { get; private set; }
        /// <summary>
        /// Filled as EventNewUserPay × 100 / Conv, a percentage of conversions rather than a money
        /// figure.
        /// </summary>
        public Column EventNewUserPayRatio { get; private set; }
        public Column EventButtonClickCost { get; private set; }
        public Column EventButtonClickRatio { get; private set; }
        /// <summary>
        /// Despite the name, it is filled as EventOrderPaid × 100 / EventGoodsView, a ratio of two
        /// counts, not a return on Cost.
        /// </summary>
        public Column EventOrderPaidRoi { get; private set; }
        public Column EventNewUserJinjianAppCost { get; private set; }
        public Column EventNewUserJinjianAppRoi { get; private set; }
        public Column EventNewUserCreditGrantAppCost { get; private set; }
        public Column EventNewUserCreditGrantAppRoi { get; private set; }
        public Column EventNewUserJinjianPageCost { get; private set; }
        public Column EventNewUserJinjianPageRoi { get; private set; }
        public Column EventNewUserCreditGrantPageCost { get; private set; }
        public Column EventNewUserCreditGrantPageRoi { get; private set; }

        /// <summary>
        /// Chains to the public constructor with a null name and an empty title. The omitted params
        /// argument arrives as an empty DBKey array.
        /// </summary>
        protected TableReportStatis() : this(null, string.Empty) { }
        /// <summary>
        /// Only forwards to the base constructor. No column property is assigned here, so they are
        /// null until InitializeAttribute has run.
        /// </summary>
        public TableReportStatis(string name, string title, params DBKey[] dbKeys)
            : base(name, title, dbKeys)
        {
        }

        /// <summary>
        /// Registers this table's extra columns. Each Create call takes a column name, a display
        /// title and a data type, and its result is kept in the property so OnSelect can name it as
        /// an insert target.
        /// </summary>
        protected override void InitializeAttribute()
        {
            // Runs first so the base columns (Display, Cost, CTR and the rest that OnSelect
            // inserts into) exist before the ones added here.
            base.InitializeAttribute();

            // Typed Int32 here, and OnSelect fills it with the SUM of tableMain.AdProductCnt per
            // group.
            this.AdProductCnt = Create("AdProductCnt", "广告数", DataType.Int32);
            this.EventGoodsView = this.Create("EventGoodsView", "闺蜜组队支付", DataType.Int32);
            this.MerchantRecoFans = this.Create("MerchantRecoFans", "闺蜜组队关注", DataType.Int32);
            // Unlike the other event counts, this one is Double. OnSelect divides Cost by it and
            // also uses it as the numerator of EventNewUserPayRatio.
            this.EventNewUserPay = this.Create("EventNewUserPay", "新客资金支持", DataType.Double);
            this.EventButtonClick = this.Create("EventButtonClick", "公测首周末抽奖", DataType.Int32);
            // These two ratio columns are filled with AVG over the source rows in OnSelect, not
            // SUM, because a summed ratio would grow with the row count.
            this.Play5sRatio = this.Create("Play5sRatio", "完整播放5s率", DataType.Double);
            this.PlayEndRatio = this.Create("PlayEndRatio", "播放完成率", DataType.Double);

            // Each of these four counts is used twice in OnSelect: as the divisor of a cost column
            // and as the numerator of an ROI column over Activation + FormCount.
            this.EventNewUserJinjianApp = this.Create("EventNewUserJinjianApp", "新客极简应用激活", DataType.Int32);
            this.EventNewUserCreditGrantApp = this.Create("EventNewUserCreditGrantApp", "新客授信开店应用激活", DataType.Int32);
            this.EventNewUserJinjianPage = this.Create("EventNewUserJinjianPage", "新客极简页激活", DataType.Int32);
            this.EventNewUserCreditGrantPage = this.Create("EventNewUserCreditGrantPage", "新客授信页激活", DataType.Int32);
            // All cost, ratio and ROI columns are Double, since they are quotients of the summed
            // counts and amounts.
            this.EventGoodsViewCost = this.Create("EventGoodsViewCost", "闺蜜组队支付成本", DataType.Double);
            this.MerchantRecoFansCost = this.Create("MerchantRecoFansCost", "闺蜜组队关注成本", DataType.Double);
            this.EventNewUserPayCost = this.Create("EventNewUserPayCost", "新客资金支持成本", DataType.Double);
            this.EventNewUserPayRatio = this.Create("EventNewUserPayRatio", "新客资金支持率", DataType.Double);
            this.EventButtonClickCost = this.Create("EventButtonClickCost", "公测首周末抽奖成本", DataType.Double);
            this.EventButtonClickRatio = this.Create("EventButtonClickRatio", "公测首周末抽奖率", DataType.Double);
            this.EventOrderPaidRoi = this.Create("EventOrderPaidRoi", "下单支付ROI", DataType.Double);
            this.EventNewUserJinjianAppCost = this.Create("EventNewUserJinjianAppCost", "新客极简应用激活成本", DataType.Double);
            this.EventNewUserJinjianAppRoi = this.Create("EventNewUserJinjianAppRoi", "新客极简应用激活ROI", DataType.Double);
            this.EventNewUserCreditGrantAppCost = this.Create("EventNewUserCreditGrantAppCost", "新客授信开店应用激活成本", DataType.Double);
            this.EventNewUserCreditGrantAppRoi = this.Create("EventNewUserCreditGrantAppROI", "新客授信开店应用激活ROI", DataType.Double);
            this.EventNewUserJinjianPageCost = this.Create("EventNewUserJinjianPageCost", "新客极简页激活成本", DataType.Double);
            this.EventNewUserJinjianPageRoi = this.Create("EventNewUserJinjianPageRoi", "新客极简页激活ROI", DataType.Double);
            this.EventNewUserCreditGrantPageCost = this.Create("EventNewUserCreditGrantPageCost", "新客授信页激活成本", DataType.Double);
            this.EventNewUserCreditGrantPageRoi = this.Create("EventNewUserCreditGrantPageRoi", "新客授信页激活ROI", DataType.Double);
        }

        /// <summary>
        /// Gets its result in two query levels. The inner level sums tableMain per group, and the
        /// outer level joins those sums back to tableMain to compute rates and add aggregates the
        /// inner level lacks. Each name in groupColumns must exist in this table, in tableMain and
        /// in the aggregate, because each is looked up by name in all three. Returns Completed
        /// after the write, or GetDate's state when that is not Succeed.
        /// </summary>
        public SelectState OnSelect(TableReport tableMain, Column[] join, Column[] groupColumns, DBIndex dbIndex)
        {
            string oUpdateKey;
            // GetDate fills SelectDate and returns the update key for this run. Only Succeed (a changed key)
            // goes on to the queries, and any other state is returned unchanged. The key is
            // written to UpdateKey only after the delete and insert have run.
            this.SelectState = this.GetDate(tableMain, dbIndex, out oUpdateKey);

            if (this.SelectState != SelectState.Succeed)
                return this.SelectState;

            // grpList keeps the caller's tableMain group columns for the inner select. grpList2
            // holds this table's columns of the same names, which later head the insert target
            // list.
            List<SqlColumn> grpList = new List<SqlColumn>();
            List<SqlColumn> grpList2 = new List<SqlColumn>();
            for (int j = 0; j < groupColumns.Length; j++)
            {
                grpList.Add(groupColumns[j]);
                grpList2.Add(this[groupColumns[j].Name]);
            }

            // The inner select lists the group columns first, then one SUM per measure. Each SUM
            // is aliased to its source column name so that the outer query can read it back as
            // selectedTable2["name"].
            List<SqlColumn> columnsToSelect2 = new List<SqlColumn>();
            columnsToSelect2.AddRange(grpList);
            columnsToSelect2.Add(tableMain.Display.SUM().As("Display"));
            columnsToSelect2.Add(tableMain.Click.SUM().As("Click"));
            columnsToSelect2.Add(tableMain.Cost.SUM().As("Cost"));
            columnsToSelect2.Add(tableMain.Aclick.SUM().As("Aclick"));
            columnsToSelect2.Add(tableMain.Conv.SUM().As("Conv"));
            columnsToSelect2.Add(tableMain.EventPayPurchaseAmountFirstDay.SUM().As("EventPayPurchaseAmountFirstDay"));
            columnsToSelect2.Add(tableMain.EventPayPurchaseAmount.SUM().As("EventPayPurchaseAmount"));
            columnsToSelect2.Add(tableMain.EventRegister.SUM().As("EventRegister"));
            columnsToSelect2.Add(tableMain.EventJinJianApp.SUM().As("EventJinJianApp"));
            columnsToSelect2.Add(tableMain.Activation.SUM().As("Activation"));
            columnsToSelect2.Add(tableMain.EventCreditGrantApp.SUM().As("EventCreditGrantApp"));
            columnsToSelect2.Add(tableMain.EventOrderPaid.SUM().As("EventOrderPaid"));
            columnsToSelect2.Add(tableMain.EventNextDayStay.SUM().As("EventNextDayStay"));
            columnsToSelect2.Add(tableMain.FormCount.SUM().As("FormCount"));
            columnsToSelect2.Add(tableMain.EventJinJianLandingPage.SUM().As("EventJinJianLandingPage"));
            columnsToSelect2.Add(tableMain.EventCreditGrantLandingPage.SUM().As("EventCreditGrantLandingPage"));
            columnsToSelect2.Add(tableMain.EventValidClues.SUM().As("EventValidClues"));
            columnsToSelect2.Add(tableMain.EventAddWechat.SUM().As("EventAddWechat"));
            columnsToSelect2.Add(tableMain.EventGetThrough.SUM().As("EventGetThrough"));
            columnsToSelect2.Add(tableMain.EventGoodsView.SUM().As("EventGoodsView"));
            columnsToSelect2.Add(tableMain.MerchantRecoFans.SUM().As("MerchantRecoFans"));
            columnsToSelect2.Add(tableMain.EventNewUserPay.SUM().As("EventNewUserPay"));
            columnsToSelect2.Add(tableMain.EventButtonClick.SUM().As("EventButtonClick"));
            columnsToSelect2.Add(tableMain.EventNewUserJinjianApp.SUM().As("EventNewUserJinjianApp"));
            columnsToSelect2.Add(tableMain.EventNewUserCreditGrantApp.SUM().As("EventNewUserCreditGrantApp"));
            columnsToSelect2.Add(tableMain.EventNewUserJinjianPage.SUM().As("EventNewUserJinjianPage"));
            columnsToSelect2.Add(tableMain.EventNewUserCreditGrantPage.SUM().As("EventNewUserCreditGrantPage"));

            // Wraps the sums in a grouped command over the requested device and day range. AsTable
            // then turns it into a derived table aliased "TableReport", which the outer query uses
            // as its FROM source.
            Command command2 = tableMain.Select(columnsToSelect2.ToArray());
            command2.Group = new GroupBy(groupColumns);
            command2.WhereBuilder = tableMain.Device == SelectDate.Device & tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd);
            Table selectedTable2 = command2.AsTable("TableReport");

            // The outer query starts from the aggregate, so each of its groups sees one row of
            // sums plus the joined tableMain rows of that group.
            Command qryInsert2 = Command.From(selectedTable2);
            // The outer select also starts with the group columns, now read from the aggregate, so
            // they line up with grpList2 at the front of the insert target list.
            List<SqlColumn> columnsToSelect4 = new List<SqlColumn>();
            foreach (var groupcolumn in groupColumns)
            {
                columnsToSelect4.Add(selectedTable2[groupcolumn.Name]);
            }
            List<SqlColumn> columnsToSelect3 = new List<SqlColumn>();
            columnsToSelect3.AddRange(columnsToSelect4);
            columnsToSelect3.Add(selectedTable2["Display"]);
            columnsToSelect3.Add(selectedTable2["Click"]);
            columnsToSelect3.Add(selectedTable2["Cost"]);

            // CTR is a percentage: Click × 100 / Display. With 25 clicks on 1,000 displays the
            // expression is 25 × 100 / 1000.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Click"]) * Column.ToValue(100) / selectedTable2["Display"]).As("CTR"));
            // CPM divides first and then multiplies: Cost / Display × 1000. A cost of 50 over
            // 10,000 displays gives 50 / 10000 × 1000 = 5 per thousand displays.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / Column.To(selectedTable2["Display"]) * Column.ToValue(1000)).As("CPM"));
            // Cost per click, e.g. a cost of 60 over 30 clicks gives 2.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["Click"]).As("CPC"));

            // These plain sums pass straight through from the aggregate by alias, so they are
            // summed once, in the inner query.
            columnsToSelect3.Add(selectedTable2["Aclick"]);
            columnsToSelect3.Add(selectedTable2["Conv"]);
            columnsToSelect3.Add(selectedTable2["Activation"]);
            columnsToSelect3.Add(selectedTable2["EventPayPurchaseAmountFirstDay"]);
            columnsToSelect3.Add(selectedTable2["EventPayPurchaseAmount"]);
            columnsToSelect3.Add(selectedTable2["EventRegister"]);
            columnsToSelect3.Add(selectedTable2["EventJinJianApp"]);
            columnsToSelect3.Add(selectedTable2["EventCreditGrantApp"]);
            columnsToSelect3.Add(selectedTable2["EventOrderPaid"]);
            columnsToSelect3.Add(selectedTable2["EventNextDayStay"]);
            columnsToSelect3.Add(selectedTable2["EventJinJianLandingPage"]);
            columnsToSelect3.Add(selectedTable2["EventCreditGrantLandingPage"]);
            columnsToSelect3.Add(selectedTable2["EventValidClues"]);
            columnsToSelect3.Add(selectedTable2["EventAddWechat"]);
            columnsToSelect3.Add(selectedTable2["EventGetThrough"]);
            columnsToSelect3.Add(selectedTable2["FormCount"]);
            columnsToSelect3.Add(selectedTable2["EventGoodsView"]);
            columnsToSelect3.Add(selectedTable2["MerchantRecoFans"]);
            columnsToSelect3.Add(selectedTable2["EventNewUserPay"]);
            columnsToSelect3.Add(selectedTable2["EventButtonClick"]);
            columnsToSelect3.Add(selectedTable2["EventNewUserJinjianApp"]);
            columnsToSelect3.Add(selectedTable2["EventNewUserCreditGrantApp"]);
            columnsToSelect3.Add(selectedTable2["EventNewUserJinjianPage"]);
            columnsToSelect3.Add(selectedTable2["EventNewUserCreditGrantPage"]);

            // These measures are absent from the inner sums, so they are aggregated over tableMain
            // here. The aggregate has one row per group, so the join pairs each tableMain row with
            // exactly one aggregate row and each source row counts once. Play3sRatio is averaged
            // rather than summed.
            columnsToSelect3.Add(tableMain.Play3sRatio.AVG().As("Play3sRatio"));
            columnsToSelect3.Add(tableMain.Share.SUM().As("Share"));
            columnsToSelect3.Add(tableMain.Comment.SUM().As("Comment"));
            columnsToSelect3.Add(tableMain.Like.SUM().As("Like"));
            columnsToSelect3.Add(tableMain.Follow.SUM().As("Follow"));
            columnsToSelect3.Add(tableMain.CancelFollow.SUM().As("CancelFollow"));
            columnsToSelect3.Add(tableMain.Report.SUM().As("Report"));
            columnsToSelect3.Add(tableMain.Block.SUM().As("Block"));
            columnsToSelect3.Add(tableMain.Negative.SUM().As("Negative"));
            columnsToSelect3.Add(tableMain.Submit.SUM().As("Submit"));
            columnsToSelect3.Add(tableMain.DownloadStarted.SUM().As("DownloadStarted"));
            columnsToSelect3.Add(tableMain.DownloadCompleted.SUM().As("DownloadCompleted"));
            columnsToSelect3.Add(tableMain.EventPayFirstDay.SUM().As("EventPayFirstDay"));
            columnsToSelect3.Add(tableMain.EventPay.SUM().As("EventPay"));

            columnsToSelect3.Add(tableMain.AdProductCnt.SUM().As("AdProductCnt"));
            // The two newer ratio columns are averaged for the same reason as Play3sRatio.
            columnsToSelect3.Add(tableMain.Play5sRatio.AVG().As("Play5sRatio"));
            columnsToSelect3.Add(tableMain.PlayEndRatio.AVG().As("PlayEndRatio"));


            // Summed here from tableMain, while the other purchase amounts come from the inner
            // sums.
            columnsToSelect3.Add(tableMain.EventOrderPaidPurchaseAmount.SUM().As("EventOrderPaidPurchaseAmount"));

            // Two patterns follow. A cost is Cost / count, and a ratio is count × 100 / base. A
            // cost of 300 over 12 conversions gives ConvCost 25, and 12 conversions on 48 Aclick
            // gives ConvRatio 12 × 100 / 48 = 25.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["Conv"]).As("ConvCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Conv"]) * Column.ToValue(100) / selectedTable2["Aclick"]).As("ConvRatio"));
            // The ROI columns are purchase amount × 100 / Cost. An amount of 450 on a cost of 300
            // gives 150, meaning 150 per cent of the spend.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventPayPurchaseAmountFirstDay"]) * Column.ToValue(100) / selectedTable2["Cost"]).As("EventPayFirstDayRoi"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventPayPurchaseAmount"]) * Column.ToValue(100) / selectedTable2["Cost"]).As("EventPayRoi"));

            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventRegister"]).As("EventRegisterCost"));
            // Registration and next-day-stay ratios use Activation as the base, while the form,
            // WeChat, get-through, new-user-pay and button-click ratios below use Conv.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventRegister"]) * Column.ToValue(100) / selectedTable2["Activation"]).As("EventRegisterRatio"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventJinJianApp"]).As("EventJinJianAppCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventCreditGrantApp"]).As("EventCreditGrantAppCost"));
            // This ratio compares two counts: EventCreditGrantApp as a percentage of
            // EventJinJianApp.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventCreditGrantApp"]) * Column.ToValue(100) / selectedTable2["EventJinJianApp"]).As("EventCreditGrantAppRatio"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventOrderPaid"]).As("EventOrderPaidCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventNextDayStay"]).As("EventNextDayStayCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventNextDayStay"]) * Column.ToValue(100) / selectedTable2["Activation"]).As("EventNextDayStayRatio"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["FormCount"]).As("FormCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["FormCount"]) * Column.ToValue(100) / selectedTable2["Conv"]).As("FormActionRatio"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventJinJianLandingPage"]).As("EventJinJianLandingPageCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventCreditGrantLandingPage"]).As("EventCreditGrantLandingPageCost"));
            // Same shape for the landing pages: EventCreditGrantLandingPage as a percentage of
            // EventJinJianLandingPage.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventCreditGrantLandingPage"]) * Column.ToValue(100) / selectedTable2["EventJinJianLandingPage"]).As("EventCreditGrantLandingPageRatio"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventValidClues"]).As("EventValidCluesCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventAddWechat"]).As("EventAddWechatCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventAddWechat"]) * Column.ToValue(100) / selectedTable2["Conv"]).As("EventAddWechatRatio"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventGetThrough"]).As("EventGetThroughCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventGetThrough"]) * Column.ToValue(100) / selectedTable2["Conv"]).As("EventGetThroughRatio"));

            // These columns follow the same cost and ratio patterns for the columns this class
            // adds. Their inputs come from the inner sums of the same names.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventGoodsView"]).As("EventGoodsViewCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["MerchantRecoFans"]).As("MerchantRecoFansCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventNewUserPay"]).As("EventNewUserPayCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventNewUserPay"]) * Column.ToValue(100) / selectedTable2["Conv"]).As("EventNewUserPayRatio"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventButtonClick"]).As("EventButtonClickCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventButtonClick"]) * Column.ToValue(100) / selectedTable2["Conv"]).As("EventButtonClickRatio"));
            // Both operands are counts: 9 paid orders over 60 EventGoodsView gives 9 × 100 / 60 =
            // 15.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventOrderPaid"]) * Column.ToValue(100) / selectedTable2["EventGoodsView"]).As("EventOrderPaidRoi"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventNewUserJinjianApp"]).As("EventNewUserJinjianAppCost"));
            // The denominator is wrapped in parentheses so that Activation and FormCount are added
            // before dividing. With Activation 30, FormCount 10 and a count of 8, the result is 8
            // × 100 / 40 = 20. The next three ROI columns use the same base.
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventNewUserJinjianApp"]) * Column.ToValue(100) / (selectedTable2["Activation"] + selectedTable2["FormCount"])).As("EventNewUserJinjianAppRoi"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventNewUserCreditGrantApp"]).As("EventNewUserCreditGrantAppCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventNewUserCreditGrantApp"]) * Column.ToValue(100) / (selectedTable2["Activation"] + selectedTable2["FormCount"])).As("EventNewUserCreditGrantAppRoi"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventNewUserJinjianPage"]).As("EventNewUserJinjianPageCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventNewUserJinjianPage"]) * Column.ToValue(100) / (selectedTable2["Activation"] + selectedTable2["FormCount"])).As("EventNewUserJinjianPageRoi"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["Cost"]) / selectedTable2["EventNewUserCreditGrantPage"]).As("EventNewUserCreditGrantPageCost"));
            columnsToSelect3.Add(Column.To(Column.ToRound(selectedTable2["EventNewUserCreditGrantPage"]) * Column.ToValue(100) / (selectedTable2["Activation"] + selectedTable2["FormCount"])).As("EventNewUserCreditGrantPageRoi"));


            // From here on, the select list of the outer query is fixed. Only the join, filter and
            // grouping are added after this.
            qryInsert2.Columns = columnsToSelect3.ToArray();

            // Lists this table's target columns for the insert, the same set of names as the outer
            // select list. The group columns are not yet in it; they are put in front at the
            // InsertRange call below.
            List<SqlColumn> sqlColumns2 = new List<SqlColumn> {
                Display, Click, Cost, CTR, CPM, CPC, Aclick, Conv, Play3sRatio, Share, Comment, Like, Follow, CancelFollow, Report, Block, Negative,
                Submit, DownloadStarted, DownloadCompleted, Activation, EventPayFirstDay,EventPayPurchaseAmountFirstDay,
                EventPay,EventPayPurchaseAmount, EventRegister, EventJinJianApp,
                EventCreditGrantApp, EventOrderPaid,EventOrderPaidPurchaseAmount, EventNextDayStay, EventJinJianLandingPage, EventCreditGrantLandingPage,
               EventValidClues, EventAddWechat, EventGetThrough,
                FormCount, AdProductCnt, EventGoodsView, MerchantRecoFans,
                EventNewUserPay, EventButtonClick, Play5sRatio, PlayEndRatio,
                EventNewUserJinjianApp, EventNewUserCreditGrantApp, EventNewUserJinjianPage, EventNewUserCreditGrantPage,
                 ConvCost, ConvRatio, EventPayFirstDayRoi,EventPayRoi,EventRegisterCost, EventRegisterRatio, EventJinJianAppCost, EventCreditGrantAppCost, EventCreditGrantAppRatio,
                 EventOrderPaidCost, EventNextDayStayCost, EventNextDayStayRatio, FormCost, FormActionRatio, EventJinJianLandingPageCost,
                 EventCreditGrantLandingPageCost, EventCreditGrantLandingPageRatio,EventValidCluesCost, EventGoodsViewCost, MerchantRecoFansCost, EventNewUserPayCost,
                 EventNewUserPayRatio, EventButtonClickCost, EventButtonClickRatio,  EventOrderPaidRoi,
                EventNewUserJinjianAppCost,EventNewUserJinjianAppRoi, EventNewUserCreditGrantAppCost, EventNewUserCreditGrantAppRoi,
                 EventNewUserJinjianPageCost, EventNewUserJinjianPageRoi,
                 EventNewUserCreditGrantPageCost, EventNewUserCreditGrantPageRoi,
                 EventAddWechatCost, EventAddWechatRatio, EventGetThroughCost, EventGetThroughRatio
            };

            // list7 becomes the outer GROUP BY over the aggregate's group columns. list8 pairs
            // each tableMain group column with the aggregate's same-named column as an equality
            // join condition.
            List<Column> list7 = new List<Column>();

            List<ColumnPair> list8 = new List<ColumnPair>();
            foreach (Column column in groupColumns)
            {
                list7.Add(selectedTable2[column.Name]);
                Column column2 = tableMain[column.Name];
                Column right = selectedTable2[column.Name];
                list8.Add(new ColumnPair(column2, right));
            }
            // Without this join, the tableMain aggregates in the outer select could not be tied to
            // a group of the aggregate.
            qryInsert2.InnerJoin(tableMain, list8.ToArray());
            // Repeats the inner filter. Without it, the joined tableMain rows would include other
            // devices and days that share a group key, and the outer sums and averages would cover
            // them.
            qryInsert2.WhereBuilder = tableMain.Device == SelectDate.Device & tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd);
            qryInsert2.Group = new GroupBy(list7.ToArray());
            // Puts this table's group columns at the front of the target list, in the same order
            // as groupColumns, matching the group columns that open the outer select.
            sqlColumns2.InsertRange(0, grpList2);
            // Both commands are only built here. Nothing reaches the database until
            // ExecuteNonQuery.
            Command command4 = this.InsertSelect(sqlColumns2.ToArray(), qryInsert2);
            Command delete = this.Delete();

            // The delete is passed before the insert-select so that the old rows go before the new
            // grouped rows arrive.
            Operation.ExecuteNonQuery(dbIndex, new[] { delete, command4 });

            // Runs only after ExecuteNonQuery returns. If that call throws, UpdateKey keeps its
            // old value and SelectState stays Succeed.
            this.UpdateKey = oUpdateKey;
            return this.SelectState = SelectState.Completed;
        }


        #endregion

        public virtual SelectState ExecuteSelect(DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            return SelectState.Executing;
        }

    }
}

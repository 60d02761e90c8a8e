/*
 * Builds daily search-advertising statistics entirely inside the database through INSERT ...
 * SELECT statements, so no rows pass through application memory. For search platforms it first
 * writes per-plan daily totals summed over devices 1 and 2. For the baidu platform, and only when
 * the range ends today, it then rolls plan rows up into account rows per device. Last, it joins
 * search-word rows to plan, conversion and landing-page reports and writes per-plan conversion
 * counts with their unit costs. The returned value adds up the affected-row counts of the
 * statements that ran.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 统计计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisPlan(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Non-search platforms skip every statement and fall through to return 0. So a caller
            // cannot tell "nothing to do" apart from "ran but inserted nothing" by the result
            // alone.
            if (ReportManager.IsSearch(auth.Plat))
            {
                // Both range bounds are turned into the same form as the Day column and are used
                // inclusively (>= and <=) by all three queries, so a single-day range has equal
                // start and end values.
                var sd = startDate.GetDay();
                // The time of day on endDate does not matter here. The date check further down
                // compares endDate.Date separately.
                var ed = endDate.GetDay();

                //搜索计划统计
                var insCommand = Sem.PlanReport.Select(
                    Column.ToValue(0),
                    Sem.PlanReport.PlanId,
                    Sem.PlanReport.Year,
                    Sem.PlanReport.Month,
                    Sem.PlanReport.Day,
                    Sem.PlanReport.Week,
                    Sem.PlanReport.Display.SUM(),
                    Sem.PlanReport.Click.SUM(),
                    Sem.PlanReport.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.PlanReport.Cost.SUM()) / Sem.PlanReport.Click.SUM()),//单次点击成本
                    Column.To(Column.ToRound(Sem.PlanReport.Click.SUM()) * Column.ToValue(100) / Sem.PlanReport.Display.SUM()),//请求点击率
                    Column.To(Column.ToRound(Sem.PlanReport.Cost.SUM()) / Sem.PlanReport.Display.SUM() * Column.ToValue(1000))//千次展现成本
                );
                // Only devices 1 and 2 are read, and Device is left out of the grouping below. The
                // two devices are therefore summed into one row per plan and day, which is written
                // with Device 0 (the constant first select column). Example: 1000 displays on
                // device 1 and 500 on device 2 give a Device 0 row with 1500 displays.
                insCommand.WhereBuilder = Sem.PlanReport.Day >= sd & Sem.PlanReport.Day <= ed & Sem.PlanReport.Device == new Value[] { 1, 2 };
                // Year, Month and Week come from the same day, so grouping by them as well does
                // not split a day; they are listed so they can be selected as plain columns.
                insCommand.Group = new GroupBy(Sem.PlanReport.Day, Sem.PlanReport.PlanId, Sem.PlanReport.Year, Sem.PlanReport.Month, Sem.PlanReport.Week);
                // The target columns pair with the select expressions by position, so both lists
                // must keep the same order and length. Each list has twelve entries, and the
                // constant 0 lands in Device. CPC, CTR and CPM are recomputed from the summed
                // values rather than summed. Example: cost 50 over 20 clicks gives CPC 2.5; 20
                // clicks over 1000 displays gives CTR 2; cost 50 over 1000 displays gives CPM 50.
                // The affected-row count becomes the starting return value.
                var returnValue = Sem.PlanReport.InsertSelect(
                    new SqlColumn[] { Sem.PlanReport.Device, Sem.PlanReport.PlanId, Sem.PlanReport.Year, Sem.PlanReport.Month, Sem.PlanReport.Day, Sem.PlanReport.Week, Sem.PlanReport.Display, Sem.PlanReport.Click, Sem.PlanReport.Cost, Sem.PlanReport.CPC, Sem.PlanReport.CTR, Sem.PlanReport.CPM }
                    , insCommand
                ).ExecuteNonQuery(GetDbIndex(auth));

                //百度账户统计
                if (returnValue >= 0 && (EPlatform)auth.Plat == EPlatform.baidu)
                {
                    // 只针对当天的数据生成 账户报表数据
                    if (endDate.Date == DateTime.Now.Date)
                    {

                        // This block runs only when the plan insert did not report a negative
                        // count, the platform is baidu and the range ends on today's date. The
                        // variable is reused for a new select whose first two columns are
                        // constants: the platform number and the account id from auth. Unlike the
                        // plan query, the click-through rate here multiplies the raw click sum
                        // instead of the rounded one.
                        insCommand = Sem.PlanReport.Select(
                            Column.ToValue((int)auth.Plat),
                            Column.ToValue(auth.AccountId),
                            Sem.PlanReport.Device,
                            Sem.PlanReport.Year,
                            Sem.PlanReport.Month,
                            Sem.PlanReport.Day,
                            Sem.PlanReport.Week,
                            Sem.PlanReport.Display.SUM(),
                            Sem.PlanReport.Click.SUM(),
                            Sem.PlanReport.Cost.SUM(),
                            Column.To(Column.ToRound(Sem.PlanReport.Cost.SUM()) / Sem.PlanReport.Click.SUM()),//单次点击成本
                            Column.To(Sem.PlanReport.Click.SUM() * Column.ToValue(100) / Sem.PlanReport.Display.SUM()),//请求点击率
                            Column.To(Column.ToRound(Sem.PlanReport.Cost.SUM()) / Sem.PlanReport.Display.SUM() * Column.ToValue(1000))//千次展现成本
                        );
                        // This filter has no device restriction. Because it runs after the plan
                        // insert, it also sees the Device 0 rows that insert just wrote.
                        insCommand.WhereBuilder = Sem.PlanReport.Day >= sd & Sem.PlanReport.Day <= ed;
                        // Grouping by Device keeps each device value separate. Days read here
                        // therefore produce account rows for device 1, device 2 and the combined
                        // Device 0 rows, without adding one into another.
                        insCommand.Group = new GroupBy(Sem.PlanReport.Day, Sem.PlanReport.Device, Sem.PlanReport.Year, Sem.PlanReport.Month, Sem.PlanReport.Week);

                        // There are thirteen target columns, matched by position to the thirteen
                        // select expressions: platform, account, device, the date parts, the three
                        // summed counts and the three derived rates. The affected-row count is
                        // added to the running total.
                        returnValue += Sem.AccountReport.InsertSelect(
                           new SqlColumn[] {
                           Sem.AccountReport.PlatId,
                           Sem.AccountReport.AccountId,
                           Sem.AccountReport.Device,
                           Sem.AccountReport.Year,
                           Sem.AccountReport.Month,
                           Sem.AccountReport.Day,
                           Sem.AccountReport.Week,
                           Sem.AccountReport.Display,
                           Sem.AccountReport.Click,
                           Sem.AccountReport.Cost,
                           Sem.AccountReport.CPC,
                           Sem.AccountReport.CTR,
                           Sem.AccountReport.CPM
                           }
                           , insCommand
                       ).ExecuteNonQuery(GetDbIndex(auth));

                    }
                }

                //词表计划转化明细统计
                var searchWordSelect = Sem.SearchwordList.Select(
                    Sem.SearchwordList.Device.As("Device"),
                    Sem.SearchwordList.PlanId.As("PlanId"),
                    Sem.PlanReport.Year.As("Year"),
                    Sem.PlanReport.Month.As("Month"),
                    Sem.PlanReport.Day.As("Day"),
                    Sem.PlanReport.Week.As("Week"),
                    Sem.ConvertReport.Conv.SUM().As("Conv"),
                    Sem.ConvertCustomReport.Dialogue.SUM().As("Dialogue"),//商桥留言
                    Sem.ConvertCustomReport.Guest.SUM().As("Guest"),//商桥留存
                    Sem.ConvertCustomReport.Fleave.SUM().As("Fleave"),//商桥留资
                    Sem.ConvertCustomReport.DeepConv.SUM().As("DeepConv"),//搜索深度核心用户
                    Sem.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv"),//搜索无效转化
                    Sem.ConvertCustomReport.KfConv1.SUM().As("KfConv1"),
                    Sem.ConvertCustomReport.KfConv2.SUM().As("KfConv2"),
                    Sem.ConvertCustomReport.KfConv3.SUM().As("KfConv3"),
                    Sem.ConvertCustomReport.KfConv4.SUM().As("KfConv4"),
                    Sem.ConvertCustomReport.KfConv5.SUM().As("KfConv5"),
                    Sem.ConvertCustomReport.KfConv6.SUM().As("KfConv6"),
                    Sem.LandingPageReport.ClickWx.SUM().As("ClickWx"),
                    Sem.LandingPageReport.ClickBtnWx.SUM().As("ClickBtnWx"),
                    Sem.LandingPageReport.CopyWx.SUM().As("CopyWx"),
                    Sem.LandingPageReport.OpenWx.SUM().As("OpenWx"),
                    Sem.LandingPageReport.ScanWx.SUM().As("ScanWx"),
                    Sem.LandingPageReport.Submit.SUM().As("Submit"),
                    Sem.LandingPageReport.Phone.SUM().As("Phone"),
                    Sem.LandingPageReport.Download.SUM().As("Download"),
                    Sem.LandingPageReport.Register.SUM().As("Register"),
                    Sem.LandingPageReport.Login.SUM().As("Login"),
                    Sem.LandingPageReport.DialogueZx.SUM().As("DialogueZx"),
                    Sem.LandingPageReport.Cart.SUM().As("Cart"),
                    Sem.LandingPageReport.Order.SUM().As("Order"),
                    Sem.LandingPageReport.Payment.SUM().As("Payment"),
                    Sem.LandingPageReport.Signup.SUM().As("Signup"),
                    Sem.LandingPageReport.Activity.SUM().As("Activity"),
                    Sem.LandingPageReport.TConv1.SUM().As("TConv1"),
                    Sem.LandingPageReport.TConv2.SUM().As("TConv2"),
                    Sem.LandingPageReport.TConv3.SUM().As("TConv3"),
                    Sem.PlanReport.Cost.As("Cost"),
                    Sem.PlanReport.Click.As("Click")

                );
                // The day range is applied to the search-word rows. The plan-report side is
                // limited only through the join on Day below.
                searchWordSelect.WhereBuilder = Sem.SearchwordList.Day >= sd & Sem.SearchwordList.Day <= ed;
                // The grouping uses the plan-report columns while Device and PlanId are selected
                // from the search-word table. The inner join below makes these equal, so each
                // group is one device, plan and day.
                searchWordSelect.Group = new GroupBy(Sem.PlanReport.Device, Sem.PlanReport.PlanId, Sem.PlanReport.Day, Sem.PlanReport.Year, Sem.PlanReport.Month, Sem.PlanReport.Week);
                // An inner join on device, day and plan keeps only search-word rows that have a
                // plan-report row for that key. That row supplies Year, Month, Week and the Cost
                // and Click values used for the unit costs. Search-word rows without a matching
                // plan row are dropped.
                searchWordSelect.InnerJoin(Sem.SearchwordList, Sem.PlanReport, new ColumnPair(Sem.SearchwordList.Device, Sem.PlanReport.Device), new ColumnPair(Sem.SearchwordList.Day, Sem.PlanReport.Day), new ColumnPair(Sem.SearchwordList.PlanId, Sem.PlanReport.PlanId));
                // Left joins keep a search-word row even when a report has no match. In SQL, a SUM
                // over nothing but unmatched rows gives NULL rather than 0. This join uses the
                // column pairs held in accountJoinColumns.
                searchWordSelect.LeftJoin(Sem.SearchwordList, Sem.ConvertReport, accountJoinColumns);
                // This join links the custom conversion report through the pairs in
                // planJoinColumns. It supplies the Dialogue, Guest, Fleave, DeepConv, InvalidConv
                // and KfConv sums.
                searchWordSelect.LeftJoin(Sem.SearchwordList, Sem.ConvertCustomReport, planJoinColumns);
                // This join links the landing-page report through the pairs in groupJoinColumns.
                // It supplies the WeChat, form, phone, commerce and TConv sums.
                searchWordSelect.LeftJoin(Sem.SearchwordList, Sem.LandingPageReport, groupJoinColumns);

                // The grouped query becomes a derived table named WordTable. The outer select
                // reads its columns by the aliases set with As, so each string key below must
                // match an alias above exactly or the SQL will name a column that does not exist.
                Table wordTable = searchWordSelect.AsTable("WordTable");

                //转化计划
                var conCommand = wordTable.Select(
                    wordTable["Device"],
                    wordTable["PlanId"],
                    wordTable["Year"],
                    wordTable["Month"],
                    wordTable["Day"],
                    wordTable["Week"],
                    wordTable["Conv"],
                    //单转化成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Conv"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Conv"]) }).As("ConvCost"),
                    wordTable["Dialogue"],
                    //商桥留言成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Dialogue"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Dialogue"]) }).As("DialogueCost"),
                    wordTable["Guest"],
                    //商桥留存成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Guest"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Guest"]) }).As("GuestCost"),
                    wordTable["Fleave"],
                    //商桥留资成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Fleave"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Fleave"]) }).As("FleaveCost"),
                    wordTable["Dialogue"] * Column.ToValue(100) / wordTable["Click"],//ITR有话率
                    wordTable["Guest"] * Column.ToValue(100) / wordTable["Dialogue"],//CAR留资率
                    wordTable["Guest"] * Column.ToValue(100) / wordTable["Click"],//WSR浅度链接率
                    wordTable["DeepConv"],
                    //深度核心用户成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["DeepConv"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["DeepConv"]) }).As("DeepConvCost"),
                    wordTable["InvalidConv"],
                    wordTable["KfConv1"],//客服转化下单
                    wordTable["KfConv2"],//客服转化收货
                    wordTable["KfConv3"],//客服转化成交
                    wordTable["KfConv4"],//客服转化客户咨询
                    wordTable["KfConv5"],//客服转化集客投放
                    wordTable["KfConv6"],//客服转化其他
                    //客服转化下单点击成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["KfConv1"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["KfConv1"]) }).As("KfConv1Cost"),
                    //客服转化收货点击成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["KfConv2"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["KfConv2"]) }).As("KfConv2Cost"),
                    //客服转化成交点击成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["KfConv3"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["KfConv3"]) }).As("KfConv3Cost"),
                    //客服转化客户咨询点击成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["KfConv4"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["KfConv4"]) }).As("KfConv4Cost"),
                    //客服转化集客投放点击成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["KfConv5"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["KfConv5"]) }).As("KfConv5Cost"),
                    //客服转化其他点击成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["KfConv6"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["KfConv6"]) }).As("KfConv6Cost"),
                    wordTable["ClickWx"],
                    //点击微信成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["ClickWx"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["ClickWx"]) }).As("ClickWxCost"),
                    wordTable["ClickBtnWx"],
                    //点击按钮微信成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["ClickBtnWx"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["ClickBtnWx"]) }).As("ClickBtnWxCost"),
                    wordTable["CopyWx"],
                    //复制微信成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["CopyWx"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["CopyWx"]) }).As("CopyWxCost"),
                    wordTable["OpenWx"],
                    //打开微信成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["OpenWx"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["OpenWx"]) }).As("OpenWxCost"),
                    wordTable["ScanWx"],
                    //扫描微信成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["ScanWx"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["ScanWx"]) }).As("ScanWxCost"),
                    wordTable["Submit"],
                    //提交按钮成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Submit"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Submit"]) }).As("SubmitCost"),
                    wordTable["Phone"],
                    //拨打电话成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Phone"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Phone"]) }).As("PhoneCost"),
                    wordTable["Download"],
                    //应用下载成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Download"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Download"]) }).As("DownloadCost"),
                    wordTable["Register"],
                    //会员注册成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Register"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Register"]) }).As("RegisterCost"),
                    wordTable["Login"],
                    //会员登录成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Login"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Login"]) }).As("LoginCost"),
                    wordTable["DialogueZx"],
                    //落地页咨询成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["DialogueZx"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["DialogueZx"]) }).As("DialogueZxCost"),
                    wordTable["Cart"],
                    //加入购物车成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Cart"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Cart"]) }).As("CartCost"),
                    wordTable["Order"],
                    //立即下单成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Order"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Order"]) }).As("OrderCost"),
                    wordTable["Payment"],
                    //支付购买成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Payment"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Payment"]) }).As("PaymentCost"),
                    wordTable["Signup"],
                    //活动报名成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Signup"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Signup"]) }).As("SignupCost"),
                    wordTable["Activity"],
                    //活动参与成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["Activity"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["Activity"]) }).As("ActivityCost"),
                    wordTable["TConv1"],
                    //转化点1成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["TConv1"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["TConv1"]) }).As("TConv1Cost"),
                    wordTable["TConv2"],
                    //转化点2成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["TConv2"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["TConv2"]) }).As("TConv2Cost"),
                    wordTable["TConv3"],
                    //转化点3成本
                    wordTable["Cost"].CaseWhen(wordTable["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { wordTable["TConv3"] > 0 & Column.To(Column.ToRound(wordTable["Cost"]) / wordTable["TConv3"]) }).As("TConv3Cost")
                    );
                // Each cost column divides the rounded Cost by its count only when that count is
                // above 0, which keeps zero counts out of the divisor. Example: Cost 300 with Conv
                // 4 gives ConvCost 75. The ITR, CAR and WSR rates are percentages: Dialogue 5 over
                // Click 50 gives ITR 10. The target list pairs with conCommand's select list by
                // position, starting with the six key columns. It then follows each count with its
                // cost and places the three rates between FleaveCost and DeepConv. Adding or
                // moving a metric means changing both lists in the same order.
                returnValue += Sem.PlanReportConvert.InsertSelect(
                   new SqlColumn[] {
                        Sem.PlanReportConvert.Device,
                        Sem.PlanReportConvert.PlanId,
                        Sem.PlanReportConvert.Year,
                        Sem.PlanReportConvert.Month,
                        Sem.PlanReportConvert.Day,
                        Sem.PlanReportConvert.Week,
                        Sem.PlanReportConvert.Conv,
                        Sem.PlanReportConvert.ConvCost,
                        Sem.PlanReportConvert.Dialogue,
                        Sem.PlanReportConvert.DialogueCost,
                        Sem.PlanReportConvert.Guest,
                        Sem.PlanReportConvert.GuestCost,
                        Sem.PlanReportConvert.Fleave,
                        Sem.PlanReportConvert.FleaveCost,
                        Sem.PlanReportConvert.ITR,
                        Sem.PlanReportConvert.CAR,
                        Sem.PlanReportConvert.WSR,
                        Sem.PlanReportConvert.DeepConv,
                        Sem.PlanReportConvert.DeepConvCost,
                        Sem.PlanReportConvert.InvalidConv,
                        Sem.PlanReportConvert.KfConv1,
                        Sem.PlanReportConvert.KfConv2,
                        Sem.PlanReportConvert.KfConv3,
                        Sem.PlanReportConvert.KfConv4,
                        Sem.PlanReportConvert.KfConv5,
                        Sem.PlanReportConvert.KfConv6,
                        Sem.PlanReportConvert.KfConv1Cost,
                        Sem.PlanReportConvert.KfConv2Cost,
                        Sem.PlanReportConvert.KfConv3Cost,
                        Sem.PlanReportConvert.KfConv4Cost,
                        Sem.PlanReportConvert.KfConv5Cost,
                        Sem.PlanReportConvert.KfConv6Cost,
                        Sem.PlanReportConvert.ClickWx,
                        Sem.PlanReportConvert.ClickWxCost,
                        Sem.PlanReportConvert.ClickBtnWx,
                        Sem.PlanReportConvert.ClickBtnWxCost,
                        Sem.PlanReportConvert.CopyWx,
                        Sem.PlanReportConvert.CopyWxCost,
                        Sem.PlanReportConvert.OpenWx,
                        Sem.PlanReportConvert.OpenWxCost,
                        Sem.PlanReportConvert.ScanWx,
                        Sem.PlanReportConvert.ScanWxCost,
                        Sem.PlanReportConvert.Submit,
                        Sem.PlanReportConvert.SubmitCost,
                        Sem.PlanReportConvert.Phone,
                        Sem.PlanReportConvert.PhoneCost,
                        Sem.PlanReportConvert.Download,
                        Sem.PlanReportConvert.DownloadCost,
                        Sem.PlanReportConvert.Register,
                        Sem.PlanReportConvert.RegisterCost,
                        Sem.PlanReportConvert.Login,
                        Sem.PlanReportConvert.LoginCost,
                        Sem.PlanReportConvert.DialogueZx,
                        Sem.PlanReportConvert.DialogueZxCost,
                        Sem.PlanReportConvert.Cart,
                        Sem.PlanReportConvert.CartCost,
                        Sem.PlanReportConvert.Order,
                        Sem.PlanReportConvert.OrderCost,
                        Sem.PlanReportConvert.Payment,
                        Sem.PlanReportConvert.PaymentCost,
                        Sem.PlanReportConvert.Signup,
                        Sem.PlanReportConvert.SignupCost,
                        Sem.PlanReportConvert.Activity,
                        Sem.PlanReportConvert.ActivityCost,
                        Sem.PlanReportConvert.TConv1,
                        Sem.PlanReportConvert.TConv1Cost,
                        Sem.PlanReportConvert.TConv2,
                        Sem.PlanReportConvert.TConv2Cost,
                        Sem.PlanReportConvert.TConv3,
                        Sem.PlanReportConvert.TConv3Cost
                   },
                   conCommand
               ).ExecuteNonQuery(GetDbIndex(auth));
                //完成
                return returnValue;
            }
            // Reached only for platforms that ReportManager.IsSearch does not accept. No statement
            // is executed for them.
            return 0;
        }

    }
}

/*
 * Rolls up per-plan regional advertising statistics for a day range into derived report tables,
 * using up to four INSERT ... SELECT statements run one after another against the database chosen
 * by GetDbIndex(auth). Unless the platform is LinkKeyword, it first writes combined-device city
 * rows into the city spend table, then sums that table by province into the province spend table.
 * It then joins the city and province spend tables with the city-level conversion table. Over each
 * grouped join it computes cost per conversion type and three rates, and inserts the results into
 * the city and province conversion report tables. The steps share one Command variable and one
 * running total of affected rows, and their order matters because later steps read rows written by
 * earlier ones.
 */
using System;
using System.Data;
using Prilarix.Common;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;


namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 统计区域数据
        /// </summary>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns>受影响的行数</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int StatisPlanRegion(Auth auth, DateTime startDate, DateTime endDate)
        {
            // When ReportManager.IsSearch rejects the platform, the method stops here without
            // building or running any statement.
            if (!ReportManager.IsSearch(auth.Plat))
            {
                // The caller gets 0 for a skipped platform, the same value an accepted platform
                // gets when the date range matches no rows, so the return value alone cannot tell
                // the two cases apart.
                return 0;
            }

            // DateTimeHelper.GetDay turns each date into the integer key compared against the Day
            // columns. Both bounds are used inclusively (>= and <=), so a single-day run passes
            // the same date twice. If startDate falls after endDate, no row satisfies both
            // comparisons and every insert adds nothing.
            int startDay = DateTimeHelper.GetDay(startDate);
            // startDay and endDay are used only by the two spend aggregations inside the platform
            // check. The two conversion steps below call GetDay again on the same dates, which
            // gives the same bounds.
            int endDay = DateTimeHelper.GetDay(endDate);

            // One Command variable is reassigned for each stage, and each stage is fully built and
            // executed before the next reassignment. The value from an earlier stage is never read
            // again once it has been replaced.
            Command command;
            // Running total of the row counts returned by each ExecuteNonQuery call. Two calls
            // contribute for LinkKeyword, and four for every other accepted platform.
            int resultValue = 0;

            // For LinkKeyword the two spend aggregations are skipped, so the conversion steps
            // below join against whatever rows the city and province spend tables already hold for
            // the range. No Device 0 rows or province sums are produced by this call in that case.
            if ((EPlatform)auth.Plat != EPlatform.LinkKeyword)
            {
                ////////////////////////////////////////////////////////////////////////////////
                // 省份，城市数据表数据整理
                ////////////////////////////////////////////////////////////////////////////////

                command = Sem.PlanReportCityRegion.Select(
                    Column.ToValue(0),
                    Sem.PlanReportCityRegion.PlanId,
                    Sem.PlanReportCityRegion.Year,
                    Sem.PlanReportCityRegion.Month,
                    Sem.PlanReportCityRegion.Day,
                    Sem.PlanReportCityRegion.Week,
                    Sem.PlanReportCityRegion.Prov,
                    Sem.PlanReportCityRegion.City,
                    Sem.PlanReportCityRegion.Display.SUM(),
                    Sem.PlanReportCityRegion.Click.SUM(),
                    Sem.PlanReportCityRegion.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Cost.SUM()) / Sem.PlanReportCityRegion.Click.SUM()),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Click.SUM()) * Column.ToValue(100) / Sem.PlanReportCityRegion.Display.SUM()),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Cost.SUM()) / Sem.PlanReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    );
                // The source is limited to Device values 1 and 2 through the array comparison.
                // This also keeps out the Device 0 rows this statement writes into the same table,
                // so a later run over the same range does not fold earlier combined rows into new
                // ones. Device is not a grouping column here, so the two devices' rows for a plan,
                // city and day collapse into one group.
                command.WhereBuilder = (Sem.PlanReportCityRegion.Day >= startDay & Sem.PlanReportCityRegion.Day <= endDay & Sem.PlanReportCityRegion.Device == new Value[] { 1, 2 });

                //分组
                command.Group = new GroupBy(Sem.PlanReportCityRegion.Day, Sem.PlanReportCityRegion.PlanId, Sem.PlanReportCityRegion.City);

                // The target column list is matched to the select list by position.
                // Column.ToValue(0) lands in Device, the three sums land in Display, Click and
                // Cost, and the three quotients land in CPC, CTR and CPM. Reordering either list
                // without the other would shift values into the wrong columns. For example, device
                // 1 with display 600, click 12 and cost 30, plus device 2 with display 400, click
                // 8 and cost 20, give a Device 0 row with display 1000, click 20 and cost 50.
                // Ignoring any effect of ToRound, that row gets CPC 50/20 = 2.5, CTR 20*100/1000 =
                // 2 and CPM 50/1000*1000 = 50.
                resultValue += Sem.PlanReportCityRegion.InsertSelect(new SqlColumn[] {
                    Sem.PlanReportCityRegion.Device,
                    Sem.PlanReportCityRegion.PlanId,
                    Sem.PlanReportCityRegion.Year,
                    Sem.PlanReportCityRegion.Month,
                    Sem.PlanReportCityRegion.Day,
                    Sem.PlanReportCityRegion.Week,
                    Sem.PlanReportCityRegion.Prov,
                    Sem.PlanReportCityRegion.City,
                    Sem.PlanReportCityRegion.Display,
                    Sem.PlanReportCityRegion.Click,
                    Sem.PlanReportCityRegion.Cost,
                    Sem.PlanReportCityRegion.CPC,
                    Sem.PlanReportCityRegion.CTR,
                    Sem.PlanReportCityRegion.CPM
                    }, command).ExecuteNonQuery(GetDbIndex(auth));


                ////////////////////////////////////////////////////////////////////////////////
                // 省份数据表数据整理
                ////////////////////////////////////////////////////////////////////////////////

                command = Sem.PlanReportCityRegion.Select(
                    Sem.PlanReportCityRegion.Device,
                    Sem.PlanReportCityRegion.PlanId,
                    Sem.PlanReportCityRegion.Year,
                    Sem.PlanReportCityRegion.Month,
                    Sem.PlanReportCityRegion.Day,
                    Sem.PlanReportCityRegion.Week,
                    Sem.PlanReportCityRegion.Prov,
                    Sem.PlanReportCityRegion.Display.SUM(),
                    Sem.PlanReportCityRegion.Click.SUM(),
                    Sem.PlanReportCityRegion.Cost.SUM(),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Cost.SUM()) / Sem.PlanReportCityRegion.Click.SUM()),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Click.SUM()) * Column.ToValue(100) / Sem.PlanReportCityRegion.Display.SUM()),
                    Column.To(Column.ToRound(Sem.PlanReportCityRegion.Cost.SUM()) / Sem.PlanReportCityRegion.Display.SUM() * Column.ToValue(1000))
                    );
                // Unlike the city step, there is no device filter. Rows for devices 1 and 2 and
                // the Device 0 rows inserted just above all feed the province table, so each
                // province gets one row per device value, including 0. This step therefore has to
                // run after the city insert; swapping them would leave the province table without
                // combined-device rows for this range. The CPC, CTR and CPM quotients here, as in
                // the city step, have no zero test, so a group with zero clicks or displays gets
                // whatever the database returns for that division.
                command.WhereBuilder = (Sem.PlanReportCityRegion.Day >= startDay & Sem.PlanReportCityRegion.Day <= endDay);

                // City is left out of the grouping, so every city row of one province for the same
                // device, plan and day is summed into one row. For example, cities with costs 30
                // and 20 in the same province give a province cost of 50, with CPC, CTR and CPM
                // recomputed from the new totals rather than averaged from the city values.
                command.Group = new GroupBy(Sem.PlanReportCityRegion.Device, Sem.PlanReportCityRegion.Day, Sem.PlanReportCityRegion.PlanId, Sem.PlanReportCityRegion.Prov);

                // The target column list is again matched to the select list by position: Device
                // and Prov come straight from the grouping, and the last three target columns take
                // the three quotients. This statement reads the city spend table and writes the
                // province spend table through the same GetDbIndex(auth) database as the other
                // stages, so both tables must live in that database.
                resultValue += Sem.PlanReportProvRegion.InsertSelect(new SqlColumn[] {
                    Sem.PlanReportProvRegion.Device,
                    Sem.PlanReportProvRegion.PlanId,
                    Sem.PlanReportProvRegion.Year,
                    Sem.PlanReportProvRegion.Month,
                    Sem.PlanReportProvRegion.Day,
                    Sem.PlanReportProvRegion.Week,
                    Sem.PlanReportProvRegion.Prov,
                    Sem.PlanReportProvRegion.Display,
                    Sem.PlanReportProvRegion.Click,
                    Sem.PlanReportProvRegion.Cost,
                    Sem.PlanReportProvRegion.CPC,
                    Sem.PlanReportProvRegion.CTR,
                    Sem.PlanReportProvRegion.CPM
                    }, command).ExecuteNonQuery(GetDbIndex(auth));
            }

            ////////////////////////////////////////////////////////////////////////////////
            // 省份，城市地区汇报
            ////////////////////////////////////////////////////////////////////////////////

            command = Sem.PlanReportCityRegion.Select(
                Sem.PlanReportCityRegion.Device.As("Device"),
                Sem.PlanReportCityRegion.PlanId.As("PlanId"),
                Sem.PlanReportCityRegion.Year.As("Year"),
                Sem.PlanReportCityRegion.Month.As("Month"),
                Sem.PlanReportCityRegion.Day.As("Day"),
                Sem.PlanReportCityRegion.Week.As("Week"),
                Sem.PlanReportCityRegion.Prov.As("CityName"), // 利用CityName 用作 Prov 的１维分析报表
                Sem.PlanReportCityRegion.City.As(StringTable.StringLookup.txZMErO73QL(13874)),

                Sem.ConvertReportPlanCityRegion.Conv.SUM().As("Conv"),
                Sem.ConvertReportPlanCityRegion.Dialogue.SUM().As("Dialogue"),
                Sem.ConvertReportPlanCityRegion.Guest.SUM().As("Guest"),
                Sem.ConvertReportPlanCityRegion.Fleave.SUM().As("Fleave"),
                Sem.ConvertReportPlanCityRegion.DeepConv.SUM().As("DeepConv"),
                Sem.ConvertReportPlanCityRegion.InvalidConv.SUM().As("InvalidConv"),
                Sem.ConvertReportPlanCityRegion.KfConv1.SUM().As("KfConv1"),
                Sem.ConvertReportPlanCityRegion.KfConv2.SUM().As("KfConv2"),
                Sem.ConvertReportPlanCityRegion.KfConv3.SUM().As("KfConv3"),
                Sem.ConvertReportPlanCityRegion.KfConv4.SUM().As("KfConv4"),
                Sem.ConvertReportPlanCityRegion.KfConv5.SUM().As("KfConv5"),
                Sem.ConvertReportPlanCityRegion.KfConv6.SUM().As("KfConv6"),
                Sem.ConvertReportPlanCityRegion.ClickWx.SUM().As("ClickWx"),
                Sem.ConvertReportPlanCityRegion.ClickBtnWx.SUM().As("ClickBtnWx"),
                Sem.ConvertReportPlanCityRegion.CopyWx.SUM().As("CopyWx"),
                Sem.ConvertReportPlanCityRegion.OpenWx.SUM().As("OpenWx"),
                Sem.ConvertReportPlanCityRegion.ScanWx.SUM().As("ScanWx"),
                Sem.ConvertReportPlanCityRegion.Submit.SUM().As("Submit"),
                Sem.ConvertReportPlanCityRegion.Phone.SUM().As("Phone"),
                Sem.ConvertReportPlanCityRegion.Download.SUM().As("Download"),
                Sem.ConvertReportPlanCityRegion.Register.SUM().As("Register"),
                Sem.ConvertReportPlanCityRegion.Login.SUM().As("Login"),
                Sem.ConvertReportPlanCityRegion.DialogueZx.SUM().As("DialogueZx"),
                Sem.ConvertReportPlanCityRegion.Cart.SUM().As("Cart"),
                Sem.ConvertReportPlanCityRegion.Order.SUM().As("Order"),
                Sem.ConvertReportPlanCityRegion.Payment.SUM().As("Payment"),
                Sem.ConvertReportPlanCityRegion.Signup.SUM().As("Signup"),
                Sem.ConvertReportPlanCityRegion.Activity.SUM().As("Activity"),
                Sem.ConvertReportPlanCityRegion.TConv1.SUM().As("TConv1"),
                Sem.ConvertReportPlanCityRegion.TConv2.SUM().As("TConv2"),
                Sem.ConvertReportPlanCityRegion.TConv3.SUM().As("TConv3"),

                Sem.PlanReportCityRegion.Cost.As("Cost"), // 冗余
                Sem.PlanReportCityRegion.Click.As("Click") // 冗余
                );
            // Only the spend table's Day is filtered. The join below ties the conversion row's Day
            // to it, so conversion rows outside the range are excluded through the join rather
            // than by a condition of their own. There is no device condition, so Device 0 spend
            // rows take part and match only conversion rows that also carry Device 0.
            command.WhereBuilder = (Sem.PlanReportCityRegion.Day >= DateTimeHelper.GetDay(startDate) & Sem.PlanReportCityRegion.Day <= DateTimeHelper.GetDay(endDate));

            //分组
            command.Group = new GroupBy(Sem.PlanReportCityRegion.Device, Sem.PlanReportCityRegion.PlanId, Sem.PlanReportCityRegion.City, Sem.PlanReportCityRegion.Day, Sem.PlanReportCityRegion.Year, Sem.PlanReportCityRegion.Month, Sem.PlanReportCityRegion.Week);
            // The inner join matches on plan, device, day and city. A city with spend but no conversion
            // row for that plan, device and day produces no report row.
            command.InnerJoin(Sem.PlanReportCityRegion, Sem.ConvertReportPlanCityRegion, new ColumnPair(Sem.ConvertReportPlanCityRegion.PlanId, Sem.PlanReportCityRegion.PlanId), new ColumnPair(Sem.ConvertReportPlanCityRegion.Device, Sem.PlanReportCityRegion.Device), new ColumnPair(Sem.ConvertReportPlanCityRegion.Day, Sem.PlanReportCityRegion.Day), new ColumnPair(Sem.ConvertReportPlanCityRegion.City, Sem.PlanReportCityRegion.City));

            // The grouped join is wrapped as a derived table named rt, and the outer select reads
            // its columns by the alias strings given with As. Renaming an alias in the inner
            // select without changing the matching table[...] lookup below breaks the outer query.
            // The City alias comes from the StringTable lookup, and the outer select uses the same
            // call to read it back. Prov travels under the alias CityName.
            var table = command.AsTable("rt");

            // This select turns the summed counts into report values. Each count column is passed
            // through, and each cost column is built by CaseWhen from the unaggregated Cost and a
            // condition that the count is above 0, paired with Cost divided by that count. For
            // example, Cost 300 with Conv 6 gives 300/6 = 50, and the > 0 test keeps the division
            // away from a zero count. The three unnamed rate expressions divide by Click or
            // Dialogue with no such test; for example, Dialogue 5 and Click 50 give 5*100/50 = 10.
            Command c = table.Select(
                table["Device"],
                table["PlanId"],
                table["Year"],
                table["Month"],
                table["Day"],
                table["Week"],
                table["CityName"],
                table[StringTable.StringLookup.txZMErO73QL(13874)],

                //进线量
                table["Conv"],

                //消耗比进线成本
                table["Cost"].CaseWhen(table["Cost"], table["Conv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Conv"])).As("Cost_Conv"),

                //对话量
                table["Dialogue"],

                //消耗比对话成本
                table["Cost"].CaseWhen(table["Cost"], table["Dialogue"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Dialogue"])).As("Cost_Dialogue"),

                //访客量
                table["Guest"],

                //消耗比访客成本
                table["Cost"].CaseWhen(table["Cost"], table["Guest"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Guest"])).As("Cost_Guest"),

                //留言量
                table["Fleave"],

                //消耗比留言成本
                table["Cost"].CaseWhen(table["Cost"], table["Fleave"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Fleave"])).As("Cost_Fleave"),

                //对话率
                table["Dialogue"] * Column.ToValue(100) / table["Click"],

                //咨询率
                table["Guest"] * Column.ToValue(100) / table["Dialogue"],

                //留言率
                table["Guest"] * Column.ToValue(100) / table["Click"],

                //深度对话量
                table["DeepConv"],

                //消耗比深度对话成本
                table["Cost"].CaseWhen(table["Cost"], table["DeepConv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DeepConv"])).As("Cost_DeepConv"),

                //无效进线量
                table["InvalidConv"],

                //客服转化数
                table["KfConv1"],
                table["KfConv2"],
                table["KfConv3"],
                table["KfConv4"],
                table["KfConv5"],
                table["KfConv6"],

                //消耗比客服转化成本
                table["Cost"].CaseWhen(table["Cost"], table["KfConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv1"])).As("KfConvRate1"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv2"])).As("KfConvRate2"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv3"])).As("KfConvRate3"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv4"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv4"])).As("KfConvRate4"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv5"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv5"])).As("KfConvRate5"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv6"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv6"])).As("KfConvRate6"),

                //微信数
                table["ClickWx"],

                //消耗比微信成本
                table["Cost"].CaseWhen(table["Cost"], table["ClickWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickWx"])).As("Cost_ClickWx"),

                //微信按钮数
                table["ClickBtnWx"],

                //消耗比微信按钮成本
                table["Cost"].CaseWhen(table["Cost"], table["ClickBtnWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickBtnWx"])).As("Cost_ClickBtnWx"),

                //微信复制数
                table["CopyWx"],

                //消耗比微信复制成本
                table["Cost"].CaseWhen(table["Cost"], table["CopyWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["CopyWx"])).As("Cost_CopyWx"),

                //微信弹出数
                table["OpenWx"],

                //消耗比微信弹出成本
                table["Cost"].CaseWhen(table["Cost"], table["OpenWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["OpenWx"])).As("Cost_OpenWx"),

                //微信扫一扫数
                table["ScanWx"],

                //消耗比微信扫一扫成本
                table["Cost"].CaseWhen(table["Cost"], table["ScanWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ScanWx"])).As("Cost_ScanWx"),

                //表单提交数
                table["Submit"],

                //消耗比表单提交成本
                table["Cost"].CaseWhen(table["Cost"], table["Submit"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Submit"])).As("Cost_Submit"),

                //拨打电话数
                table["Phone"],

                //消耗比拨打电话成本
                table["Cost"].CaseWhen(table["Cost"], table["Phone"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Phone"])).As("Cost_Phone"),

                //在线下载数
                table["Download"],

                //消耗比在线下载成本
                table["Cost"].CaseWhen(table["Cost"], table["Download"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Download"])).As("Cost_Download"),

                //在线注册数
                table["Register"],

                //消耗比在线注册成本
                table["Cost"].CaseWhen(table["Cost"], table["Register"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Register"])).As("Cost_Register"),

                //在线登陆数
                table["Login"],

                //消耗比在线登陆成本
                table["Cost"].CaseWhen(table["Cost"], table["Login"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Login"])).As("Cost_Login"),

                //在线对话数
                table["DialogueZx"],

                //消耗比在线对话成本
                table["Cost"].CaseWhen(table["Cost"], table["DialogueZx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DialogueZx"])).As("Cost_DialogueZx"),

                //在线定购数
                table["Cart"],

                //消耗比在线定购成本
                table["Cost"].CaseWhen(table["Cost"], table["Cart"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Cart"])).As("Cost_Cart"),

                //订单确认数
                table["Order"],

                //消耗比订单确认成本
                table["Cost"].CaseWhen(table["Cost"], table["Order"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Order"])).As("Cost_Order"),

                //在线付款数
                table["Payment"],

                //消耗比在线付款成本
                table["Cost"].CaseWhen(table["Cost"], table["Payment"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Payment"])).As("Cost_Payment"),

                //预约客户数
                table["Signup"],

                //消耗比预约客户成本
                table["Cost"].CaseWhen(table["Cost"], table["Signup"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Signup"])).As("Cost_Signup"),

                //上门客户数
                table["Activity"],

                //消耗比上门客户成本
                table["Cost"].CaseWhen(table["Cost"], table["Activity"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Activity"])).As("Cost_Activity"),

                //留资客户数
                table["TConv1"],

                //消耗比留资客户成本
                table["Cost"].CaseWhen(table["Cost"], table["TConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv1"])).As("Cost_TConv1"),

                //300咨客户数
                table["TConv2"],

                //消耗比300咨客户成本
                table["Cost"].CaseWhen(table["Cost"], table["TConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv2"])).As("Cost_TConv2"),

                //一般客户数
                table["TConv3"],

                //消耗比一般客户成本
                table["Cost"].CaseWhen(table["Cost"], table["TConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv3"])).As("Cost_TConv3")
            );


            // The outer select's columns map by position onto this list: CityName goes into Prov,
            // the StringTable-aliased column into City, each count into its column, and each
            // CaseWhen result into the matching Cost column. The three unnamed rate expressions go
            // into ITR, CAR and WSR in that order, and the six KfConvRate values go into
            // KfConv1Cost through KfConv6Cost. Cost and Click themselves are not inserted; they
            // only feed the derived values. Adding a metric means adding it at the same position
            // in the inner select, the outer select and this list.
            resultValue += Sem.PlanReportConvertCityRegion.InsertSelect(new SqlColumn[] {
                Sem.PlanReportConvertCityRegion.Device,
                Sem.PlanReportConvertCityRegion.PlanId,
                Sem.PlanReportConvertCityRegion.Year,
                Sem.PlanReportConvertCityRegion.Month,
                Sem.PlanReportConvertCityRegion.Day,
                Sem.PlanReportConvertCityRegion.Week,
                Sem.PlanReportConvertCityRegion.Prov,
                Sem.PlanReportConvertCityRegion.City,
                Sem.PlanReportConvertCityRegion.Conv,
                Sem.PlanReportConvertCityRegion.ConvCost,
                Sem.PlanReportConvertCityRegion.Dialogue,
                Sem.PlanReportConvertCityRegion.DialogueCost,
                Sem.PlanReportConvertCityRegion.Guest,
                Sem.PlanReportConvertCityRegion.GuestCost,
                Sem.PlanReportConvertCityRegion.Fleave,
                Sem.PlanReportConvertCityRegion.FleaveCost,
                Sem.PlanReportConvertCityRegion.ITR,//对话率
                Sem.PlanReportConvertCityRegion.CAR, //咨询率
                Sem.PlanReportConvertCityRegion.WSR,//留资率
                Sem.PlanReportConvertCityRegion.DeepConv,
                Sem.PlanReportConvertCityRegion.DeepConvCost,
                Sem.PlanReportConvertCityRegion.InvalidConv,
                Sem.PlanReportConvertCityRegion.KfConv1,
                Sem.PlanReportConvertCityRegion.KfConv2,
                Sem.PlanReportConvertCityRegion.KfConv3,
                Sem.PlanReportConvertCityRegion.KfConv4,
                Sem.PlanReportConvertCityRegion.KfConv5,
                Sem.PlanReportConvertCityRegion.KfConv6,
                Sem.PlanReportConvertCityRegion.KfConv1Cost,
                Sem.PlanReportConvertCityRegion.KfConv2Cost,
                Sem.PlanReportConvertCityRegion.KfConv3Cost,
                Sem.PlanReportConvertCityRegion.KfConv4Cost,
                Sem.PlanReportConvertCityRegion.KfConv5Cost,
                Sem.PlanReportConvertCityRegion.KfConv6Cost,
                Sem.PlanReportConvertCityRegion.ClickWx,
                Sem.PlanReportConvertCityRegion.ClickWxCost,
                Sem.PlanReportConvertCityRegion.ClickBtnWx,
                Sem.PlanReportConvertCityRegion.ClickBtnWxCost,
                Sem.PlanReportConvertCityRegion.CopyWx,
                Sem.PlanReportConvertCityRegion.CopyWxCost,
                Sem.PlanReportConvertCityRegion.OpenWx,
                Sem.PlanReportConvertCityRegion.OpenWxCost,
                Sem.PlanReportConvertCityRegion.ScanWx,
                Sem.PlanReportConvertCityRegion.ScanWxCost,
                Sem.PlanReportConvertCityRegion.Submit,
                Sem.PlanReportConvertCityRegion.SubmitCost,
                Sem.PlanReportConvertCityRegion.Phone,
                Sem.PlanReportConvertCityRegion.PhoneCost,
                Sem.PlanReportConvertCityRegion.Download,
                Sem.PlanReportConvertCityRegion.DownloadCost,
                Sem.PlanReportConvertCityRegion.Register,
                Sem.PlanReportConvertCityRegion.RegisterCost,
                Sem.PlanReportConvertCityRegion.Login,
                Sem.PlanReportConvertCityRegion.LoginCost,
                Sem.PlanReportConvertCityRegion.DialogueZx,
                Sem.PlanReportConvertCityRegion.DialogueZxCost,
                Sem.PlanReportConvertCityRegion.Cart,
                Sem.PlanReportConvertCityRegion.CartCost,
                Sem.PlanReportConvertCityRegion.Order,
                Sem.PlanReportConvertCityRegion.OrderCost,
                Sem.PlanReportConvertCityRegion.Payment,
                Sem.PlanReportConvertCityRegion.PaymentCost,
                Sem.PlanReportConvertCityRegion.Signup,
                Sem.PlanReportConvertCityRegion.SignupCost,
                Sem.PlanReportConvertCityRegion.Activity,
                Sem.PlanReportConvertCityRegion.ActivityCost,
                Sem.PlanReportConvertCityRegion.TConv1,
                Sem.PlanReportConvertCityRegion.TConv1Cost,
                Sem.PlanReportConvertCityRegion.TConv2,
                Sem.PlanReportConvertCityRegion.TConv2Cost,
                Sem.PlanReportConvertCityRegion.TConv3,
                Sem.PlanReportConvertCityRegion.TConv3Cost
                }, c).ExecuteNonQuery(GetDbIndex(auth));


            ////////////////////////////////////////////////////////////////////////////////
            // 省份地区汇报
            ////////////////////////////////////////////////////////////////////////////////

            command = Sem.PlanReportProvRegion.Select(
                Sem.PlanReportProvRegion.Device.As("Device"),
                Sem.PlanReportProvRegion.PlanId.As("PlanId"),
                Sem.PlanReportProvRegion.Year.As("Year"),
                Sem.PlanReportProvRegion.Month.As("Month"),
                Sem.PlanReportProvRegion.Day.As("Day"),
                Sem.PlanReportProvRegion.Week.As("Week"),
                Sem.PlanReportProvRegion.Prov.As("CityName"), // 利用CityName 用作 Prov 的１维分析报表

                Sem.ConvertReportPlanCityRegion.Conv.SUM().As("Conv"),
                Sem.ConvertReportPlanCityRegion.Dialogue.SUM().As("Dialogue"),
                Sem.ConvertReportPlanCityRegion.Guest.SUM().As("Guest"),
                Sem.ConvertReportPlanCityRegion.Fleave.SUM().As("Fleave"),
                Sem.ConvertReportPlanCityRegion.DeepConv.SUM().As("DeepConv"),
                Sem.ConvertReportPlanCityRegion.InvalidConv.SUM().As("InvalidConv"),
                Sem.ConvertReportPlanCityRegion.KfConv1.SUM().As("KfConv1"),
                Sem.ConvertReportPlanCityRegion.KfConv2.SUM().As("KfConv2"),
                Sem.ConvertReportPlanCityRegion.KfConv3.SUM().As("KfConv3"),
                Sem.ConvertReportPlanCityRegion.KfConv4.SUM().As("KfConv4"),
                Sem.ConvertReportPlanCityRegion.KfConv5.SUM().As("KfConv5"),
                Sem.ConvertReportPlanCityRegion.KfConv6.SUM().As("KfConv6"),
                Sem.ConvertReportPlanCityRegion.ClickWx.SUM().As("ClickWx"),
                Sem.ConvertReportPlanCityRegion.ClickBtnWx.SUM().As("ClickBtnWx"),
                Sem.ConvertReportPlanCityRegion.CopyWx.SUM().As("CopyWx"),
                Sem.ConvertReportPlanCityRegion.OpenWx.SUM().As("OpenWx"),
                Sem.ConvertReportPlanCityRegion.ScanWx.SUM().As("ScanWx"),
                Sem.ConvertReportPlanCityRegion.Submit.SUM().As("Submit"),
                Sem.ConvertReportPlanCityRegion.Phone.SUM().As("Phone"),
                Sem.ConvertReportPlanCityRegion.Download.SUM().As("Download"),
                Sem.ConvertReportPlanCityRegion.Register.SUM().As("Register"),
                Sem.ConvertReportPlanCityRegion.Login.SUM().As("Login"),
                Sem.ConvertReportPlanCityRegion.DialogueZx.SUM().As("DialogueZx"),
                Sem.ConvertReportPlanCityRegion.Cart.SUM().As("Cart"),
                Sem.ConvertReportPlanCityRegion.Order.SUM().As("Order"),
                Sem.ConvertReportPlanCityRegion.Payment.SUM().As("Payment"),
                Sem.ConvertReportPlanCityRegion.Signup.SUM().As("Signup"),
                Sem.ConvertReportPlanCityRegion.Activity.SUM().As("Activity"),
                Sem.ConvertReportPlanCityRegion.TConv1.SUM().As("TConv1"),
                Sem.ConvertReportPlanCityRegion.TConv2.SUM().As("TConv2"),
                Sem.ConvertReportPlanCityRegion.TConv3.SUM().As("TConv3"),

                Sem.PlanReportProvRegion.Cost.As("Cost"), // 冗余
                Sem.PlanReportProvRegion.Click.As("Click") // 冗余
                );
            // The province join matches several city conversion rows to one province spend row, so
            // the SUMs add up every city's counts. Cost and Click are read as plain columns:
            // summing them would count the single province spend value once per matching city row,
            // while read plain they keep that row's value. As in the city step, only the spend
            // table's Day is filtered, and the join ties the conversion Day to it.
            command.WhereBuilder = (Sem.PlanReportProvRegion.Day >= DateTimeHelper.GetDay(startDate) & Sem.PlanReportProvRegion.Day <= DateTimeHelper.GetDay(endDate));

            //分组
            command.Group = new GroupBy(Sem.PlanReportProvRegion.Device, Sem.PlanReportProvRegion.PlanId, Sem.PlanReportProvRegion.Prov, Sem.PlanReportProvRegion.Day, Sem.PlanReportProvRegion.Year, Sem.PlanReportProvRegion.Month, Sem.PlanReportProvRegion.Week);
            // Conversion counts are kept per city, so joining on Prov sums every city row of that
            // province, plan, device and day into the province row. A province with no conversion rows
            // is dropped by the inner join.
            command.InnerJoin(Sem.PlanReportProvRegion, Sem.ConvertReportPlanCityRegion, new ColumnPair(Sem.ConvertReportPlanCityRegion.PlanId, Sem.PlanReportProvRegion.PlanId), new ColumnPair(Sem.ConvertReportPlanCityRegion.Device, Sem.PlanReportProvRegion.Device), new ColumnPair(Sem.ConvertReportPlanCityRegion.Day, Sem.PlanReportProvRegion.Day), new ColumnPair(Sem.ConvertReportPlanCityRegion.Prov, Sem.PlanReportProvRegion.Prov));

            // The derived-table alias rt is reused. Each wrapped command belongs to its own INSERT
            // ... SELECT statement, so the two uses do not meet in one query. The inner aliases,
            // with Prov again carried as CityName, must match the names read through table[...]
            // below.
            table = command.AsTable("rt");

            // The outer select follows the same layout as the city version but has no City column,
            // so every column after CityName sits one position earlier. It must stay aligned with
            // the province insert list, not the city one. The cost-per-count values follow the
            // same rule: Cost divided by the count when the count is above 0; for example, a
            // province Cost of 500 with Dialogue 20 gives 25.
            c = table.Select(
                table["Device"],
                table["PlanId"],
                table["Year"],
                table["Month"],
                table["Day"],
                table["Week"],
                table["CityName"],

                //进线量
                table["Conv"],

                //消耗比进线成本
                table["Cost"].CaseWhen(table["Cost"], table["Conv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Conv"])).As("Cost_Conv"),

                //对话量
                table["Dialogue"],

                //消耗比对话成本
                table["Cost"].CaseWhen(table["Cost"], table["Dialogue"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Dialogue"])).As("Cost_Dialogue"),

                //访客量
                table["Guest"],

                //消耗比访客成本
                table["Cost"].CaseWhen(table["Cost"], table["Guest"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Guest"])).As("Cost_Guest"),

                //留言量
                table["Fleave"],

                //消耗比留言成本
                table["Cost"].CaseWhen(table["Cost"], table["Fleave"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Fleave"])).As("Cost_Fleave"),

                //对话率
                table["Dialogue"] * Column.ToValue(100) / table["Click"],

                //咨询率
                table["Guest"] * Column.ToValue(100) / table["Dialogue"],

                //留言率
                table["Guest"] * Column.ToValue(100) / table["Click"],

                //深度对话量
                table["DeepConv"],

                //消耗比深度对话成本
                table["Cost"].CaseWhen(table["Cost"], table["DeepConv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DeepConv"])).As("Cost_DeepConv"),

                //无效进线量
                table["InvalidConv"],

                //客服转化数
                table["KfConv1"],
                table["KfConv2"],
                table["KfConv3"],
                table["KfConv4"],
                table["KfConv5"],
                table["KfConv6"],

                //消耗比客服转化成本
                table["Cost"].CaseWhen(table["Cost"], table["KfConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv1"])).As("KfConvRate1"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv2"])).As("KfConvRate2"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv3"])).As("KfConvRate3"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv4"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv4"])).As("KfConvRate4"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv5"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv5"])).As("KfConvRate5"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv6"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv6"])).As("KfConvRate6"),

                //微信数
                table["ClickWx"],

                //消耗比微信成本
                table["Cost"].CaseWhen(table["Cost"], table["ClickWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickWx"])).As("Cost_ClickWx"),

                //微信按钮数
                table["ClickBtnWx"],

                //消耗比微信按钮成本
                table["Cost"].CaseWhen(table["Cost"], table["ClickBtnWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickBtnWx"])).As("Cost_ClickBtnWx"),

                //微信复制数
                table["CopyWx"],

                //消耗比微信复制成本
                table["Cost"].CaseWhen(table["Cost"], table["CopyWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["CopyWx"])).As("Cost_CopyWx"),

                //微信弹出数
                table["OpenWx"],

                //消耗比微信弹出成本
                table["Cost"].CaseWhen(table["Cost"], table["OpenWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["OpenWx"])).As("Cost_OpenWx"),

                //微信扫一扫数
                table["ScanWx"],

                //消耗比微信扫一扫成本
                table["Cost"].CaseWhen(table["Cost"], table["ScanWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ScanWx"])).As("Cost_ScanWx"),

                //表单提交数
                table["Submit"],

                //消耗比表单提交成本
                table["Cost"].CaseWhen(table["Cost"], table["Submit"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Submit"])).As("Cost_Submit"),

                //拨打电话数
                table["Phone"],

                //消耗比拨打电话成本
                table["Cost"].CaseWhen(table["Cost"], table["Phone"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Phone"])).As("Cost_Phone"),

                //在线下载数
                table["Download"],

                //消耗比在线下载成本
                table["Cost"].CaseWhen(table["Cost"], table["Download"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Download"])).As("Cost_Download"),

                //在线注册数
                table["Register"],

                //消耗比在线注册成本
                table["Cost"].CaseWhen(table["Cost"], table["Register"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Register"])).As("Cost_Register"),

                //在线登陆数
                table["Login"],

                //消耗比在线登陆成本
                table["Cost"].CaseWhen(table["Cost"], table["Login"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Login"])).As("Cost_Login"),

                //在线对话数
                table["DialogueZx"],

                //消耗比在线对话成本
                table["Cost"].CaseWhen(table["Cost"], table["DialogueZx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DialogueZx"])).As("Cost_DialogueZx"),

                //在线定购数
                table["Cart"],

                //消耗比在线定购成本
                table["Cost"].CaseWhen(table["Cost"], table["Cart"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Cart"])).As("Cost_Cart"),

                //订单确认数
                table["Order"],

                //消耗比订单确认成本
                table["Cost"].CaseWhen(table["Cost"], table["Order"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Order"])).As("Cost_Order"),

                //在线付款数
                table["Payment"],

                //消耗比在线付款成本
                table["Cost"].CaseWhen(table["Cost"], table["Payment"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Payment"])).As("Cost_Payment"),

                //预约客户数
                table["Signup"],

                //消耗比预约客户成本
                table["Cost"].CaseWhen(table["Cost"], table["Signup"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Signup"])).As("Cost_Signup"),

                //上门客户数
                table["Activity"],

                //消耗比上门客户成本
                table["Cost"].CaseWhen(table["Cost"], table["Activity"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Activity"])).As("Cost_Activity"),

                //留资客户数
                table["TConv1"],

                //消耗比留资客户成本
                table["Cost"].CaseWhen(table["Cost"], table["TConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv1"])).As("Cost_TConv1"),

                //300咨客户数
                table["TConv2"],

                //消耗比300咨客户成本
                table["Cost"].CaseWhen(table["Cost"], table["TConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv2"])).As("Cost_TConv2"),

                //一般客户数
                table["TConv3"],

                //消耗比一般客户成本
                table["Cost"].CaseWhen(table["Cost"], table["TConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv3"])).As("Cost_TConv3")
            );

            // The columns map by position: CityName lands in Prov, the three unnamed rate
            // expressions fill ITR, CAR and WSR, and each CaseWhen result fills its Cost column.
            // Because the province conversion rows are built from the province spend table, for
            // non-LinkKeyword platforms they include the Device 0 province rows written earlier in
            // this call, provided matching Device 0 conversion rows exist.
            resultValue += Sem.PlanReportConvertProvRegion.InsertSelect(new SqlColumn[] {
                Sem.PlanReportConvertProvRegion.Device,
                Sem.PlanReportConvertProvRegion.PlanId,
                Sem.PlanReportConvertProvRegion.Year,
                Sem.PlanReportConvertProvRegion.Month,
                Sem.PlanReportConvertProvRegion.Day,
                Sem.PlanReportConvertProvRegion.Week,
                Sem.PlanReportConvertProvRegion.Prov,
                Sem.PlanReportConvertProvRegion.Conv,
                Sem.PlanReportConvertProvRegion.ConvCost,
                Sem.PlanReportConvertProvRegion.Dialogue,
                Sem.PlanReportConvertProvRegion.DialogueCost,
                Sem.PlanReportConvertProvRegion.Guest,
                Sem.PlanReportConvertProvRegion.GuestCost,
                Sem.PlanReportConvertProvRegion.Fleave,
                Sem.PlanReportConvertProvRegion.FleaveCost,
                Sem.PlanReportConvertProvRegion.ITR,
                Sem.PlanReportConvertProvRegion.CAR,
                Sem.PlanReportConvertProvRegion.WSR,
                Sem.PlanReportConvertProvRegion.DeepConv,
                Sem.PlanReportConvertProvRegion.DeepConvCost,
                Sem.PlanReportConvertProvRegion.InvalidConv,
                Sem.PlanReportConvertProvRegion.KfConv1,
                Sem.PlanReportConvertProvRegion.KfConv2,
                Sem.PlanReportConvertProvRegion.KfConv3,
                Sem.PlanReportConvertProvRegion.KfConv4,
                Sem.PlanReportConvertProvRegion.KfConv5,
                Sem.PlanReportConvertProvRegion.KfConv6,
                Sem.PlanReportConvertProvRegion.KfConv1Cost,
                Sem.PlanReportConvertProvRegion.KfConv2Cost,
                Sem.PlanReportConvertProvRegion.KfConv3Cost,
                Sem.PlanReportConvertProvRegion.KfConv4Cost,
                Sem.PlanReportConvertProvRegion.KfConv5Cost,
                Sem.PlanReportConvertProvRegion.KfConv6Cost,
                Sem.PlanReportConvertProvRegion.ClickWx,
                Sem.PlanReportConvertProvRegion.ClickWxCost,
                Sem.PlanReportConvertProvRegion.ClickBtnWx,
                Sem.PlanReportConvertProvRegion.ClickBtnWxCost,
                Sem.PlanReportConvertProvRegion.CopyWx,
                Sem.PlanReportConvertProvRegion.CopyWxCost,
                Sem.PlanReportConvertProvRegion.OpenWx,
                Sem.PlanReportConvertProvRegion.OpenWxCost,
                Sem.PlanReportConvertProvRegion.ScanWx,
                Sem.PlanReportConvertProvRegion.ScanWxCost,
                Sem.PlanReportConvertProvRegion.Submit,
                Sem.PlanReportConvertProvRegion.SubmitCost,
                Sem.PlanReportConvertProvRegion.Phone,
                Sem.PlanReportConvertProvRegion.PhoneCost,
                Sem.PlanReportConvertProvRegion.Download,
                Sem.PlanReportConvertProvRegion.DownloadCost,
                Sem.PlanReportConvertProvRegion.Register,
                Sem.PlanReportConvertProvRegion.RegisterCost,
                Sem.PlanReportConvertProvRegion.Login,
                Sem.PlanReportConvertProvRegion.LoginCost,
                Sem.PlanReportConvertProvRegion.DialogueZx,
                Sem.PlanReportConvertProvRegion.DialogueZxCost,
                Sem.PlanReportConvertProvRegion.Cart,
                Sem.PlanReportConvertProvRegion.CartCost,
                Sem.PlanReportConvertProvRegion.Order,
                Sem.PlanReportConvertProvRegion.OrderCost,
                Sem.PlanReportConvertProvRegion.Payment,
                Sem.PlanReportConvertProvRegion.PaymentCost,
                Sem.PlanReportConvertProvRegion.Signup,
                Sem.PlanReportConvertProvRegion.SignupCost,
                Sem.PlanReportConvertProvRegion.Activity,
                Sem.PlanReportConvertProvRegion.ActivityCost,
                Sem.PlanReportConvertProvRegion.TConv1,
                Sem.PlanReportConvertProvRegion.TConv1Cost,
                Sem.PlanReportConvertProvRegion.TConv2,
                Sem.PlanReportConvertProvRegion.TConv2Cost,
                Sem.PlanReportConvertProvRegion.TConv3,
                Sem.PlanReportConvertProvRegion.TConv3Cost
                }, c).ExecuteNonQuery(GetDbIndex(auth));

            // The returned value adds up the affected-row counts of every statement that ran, so
            // it mixes spend-table and conversion-table inserts and cannot be split back into
            // per-table counts. For LinkKeyword it covers only the two conversion report inserts.
            return resultValue;
        }
    }
}

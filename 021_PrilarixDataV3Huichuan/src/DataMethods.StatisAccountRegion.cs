/*
 * Builds two region-level conversion report tables for one account over an inclusive day range.
 * The city pass joins the city region report to the city conversion report on device, day and
 * city, and sums the conversion counts per device, city and date. It then wraps that query as a
 * derived table, whose outer select adds a cost per conversion for each count and three percentage
 * ratios, and writes the rows to the converted city table with an insert-select. The province pass
 * repeats the same pipeline with the province report as its base, province as the join and group
 * key, and the converted province table as its target. Both statements run on the engine that
 * GetEngine picks from the auth, and the method returns the sum of their affected-row counts.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
using QuaveNor;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 慧川数据方法
    /// </summary>
    public partial class DataMethods
    {

        /// <summary>
        /// 统计慧川账户区域转化数据
        /// </summary>
        /// <param name="auth">授权</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns>影响行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisAccountRegion(Auth auth, DateTime startDate, DateTime endDate)
        {
            // When ReportManager.IsSearch returns false for auth.Plat, the method returns 0 at
            // once: no query is built and nothing is sent to the engine from GetEngine(auth). A
            // caller therefore gets 0 both from this early exit and from a run whose two inserts
            // wrote no rows, and cannot tell the two apart from the return value alone. Only the
            // platform takes part in this check. The account id and the two dates are not
            // validated anywhere before they are placed into the statements below.
            if (!ReportManager.IsSearch(auth.Plat))
                return 0;


            //开始日期截取
            var startDateInt = DateTimeHelper.GetDay(startDate);
            // Both bounds go through the same DateTimeHelper.GetDay conversion, which is the form
            // each range filter compares the Day column against. Because the filters use >= and
            // <=, a start and end on the same day still select that one day. A start later than
            // the end selects no report rows, so both inserts then run over empty selects and
            // contribute 0 to the result. The time of day on either DateTime matters only as far
            // as GetDay keeps it.
            var endDateInt = DateTimeHelper.GetDay(endDate);

            // res accumulates the affected-row counts returned by ExecuteNonQuery, first from the
            // city insert and then from the province insert. Its final value is the total number
            // of rows written across both converted tables. For example, 12 city rows and 3
            // province rows give 15. The count reflects only what the engine reports for each
            // statement; nothing in this method counts the rows itself or checks them against the
            // source tables.
            int res = 0;
            // This is the inner city query. Device, the date parts, Prov, City and RegionId come
            // from the city region report. Platform and AccountId are constants taken from auth,
            // with the platform cast to int, so every output row carries the caller's values
            // rather than anything stored in the tables. Each conversion count is read from the
            // city conversion report and wrapped in SUM, so several matching conversion rows add
            // up to one value. Cost and Click come from the report side without SUM. Each alias
            // given here is the key the outer select later looks up through as2[...], so renaming
            // one means renaming its lookup.
            var source = HuiChuan.AccountReportCityRegion.Select(
                HuiChuan.AccountReportCityRegion.Device.As("Device"),
                Column.ToValue((int)auth.Plat).As("Platform"),
                Column.ToValue(auth.AccountId).As("AccountId"),
                HuiChuan.AccountReportCityRegion.Year.As("Year"),
                HuiChuan.AccountReportCityRegion.Month.As("Month"),
                HuiChuan.AccountReportCityRegion.Day.As("Day"),
                HuiChuan.AccountReportCityRegion.Week.As("Week"),
                HuiChuan.AccountReportCityRegion.Prov.As("Prov"),
                HuiChuan.AccountReportCityRegion.City.As("City"),
                HuiChuan.AccountReportCityRegion.RegionId.As("RegionId"),


                HuiChuan.ConvertReportAccountCityRegion.Conv.SUM().As("Conv"),
                HuiChuan.ConvertReportAccountCityRegion.Dialogue.SUM().As("Dialogue"),
                HuiChuan.ConvertReportAccountCityRegion.Guest.SUM().As("Guest"),
                HuiChuan.ConvertReportAccountCityRegion.Fleave.SUM().As("Fleave"),

                HuiChuan.ConvertReportAccountCityRegion.DeepConv.SUM().As("DeepConv"),
                HuiChuan.ConvertReportAccountCityRegion.InvalidConv.SUM().As("InvalidConv"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv1.SUM().As("KfConv1"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv2.SUM().As("KfConv2"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv3.SUM().As("KfConv3"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv4.SUM().As("KfConv4"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv5.SUM().As("KfConv5"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv6.SUM().As("KfConv6"),

                HuiChuan.ConvertReportAccountCityRegion.ClickWx.SUM().As("ClickWx"),
                HuiChuan.ConvertReportAccountCityRegion.ClickBtnWx.SUM().As("ClickBtnWx"),
                HuiChuan.ConvertReportAccountCityRegion.CopyWx.SUM().As("CopyWx"),
                HuiChuan.ConvertReportAccountCityRegion.OpenWx.SUM().As("OpenWx"),
                HuiChuan.ConvertReportAccountCityRegion.ScanWx.SUM().As("ScanWx"),
                HuiChuan.ConvertReportAccountCityRegion.Submit.SUM().As("Submit"),
                HuiChuan.ConvertReportAccountCityRegion.Phone.SUM().As("Phone"),
                HuiChuan.ConvertReportAccountCityRegion.Download.SUM().As("Download"),
                HuiChuan.ConvertReportAccountCityRegion.Register.SUM().As("Register"),
                HuiChuan.ConvertReportAccountCityRegion.Login.SUM().As("Login"),
                HuiChuan.ConvertReportAccountCityRegion.DialogueZx.SUM().As("DialogueZx"),
                HuiChuan.ConvertReportAccountCityRegion.Cart.SUM().As("Cart"),
                HuiChuan.ConvertReportAccountCityRegion.Order.SUM().As("Order"),
                HuiChuan.ConvertReportAccountCityRegion.Payment.SUM().As("Payment"),
                HuiChuan.ConvertReportAccountCityRegion.Signup.SUM().As("Signup"),
                HuiChuan.ConvertReportAccountCityRegion.Activity.SUM().As("Activity"),
                HuiChuan.ConvertReportAccountCityRegion.TConv1.SUM().As("TConv1"),
                HuiChuan.ConvertReportAccountCityRegion.TConv2.SUM().As("TConv2"),
                HuiChuan.ConvertReportAccountCityRegion.TConv3.SUM().As("TConv3"),

                HuiChuan.AccountReportCityRegion.Cost.As("Cost"),
                HuiChuan.AccountReportCityRegion.Click.As("Click")
            );
            // The filter keeps report rows whose Day lies between the converted start and end
            // dates, with both ends included. It is placed on the report table only. Conversion
            // rows are limited by the join on Day rather than by a filter of their own. With a
            // range from the first to the seventh of a month, seven days of report rows are
            // eligible. A conversion row dated outside those days has no report row to pair with
            // and so never reaches the sums.
            source.WhereBuilder = HuiChuan.AccountReportCityRegion.Day >= DateTimeHelper.GetDay(startDate)
                                                             & HuiChuan.AccountReportCityRegion.Day <= DateTimeHelper.GetDay(endDate);
            // Grouping is by device, city, day, year, month and week, so each output row covers
            // one device in one city on one day. The SUM columns add every joined conversion row
            // that shares that combination. For example, two conversion rows for the same device,
            // city and day with Conv 3 and Conv 5 collapse into one output row with Conv 8. The
            // same applies to every other summed count, from Dialogue through TConv3.
            source.Group = new GroupBy(
                HuiChuan.AccountReportCityRegion.Device,
                HuiChuan.AccountReportCityRegion.City,
                HuiChuan.AccountReportCityRegion.Day,
                HuiChuan.AccountReportCityRegion.Year,
                HuiChuan.AccountReportCityRegion.Month,
                HuiChuan.AccountReportCityRegion.Week);
            // The inner join pairs report and conversion rows only when device, day and city all
            // match. A report row with no conversion row for its device, city and day is dropped
            // from the result, so its Cost and Click are not written to the converted table. A
            // conversion row with no matching report row is dropped as well. If several conversion
            // rows match one report row, each of them is joined and then folded together by the
            // SUM columns under the grouping above.
            source.InnerJoin(HuiChuan.AccountReportCityRegion,HuiChuan.ConvertReportAccountCityRegion,
                            new ColumnPair(HuiChuan.ConvertReportAccountCityRegion.Device,HuiChuan.AccountReportCityRegion.Device),
                            new ColumnPair(HuiChuan.ConvertReportAccountCityRegion.Day, HuiChuan.AccountReportCityRegion.Day),
                            new ColumnPair(HuiChuan.ConvertReportAccountCityRegion.City, HuiChuan.AccountReportCityRegion.City));
            // AsTable wraps the grouped and joined query as a derived table named as2, so the
            // outer select works on the summed values through the aliases given above. Each
            // as2[...] key must match one of those aliases exactly. In the outer select, every
            // cost column combines the row's Cost, a guard that its count is greater than 0, and
            // ToRound of Cost divided by that count, so the division is always paired with the
            // guard on its divisor. With a Cost of 120 and a summed Conv of 4, ConvCost is 120 / 4
            // = 30. A DialogueCost with 6 dialogues on the same row is 120 / 6 = 20.
            var as2 = source.AsTable("as2");
            //添加单位转化计算列
            var source2 = (as2.Select(as2["Device"],
                              as2["Platform"],
                              as2["AccountId"],
                              as2["Year"],
                              as2["Month"],
                              as2["Day"],
                              as2["Week"],
                              as2["Prov"],
                              as2["City"],
                              as2["RegionId"],

                              as2["Conv"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Conv"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Conv"])).As("ConvCost"),
                              as2["Dialogue"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Dialogue"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Dialogue"])).As("DialogueCost"),

                              as2["Guest"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Guest"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Guest"])).As("GuestCost"),
                              as2["Fleave"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Fleave"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Fleave"])).As("FleaveCost"),

                              as2["Click"].CaseWhen(as2["Click"], as2["Click"] > 0 & Column.To(as2["Dialogue"] * Column.ToValue(100) / as2["Click"])),
                              as2["Dialogue"].CaseWhen(as2["Dialogue"], as2["Dialogue"] > 0 & Column.To(as2["Guest"] * Column.ToValue(100) / as2["Dialogue"])),
                              as2["Click"].CaseWhen(as2["Click"], as2["Click"] > 0 & Column.To(as2["Guest"] * Column.ToValue(100) / as2["Click"])),

                              as2["DeepConv"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["DeepConv"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["DeepConv"])).As("DeepConvCost"),
                              as2["InvalidConv"],
                              as2["KfConv1"],
                              as2["KfConv2"],
                              as2["KfConv3"],
                              as2["KfConv4"],
                              as2["KfConv5"],
                              as2["KfConv6"],

                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv1"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv1"])).As("KfConv1Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv2"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv2"])).As("KfConv2Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv3"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv3"])).As("KfConv3Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv4"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv4"])).As("KfConv4Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv5"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv5"])).As("KfConv5Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv6"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv6"])).As("KfConv6Cost"),

                              as2["ClickWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["ClickWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["ClickWx"])).As("ClickWxCost"),
                              as2["ClickBtnWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["ClickBtnWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["ClickBtnWx"])).As("ClickBtnWxCost"),

                              as2["CopyWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["CopyWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["CopyWx"])).As("CopyWxCost"),
                              as2["OpenWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["OpenWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["OpenWx"])).As("OpenWxCost"),
                              as2["ScanWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["ScanWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["ScanWx"])).As("ScanWxCost"),

                              as2["Submit"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Submit"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Submit"])).As("SubmitCost"),
                              as2["Phone"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Phone"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Phone"])).As("PhoneCost"),
                              as2["Download"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Download"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Download"])).As("DownloadCost"),
                              as2["Register"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Register"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Register"])).As("RegisterCost"),
                              as2["Login"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Login"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Login"])).As("LoginCost"),

                              as2["DialogueZx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["DialogueZx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["DialogueZx"])).As("DialogueZxCost"),
                              as2["Cart"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Cart"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Cart"])).As("CartCost"),
                              as2["Order"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Order"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Order"])).As("OrderCost"),
                              as2["Payment"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Payment"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Payment"])).As("PaymentCost"),
                              as2["Signup"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Signup"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Signup"])).As("SignupCost"),
                              as2["Activity"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Activity"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Activity"])).As("ActivityCost"),
                              as2["TConv1"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["TConv1"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["TConv1"])).As("TConv1Cost"),
                              as2["TConv2"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["TConv2"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["TConv2"])).As("TConv2Cost"),
                              as2["TConv3"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["TConv3"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["TConv3"])).As("TConv3Cost")
                       ));

            //插入城市区域数据
            res += HuiChuan.AccountReportConvertCityRegion.InsertSelect(new SqlColumn[]
             {
                HuiChuan.AccountReportConvertCityRegion.Device,
                HuiChuan.AccountReportConvertCityRegion.PlatId,
                HuiChuan.AccountReportConvertCityRegion.AccountId,
                HuiChuan.AccountReportConvertCityRegion.Year,
                HuiChuan.AccountReportConvertCityRegion.Month,
                HuiChuan.AccountReportConvertCityRegion.Day,
                HuiChuan.AccountReportConvertCityRegion.Week,
                HuiChuan.AccountReportConvertCityRegion.Prov,
                HuiChuan.AccountReportConvertCityRegion.City,
                HuiChuan.AccountReportConvertCityRegion.RegionId,
                HuiChuan.AccountReportConvertCityRegion.Conv,
                HuiChuan.AccountReportConvertCityRegion.ConvCost,
                HuiChuan.AccountReportConvertCityRegion.Dialogue,
                HuiChuan.AccountReportConvertCityRegion.DialogueCost,
                HuiChuan.AccountReportConvertCityRegion.Guest,
                HuiChuan.AccountReportConvertCityRegion.GuestCost,
                HuiChuan.AccountReportConvertCityRegion.Fleave,
                HuiChuan.AccountReportConvertCityRegion.FleaveCost,

                HuiChuan.AccountReportConvertCityRegion.ITR,
                HuiChuan.AccountReportConvertCityRegion.CAR,
                HuiChuan.AccountReportConvertCityRegion.WSR,

                HuiChuan.AccountReportConvertCityRegion.DeepConv,
                HuiChuan.AccountReportConvertCityRegion.DeepConvCost,
                HuiChuan.AccountReportConvertCityRegion.InvalidConv,
                HuiChuan.AccountReportConvertCityRegion.KfConv1,
                HuiChuan.AccountReportConvertCityRegion.KfConv2,
                HuiChuan.AccountReportConvertCityRegion.KfConv3,
                HuiChuan.AccountReportConvertCityRegion.KfConv4,
                HuiChuan.AccountReportConvertCityRegion.KfConv5,
                HuiChuan.AccountReportConvertCityRegion.KfConv6,
                HuiChuan.AccountReportConvertCityRegion.KfConv1Cost,
                HuiChuan.AccountReportConvertCityRegion.KfConv2Cost,
                HuiChuan.AccountReportConvertCityRegion.KfConv3Cost,
                HuiChuan.AccountReportConvertCityRegion.KfConv4Cost,
                HuiChuan.AccountReportConvertCityRegion.KfConv5Cost,
                HuiChuan.AccountReportConvertCityRegion.KfConv6Cost,
                HuiChuan.AccountReportConvertCityRegion.ClickWx,
                HuiChuan.AccountReportConvertCityRegion.ClickWxCost,
                HuiChuan.AccountReportConvertCityRegion.ClickBtnWx,
                HuiChuan.AccountReportConvertCityRegion.ClickBtnWxCost,
                HuiChuan.AccountReportConvertCityRegion.CopyWx,
                HuiChuan.AccountReportConvertCityRegion.CopyWxCost,
                HuiChuan.AccountReportConvertCityRegion.OpenWx,
                HuiChuan.AccountReportConvertCityRegion.OpenWxCost,
                HuiChuan.AccountReportConvertCityRegion.ScanWx,
                HuiChuan.AccountReportConvertCityRegion.ScanWxCost,
                HuiChuan.AccountReportConvertCityRegion.Submit,
                HuiChuan.AccountReportConvertCityRegion.SubmitCost,
                HuiChuan.AccountReportConvertCityRegion.Phone,
                HuiChuan.AccountReportConvertCityRegion.PhoneCost,
                HuiChuan.AccountReportConvertCityRegion.Download,
                HuiChuan.AccountReportConvertCityRegion.DownloadCost,
                HuiChuan.AccountReportConvertCityRegion.Register,
                HuiChuan.AccountReportConvertCityRegion.RegisterCost,
                HuiChuan.AccountReportConvertCityRegion.Login,
                HuiChuan.AccountReportConvertCityRegion.LoginCost,
                HuiChuan.AccountReportConvertCityRegion.DialogueZx,
                HuiChuan.AccountReportConvertCityRegion.DialogueZxCost,
                HuiChuan.AccountReportConvertCityRegion.Cart,
                HuiChuan.AccountReportConvertCityRegion.CartCost,
                HuiChuan.AccountReportConvertCityRegion.Order,
                HuiChuan.AccountReportConvertCityRegion.OrderCost,
                HuiChuan.AccountReportConvertCityRegion.Payment,
                HuiChuan.AccountReportConvertCityRegion.PaymentCost,
                HuiChuan.AccountReportConvertCityRegion.Signup,
                HuiChuan.AccountReportConvertCityRegion.SignupCost,
                HuiChuan.AccountReportConvertCityRegion.Activity,
                HuiChuan.AccountReportConvertCityRegion.ActivityCost,
                HuiChuan.AccountReportConvertCityRegion.TConv1,
                HuiChuan.AccountReportConvertCityRegion.TConv1Cost,
                HuiChuan.AccountReportConvertCityRegion.TConv2,
                HuiChuan.AccountReportConvertCityRegion.TConv2Cost,
                HuiChuan.AccountReportConvertCityRegion.TConv3,
                HuiChuan.AccountReportConvertCityRegion.TConv3Cost
        }, source2).ExecuteNonQuery(GetEngine(auth));

            //省份城市转化统计
            source = HuiChuan.AccountReportProvRegion.Select(
                HuiChuan.AccountReportProvRegion.Device.As("Device"),
                Column.ToValue((int)auth.Plat).As("Platform"),
                Column.ToValue(auth.AccountId).As("AccountId"),
                HuiChuan.AccountReportProvRegion.Year.As("Year"),
                HuiChuan.AccountReportProvRegion.Month.As("Month"),
                HuiChuan.AccountReportProvRegion.Day.As("Day"),
                HuiChuan.AccountReportProvRegion.Week.As("Week"),
                HuiChuan.AccountReportProvRegion.Prov.As("Prov"),
                HuiChuan.AccountReportProvRegion.RegionId.As("RegionId"),


                HuiChuan.ConvertReportAccountCityRegion.Conv.SUM().As("Conv"),
                HuiChuan.ConvertReportAccountCityRegion.Dialogue.SUM().As("Dialogue"),
                HuiChuan.ConvertReportAccountCityRegion.Guest.SUM().As("Guest"),
                HuiChuan.ConvertReportAccountCityRegion.Fleave.SUM().As("Fleave"),
                HuiChuan.ConvertReportAccountCityRegion.DeepConv.SUM().As("DeepConv"),
                HuiChuan.ConvertReportAccountCityRegion.InvalidConv.SUM().As("InvalidConv"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv1.SUM().As("KfConv1"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv2.SUM().As("KfConv2"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv3.SUM().As("KfConv3"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv4.SUM().As("KfConv4"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv5.SUM().As("KfConv5"),
                HuiChuan.ConvertReportAccountCityRegion.KfConv6.SUM().As("KfConv6"),
                HuiChuan.ConvertReportAccountCityRegion.ClickWx.SUM().As("ClickWx"),
                HuiChuan.ConvertReportAccountCityRegion.ClickBtnWx.SUM().As("ClickBtnWx"),
                HuiChuan.ConvertReportAccountCityRegion.CopyWx.SUM().As("CopyWx"),
                HuiChuan.ConvertReportAccountCityRegion.OpenWx.SUM().As("OpenWx"),
                HuiChuan.ConvertReportAccountCityRegion.ScanWx.SUM().As("ScanWx"),
                HuiChuan.ConvertReportAccountCityRegion.Submit.SUM().As("Submit"),
                HuiChuan.ConvertReportAccountCityRegion.Phone.SUM().As("Phone"),
                HuiChuan.ConvertReportAccountCityRegion.Download.SUM().As("Download"),
                HuiChuan.ConvertReportAccountCityRegion.Register.SUM().As("Register"),
                HuiChuan.ConvertReportAccountCityRegion.Login.SUM().As("Login"),
                HuiChuan.ConvertReportAccountCityRegion.DialogueZx.SUM().As("DialogueZx"),
                HuiChuan.ConvertReportAccountCityRegion.Cart.SUM().As("Cart"),
                HuiChuan.ConvertReportAccountCityRegion.Order.SUM().As("Order"),
                HuiChuan.ConvertReportAccountCityRegion.Payment.SUM().As("Payment"),
                HuiChuan.ConvertReportAccountCityRegion.Signup.SUM().As("Signup"),
                HuiChuan.ConvertReportAccountCityRegion.Activity.SUM().As("Activity"),
                HuiChuan.ConvertReportAccountCityRegion.TConv1.SUM().As("TConv1"),
                HuiChuan.ConvertReportAccountCityRegion.TConv2.SUM().As("TConv2"),
                HuiChuan.ConvertReportAccountCityRegion.TConv3.SUM().As("TConv3"),

                HuiChuan.AccountReportProvRegion.Cost.As("Cost"),
                HuiChuan.AccountReportProvRegion.Click.As("Click")
            );
            // The province filter mirrors the city one. It keeps AccountReportProvRegion rows
            // whose Day lies between the two converted dates, with both ends included, and
            // conversion rows are again limited only through the join. This pass does not read
            // anything the city pass wrote; it starts again from the city conversion report. Its
            // figures therefore do not depend on how many rows the city insert produced. It runs
            // only once that statement has returned without throwing.
            source.WhereBuilder = HuiChuan.AccountReportProvRegion.Day >= DateTimeHelper.GetDay(startDate)
                                                             & HuiChuan.AccountReportProvRegion.Day <= DateTimeHelper.GetDay(endDate);
            // Grouping here is by device, province, day, year, month and week, so one output row
            // covers one device in one province on one day. The conversion side is still the
            // city-level conversion report, so every city row of that province, device and day
            // joins to the province report row, and SUM adds their counts. For example, three
            // cities with Conv 3, 5 and 2 in one province give a province Conv of 10. Cost and
            // Click come unsummed from the province report row, so the province cost figures
            // divide the province's own Cost by the summed city counts.
            source.Group = new GroupBy(
                HuiChuan.AccountReportProvRegion.Device,
                HuiChuan.AccountReportProvRegion.Prov,
                HuiChuan.AccountReportProvRegion.Day,
                HuiChuan.AccountReportProvRegion.Year,
                HuiChuan.AccountReportProvRegion.Month,
                HuiChuan.AccountReportProvRegion.Week);
            // The join key swaps city for province: conversion rows match on device, day and Prov.
            // A province report row with no conversion row for that device, day and province is
            // left out of the province table, just as in the city pass. A conversion row counts
            // toward a province only if its Prov value equals the province report's Prov exactly.
            // City rows whose Prov is spelled or coded differently from the province report never
            // join, and their counts are missing from that province's totals.
            source.InnerJoin(HuiChuan.AccountReportProvRegion, HuiChuan.ConvertReportAccountCityRegion,
                            new ColumnPair(HuiChuan.ConvertReportAccountCityRegion.Device, HuiChuan.AccountReportProvRegion.Device),
                            new ColumnPair(HuiChuan.ConvertReportAccountCityRegion.Day, HuiChuan.AccountReportProvRegion.Day),
                            new ColumnPair(HuiChuan.ConvertReportAccountCityRegion.Prov, HuiChuan.AccountReportProvRegion.Prov));
            // The province aggregate is wrapped as as2 again, reusing the name. The city statement
            // has already executed, so reassigning as2, source and source2 here does not affect
            // it. The outer select must follow the province insert's column list in order, because
            // the generated insert-select fills the target columns by position. The three
            // unaliased ratios reach ITR, CAR and WSR that way. With Click 200, Dialogue 10 and
            // Guest 4, they are 10 × 100 / 200 = 5, 4 × 100 / 10 = 40 and 4 × 100 / 200 = 2, each
            // guarded by its divisor being above 0.
            as2 = source.AsTable("as2");
            //添加单位转化计算列
            source2 = (as2.Select(as2["Device"],
                              as2["Platform"],
                              as2["AccountId"],
                              as2["Year"],
                              as2["Month"],
                              as2["Day"],
                              as2["Week"],
                              as2["Prov"],
                              as2["RegionId"],

                              as2["Conv"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Conv"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Conv"])).As("ConvCost"),
                              as2["Dialogue"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Dialogue"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Dialogue"])).As("DialogueCost"),

                              as2["Guest"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Guest"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Guest"])).As("GuestCost"),
                              as2["Fleave"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Fleave"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Fleave"])).As("FleaveCost"),

                              as2["Click"].CaseWhen(as2["Click"], as2["Click"] > 0 & Column.To(as2["Dialogue"] * Column.ToValue(100) / as2["Click"])),
                              as2["Dialogue"].CaseWhen(as2["Dialogue"], as2["Dialogue"] > 0 & Column.To(as2["Guest"] * Column.ToValue(100) / as2["Dialogue"])),
                              as2["Click"].CaseWhen(as2["Click"], as2["Click"] > 0 & Column.To(as2["Guest"] * Column.ToValue(100) / as2["Click"])),

                              as2["DeepConv"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["DeepConv"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["DeepConv"])).As("DeepConvCost"),
                              as2["InvalidConv"],
                              as2["KfConv1"],
                              as2["KfConv2"],
                              as2["KfConv3"],
                              as2["KfConv4"],
                              as2["KfConv5"],
                              as2["KfConv6"],

                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv1"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv1"])).As("KfConv1Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv2"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv2"])).As("KfConv2Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv3"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv3"])).As("KfConv3Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv4"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv4"])).As("KfConv4Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv5"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv5"])).As("KfConv5Cost"),
                              as2["Cost"].CaseWhen(as2["Cost"], as2["KfConv6"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["KfConv6"])).As("KfConv6Cost"),

                              as2["ClickWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["ClickWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["ClickWx"])).As("ClickWxCost"),
                              as2["ClickBtnWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["ClickBtnWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["ClickBtnWx"])).As("ClickBtnWxCost"),

                              as2["CopyWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["CopyWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["CopyWx"])).As("CopyWxCost"),
                              as2["OpenWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["OpenWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["OpenWx"])).As("OpenWxCost"),
                              as2["ScanWx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["ScanWx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["ScanWx"])).As("ScanWxCost"),

                              as2["Submit"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Submit"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Submit"])).As("SubmitCost"),
                              as2["Phone"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Phone"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Phone"])).As("PhoneCost"),
                              as2["Download"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Download"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Download"])).As("DownloadCost"),
                              as2["Register"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Register"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Register"])).As("RegisterCost"),
                              as2["Login"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Login"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Login"])).As("LoginCost"),

                              as2["DialogueZx"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["DialogueZx"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["DialogueZx"])).As("DialogueZxCost"),
                              as2["Cart"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Cart"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Cart"])).As("CartCost"),
                              as2["Order"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Order"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Order"])).As("OrderCost"),
                              as2["Payment"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Payment"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Payment"])).As("PaymentCost"),
                              as2["Signup"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Signup"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Signup"])).As("SignupCost"),
                              as2["Activity"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["Activity"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["Activity"])).As("ActivityCost"),
                              as2["TConv1"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["TConv1"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["TConv1"])).As("TConv1Cost"),
                              as2["TConv2"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["TConv2"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["TConv2"])).As("TConv2Cost"),
                              as2["TConv3"],
                              as2["Cost"].CaseWhen(as2["Cost"], as2["TConv3"] > 0 & Column.To(Column.ToRound(as2["Cost"]) / as2["TConv3"])).As("TConv3Cost")
                       ));

            //插入省份区域数据
            res += HuiChuan.AccountReportConvertProvRegion.InsertSelect(new SqlColumn[]
             {
                HuiChuan.AccountReportConvertProvRegion.Device,
                HuiChuan.AccountReportConvertProvRegion.PlatId,
                HuiChuan.AccountReportConvertProvRegion.AccountId,
                HuiChuan.AccountReportConvertProvRegion.Year,
                HuiChuan.AccountReportConvertProvRegion.Month,
                HuiChuan.AccountReportConvertProvRegion.Day,
                HuiChuan.AccountReportConvertProvRegion.Week,
                HuiChuan.AccountReportConvertProvRegion.Prov,
                HuiChuan.AccountReportConvertProvRegion.RegionId,
                HuiChuan.AccountReportConvertProvRegion.Conv,
                HuiChuan.AccountReportConvertProvRegion.ConvCost,
                HuiChuan.AccountReportConvertProvRegion.Dialogue,
                HuiChuan.AccountReportConvertProvRegion.DialogueCost,
                HuiChuan.AccountReportConvertProvRegion.Guest,
                HuiChuan.AccountReportConvertProvRegion.GuestCost,
                HuiChuan.AccountReportConvertProvRegion.Fleave,
                HuiChuan.AccountReportConvertProvRegion.FleaveCost,

                HuiChuan.AccountReportConvertProvRegion.ITR,
                HuiChuan.AccountReportConvertProvRegion.CAR,
                HuiChuan.AccountReportConvertProvRegion.WSR,

                HuiChuan.AccountReportConvertProvRegion.DeepConv,
                HuiChuan.AccountReportConvertProvRegion.DeepConvCost,
                HuiChuan.AccountReportConvertProvRegion.InvalidConv,
                HuiChuan.AccountReportConvertProvRegion.KfConv1,
                HuiChuan.AccountReportConvertProvRegion.KfConv2,
                HuiChuan.AccountReportConvertProvRegion.KfConv3,
                HuiChuan.AccountReportConvertProvRegion.KfConv4,
                HuiChuan.AccountReportConvertProvRegion.KfConv5,
                HuiChuan.AccountReportConvertProvRegion.KfConv6,
                HuiChuan.AccountReportConvertProvRegion.KfConv1Cost,
                HuiChuan.AccountReportConvertProvRegion.KfConv2Cost,
                HuiChuan.AccountReportConvertProvRegion.KfConv3Cost,
                HuiChuan.AccountReportConvertProvRegion.KfConv4Cost,
                HuiChuan.AccountReportConvertProvRegion.KfConv5Cost,
                HuiChuan.AccountReportConvertProvRegion.KfConv6Cost,
                HuiChuan.AccountReportConvertProvRegion.ClickWx,
                HuiChuan.AccountReportConvertProvRegion.ClickWxCost,
                HuiChuan.AccountReportConvertProvRegion.ClickBtnWx,
                HuiChuan.AccountReportConvertProvRegion.ClickBtnWxCost,
                HuiChuan.AccountReportConvertProvRegion.CopyWx,
                HuiChuan.AccountReportConvertProvRegion.CopyWxCost,
                HuiChuan.AccountReportConvertProvRegion.OpenWx,
                HuiChuan.AccountReportConvertProvRegion.OpenWxCost,
                HuiChuan.AccountReportConvertProvRegion.ScanWx,
                HuiChuan.AccountReportConvertProvRegion.ScanWxCost,
                HuiChuan.AccountReportConvertProvRegion.Submit,
                HuiChuan.AccountReportConvertProvRegion.SubmitCost,
                HuiChuan.AccountReportConvertProvRegion.Phone,
                HuiChuan.AccountReportConvertProvRegion.PhoneCost,
                HuiChuan.AccountReportConvertProvRegion.Download,
                HuiChuan.AccountReportConvertProvRegion.DownloadCost,
                HuiChuan.AccountReportConvertProvRegion.Register,
                HuiChuan.AccountReportConvertProvRegion.RegisterCost,
                HuiChuan.AccountReportConvertProvRegion.Login,
                HuiChuan.AccountReportConvertProvRegion.LoginCost,
                HuiChuan.AccountReportConvertProvRegion.DialogueZx,
                HuiChuan.AccountReportConvertProvRegion.DialogueZxCost,
                HuiChuan.AccountReportConvertProvRegion.Cart,
                HuiChuan.AccountReportConvertProvRegion.CartCost,
                HuiChuan.AccountReportConvertProvRegion.Order,
                HuiChuan.AccountReportConvertProvRegion.OrderCost,
                HuiChuan.AccountReportConvertProvRegion.Payment,
                HuiChuan.AccountReportConvertProvRegion.PaymentCost,
                HuiChuan.AccountReportConvertProvRegion.Signup,
                HuiChuan.AccountReportConvertProvRegion.SignupCost,
                HuiChuan.AccountReportConvertProvRegion.Activity,
                HuiChuan.AccountReportConvertProvRegion.ActivityCost,
                HuiChuan.AccountReportConvertProvRegion.TConv1,
                HuiChuan.AccountReportConvertProvRegion.TConv1Cost,
                HuiChuan.AccountReportConvertProvRegion.TConv2,
                HuiChuan.AccountReportConvertProvRegion.TConv2Cost,
                HuiChuan.AccountReportConvertProvRegion.TConv3,
                HuiChuan.AccountReportConvertProvRegion.TConv3Cost
        }, source2).ExecuteNonQuery(GetEngine(auth));

            // The returned value is the city insert's affected-row count plus the province
            // insert's. It is 0 either when the platform check fails at the start or when neither
            // statement wrote a row. The province statement runs only after the city statement has
            // returned. An exception from either ExecuteNonQuery propagates to the caller instead
            // of producing a count. Nothing in this method removes earlier rows for the same range
            // before inserting, so repeated calls over overlapping days each insert their own
            // rows.
            return res;
        }

    }
}

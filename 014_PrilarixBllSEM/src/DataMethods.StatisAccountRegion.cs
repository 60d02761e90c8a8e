/*
 * Rolls up an account's regional search-promotion report for a date range in four insert-select
 * statements, each run against the database that GetDbIndex(auth) picks. First it writes per-city
 * totals across devices 1 and 2 back into the city table under Device 0. It then aggregates the
 * city table by device and province into the province table, so that step also picks up those
 * Device 0 totals. Next it joins the city and province report rows to the city-level conversion
 * table and writes conversion counts with cost-per-conversion and rate columns. The local CostPer
 * function builds the zero-guarded cost-per-count expressions for both conversion steps, and the
 * method returns the summed affected-row counts.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        #region 账户推广地域数据统计
        /// <summary>
        /// Entry point for the regional roll-up. The four statements must run in this order,
        /// because the province step reads Device 0 city rows that the first step writes. The
        /// result is the sum of the affected-row counts reported by all four ExecuteNonQuery calls,
        /// or 0 when the platform is not search promotion.
        /// </summary>
        public int StatisAccountRegion(SDK.Auth auth, DateTime startDate, DateTime endDate)
        {
            #region 是否搜索推广
            // Only search-promotion platforms have these regional tables to aggregate. For any
            // other platform the method writes nothing and returns 0 before touching the database.
            var isSearch = SDK.ReportManager.IsSearch(auth.Plat);
            if (!isSearch)
                return 0;
            #endregion
            #region 获取日期范围
            // Both bounds are turned into the key stored in the Day columns, and every filter
            // below compares Day against them inclusively at both ends. When startDate and endDate
            // fall on the same day, exactly that one day is processed.
            var dayStart = DateTimeHelper.GetDay(startDate);
            var dayEnd = DateTimeHelper.GetDay(endDate);
            #endregion

            // The city report table is the source for every step and also the target of the first
            // one. The province report table is the target of the second step and the source of
            // the fourth.
            var city = ReportTables.AccountReportCityRegion;
            var prov = ReportTables.AccountReportProvRegion;
            // City-level conversion rows that both conversion steps join against, once on city and
            // once on province. The two tables after it receive the joined results.
            var conv = ReportTables.ConvertReportAccountCityRegion;
            var convCity = ReportTables.AccountReportConvertCityRegion;
            var convProv = ReportTables.AccountReportConvertProvRegion;

            #region 统计城市数据
            // Builds the cross-device city totals. The constant 0 is the first column and lands in
            // Device, and the three computed columns after the summed cost become CPC, CTR and
            // CPM. For example, cost 300, clicks 150 and display 5000 give CPC 300/150 = 2, CTR
            // 150*100/5000 = 3 and CPM 300/5000*1000 = 60. The last three expressions divide the
            // rounded cost by the summed conversion details 19, 17 and 3.
            var orm = city.Select(new SqlColumn[]
            {
                Column.ToValue(0)
                , city.PlatId
                , city.AccountId
                , city.Year
                , city.Month
                , city.Day
                , city.Week
                , city.Prov
                , city.City
                , city.Display.SUM()
                , city.Click.SUM()
                , city.Cost.SUM()
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.Click.SUM())
                , Column.To(Column.ToRound(city.Click.SUM()) * Column.ToValue(100) / city.Display.SUM())
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.Display.SUM() * Column.ToValue(1000))
                , city.OcpcConversionsDetail1.SUM()
                , city.OcpcConversionsDetail19.SUM()
                , city.OcpcConversionsDetail17.SUM()
                , city.OcpcConversionsDetail18.SUM()
                , city.OcpcConversionsDetail43.SUM()
                , city.OcpcConversionsDetail51.SUM()
                , city.OcpcConversionsDetail5.SUM()
                , city.OcpcConversionsDetail16.SUM()
                , city.OcpcConversionsDetail3.SUM()
                , city.OcpcConversionsDetail2.SUM()
                , city.OcpcConversionsDetail30.SUM()
                , city.OcpcConversionsDetail35.SUM()
                , city.OcpcConversionsDetail32.SUM()
                , city.OcpcConversionsDetail7.SUM()
                , city.OcpcConversionsDetail10.SUM()
                , city.OcpcConversionsDetail20.SUM()
                , city.OcpcConversionsDetail6.SUM()
                , city.OcpcConversionsDetail50.SUM()
                , city.OcpcConversionsDetail41.SUM()
                , city.OcpcConversionsDetail42.SUM()
                , city.OcpcConversionsDetail8.SUM()
                , city.OcpcConversionsDetail31.SUM()
                , city.OcpcConversionsDetail33.SUM()
                , city.OcpcConversionsDetail12.SUM()
                , city.OcpcConversionsDetail34.SUM()
                , city.OcpcConversionsDetail36.SUM()
                , city.OcpcConversionsDetail40.SUM()
                , city.OcpcConversionsDetail15.SUM()
                , city.OcpcConversionsDetail9.SUM()
                , city.OcpcConversionsDetail14.SUM()
                , city.OcpcConversionsDetail27.SUM()
                , city.OcpcLandingPageConversionsDetail99.SUM()
                , city.OcpcConversionsDetail4.SUM()
                , city.OcpcConversionsDetail25.SUM()
                , city.OcpcConversionsDetail26.SUM()
                , city.OcpcConversionsDetail52.SUM()
                , city.OcpcConversionsDetail28.SUM()
                , city.OcpcConversionsDetail49.SUM()
                , city.OcpcAppConversionsDetail99.SUM()
                , city.BzTelClicks.SUM()
                , city.BzMsgClicks.SUM()
                , city.BzFormSubmits.SUM()
                , city.BzValidConsultNum.SUM()
                , city.BzHighqualityNum.SUM()
                , city.ZxServiceOnlineNum.SUM()
                , city.ZxValidConsultNum.SUM()
                , city.ZxHighqualityNum.SUM()
                , city.ZxPhoneNum.SUM()
                , city.ZxSiteClicks.SUM()
                , city.ZxArticleClicks.SUM()
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.OcpcConversionsDetail19.SUM())
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.OcpcConversionsDetail17.SUM())
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.OcpcConversionsDetail3.SUM())
            });
            // Device is restricted to the values 1 and 2, so Device 0 rows already in the table
            // are not summed into the new totals. Without this filter, the totals would count
            // themselves.
            orm.WhereBuilder = city.Day >= dayStart & city.Day <= dayEnd & city.Device == new Value[] { 1, 2 };
            // One output row per day, account and city, merging both devices. For example, clicks
            // of 30 on device 1 and 20 on device 2 for the same city and day become a single
            // Device 0 row with 50 clicks.
            orm.Group = new GroupBy(new Column[] { city.Day, city.AccountId, city.City });

            // Insert-select maps columns by position, so this column list must stay in the same
            // order as the select list above. Adding or moving a metric means editing both lists
            // together. The rows go back into the same city table that was just read.
            var count = city.InsertSelect(new SqlColumn[]
            {
                city.Device, city.PlatId, city.AccountId, city.Year, city.Month, city.Day, city.Week, city.Prov, city.City, city.Display, city.Click, city.Cost, city.CPC, city.CTR, city.CPM, city.OcpcConversionsDetail1, city.OcpcConversionsDetail19, city.OcpcConversionsDetail17, city.OcpcConversionsDetail18, city.OcpcConversionsDetail43, city.OcpcConversionsDetail51, city.OcpcConversionsDetail5, city.OcpcConversionsDetail16, city.OcpcConversionsDetail3, city.OcpcConversionsDetail2, city.OcpcConversionsDetail30, city.OcpcConversionsDetail35, city.OcpcConversionsDetail32, city.OcpcConversionsDetail7, city.OcpcConversionsDetail10, city.OcpcConversionsDetail20, city.OcpcConversionsDetail6, city.OcpcConversionsDetail50, city.OcpcConversionsDetail41, city.OcpcConversionsDetail42, city.OcpcConversionsDetail8, city.OcpcConversionsDetail31, city.OcpcConversionsDetail33, city.OcpcConversionsDetail12, city.OcpcConversionsDetail34, city.OcpcConversionsDetail36, city.OcpcConversionsDetail40, city.OcpcConversionsDetail15, city.OcpcConversionsDetail9, city.OcpcConversionsDetail14, city.OcpcConversionsDetail27, city.OcpcLandingPageConversionsDetail99, city.OcpcConversionsDetail4, city.OcpcConversionsDetail25, city.OcpcConversionsDetail26, city.OcpcConversionsDetail52, city.OcpcConversionsDetail28, city.OcpcConversionsDetail49, city.OcpcAppConversionsDetail99, city.BzTelClicks, city.BzMsgClicks, city.BzFormSubmits, city.BzValidConsultNum, city.BzHighqualityNum, city.ZxServiceOnlineNum, city.ZxValidConsultNum, city.ZxHighqualityNum, city.ZxPhoneNum, city.ZxSiteClicks, city.ZxArticleClicks, city.OcpcConversionsDetail19Cost, city.OcpcConversionsDetail17Cost, city.OcpcConversionsDetail3Cost
            }, orm).ExecuteNonQuery(GetDbIndex(auth));
            #endregion
            #region 统计省份数据
            // Same metric list as the city step, but the Device column is carried through instead
            // of the constant 0, and City is dropped. The result aggregates cities up to provinces
            // for each device.
            orm = city.Select(new SqlColumn[]
            {
                city.Device
                , city.PlatId
                , city.AccountId
                , city.Year
                , city.Month
                , city.Day
                , city.Week
                , city.Prov
                , city.Display.SUM()
                , city.Click.SUM()
                , city.Cost.SUM()
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.Click.SUM())
                , Column.To(Column.ToRound(city.Click.SUM()) * Column.ToValue(100) / city.Display.SUM())
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.Display.SUM() * Column.ToValue(1000))
                , city.OcpcConversionsDetail1.SUM()
                , city.OcpcConversionsDetail19.SUM()
                , city.OcpcConversionsDetail17.SUM()
                , city.OcpcConversionsDetail18.SUM()
                , city.OcpcConversionsDetail43.SUM()
                , city.OcpcConversionsDetail51.SUM()
                , city.OcpcConversionsDetail5.SUM()
                , city.OcpcConversionsDetail16.SUM()
                , city.OcpcConversionsDetail3.SUM()
                , city.OcpcConversionsDetail2.SUM()
                , city.OcpcConversionsDetail30.SUM()
                , city.OcpcConversionsDetail35.SUM()
                , city.OcpcConversionsDetail32.SUM()
                , city.OcpcConversionsDetail7.SUM()
                , city.OcpcConversionsDetail10.SUM()
                , city.OcpcConversionsDetail20.SUM()
                , city.OcpcConversionsDetail6.SUM()
                , city.OcpcConversionsDetail50.SUM()
                , city.OcpcConversionsDetail41.SUM()
                , city.OcpcConversionsDetail42.SUM()
                , city.OcpcConversionsDetail8.SUM()
                , city.OcpcConversionsDetail31.SUM()
                , city.OcpcConversionsDetail33.SUM()
                , city.OcpcConversionsDetail12.SUM()
                , city.OcpcConversionsDetail34.SUM()
                , city.OcpcConversionsDetail36.SUM()
                , city.OcpcConversionsDetail40.SUM()
                , city.OcpcConversionsDetail15.SUM()
                , city.OcpcConversionsDetail9.SUM()
                , city.OcpcConversionsDetail14.SUM()
                , city.OcpcConversionsDetail27.SUM()
                , city.OcpcLandingPageConversionsDetail99.SUM()
                , city.OcpcConversionsDetail4.SUM()
                , city.OcpcConversionsDetail25.SUM()
                , city.OcpcConversionsDetail26.SUM()
                , city.OcpcConversionsDetail52.SUM()
                , city.OcpcConversionsDetail28.SUM()
                , city.OcpcConversionsDetail49.SUM()
                , city.OcpcAppConversionsDetail99.SUM()
                , city.BzTelClicks.SUM()
                , city.BzMsgClicks.SUM()
                , city.BzFormSubmits.SUM()
                , city.BzValidConsultNum.SUM()
                , city.BzHighqualityNum.SUM()
                , city.ZxServiceOnlineNum.SUM()
                , city.ZxValidConsultNum.SUM()
                , city.ZxHighqualityNum.SUM()
                , city.ZxPhoneNum.SUM()
                , city.ZxSiteClicks.SUM()
                , city.ZxArticleClicks.SUM()
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.OcpcConversionsDetail19.SUM())
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.OcpcConversionsDetail17.SUM())
                , Column.To(Column.ToRound(city.Cost.SUM()) / city.OcpcConversionsDetail3.SUM())
            });
            // There is no device filter here, so the Device 0 rows written by the previous
            // statement are also grouped into province rows under Device 0. For example, Device 0
            // city rows with 50 and 40 clicks in one province and day give a province row with 90
            // clicks.
            orm.WhereBuilder = city.Day >= dayStart & city.Day <= dayEnd;
            // Grouping includes Device, so each device value present for a day, account and
            // province yields its own province row.
            orm.Group = new GroupBy(new Column[] { city.Device, city.Day, city.AccountId, city.Prov });

            // Target columns are again matched by position to the select list above. The
            // affected-row count is added to the running total.
            count += prov.InsertSelect(new SqlColumn[]
            {
                prov.Device, prov.PlatId, prov.AccountId, prov.Year, prov.Month, prov.Day, prov.Week, prov.Prov, prov.Display, prov.Click, prov.Cost, prov.CPC, prov.CTR, prov.CPM, prov.OcpcConversionsDetail1, prov.OcpcConversionsDetail19, prov.OcpcConversionsDetail17, prov.OcpcConversionsDetail18, prov.OcpcConversionsDetail43, prov.OcpcConversionsDetail51, prov.OcpcConversionsDetail5, prov.OcpcConversionsDetail16, prov.OcpcConversionsDetail3, prov.OcpcConversionsDetail2, prov.OcpcConversionsDetail30, prov.OcpcConversionsDetail35, prov.OcpcConversionsDetail32, prov.OcpcConversionsDetail7, prov.OcpcConversionsDetail10, prov.OcpcConversionsDetail20, prov.OcpcConversionsDetail6, prov.OcpcConversionsDetail50, prov.OcpcConversionsDetail41, prov.OcpcConversionsDetail42, prov.OcpcConversionsDetail8, prov.OcpcConversionsDetail31, prov.OcpcConversionsDetail33, prov.OcpcConversionsDetail12, prov.OcpcConversionsDetail34, prov.OcpcConversionsDetail36, prov.OcpcConversionsDetail40, prov.OcpcConversionsDetail15, prov.OcpcConversionsDetail9, prov.OcpcConversionsDetail14, prov.OcpcConversionsDetail27, prov.OcpcLandingPageConversionsDetail99, prov.OcpcConversionsDetail4, prov.OcpcConversionsDetail25, prov.OcpcConversionsDetail26, prov.OcpcConversionsDetail52, prov.OcpcConversionsDetail28, prov.OcpcConversionsDetail49, prov.OcpcAppConversionsDetail99, prov.BzTelClicks, prov.BzMsgClicks, prov.BzFormSubmits, prov.BzValidConsultNum, prov.BzHighqualityNum, prov.ZxServiceOnlineNum, prov.ZxValidConsultNum, prov.ZxHighqualityNum, prov.ZxPhoneNum, prov.ZxSiteClicks, prov.ZxArticleClicks, prov.OcpcConversionsDetail19Cost, prov.OcpcConversionsDetail17Cost, prov.OcpcConversionsDetail3Cost
            }, orm).ExecuteNonQuery(GetDbIndex(auth));
            #endregion
            #region 统计转化城市数据

            #region 连接数据
            // Inner query for the city conversion statistics. PlatId and AccountId are filled from
            // auth as constants rather than read from the rows. Each expression gets an alias
            // because the outer query reads these values back by name through the derived table.
            orm = city.Select(new SqlColumn[]
            {
                city.Device.As("Device")
                , Column.ToValue((int)auth.Plat).As("PlatId")
                , Column.ToValue(auth.AccountId).As("AccountId")
                , city.Year.As("Year")
                , city.Month.As("Month")
                , city.Day.As("Day")
                , city.Week.As("Week")
                , city.Prov.As("Prov")
                , city.City.As("City")
                , conv.Conv.SUM().As("Conv")
                , conv.Dialogue.SUM().As("Dialogue")
                , conv.Guest.SUM().As("Guest")
                , conv.Fleave.SUM().As("Fleave")
                , conv.DeepConv.SUM().As("DeepConv")
                , conv.InvalidConv.SUM().As("InvalidConv")
                , conv.KfConv1.SUM().As("KfConv1")
                , conv.KfConv2.SUM().As("KfConv2")
                , conv.KfConv3.SUM().As("KfConv3")
                , conv.KfConv4.SUM().As("KfConv4")
                , conv.KfConv5.SUM().As("KfConv5")
                , conv.KfConv6.SUM().As("KfConv6")
                , conv.ClickWx.SUM().As("ClickWx")
                , conv.ClickBtnWx.SUM().As("ClickBtnWx")
                , conv.CopyWx.SUM().As("CopyWx")
                , conv.OpenWx.SUM().As("OpenWx")
                , conv.ScanWx.SUM().As("ScanWx")
                , conv.Submit.SUM().As("Submit")
                , conv.Phone.SUM().As("Phone")
                , conv.Download.SUM().As("Download")
                , conv.Register.SUM().As("Register")
                , conv.Login.SUM().As("Login")
                , conv.DialogueZx.SUM().As("DialogueZx")
                , conv.Cart.SUM().As("Cart")
                , conv.Order.SUM().As("Order")
                , conv.Payment.SUM().As("Payment")
                , conv.Signup.SUM().As("Signup")
                , conv.Activity.SUM().As("Activity")
                , conv.TConv1.SUM().As("TConv1")
                , conv.TConv2.SUM().As("TConv2")
                , conv.TConv3.SUM().As("TConv3")
                , city.Cost.As("Cost")
                , city.Click.As("Click")
            });
            // These are the same inclusive day bounds as dayStart and dayEnd, recomputed from the
            // parameters.
            orm.WhereBuilder = city.Day >= DateTimeHelper.GetDay(startDate) & city.Day <= DateTimeHelper.GetDay(endDate);
            // Groups by device, city, day and the calendar columns. The conversion sums therefore
            // add up every conversion row that joins to a given city, device and day.
            orm.Group = new GroupBy(new Column[] { city.Device, city.City, city.Day, city.Year, city.Month, city.Week });
            // The inner join keeps only city report rows that have conversion rows with the same
            // device, day and city. Cities without conversion data produce no row in the
            // conversion city table.
            orm.InnerJoin(city, conv, new ColumnPair[]
            {
                new ColumnPair(conv.Device, city.Device),
                new ColumnPair(conv.Day, city.Day),
                new ColumnPair(conv.City, city.City)
            });
            // Wraps the grouped join as a derived table named StatisticsTotal. This lets the next
            // select compute ratios from the aggregated, aliased values instead of from raw rows.
            var ormc = orm.AsTable("StatisticsTotal");

            // Outer query whose select-list order matches the target columns at the insert below.
            // Each count is followed by its CostPer column. The three percentage expressions,
            // Dialogue over Click, Guest over Dialogue and Guest over Click, fill ITR, CAR and
            // WSR. Multiplying by 100 before dividing keeps a small ratio such as 5/200 from
            // truncating to 0 under integer division (500/200 gives 2).
            var ormc2 = ormc.Select(new SqlColumn[]
            {
                ormc["Device"],
                ormc["PlatId"],
                ormc["AccountId"],
                ormc["Year"],
                ormc["Month"],
                ormc["Day"],
                ormc["Week"],
                ormc["Prov"],
                ormc["City"],
                ormc["Conv"],
                CostPer(ormc, "Conv", "CostPerConv"),
                ormc["Dialogue"],
                CostPer(ormc, "Dialogue", "CostPerDialogue"),
                ormc["Guest"],
                CostPer(ormc, "Guest", "CostPerGuest"),
                ormc["Fleave"],
                CostPer(ormc, "Fleave", "CostPerFleave"),
                (SqlColumn)ormc["Dialogue"] * Column.ToValue(100) / (SqlColumn)ormc["Click"],
                (SqlColumn)ormc["Guest"] * Column.ToValue(100) / (SqlColumn)ormc["Dialogue"],
                (SqlColumn)ormc["Guest"] * Column.ToValue(100) / (SqlColumn)ormc["Click"],
                ormc["DeepConv"],
                CostPer(ormc, "DeepConv", "CostPerDeepConv"),
                ormc["InvalidConv"],
                ormc["KfConv1"],
                ormc["KfConv2"],
                ormc["KfConv3"],
                ormc["KfConv4"],
                ormc["KfConv5"],
                ormc["KfConv6"],
                CostPer(ormc, "KfConv1", "CostPerKfConv1"),
                CostPer(ormc, "KfConv2", "CostPerKfConv2"),
                CostPer(ormc, "KfConv3", "CostPerKfConv3"),
                CostPer(ormc, "KfConv4", "CostPerKfConv4"),
                CostPer(ormc, "KfConv5", "CostPerKfConv5"),
                CostPer(ormc, "KfConv6", "CostPerKfConv6"),
                ormc["ClickWx"],
                CostPer(ormc, "ClickWx", "CostPerClickWx"),
                ormc["ClickBtnWx"],
                CostPer(ormc, "ClickBtnWx", "CostPerClickBtnWx"),
                ormc["CopyWx"],
                CostPer(ormc, "CopyWx", "CostPerCopyWx"),
                ormc["OpenWx"],
                CostPer(ormc, "OpenWx", "CostPerOpenWx"),
                ormc["ScanWx"],
                CostPer(ormc, "ScanWx", "CostPerScanWx"),
                ormc["Submit"],
                CostPer(ormc, "Submit", "CostPerSubmit"),
                ormc["Phone"],
                CostPer(ormc, "Phone", "CostPerPhone"),
                ormc["Download"],
                CostPer(ormc, "Download", "CostPerDownload"),
                ormc["Register"],
                CostPer(ormc, "Register", "CostPerRegister"),
                ormc["Login"],
                CostPer(ormc, "Login", "CostPerLogin"),
                ormc["DialogueZx"],
                CostPer(ormc, "DialogueZx", "CostPerDialogueZx"),
                ormc["Cart"],
                CostPer(ormc, "Cart", "CostPerCart"),
                ormc["Order"],
                CostPer(ormc, "Order", "CostPerOrder"),
                ormc["Payment"],
                CostPer(ormc, "Payment", "CostPerPayment"),
                ormc["Signup"],
                CostPer(ormc, "Signup", "CostPerSignup"),
                ormc["Activity"],
                CostPer(ormc, "Activity", "CostPerActivity"),
                ormc["TConv1"],
                CostPer(ormc, "TConv1", "CostPerTConv1"),
                ormc["TConv2"],
                CostPer(ormc, "TConv2", "CostPerTConv2"),
                ormc["TConv3"],
                CostPer(ormc, "TConv3", "CostPerTConv3")
            });
            #endregion
            // Writes the city conversion rows. The counts and costs alternate in the same order as
            // the outer select, so the two lists must be changed together.
            count += convCity.InsertSelect(new SqlColumn[]
            {
                convCity.Device, convCity.PlatId, convCity.AccountId, convCity.Year, convCity.Month, convCity.Day, convCity.Week, convCity.Prov, convCity.City,
                convCity.Conv, convCity.ConvCost, convCity.Dialogue, convCity.DialogueCost, convCity.Guest, convCity.GuestCost, convCity.Fleave, convCity.FleaveCost, convCity.ITR, convCity.CAR, convCity.WSR, convCity.DeepConv, convCity.DeepConvCost, convCity.InvalidConv, convCity.KfConv1, convCity.KfConv2, convCity.KfConv3, convCity.KfConv4, convCity.KfConv5, convCity.KfConv6, convCity.KfConv1Cost, convCity.KfConv2Cost, convCity.KfConv3Cost, convCity.KfConv4Cost, convCity.KfConv5Cost, convCity.KfConv6Cost, convCity.ClickWx, convCity.ClickWxCost, convCity.ClickBtnWx, convCity.ClickBtnWxCost, convCity.CopyWx, convCity.CopyWxCost, convCity.OpenWx, convCity.OpenWxCost, convCity.ScanWx, convCity.ScanWxCost, convCity.Submit, convCity.SubmitCost, convCity.Phone, convCity.PhoneCost, convCity.Download, convCity.DownloadCost, convCity.Register, convCity.RegisterCost, convCity.Login, convCity.LoginCost, convCity.DialogueZx, convCity.DialogueZxCost, convCity.Cart, convCity.CartCost, convCity.Order, convCity.OrderCost, convCity.Payment, convCity.PaymentCost, convCity.Signup, convCity.SignupCost, convCity.Activity, convCity.ActivityCost, convCity.TConv1, convCity.TConv1Cost, convCity.TConv2, convCity.TConv2Cost, convCity.TConv3, convCity.TConv3Cost
            }, ormc2).ExecuteNonQuery(GetDbIndex(auth));
            #endregion
            #region 统计转化省份数据

            #region 连接数据
            // Same inner query shape as the city conversion step, but it reads province report
            // rows and carries no City column. Positions shift by one compared with the city
            // version, and the outer select below must match that.
            orm = prov.Select(new SqlColumn[]
            {
                prov.Device.As("Device")
                , Column.ToValue((int)auth.Plat).As("PlatId")
                , Column.ToValue(auth.AccountId).As("AccountId")
                , prov.Year.As("Year")
                , prov.Month.As("Month")
                , prov.Day.As("Day")
                , prov.Week.As("Week")
                , prov.Prov.As("Prov")
                , conv.Conv.SUM().As("Conv")
                , conv.Dialogue.SUM().As("Dialogue")
                , conv.Guest.SUM().As("Guest")
                , conv.Fleave.SUM().As("Fleave")
                , conv.DeepConv.SUM().As("DeepConv")
                , conv.InvalidConv.SUM().As("InvalidConv")
                , conv.KfConv1.SUM().As("KfConv1")
                , conv.KfConv2.SUM().As("KfConv2")
                , conv.KfConv3.SUM().As("KfConv3")
                , conv.KfConv4.SUM().As("KfConv4")
                , conv.KfConv5.SUM().As("KfConv5")
                , conv.KfConv6.SUM().As("KfConv6")
                , conv.ClickWx.SUM().As("ClickWx")
                , conv.ClickBtnWx.SUM().As("ClickBtnWx")
                , conv.CopyWx.SUM().As("CopyWx")
                , conv.OpenWx.SUM().As("OpenWx")
                , conv.ScanWx.SUM().As("ScanWx")
                , conv.Submit.SUM().As("Submit")
                , conv.Phone.SUM().As("Phone")
                , conv.Download.SUM().As("Download")
                , conv.Register.SUM().As("Register")
                , conv.Login.SUM().As("Login")
                , conv.DialogueZx.SUM().As("DialogueZx")
                , conv.Cart.SUM().As("Cart")
                , conv.Order.SUM().As("Order")
                , conv.Payment.SUM().As("Payment")
                , conv.Signup.SUM().As("Signup")
                , conv.Activity.SUM().As("Activity")
                , conv.TConv1.SUM().As("TConv1")
                , conv.TConv2.SUM().As("TConv2")
                , conv.TConv3.SUM().As("TConv3")
                , prov.Cost.As("Cost")
                , prov.Click.As("Click")
            });
            // Same inclusive day bounds as the other steps.
            orm.WhereBuilder = prov.Day >= DateTimeHelper.GetDay(startDate) & prov.Day <= DateTimeHelper.GetDay(endDate);
            // Province-level grouping. Because conv is joined only on device, day and province,
            // every city conversion row in a province adds into that province's sums.
            orm.Group = new GroupBy(new Column[] { prov.Device, prov.Prov, prov.Day, prov.Year, prov.Month, prov.Week });
            // Each province report row matches all conversion rows of the same device, day and
            // province. Province rows without any conversion data are dropped by the inner join.
            orm.InnerJoin(prov, conv, new ColumnPair[]
            {
                new ColumnPair(conv.Device, prov.Device),
                new ColumnPair(conv.Day, prov.Day),
                new ColumnPair(conv.Prov, prov.Prov)
            });
            // Reuses the StatisticsTotal alias for the province query. This works because each
            // derived table is used only inside its own statement.
            ormc = orm.AsTable("StatisticsTotal");

            // Mirrors the city outer select without City. Its order must line up with the province
            // conversion target columns at the insert below, including the three percentage
            // columns that fill ITR, CAR and WSR.
            ormc2 = ormc.Select(new SqlColumn[]
            {
                ormc["Device"],
                ormc["PlatId"],
                ormc["AccountId"],
                ormc["Year"],
                ormc["Month"],
                ormc["Day"],
                ormc["Week"],
                ormc["Prov"],
                ormc["Conv"],
                CostPer(ormc, "Conv", "CostPerConv"),
                ormc["Dialogue"],
                CostPer(ormc, "Dialogue", "CostPerDialogue"),
                ormc["Guest"],
                CostPer(ormc, "Guest", "CostPerGuest"),
                ormc["Fleave"],
                CostPer(ormc, "Fleave", "CostPerFleave"),
                (SqlColumn)ormc["Dialogue"] * Column.ToValue(100) / (SqlColumn)ormc["Click"],
                (SqlColumn)ormc["Guest"] * Column.ToValue(100) / (SqlColumn)ormc["Dialogue"],
                (SqlColumn)ormc["Guest"] * Column.ToValue(100) / (SqlColumn)ormc["Click"],
                ormc["DeepConv"],
                CostPer(ormc, "DeepConv", "CostPerDeepConv"),
                ormc["InvalidConv"],
                ormc["KfConv1"],
                ormc["KfConv2"],
                ormc["KfConv3"],
                ormc["KfConv4"],
                ormc["KfConv5"],
                ormc["KfConv6"],
                CostPer(ormc, "KfConv1", "CostPerKfConv1"),
                CostPer(ormc, "KfConv2", "CostPerKfConv2"),
                CostPer(ormc, "KfConv3", "CostPerKfConv3"),
                CostPer(ormc, "KfConv4", "CostPerKfConv4"),
                CostPer(ormc, "KfConv5", "CostPerKfConv5"),
                CostPer(ormc, "KfConv6", "CostPerKfConv6"),
                ormc["ClickWx"],
                CostPer(ormc, "ClickWx", "CostPerClickWx"),
                ormc["ClickBtnWx"],
                CostPer(ormc, "ClickBtnWx", "CostPerClickBtnWx"),
                ormc["CopyWx"],
                CostPer(ormc, "CopyWx", "CostPerCopyWx"),
                ormc["OpenWx"],
                CostPer(ormc, "OpenWx", "CostPerOpenWx"),
                ormc["ScanWx"],
                CostPer(ormc, "ScanWx", "CostPerScanWx"),
                ormc["Submit"],
                CostPer(ormc, "Submit", "CostPerSubmit"),
                ormc["Phone"],
                CostPer(ormc, "Phone", "CostPerPhone"),
                ormc["Download"],
                CostPer(ormc, "Download", "CostPerDownload"),
                ormc["Register"],
                CostPer(ormc, "Register", "CostPerRegister"),
                ormc["Login"],
                CostPer(ormc, "Login", "CostPerLogin"),
                ormc["DialogueZx"],
                CostPer(ormc, "DialogueZx", "CostPerDialogueZx"),
                ormc["Cart"],
                CostPer(ormc, "Cart", "CostPerCart"),
                ormc["Order"],
                CostPer(ormc, "Order", "CostPerOrder"),
                ormc["Payment"],
                CostPer(ormc, "Payment", "CostPerPayment"),
                ormc["Signup"],
                CostPer(ormc, "Signup", "CostPerSignup"),
                ormc["Activity"],
                CostPer(ormc, "Activity", "CostPerActivity"),
                ormc["TConv1"],
                CostPer(ormc, "TConv1", "CostPerTConv1"),
                ormc["TConv2"],
                CostPer(ormc, "TConv2", "CostPerTConv2"),
                ormc["TConv3"],
                CostPer(ormc, "TConv3", "CostPerTConv3")
            });
            #endregion
            // Writes the province conversion rows and adds their affected-row count to the total
            // that the method returns.
            count += convProv.InsertSelect(new SqlColumn[]
            {
                convProv.Device, convProv.PlatId, convProv.AccountId, convProv.Year, convProv.Month, convProv.Day, convProv.Week, convProv.Prov,
                convProv.Conv, convProv.ConvCost, convProv.Dialogue, convProv.DialogueCost, convProv.Guest, convProv.GuestCost, convProv.Fleave, convProv.FleaveCost, convProv.ITR, convProv.CAR, convProv.WSR, convProv.DeepConv, convProv.DeepConvCost, convProv.InvalidConv, convProv.KfConv1, convProv.KfConv2, convProv.KfConv3, convProv.KfConv4, convProv.KfConv5, convProv.KfConv6, convProv.KfConv1Cost, convProv.KfConv2Cost, convProv.KfConv3Cost, convProv.KfConv4Cost, convProv.KfConv5Cost, convProv.KfConv6Cost, convProv.ClickWx, convProv.ClickWxCost, convProv.ClickBtnWx, convProv.ClickBtnWxCost, convProv.CopyWx, convProv.CopyWxCost, convProv.OpenWx, convProv.OpenWxCost, convProv.ScanWx, convProv.ScanWxCost, convProv.Submit, convProv.SubmitCost, convProv.Phone, convProv.PhoneCost, convProv.Download, convProv.DownloadCost, convProv.Register, convProv.RegisterCost, convProv.Login, convProv.LoginCost, convProv.DialogueZx, convProv.DialogueZxCost, convProv.Cart, convProv.CartCost, convProv.Order, convProv.OrderCost, convProv.Payment, convProv.PaymentCost, convProv.Signup, convProv.SignupCost, convProv.Activity, convProv.ActivityCost, convProv.TConv1, convProv.TConv1Cost, convProv.TConv2, convProv.TConv2Cost, convProv.TConv3, convProv.TConv3Cost
            }, ormc2).ExecuteNonQuery(GetDbIndex(auth));
            #endregion
            // Returns the sum of affected rows from the city totals, province totals, city
            // conversion and province conversion inserts.
            return count;

            // Local helper shared by both conversion steps. It builds one aliased cost-per-count
            // column from the derived table's Cost and the named count column, so the same
            // division rule applies to every conversion metric.
            SqlColumn CostPer(Table table, string name, string alias)
            {
                // The only CASE branch fires when the count is above zero and yields rounded Cost
                // divided by the count, so no division by a zero count is emitted. For example,
                // Cost 120 and Conv 4 give 30 in the CostPerConv column.
                return table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
                {
                    table[name] > 0 & Column.To(Column.ToRound(table["Cost"]) / (SqlColumn)table[name])
                }).As(alias);
            }
        }
        #endregion
    }
}

/*
 * Builds region-level account reports for one account by running four INSERT ... SELECT statements
 * in a fixed order, and returns the total count of affected rows. It first writes device-0 rows
 * into the city-level account table by summing devices 1 and 2 for each city and day. It then
 * rolls the city rows up into province rows. Last, it joins the city and province tables with the
 * city-level conversion table to fill the city and province conversion tables with counts,
 * per-conversion costs and percentage ratios. Each later statement reads a table that an earlier
 * one writes, so the order matters, and every statement runs against the database chosen by
 * GetDbIndex(auth).
 */
using QuaveNor;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 账户维度（地域）报表
        /// </summary>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisAccountRegion(Auth auth,DateTime startDate, DateTime endDate)
        {
            // When ReportManager.IsSearch rejects the platform, none of the four statements runs
            // and the method returns 0. That is the same value a run that inserts nothing returns,
            // so callers cannot tell the two cases apart from the result.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;
            // GetDay turns each date into the integer key compared against the Day column. Both
            // bounds are used inclusively below, so passing the same date as start and end covers
            // exactly that one day.
            int startDay = Common.DateTimeHelper.GetDay(startDate);
            // These two keys bound the first two statements only. The two conversion statements
            // derive their bounds again from the same startDate and endDate.
            int endDay = Common.DateTimeHelper.GetDay(endDate);
            #region 生成效果汇报表
            // The first selected column is the constant 0, and the insert below places it in
            // Device, so these rows hold an all-device total next to the per-device rows of the
            // same table. The last three columns are computed from the sums. For 1500 displays, 30
            // clicks and a cost of 45: cost over clicks gives 45 / 30 = 1.5, clicks * 100 over
            // displays gives 3000 / 1500 = 2, and cost over displays * 1000 gives 0.03 * 1000 =
            // 30.
            var select = Sem.AccountReportCityRegion.Select(
                    0.ToValue(), Sem.AccountReportCityRegion.PlatId, Sem.AccountReportCityRegion.AccountId, Sem.AccountReportCityRegion.Year, Sem.AccountReportCityRegion.Month, Sem.AccountReportCityRegion.Day, Sem.AccountReportCityRegion.Week, Sem.AccountReportCityRegion.Prov, Sem.AccountReportCityRegion.City,
                    Sem.AccountReportCityRegion.Display.SUM(),
                    Sem.AccountReportCityRegion.Click.SUM(),
                    Sem.AccountReportCityRegion.Cost.SUM(),
                    Sem.AccountReportCityRegion.Cost.SUM().ToRound() / Sem.AccountReportCityRegion.Click.SUM(),
                    Sem.AccountReportCityRegion.Click.SUM().ToRound() * 100 / Sem.AccountReportCityRegion.Display.SUM(),
                    Sem.AccountReportCityRegion.Cost.SUM().ToRound() / Sem.AccountReportCityRegion.Display.SUM() * 1000
                    );
            // The filter keeps the inclusive day range and reads only rows whose Device is 1 or 2,
            // passed as an array of values. Excluding device 0 keeps any existing device-0 total
            // rows out of the sums this statement produces.
            select.WhereBuilder = Sem.AccountReportCityRegion.Day >= startDay & Sem.AccountReportCityRegion.Day <= endDay & Sem.AccountReportCityRegion.Device == new Value[] { 1, 2 };
            // Grouping by day, account and city means each output row adds up the device rows of
            // one city on one day for one account. Because Device is not in the key, the rows for
            // devices 1 and 2 merge into one.
            select.Group = new GroupBy(Sem.AccountReportCityRegion.Day, Sem.AccountReportCityRegion.AccountId, Sem.AccountReportCityRegion.City);
            // InsertSelect matches target columns to select columns by position, not by name. The
            // constant 0 therefore lands in Device, and the three computed values land in CPC, CTR
            // and CPM in that order, so adding or reordering a column needs the same change in
            // both lists. The affected-row count from this statement starts the running total.
            int rows = Sem.AccountReportCityRegion.InsertSelect(Sem.AccountReportCityRegion.Device, Sem.AccountReportCityRegion.PlatId, Sem.AccountReportCityRegion.AccountId, Sem.AccountReportCityRegion.Year, Sem.AccountReportCityRegion.Month, Sem.AccountReportCityRegion.Day, Sem.AccountReportCityRegion.Week, Sem.AccountReportCityRegion.Prov, Sem.AccountReportCityRegion.City, Sem.AccountReportCityRegion.Display, Sem.AccountReportCityRegion.Click, Sem.AccountReportCityRegion.Cost, Sem.AccountReportCityRegion.CPC, Sem.AccountReportCityRegion.CTR, Sem.AccountReportCityRegion.CPM, select).ExecuteNonQuery(GetDbIndex(auth));
            // The province roll-up reads the city table after the previous statement has added its
            // device-0 rows. As a result, province rows are produced for device 0 as well as for
            // each real device. The three computed columns repeat the CPC, CTR and CPM formulas,
            // applied to province-level sums.
            select = Sem.AccountReportCityRegion.Select(
                    Sem.AccountReportCityRegion.Device, Sem.AccountReportCityRegion.PlatId, Sem.AccountReportCityRegion.AccountId, Sem.AccountReportCityRegion.Year, Sem.AccountReportCityRegion.Month, Sem.AccountReportCityRegion.Day, Sem.AccountReportCityRegion.Week, Sem.AccountReportCityRegion.Prov,
                    Sem.AccountReportCityRegion.Display.SUM(),
                    Sem.AccountReportCityRegion.Click.SUM(),
                    Sem.AccountReportCityRegion.Cost.SUM(),
                    Sem.AccountReportCityRegion.Cost.SUM().ToRound() / Sem.AccountReportCityRegion.Click.SUM(),
                    Sem.AccountReportCityRegion.Click.SUM().ToRound() * 100 / Sem.AccountReportCityRegion.Display.SUM(),
                    Sem.AccountReportCityRegion.Cost.SUM().ToRound() / Sem.AccountReportCityRegion.Display.SUM() * 1000
                    );
            // Unlike the first statement, there is no device filter. Every device value, including
            // the freshly written 0, is read and then kept apart by the grouping below.
            select.WhereBuilder = Sem.AccountReportCityRegion.Day >= startDay & Sem.AccountReportCityRegion.Day <= endDay;
            // Grouping by device, day, account and province sums all cities of a province. Keeping
            // Device in the key stops the device-0 totals from being added a second time on top of
            // the per-device rows.
            select.Group = new GroupBy(Sem.AccountReportCityRegion.Device, Sem.AccountReportCityRegion.Day, Sem.AccountReportCityRegion.AccountId, Sem.AccountReportCityRegion.Prov);
            // The province table receives the city insert's column layout without City, again
            // matched by position to the select. Its row count is added to the running total.
            rows += Sem.AccountReportProvRegion.InsertSelect(Sem.AccountReportProvRegion.Device, Sem.AccountReportProvRegion.PlatId, Sem.AccountReportProvRegion.AccountId, Sem.AccountReportProvRegion.Year, Sem.AccountReportProvRegion.Month, Sem.AccountReportProvRegion.Day, Sem.AccountReportProvRegion.Week, Sem.AccountReportProvRegion.Prov, Sem.AccountReportProvRegion.Display, Sem.AccountReportProvRegion.Click, Sem.AccountReportProvRegion.Cost,
                    Sem.AccountReportProvRegion.CPC, Sem.AccountReportProvRegion.CTR, Sem.AccountReportProvRegion.CPM
                    , select).ExecuteNonQuery(GetDbIndex(auth));
            #endregion

            #region 生成综合报表-新带转化
            // This query builds the city conversion rows. It joins city account rows to city
            // conversion rows and sums every conversion counter under a lowercase alias that the
            // outer query reads back by name. Platform and account come from auth as constants,
            // not from the rows, so every inserted row carries the caller's platform and account
            // id. Cost and click come from the account side without SUM and serve as the basis of
            // the cost and ratio columns.
            select = Sem.AccountReportCityRegion.Select(
                Sem.AccountReportCityRegion.Device.As("device")
                , ((int)auth.Plat).ToValue().As("platId")
                , auth.AccountId.ToValue().As("accountId")
                , Sem.AccountReportCityRegion.Year.As("year")
                , Sem.AccountReportCityRegion.Month.As("month")
                , Sem.AccountReportCityRegion.Day.As("day")
                , Sem.AccountReportCityRegion.Week.As("week")
                , Sem.AccountReportCityRegion.Prov.As("prov")
                , Sem.AccountReportCityRegion.City.As("city")
                , Sem.ConvertReportAccountCityRegion.Conv.SUM().As("conv")
                , Sem.ConvertReportAccountCityRegion.Dialogue.SUM().As("dialogue")
                , Sem.ConvertReportAccountCityRegion.Guest.SUM().As("guest")
                , Sem.ConvertReportAccountCityRegion.Fleave.SUM().As("fleave")
                , Sem.ConvertReportAccountCityRegion.DeepConv.SUM().As("deepConv")
                , Sem.ConvertReportAccountCityRegion.InvalidConv.SUM().As("invalidConv")
                , Sem.ConvertReportAccountCityRegion.KfConv1.SUM().As("kfConv1")
                , Sem.ConvertReportAccountCityRegion.KfConv2.SUM().As("kfConv2")
                , Sem.ConvertReportAccountCityRegion.KfConv3.SUM().As("kfConv3")
                , Sem.ConvertReportAccountCityRegion.KfConv4.SUM().As("kfConv4")
                , Sem.ConvertReportAccountCityRegion.KfConv5.SUM().As("kfConv5")
                , Sem.ConvertReportAccountCityRegion.KfConv6.SUM().As("kfConv6")
                , Sem.ConvertReportAccountCityRegion.ClickWx.SUM().As("clickWx")
                , Sem.ConvertReportAccountCityRegion.ClickBtnWx.SUM().As("clickBtnWx")
                , Sem.ConvertReportAccountCityRegion.CopyWx.SUM().As("copyWx")
                , Sem.ConvertReportAccountCityRegion.OpenWx.SUM().As("openWx")
                , Sem.ConvertReportAccountCityRegion.ScanWx.SUM().As("scanWx")
                , Sem.ConvertReportAccountCityRegion.Submit.SUM().As("submit")
                , Sem.ConvertReportAccountCityRegion.Phone.SUM().As("phone")
                , Sem.ConvertReportAccountCityRegion.Download.SUM().As("download")
                , Sem.ConvertReportAccountCityRegion.Register.SUM().As("register")
                , Sem.ConvertReportAccountCityRegion.Login.SUM().As("login")
                , Sem.ConvertReportAccountCityRegion.DialogueZx.SUM().As("dialogueZx")
                , Sem.ConvertReportAccountCityRegion.Cart.SUM().As("cart")
                , Sem.ConvertReportAccountCityRegion.Order.SUM().As("order")
                , Sem.ConvertReportAccountCityRegion.Payment.SUM().As("payment")
                , Sem.ConvertReportAccountCityRegion.Signup.SUM().As("signup")
                , Sem.ConvertReportAccountCityRegion.Activity.SUM().As("activity")
                , Sem.ConvertReportAccountCityRegion.TConv1.SUM().As("tConv1")
                , Sem.ConvertReportAccountCityRegion.TConv2.SUM().As("tConv2")
                , Sem.ConvertReportAccountCityRegion.TConv3.SUM().As("tConv3")
                , Sem.AccountReportCityRegion.Cost.As("cost")
                , Sem.AccountReportCityRegion.Click.As("click")
            );
            // This is the same inclusive day range as the first two statements, applied to the
            // account side of the join.
            select.WhereBuilder = Sem.AccountReportCityRegion.Day >= Common.DateTimeHelper.GetDay(startDate) & Sem.AccountReportCityRegion.Day <= Common.DateTimeHelper.GetDay(endDate);
            // Grouping on device, city and day, together with year, month and week, yields one row
            // per device, city and day. Because the join below matches on those same keys, each
            // conversion SUM covers all conversion rows that share them.
            select.Group = new GroupBy(Sem.AccountReportCityRegion.Device, Sem.AccountReportCityRegion.City, Sem.AccountReportCityRegion.Day, Sem.AccountReportCityRegion.Year, Sem.AccountReportCityRegion.Month, Sem.AccountReportCityRegion.Week);
            // The inner join drops account rows that have no conversion row with the same device,
            // day and city. Such cities get no row in the city conversion table. Device-0 account
            // rows join only where the conversion table also holds rows with device 0.
            select.InnerJoin(Sem.AccountReportCityRegion, Sem.ConvertReportAccountCityRegion, new ColumnPair(Sem.ConvertReportAccountCityRegion.Device, Sem.AccountReportCityRegion.Device), new ColumnPair(Sem.ConvertReportAccountCityRegion.Day, Sem.AccountReportCityRegion.Day), new ColumnPair(Sem.ConvertReportAccountCityRegion.City, Sem.AccountReportCityRegion.City));
            // Wrapping the grouped query as the derived table t lets the outer select refer to the
            // summed aliases by name. The costs and ratios are then computed from values that are
            // already aggregated, rather than from individual rows.
            var table = select.AsTable("t");
            // Each cost column passes CaseWhen the test that the count is above zero, joined to
            // cost divided by that count, which ties the division to a positive divisor. For cost
            // 120 and conv 8, convCost is 120 / 8 = 15. The three unnamed columns are percentages:
            // with 200 clicks, 10 dialogues and 4 guests, ITR is 10 * 100 / 200 = 5, CAR is 4 *
            // 100 / 10 = 40 and WSR is 4 * 100 / 200 = 2.
            var selectACR = table.Select(table["device"]
                , table["platId"]
                , table["accountId"]
                , table["year"]
                , table["month"]
                , table["day"]
                , table["week"]
                , table["prov"]
                , table["city"]
                , table["conv"]
                , table["cost"].CaseWhen(table["cost"], table["conv"] > (Value)0 & table["cost"].ToRound() / table["conv"]).As("convCost")
                , table["dialogue"]
                , table["cost"].CaseWhen(table["cost"], table["dialogue"] > (Value)0 & table["cost"].ToRound() / table["dialogue"]).As("dialogueCost")
                , table["guest"]
                , table["cost"].CaseWhen(table["cost"], table["guest"] > (Value)0 & table["cost"].ToRound() / table["guest"]).As("guestCost")
                , table["fleave"]
                , table["cost"].CaseWhen(table["cost"], table["fleave"] > (Value)0 & table["cost"].ToRound() / table["fleave"]).As("fleaveCost")
                , table["dialogue"] * 100 / table["click"]//ITR
                , table["guest"] * 100 / table["dialogue"]//CAR
                , table["guest"] * 100 / table["click"]//WSR
                , table["deepConv"]
                , table["cost"].CaseWhen(table["cost"], table["deepConv"] > (Value)0 & table["cost"].ToRound() / table["deepConv"]).As("deepConvCost")
                , table["invalidConv"]
                , table["kfConv1"]
                , table["kfConv2"]
                , table["kfConv3"]
                , table["kfConv4"]
                , table["kfConv5"]
                , table["kfConv6"]
                , table["cost"].CaseWhen(table["cost"], table["kfConv1"] > (Value)0 & table["cost"].ToRound() / table["kfConv1"]).As("kfConv1Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv2"] > (Value)0 & table["cost"].ToRound() / table["kfConv2"]).As("kfConv2Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv3"] > (Value)0 & table["cost"].ToRound() / table["kfConv3"]).As("kfConv3Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv4"] > (Value)0 & table["cost"].ToRound() / table["kfConv4"]).As("kfConv4Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv5"] > (Value)0 & table["cost"].ToRound() / table["kfConv5"]).As("kfConv5Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv6"] > (Value)0 & table["cost"].ToRound() / table["kfConv6"]).As("kfConv6Cost")
                , table["clickWx"]
                , table["cost"].CaseWhen(table["cost"], table["clickWx"] > (Value)0 & table["cost"].ToRound() / table["clickWx"]).As("clickWxCost")
                , table["clickBtnWx"]
                , table["cost"].CaseWhen(table["cost"], table["clickBtnWx"] > (Value)0 & table["cost"].ToRound() / table["clickBtnWx"]).As("clickBtnWxCost")
                , table["copyWx"]
                , table["cost"].CaseWhen(table["cost"], table["copyWx"] > (Value)0 & table["cost"].ToRound() / table["copyWx"]).As("copyWxCost")
                , table["openWx"]
                , table["cost"].CaseWhen(table["cost"], table["openWx"] > (Value)0 & table["cost"].ToRound() / table["openWx"]).As("openWxCost")
                , table["scanWx"]
                , table["cost"].CaseWhen(table["cost"], table["scanWx"] > (Value)0 & table["cost"].ToRound() / table["scanWx"]).As("scanWxCost")
                , table["submit"]
                , table["cost"].CaseWhen(table["cost"], table["submit"] > (Value)0 & table["cost"].ToRound() / table["submit"]).As("submitCost")
                , table["phone"]
                , table["cost"].CaseWhen(table["cost"], table["phone"] > (Value)0 & table["cost"].ToRound() / table["phone"]).As("phoneCost")
                , table["download"]
                , table["cost"].CaseWhen(table["cost"], table["download"] > (Value)0 & table["cost"].ToRound() / table["download"]).As("downloadCost")
                , table["register"]
                , table["cost"].CaseWhen(table["cost"], table["register"] > (Value)0 & table["cost"].ToRound() / table["register"]).As("registerCost")
                , table["login"]
                , table["cost"].CaseWhen(table["cost"], table["login"] > (Value)0 & table["cost"].ToRound() / table["login"]).As("loginCost")
                , table["dialogueZx"]
                , table["cost"].CaseWhen(table["cost"], table["dialogueZx"] > (Value)0 & table["cost"].ToRound() / table["dialogueZx"]).As("dialogueZxCost")
                , table["cart"]
                , table["cost"].CaseWhen(table["cost"], table["cart"] > (Value)0 & table["cost"].ToRound() / table["cart"]).As("cartCost")
                , table["order"]
                , table["cost"].CaseWhen(table["cost"], table["order"] > (Value)0 & table["cost"].ToRound() / table["order"]).As("orderCost")
                , table["payment"]
                , table["cost"].CaseWhen(table["cost"], table["payment"] > (Value)0 & table["cost"].ToRound() / table["payment"]).As("paymentCost")
                , table["signup"]
                , table["cost"].CaseWhen(table["cost"], table["signup"] > (Value)0 & table["cost"].ToRound() / table["signup"]).As("signupCost")
                , table["activity"]
                , table["cost"].CaseWhen(table["cost"], table["activity"] > (Value)0 & table["cost"].ToRound() / table["activity"]).As("activityCost")
                , table["tConv1"]
                , table["cost"].CaseWhen(table["cost"], table["tConv1"] > (Value)0 & table["cost"].ToRound() / table["tConv1"]).As("tConv1Cost")
                , table["tConv2"]
                , table["cost"].CaseWhen(table["cost"], table["tConv2"] > (Value)0 & table["cost"].ToRound() / table["tConv2"]).As("tConv2Cost")
                , table["tConv3"]
                , table["cost"].CaseWhen(table["cost"], table["tConv3"] > (Value)0 & table["cost"].ToRound() / table["tConv3"]).As("tConv3Cost")
            );
            // The target list follows the outer select column for column. Each count comes
            // directly before its cost, except that the six kfConv costs come after all six kfConv
            // counts. ITR, CAR and WSR sit between fleaveCost and deepConv, matching the unnamed
            // ratio columns by position. A single mismatch shifts every later value into the wrong
            // column.
            rows += Sem.AccountReportConvertCityRegion.InsertSelect(Sem.AccountReportConvertCityRegion.Device, Sem.AccountReportConvertCityRegion.PlatId, Sem.AccountReportConvertCityRegion.AccountId, Sem.AccountReportConvertCityRegion.Year, Sem.AccountReportConvertCityRegion.Month, Sem.AccountReportConvertCityRegion.Day, Sem.AccountReportConvertCityRegion.Week, Sem.AccountReportConvertCityRegion.Prov, Sem.AccountReportConvertCityRegion.City
                    , Sem.AccountReportConvertCityRegion.Conv, Sem.AccountReportConvertCityRegion.ConvCost
                    , Sem.AccountReportConvertCityRegion.Dialogue, Sem.AccountReportConvertCityRegion.DialogueCost
                    , Sem.AccountReportConvertCityRegion.Guest, Sem.AccountReportConvertCityRegion.GuestCost
                    , Sem.AccountReportConvertCityRegion.Fleave, Sem.AccountReportConvertCityRegion.FleaveCost
                    , Sem.AccountReportConvertCityRegion.ITR, Sem.AccountReportConvertCityRegion.CAR, Sem.AccountReportConvertCityRegion.WSR
                    , Sem.AccountReportConvertCityRegion.DeepConv, Sem.AccountReportConvertCityRegion.DeepConvCost
                    , Sem.AccountReportConvertCityRegion.InvalidConv
                    , Sem.AccountReportConvertCityRegion.KfConv1, Sem.AccountReportConvertCityRegion.KfConv2, Sem.AccountReportConvertCityRegion.KfConv3, Sem.AccountReportConvertCityRegion.KfConv4, Sem.AccountReportConvertCityRegion.KfConv5, Sem.AccountReportConvertCityRegion.KfConv6
                    , Sem.AccountReportConvertCityRegion.KfConv1Cost, Sem.AccountReportConvertCityRegion.KfConv2Cost, Sem.AccountReportConvertCityRegion.KfConv3Cost, Sem.AccountReportConvertCityRegion.KfConv4Cost, Sem.AccountReportConvertCityRegion.KfConv5Cost, Sem.AccountReportConvertCityRegion.KfConv6Cost
                    , Sem.AccountReportConvertCityRegion.ClickWx, Sem.AccountReportConvertCityRegion.ClickWxCost
                    , Sem.AccountReportConvertCityRegion.ClickBtnWx, Sem.AccountReportConvertCityRegion.ClickBtnWxCost
                    , Sem.AccountReportConvertCityRegion.CopyWx, Sem.AccountReportConvertCityRegion.CopyWxCost
                    , Sem.AccountReportConvertCityRegion.OpenWx, Sem.AccountReportConvertCityRegion.OpenWxCost
                    , Sem.AccountReportConvertCityRegion.ScanWx, Sem.AccountReportConvertCityRegion.ScanWxCost
                    , Sem.AccountReportConvertCityRegion.Submit, Sem.AccountReportConvertCityRegion.SubmitCost
                    , Sem.AccountReportConvertCityRegion.Phone, Sem.AccountReportConvertCityRegion.PhoneCost
                    , Sem.AccountReportConvertCityRegion.Download, Sem.AccountReportConvertCityRegion.DownloadCost
                    , Sem.AccountReportConvertCityRegion.Register, Sem.AccountReportConvertCityRegion.RegisterCost
                    , Sem.AccountReportConvertCityRegion.Login, Sem.AccountReportConvertCityRegion.LoginCost
                    , Sem.AccountReportConvertCityRegion.DialogueZx, Sem.AccountReportConvertCityRegion.DialogueZxCost
                    , Sem.AccountReportConvertCityRegion.Cart, Sem.AccountReportConvertCityRegion.CartCost
                    , Sem.AccountReportConvertCityRegion.Order, Sem.AccountReportConvertCityRegion.OrderCost
                    , Sem.AccountReportConvertCityRegion.Payment, Sem.AccountReportConvertCityRegion.PaymentCost
                    , Sem.AccountReportConvertCityRegion.Signup, Sem.AccountReportConvertCityRegion.SignupCost
                    , Sem.AccountReportConvertCityRegion.Activity, Sem.AccountReportConvertCityRegion.ActivityCost
                    , Sem.AccountReportConvertCityRegion.TConv1, Sem.AccountReportConvertCityRegion.TConv1Cost
                    , Sem.AccountReportConvertCityRegion.TConv2, Sem.AccountReportConvertCityRegion.TConv2Cost
                    , Sem.AccountReportConvertCityRegion.TConv3, Sem.AccountReportConvertCityRegion.TConv3Cost
                , selectACR).ExecuteNonQuery(GetDbIndex(auth));

            // Province conversion rows repeat the city logic on the province account table, but
            // the conversion counts still come from the city-level conversion table. This
            // statement relies on the province rows written by the roll-up step, so it must run
            // after that insert.
            select = Sem.AccountReportProvRegion.Select(
                Sem.AccountReportProvRegion.Device.As("device")
                , ((int)auth.Plat).ToValue().As("platId")
                , auth.AccountId.ToValue().As("accountId")
                , Sem.AccountReportProvRegion.Year.As("year")
                , Sem.AccountReportProvRegion.Month.As("month")
                , Sem.AccountReportProvRegion.Day.As("day")
                , Sem.AccountReportProvRegion.Week.As("week")
                , Sem.AccountReportProvRegion.Prov.As("prov")
                , Sem.ConvertReportAccountCityRegion.Conv.SUM().As("conv")
                , Sem.ConvertReportAccountCityRegion.Dialogue.SUM().As("dialogue")
                , Sem.ConvertReportAccountCityRegion.Guest.SUM().As("guest")
                , Sem.ConvertReportAccountCityRegion.Fleave.SUM().As("fleave")
                , Sem.ConvertReportAccountCityRegion.DeepConv.SUM().As("deepConv")
                , Sem.ConvertReportAccountCityRegion.InvalidConv.SUM().As("invalidConv")
                , Sem.ConvertReportAccountCityRegion.KfConv1.SUM().As("kfConv1")
                , Sem.ConvertReportAccountCityRegion.KfConv2.SUM().As("kfConv2")
                , Sem.ConvertReportAccountCityRegion.KfConv3.SUM().As("kfConv3")
                , Sem.ConvertReportAccountCityRegion.KfConv4.SUM().As("kfConv4")
                , Sem.ConvertReportAccountCityRegion.KfConv5.SUM().As("kfConv5")
                , Sem.ConvertReportAccountCityRegion.KfConv6.SUM().As("kfConv6")
                , Sem.ConvertReportAccountCityRegion.ClickWx.SUM().As("clickWx")
                , Sem.ConvertReportAccountCityRegion.ClickBtnWx.SUM().As("clickBtnWx")
                , Sem.ConvertReportAccountCityRegion.CopyWx.SUM().As("copyWx")
                , Sem.ConvertReportAccountCityRegion.OpenWx.SUM().As("openWx")
                , Sem.ConvertReportAccountCityRegion.ScanWx.SUM().As("scanWx")
                , Sem.ConvertReportAccountCityRegion.Submit.SUM().As("submit")
                , Sem.ConvertReportAccountCityRegion.Phone.SUM().As("phone")
                , Sem.ConvertReportAccountCityRegion.Download.SUM().As("download")
                , Sem.ConvertReportAccountCityRegion.Register.SUM().As("register")
                , Sem.ConvertReportAccountCityRegion.Login.SUM().As("login")
                , Sem.ConvertReportAccountCityRegion.DialogueZx.SUM().As("dialogueZx")
                , Sem.ConvertReportAccountCityRegion.Cart.SUM().As("cart")
                , Sem.ConvertReportAccountCityRegion.Order.SUM().As("order")
                , Sem.ConvertReportAccountCityRegion.Payment.SUM().As("payment")
                , Sem.ConvertReportAccountCityRegion.Signup.SUM().As("signup")
                , Sem.ConvertReportAccountCityRegion.Activity.SUM().As("activity")
                , Sem.ConvertReportAccountCityRegion.TConv1.SUM().As("tConv1")
                , Sem.ConvertReportAccountCityRegion.TConv2.SUM().As("tConv2")
                , Sem.ConvertReportAccountCityRegion.TConv3.SUM().As("tConv3")
                , Sem.AccountReportProvRegion.Cost.As("cost")
                , Sem.AccountReportProvRegion.Click.As("click")
            );
            // This is the same inclusive day range, applied to the province account side of the
            // join.
            select.WhereBuilder = Sem.AccountReportProvRegion.Day >= Common.DateTimeHelper.GetDay(startDate) & Sem.AccountReportProvRegion.Day <= Common.DateTimeHelper.GetDay(endDate);
            // The grouping gives one output row per device, province and day, matching the keys
            // used in the join below.
            select.Group = new GroupBy(Sem.AccountReportProvRegion.Device, Sem.AccountReportProvRegion.Prov, Sem.AccountReportProvRegion.Day, Sem.AccountReportProvRegion.Year, Sem.AccountReportProvRegion.Month, Sem.AccountReportProvRegion.Week);
            // The join matches on province instead of city. Every city conversion row with the
            // same province, device and day therefore pairs with the single province account row,
            // and SUM then totals the conversions of all that province's cities.
            select.InnerJoin(Sem.AccountReportProvRegion, Sem.ConvertReportAccountCityRegion, new ColumnPair(Sem.ConvertReportAccountCityRegion.Device, Sem.AccountReportProvRegion.Device), new ColumnPair(Sem.ConvertReportAccountCityRegion.Day, Sem.AccountReportProvRegion.Day), new ColumnPair(Sem.ConvertReportAccountCityRegion.Prov, Sem.AccountReportProvRegion.Prov));
            // Reassigning table, and selectACR below, reuses the names from the city step. The
            // city insert has already executed, so overwriting these variables leaves it
            // unaffected.
            table = select.AsTable("t");
            // These are the same derived columns as the city query, without city. Each cost here
            // is the province's cost divided by the province-wide conversion sum, and each ratio
            // uses province click, dialogue and guest values.
            selectACR = table.Select(table["device"]
                , table["platId"]
                , table["accountId"]
                , table["year"]
                , table["month"]
                , table["day"]
                , table["week"]
                , table["prov"]
                , table["conv"]
                , table["cost"].CaseWhen(table["cost"], table["conv"] > (Value)0 & table["cost"].ToRound() / table["conv"]).As("convCost")
                , table["dialogue"]
                , table["cost"].CaseWhen(table["cost"], table["dialogue"] > (Value)0 & table["cost"].ToRound() / table["dialogue"]).As("dialogueCost")
                , table["guest"]
                , table["cost"].CaseWhen(table["cost"], table["guest"] > (Value)0 & table["cost"].ToRound() / table["guest"]).As("guestCost")
                , table["fleave"]
                , table["cost"].CaseWhen(table["cost"], table["fleave"] > (Value)0 & table["cost"].ToRound() / table["fleave"]).As("fleaveCost")
                , table["dialogue"] * 100 / table["click"]//ITR
                , table["guest"] * 100 / table["dialogue"]//CAR
                , table["guest"] * 100 / table["click"]//WSR
                , table["deepConv"]
                , table["cost"].CaseWhen(table["cost"], table["deepConv"] > (Value)0 & table["cost"].ToRound() / table["deepConv"]).As("deepConvCost")
                , table["invalidConv"]
                , table["kfConv1"]
                , table["kfConv2"]
                , table["kfConv3"]
                , table["kfConv4"]
                , table["kfConv5"]
                , table["kfConv6"]
                , table["cost"].CaseWhen(table["cost"], table["kfConv1"] > (Value)0 & table["cost"].ToRound() / table["kfConv1"]).As("kfConv1Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv2"] > (Value)0 & table["cost"].ToRound() / table["kfConv2"]).As("kfConv2Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv3"] > (Value)0 & table["cost"].ToRound() / table["kfConv3"]).As("kfConv3Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv4"] > (Value)0 & table["cost"].ToRound() / table["kfConv4"]).As("kfConv4Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv5"] > (Value)0 & table["cost"].ToRound() / table["kfConv5"]).As("kfConv5Cost")
                , table["cost"].CaseWhen(table["cost"], table["kfConv6"] > (Value)0 & table["cost"].ToRound() / table["kfConv6"]).As("kfConv6Cost")
                , table["clickWx"]
                , table["cost"].CaseWhen(table["cost"], table["clickWx"] > (Value)0 & table["cost"].ToRound() / table["clickWx"]).As("clickWxCost")
                , table["clickBtnWx"]
                , table["cost"].CaseWhen(table["cost"], table["clickBtnWx"] > (Value)0 & table["cost"].ToRound() / table["clickBtnWx"]).As("clickBtnWxCost")
                , table["copyWx"]
                , table["cost"].CaseWhen(table["cost"], table["copyWx"] > (Value)0 & table["cost"].ToRound() / table["copyWx"]).As("copyWxCost")
                , table["openWx"]
                , table["cost"].CaseWhen(table["cost"], table["openWx"] > (Value)0 & table["cost"].ToRound() / table["openWx"]).As("openWxCost")
                , table["scanWx"]
                , table["cost"].CaseWhen(table["cost"], table["scanWx"] > (Value)0 & table["cost"].ToRound() / table["scanWx"]).As("scanWxCost")
                , table["submit"]
                , table["cost"].CaseWhen(table["cost"], table["submit"] > (Value)0 & table["cost"].ToRound() / table["submit"]).As("submitCost")
                , table["phone"]
                , table["cost"].CaseWhen(table["cost"], table["phone"] > (Value)0 & table["cost"].ToRound() / table["phone"]).As("phoneCost")
                , table["download"]
                , table["cost"].CaseWhen(table["cost"], table["download"] > (Value)0 & table["cost"].ToRound() / table["download"]).As("downloadCost")
                , table["register"]
                , table["cost"].CaseWhen(table["cost"], table["register"] > (Value)0 & table["cost"].ToRound() / table["register"]).As("registerCost")
                , table["login"]
                , table["cost"].CaseWhen(table["cost"], table["login"] > (Value)0 & table["cost"].ToRound() / table["login"]).As("loginCost")
                , table["dialogueZx"]
                , table["cost"].CaseWhen(table["cost"], table["dialogueZx"] > (Value)0 & table["cost"].ToRound() / table["dialogueZx"]).As("dialogueZxCost")
                , table["cart"]
                , table["cost"].CaseWhen(table["cost"], table["cart"] > (Value)0 & table["cost"].ToRound() / table["cart"]).As("cartCost")
                , table["order"]
                , table["cost"].CaseWhen(table["cost"], table["order"] > (Value)0 & table["cost"].ToRound() / table["order"]).As("orderCost")
                , table["payment"]
                , table["cost"].CaseWhen(table["cost"], table["payment"] > (Value)0 & table["cost"].ToRound() / table["payment"]).As("paymentCost")
                , table["signup"]
                , table["cost"].CaseWhen(table["cost"], table["signup"] > (Value)0 & table["cost"].ToRound() / table["signup"]).As("signupCost")
                , table["activity"]
                , table["cost"].CaseWhen(table["cost"], table["activity"] > (Value)0 & table["cost"].ToRound() / table["activity"]).As("activityCost")
                , table["tConv1"]
                , table["cost"].CaseWhen(table["cost"], table["tConv1"] > (Value)0 & table["cost"].ToRound() / table["tConv1"]).As("tConv1Cost")
                , table["tConv2"]
                , table["cost"].CaseWhen(table["cost"], table["tConv2"] > (Value)0 & table["cost"].ToRound() / table["tConv2"]).As("tConv2Cost")
                , table["tConv3"]
                , table["cost"].CaseWhen(table["cost"], table["tConv3"] > (Value)0 & table["cost"].ToRound() / table["tConv3"]).As("tConv3Cost")
            );
            // The column list mirrors the city conversion insert without City. It must stay in the
            // same order as this select, because values are matched by position.
            rows += Sem.AccountReportConvertProvRegion.InsertSelect(Sem.AccountReportConvertProvRegion.Device, Sem.AccountReportConvertProvRegion.PlatId, Sem.AccountReportConvertProvRegion.AccountId, Sem.AccountReportConvertProvRegion.Year, Sem.AccountReportConvertProvRegion.Month, Sem.AccountReportConvertProvRegion.Day, Sem.AccountReportConvertProvRegion.Week, Sem.AccountReportConvertProvRegion.Prov
                    , Sem.AccountReportConvertProvRegion.Conv, Sem.AccountReportConvertProvRegion.ConvCost
                    , Sem.AccountReportConvertProvRegion.Dialogue, Sem.AccountReportConvertProvRegion.DialogueCost
                    , Sem.AccountReportConvertProvRegion.Guest, Sem.AccountReportConvertProvRegion.GuestCost
                    , Sem.AccountReportConvertProvRegion.Fleave, Sem.AccountReportConvertProvRegion.FleaveCost
                    , Sem.AccountReportConvertProvRegion.ITR, Sem.AccountReportConvertProvRegion.CAR, Sem.AccountReportConvertProvRegion.WSR
                    , Sem.AccountReportConvertProvRegion.DeepConv, Sem.AccountReportConvertProvRegion.DeepConvCost
                    , Sem.AccountReportConvertProvRegion.InvalidConv
                    , Sem.AccountReportConvertProvRegion.KfConv1, Sem.AccountReportConvertProvRegion.KfConv2, Sem.AccountReportConvertProvRegion.KfConv3, Sem.AccountReportConvertProvRegion.KfConv4, Sem.AccountReportConvertProvRegion.KfConv5, Sem.AccountReportConvertProvRegion.KfConv6
                    , Sem.AccountReportConvertProvRegion.KfConv1Cost, Sem.AccountReportConvertProvRegion.KfConv2Cost, Sem.AccountReportConvertProvRegion.KfConv3Cost, Sem.AccountReportConvertProvRegion.KfConv4Cost, Sem.AccountReportConvertProvRegion.KfConv5Cost, Sem.AccountReportConvertProvRegion.KfConv6Cost
                    , Sem.AccountReportConvertProvRegion.ClickWx, Sem.AccountReportConvertProvRegion.ClickWxCost
                    , Sem.AccountReportConvertProvRegion.ClickBtnWx, Sem.AccountReportConvertProvRegion.ClickBtnWxCost
                    , Sem.AccountReportConvertProvRegion.CopyWx, Sem.AccountReportConvertProvRegion.CopyWxCost
                    , Sem.AccountReportConvertProvRegion.OpenWx, Sem.AccountReportConvertProvRegion.OpenWxCost
                    , Sem.AccountReportConvertProvRegion.ScanWx, Sem.AccountReportConvertProvRegion.ScanWxCost
                    , Sem.AccountReportConvertProvRegion.Submit, Sem.AccountReportConvertProvRegion.SubmitCost
                    , Sem.AccountReportConvertProvRegion.Phone, Sem.AccountReportConvertProvRegion.PhoneCost
                    , Sem.AccountReportConvertProvRegion.Download, Sem.AccountReportConvertProvRegion.DownloadCost
                    , Sem.AccountReportConvertProvRegion.Register, Sem.AccountReportConvertProvRegion.RegisterCost
                    , Sem.AccountReportConvertProvRegion.Login, Sem.AccountReportConvertProvRegion.LoginCost
                    , Sem.AccountReportConvertProvRegion.DialogueZx, Sem.AccountReportConvertProvRegion.DialogueZxCost
                    , Sem.AccountReportConvertProvRegion.Cart, Sem.AccountReportConvertProvRegion.CartCost
                    , Sem.AccountReportConvertProvRegion.Order, Sem.AccountReportConvertProvRegion.OrderCost
                    , Sem.AccountReportConvertProvRegion.Payment, Sem.AccountReportConvertProvRegion.PaymentCost
                    , Sem.AccountReportConvertProvRegion.Signup, Sem.AccountReportConvertProvRegion.SignupCost
                    , Sem.AccountReportConvertProvRegion.Activity, Sem.AccountReportConvertProvRegion.ActivityCost
                    , Sem.AccountReportConvertProvRegion.TConv1, Sem.AccountReportConvertProvRegion.TConv1Cost
                    , Sem.AccountReportConvertProvRegion.TConv2, Sem.AccountReportConvertProvRegion.TConv2Cost
                    , Sem.AccountReportConvertProvRegion.TConv3, Sem.AccountReportConvertProvRegion.TConv3Cost
                , selectACR).ExecuteNonQuery(GetDbIndex(auth));

            #endregion
            // The result is the sum of the affected-row counts that ExecuteNonQuery reported for
            // the four inserts. It mixes rows written to four different tables, so it cannot be
            // split back into per-table counts.
            return rows;
        }
    }
}

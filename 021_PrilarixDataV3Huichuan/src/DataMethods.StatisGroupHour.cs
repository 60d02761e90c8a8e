/*
 * Rebuilds hourly conversion statistics for ad groups, turning raw hourly spend and click rows
 * plus hourly conversion counts into one row per device, group and hour, with a cost and a rate
 * for each count. The single method builds its SQL in three layers. An inner query joins the two
 * hourly sources and totals the conversion counts. An outer query over that result works out the
 * cost figures and the three percentage rates. An insert-select then writes the outer query's rows
 * into the hourly group conversion table and returns how many rows were affected. Nothing runs
 * when the caller's platform fails the ReportManager.IsSearch check.
 */
using System;
using System.Data;
using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Common;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// Fills the hourly group conversion table for the days from startDate to endDate, both
        /// included, on the database chosen by GetDb(auth). It returns the affected-row count from
        /// the single insert-select, or 0 when the platform check fails. The whole statement is
        /// built first and sent to the database once at the end, so the totals, divisions and
        /// rounding all happen in SQL rather than in .NET. The NoInlining attribute keeps this
        /// method as its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int StatisGroupHour(Auth auth , DateTime startDate , DateTime endDate){
            // Returns before any query is built or any connection is opened, so a platform that
            // fails the check gets 0 and no table is touched.
            if(!ReportManager.IsSearch(auth.Plat)) return 0;
            // Holds the affected-row count. It stays 0 unless the insert-select at the end runs.
            int result = 0;
            // Inner query. The date and device key columns come from the hourly spend rows under
            // short aliases. The outer query reads them back by those aliases through t["..."], so
            // renaming an alias here means renaming it there too. Every conversion count is
            // wrapped in SUM. Cost (as money) and Click are taken unsummed from the hourly spend
            // row, because one spend row can match several conversion rows while its own spend
            // must not be multiplied.
            Command cmd=HuiChuan.GroupReportHour.Select(HuiChuan.GroupReportHour.Device.As("ad_device"),
                                                  HuiChuan.GroupReportHour.GroupId.As("group_id"),
                                                  HuiChuan.GroupReportHour.Year.As("t_year"),
                                                  HuiChuan.GroupReportHour.Month.As("t_month"),
                                                  HuiChuan.GroupReportHour.Day.As("t_day"),
                                                  HuiChuan.GroupReportHour.Week.As("t_week"),
                                                  HuiChuan.GroupReportHour.Hour.As("t_hour"),
                                                  
                                                  HuiChuan.ConvertReportGroupHour.Conv.SUM().As("conv"),
                                                  HuiChuan.ConvertReportGroupHour.Dialogue.SUM().As("dialogue"),
                                                  HuiChuan.ConvertReportGroupHour.Guest.SUM().As("guest"),
                                                  HuiChuan.ConvertReportGroupHour.Fleave.SUM().As("fleave"),
                                                  HuiChuan.ConvertReportGroupHour.DeepConv.SUM().As("deep_conv"),
                                                  HuiChuan.ConvertReportGroupHour.InvalidConv.SUM().As("invalid_conv"),
                                                  HuiChuan.ConvertReportGroupHour.KfConv1.SUM().As("kf_conv1"),
                                                  HuiChuan.ConvertReportGroupHour.KfConv2.SUM().As("kf_conv2"),
                                                  HuiChuan.ConvertReportGroupHour.KfConv3.SUM().As("kf_conv3"),
                                                  HuiChuan.ConvertReportGroupHour.KfConv4.SUM().As("kf_conv4"),
                                                  HuiChuan.ConvertReportGroupHour.KfConv5.SUM().As("kf_conv5"),
                                                  HuiChuan.ConvertReportGroupHour.KfConv6.SUM().As("kf_conv6"),
                                                  HuiChuan.ConvertReportGroupHour.ClickWx.SUM().As("click_wx"),
                                                  HuiChuan.ConvertReportGroupHour.ClickBtnWx.SUM().As("click_btn_wx"),
                                                  HuiChuan.ConvertReportGroupHour.CopyWx.SUM().As("copy_wx"),
                                                  HuiChuan.ConvertReportGroupHour.OpenWx.SUM().As("open_wx"),
                                                  HuiChuan.ConvertReportGroupHour.ScanWx.SUM().As("scan_wx"),
                                                  HuiChuan.ConvertReportGroupHour.Submit.SUM().As("submit"),
                                                  HuiChuan.ConvertReportGroupHour.Phone.SUM().As("phone"),
                                                  HuiChuan.ConvertReportGroupHour.Download.SUM().As("download"),
                                                  HuiChuan.ConvertReportGroupHour.Register.SUM().As("register"),
                                                  HuiChuan.ConvertReportGroupHour.Login.SUM().As("login"),
                                                  HuiChuan.ConvertReportGroupHour.DialogueZx.SUM().As("dialogue_zx"),
                                                  HuiChuan.ConvertReportGroupHour.Cart.SUM().As("cart"),
                                                  HuiChuan.ConvertReportGroupHour.Order.SUM().As("t_order"),
                                                  HuiChuan.ConvertReportGroupHour.Payment.SUM().As("payment"),
                                                  HuiChuan.ConvertReportGroupHour.Signup.SUM().As("signup"),
                                                  HuiChuan.ConvertReportGroupHour.Activity.SUM().As("activity"),
                                                  HuiChuan.ConvertReportGroupHour.TConv1.SUM().As("t_conv1"),
                                                  HuiChuan.ConvertReportGroupHour.TConv2.SUM().As("t_conv2"),
                                                  HuiChuan.ConvertReportGroupHour.TConv3.SUM().As("t_conv3"),
                                                  HuiChuan.GroupReportHour.Cost.As("money"),
                                                  HuiChuan.GroupReportHour.Click.As("click")
                                      );
            // Keeps only rows whose Day lies between the values DateTimeHelper.GetDay returns for
            // startDate and endDate, with both ends included. If the two dates give the same
            // value, only that one day is processed.
            cmd.WhereBuilder= HuiChuan.GroupReportHour.Day>=Prilarix.Common.DateTimeHelper.GetDay(startDate)
                            & HuiChuan.GroupReportHour.Day<=Prilarix.Common.DateTimeHelper.GetDay(endDate);
            // Groups on all seven key columns of the hourly spend table, so each output row stands
            // for one device, group, day and hour. The group key has to cover every column that is
            // selected without SUM. Year, Month and Week are listed alongside Day, so rows that
            // share a Day value but differ in those columns stay in separate groups.
            cmd.Group=new GroupBy(HuiChuan.GroupReportHour.Device,HuiChuan.GroupReportHour.Hour,HuiChuan.GroupReportHour.Day,HuiChuan.GroupReportHour.Year,HuiChuan.GroupReportHour.Month,HuiChuan.GroupReportHour.Week,HuiChuan.GroupReportHour.GroupId);
            
            // Matches each hourly spend row to conversion rows with the same device, day, hour and
            // group. Because the join is inner, an hour that has spend but no conversion row at
            // all is left out of the result. Year, month and week are not part of the match, so
            // they are taken only from the spend side.
            cmd.InnerJoin(HuiChuan.GroupReportHour,HuiChuan.ConvertReportGroupHour, new ColumnPair[]{new ColumnPair(HuiChuan.GroupReportHour.Device,HuiChuan.ConvertReportGroupHour.Device),
                                                               new ColumnPair(HuiChuan.GroupReportHour.Day,HuiChuan.ConvertReportGroupHour.Day),
                                                               new ColumnPair(HuiChuan.GroupReportHour.Hour,HuiChuan.ConvertReportGroupHour.Hour),
                                                               new ColumnPair(HuiChuan.GroupReportHour.GroupId,HuiChuan.ConvertReportGroupHour.GroupId)});
            
            // Wraps the grouped query as the derived table "t". This lets the outer query use the
            // summed counts and money by alias, since an aggregate alias cannot be used in the
            // same SELECT that defines it.
            var t=cmd.AsTable("t");
            // Outer query. Each count column is followed by a CASE expression over money that,
            // when the count is above zero, gives ToRound(money) divided by that count. The count
            // > 0 guard keeps the division from running on a zero count. For example, money 120
            // and conv 4 give conv_cost 30. The three unaliased CASE columns after fleave_cost are
            // rates scaled by 100: dialogue per click, guest per dialogue and guest per click. For
            // example, 10 dialogues over 200 clicks gives 10*100/200 = 5. Money and click
            // themselves are not in this list, so they are only used as inputs here and are not
            // written to the target table.
            Command cmd2=t.Select(t["ad_device"],
                              t["group_id"],
                              t["t_year"], 
                              t["t_month"],
                              t["t_day"],
                              t["t_week"],
                              t["t_hour"],
                              t["conv"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["conv"]>0 & Column.To(Column.ToRound(t["money"])/ t["conv"])}).As("conv_cost"),
                              t["dialogue"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["dialogue"]>0 & Column.To(Column.ToRound(t["money"])/ t["dialogue"])}).As("dialogue_cost"),
                              t["guest"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["guest"]>0 & Column.To(Column.ToRound(t["money"])/ t["guest"])}).As("guest_cost"),
                              t["fleave"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["fleave"]>0 & Column.To(Column.ToRound(t["money"])/ t["fleave"])}).As("fleave_cost"),
                              t["click"].CaseWhen(t["click"],new KeyValuePair<Parameter, SqlColumn>[]{t["click"]>0 & Column.To(t["dialogue"]*Column.ToValue(100)/t["click"])}),
                              t["dialogue"].CaseWhen(t["dialogue"],new KeyValuePair<Parameter, SqlColumn>[]{t["dialogue"]>0 & Column.To(t["guest"]*Column.ToValue(100)/t["dialogue"])}),
                              t["click"].CaseWhen(t["click"],new KeyValuePair<Parameter, SqlColumn>[]{t["click"]>0 & Column.To(t["guest"]*Column.ToValue(100)/t["click"])}),
                              t["deep_conv"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["deep_conv"]>0 & Column.To(Column.ToRound(t["money"])/ t["deep_conv"])}).As("deep_conv_cost"),
                              t["invalid_conv"],
                              t["kf_conv1"],
                              t["kf_conv2"],
                              t["kf_conv3"],
                              t["kf_conv4"],
                              t["kf_conv5"],
                              t["kf_conv6"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["kf_conv1"]>0 & Column.To(Column.ToRound(t["money"])/ t["kf_conv1"])}).As("kf_conv1_cost"),
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["kf_conv2"]>0 & Column.To(Column.ToRound(t["money"])/ t["kf_conv2"])}).As("kf_conv2_cost"),
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["kf_conv3"]>0 & Column.To(Column.ToRound(t["money"])/ t["kf_conv3"])}).As("kf_conv3_cost"),
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["kf_conv4"]>0 & Column.To(Column.ToRound(t["money"])/ t["kf_conv4"])}).As("kf_conv4_cost"),
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["kf_conv5"]>0 & Column.To(Column.ToRound(t["money"])/ t["kf_conv5"])}).As("kf_conv5_cost"),
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["kf_conv6"]>0 & Column.To(Column.ToRound(t["money"])/ t["kf_conv6"])}).As("kf_conv6_cost"),
                              t["click_wx"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["click_wx"]>0 & Column.To(Column.ToRound(t["money"])/ t["click_wx"])}).As("click_wx_cost"),
                              t["click_btn_wx"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["click_btn_wx"]>0 & Column.To(Column.ToRound(t["money"])/ t["click_btn_wx"])}).As("click_btn_wx_cost"),
                              t["copy_wx"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["copy_wx"]>0 & Column.To(Column.ToRound(t["money"])/ t["copy_wx"])}).As("copy_wx_cost"),
                              t["open_wx"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["open_wx"]>0 & Column.To(Column.ToRound(t["money"])/ t["open_wx"])}).As("open_wx_cost"),
                              t["scan_wx"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["scan_wx"]>0 & Column.To(Column.ToRound(t["money"])/ t["scan_wx"])}).As("scan_wx_cost"),
                              t["submit"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["submit"]>0 & Column.To(Column.ToRound(t["money"])/ t["submit"])}).As("submit_cost"),
                              t["phone"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["phone"]>0 & Column.To(Column.ToRound(t["money"])/ t["phone"])}).As("phone_cost"),
                              t["download"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["download"]>0 & Column.To(Column.ToRound(t["money"])/ t["download"])}).As("download_cost"),
                              t["register"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["register"]>0 & Column.To(Column.ToRound(t["money"])/ t["register"])}).As("register_cost"),
                              t["login"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["login"]>0 & Column.To(Column.ToRound(t["money"])/ t["login"])}).As("login_cost"),
                              t["dialogue_zx"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["dialogue_zx"]>0 & Column.To(Column.ToRound(t["money"])/ t["dialogue_zx"])}).As("dialogue_zx_cost"),
                              t["cart"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["cart"]>0 & Column.To(Column.ToRound(t["money"])/ t["cart"])}).As("cart_cost"),
                              t["t_order"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["t_order"]>0 & Column.To(Column.ToRound(t["money"])/ t["t_order"])}).As("order_cost"),
                              t["payment"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["payment"]>0 & Column.To(Column.ToRound(t["money"])/ t["payment"])}).As("payment_cost"),
                              t["signup"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["signup"]>0 & Column.To(Column.ToRound(t["money"])/ t["signup"])}).As("signup_cost"),
                              t["activity"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["activity"]>0 & Column.To(Column.ToRound(t["money"])/ t["activity"])}).As("activity_cost"),
                              t["t_conv1"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["t_conv1"]>0 & Column.To(Column.ToRound(t["money"])/ t["t_conv1"])}).As("t_conv1_cost"),
                              t["t_conv2"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["t_conv2"]>0 & Column.To(Column.ToRound(t["money"])/ t["t_conv2"])}).As("t_conv2_cost"),
                              t["t_conv3"],
                              t["money"].CaseWhen(t["money"],new KeyValuePair<Parameter, SqlColumn>[]{t["t_conv3"]>0 & Column.To(Column.ToRound(t["money"])/ t["t_conv3"])}).As("t_conv3_cost")
                              );
            
            // Inserts every row of the outer query into the hourly group conversion table,
            // matching columns by position, not by name. Both lists have 71 entries in the same
            // order. The three unaliased rate columns land in ITR, CAR and WSR, and t_order /
            // order_cost land in Order / OrderCost. Adding, removing or reordering a column on one
            // side without doing the same on the other would shift every later value into the
            // wrong column. ExecuteNonQuery runs on the connection from GetDb(auth), and its
            // affected-row count is added to result.
            result+= HuiChuan.GroupReportConvertHour.InsertSelect(new SqlColumn[]{
                HuiChuan.GroupReportConvertHour.Device,
                HuiChuan.GroupReportConvertHour.GroupId,
                HuiChuan.GroupReportConvertHour.Year,
                HuiChuan.GroupReportConvertHour.Month,
                HuiChuan.GroupReportConvertHour.Day,
                HuiChuan.GroupReportConvertHour.Week,
                HuiChuan.GroupReportConvertHour.Hour,
                HuiChuan.GroupReportConvertHour.Conv,
                HuiChuan.GroupReportConvertHour.ConvCost,
                HuiChuan.GroupReportConvertHour.Dialogue,
                HuiChuan.GroupReportConvertHour.DialogueCost,
                HuiChuan.GroupReportConvertHour.Guest,
                HuiChuan.GroupReportConvertHour.GuestCost,
                HuiChuan.GroupReportConvertHour.Fleave,
                HuiChuan.GroupReportConvertHour.FleaveCost,
                HuiChuan.GroupReportConvertHour.ITR,
                HuiChuan.GroupReportConvertHour.CAR,
                HuiChuan.GroupReportConvertHour.WSR,
                HuiChuan.GroupReportConvertHour.DeepConv,
                HuiChuan.GroupReportConvertHour.DeepConvCost,
                HuiChuan.GroupReportConvertHour.InvalidConv,
                HuiChuan.GroupReportConvertHour.KfConv1,
                HuiChuan.GroupReportConvertHour.KfConv2,
                HuiChuan.GroupReportConvertHour.KfConv3,
                HuiChuan.GroupReportConvertHour.KfConv4,
                HuiChuan.GroupReportConvertHour.KfConv5,
                HuiChuan.GroupReportConvertHour.KfConv6,
                HuiChuan.GroupReportConvertHour.KfConv1Cost,
                HuiChuan.GroupReportConvertHour.KfConv2Cost,
                HuiChuan.GroupReportConvertHour.KfConv3Cost,
                HuiChuan.GroupReportConvertHour.KfConv4Cost,
                HuiChuan.GroupReportConvertHour.KfConv5Cost,
                HuiChuan.GroupReportConvertHour.KfConv6Cost,
                HuiChuan.GroupReportConvertHour.ClickWx,
                HuiChuan.GroupReportConvertHour.ClickWxCost,
                HuiChuan.GroupReportConvertHour.ClickBtnWx,
                HuiChuan.GroupReportConvertHour.ClickBtnWxCost,
                HuiChuan.GroupReportConvertHour.CopyWx,
                HuiChuan.GroupReportConvertHour.CopyWxCost,
                HuiChuan.GroupReportConvertHour.OpenWx,
                HuiChuan.GroupReportConvertHour.OpenWxCost,
                HuiChuan.GroupReportConvertHour.ScanWx,
                HuiChuan.GroupReportConvertHour.ScanWxCost,
                HuiChuan.GroupReportConvertHour.Submit,
                HuiChuan.GroupReportConvertHour.SubmitCost,
                HuiChuan.GroupReportConvertHour.Phone,
                HuiChuan.GroupReportConvertHour.PhoneCost,
                HuiChuan.GroupReportConvertHour.Download,
                HuiChuan.GroupReportConvertHour.DownloadCost,
                HuiChuan.GroupReportConvertHour.Register,
                HuiChuan.GroupReportConvertHour.RegisterCost,
                HuiChuan.GroupReportConvertHour.Login,
                HuiChuan.GroupReportConvertHour.LoginCost,
                HuiChuan.GroupReportConvertHour.DialogueZx,
                HuiChuan.GroupReportConvertHour.DialogueZxCost,
                HuiChuan.GroupReportConvertHour.Cart,
                HuiChuan.GroupReportConvertHour.CartCost,
                HuiChuan.GroupReportConvertHour.Order,
                HuiChuan.GroupReportConvertHour.OrderCost,
                HuiChuan.GroupReportConvertHour.Payment,
                HuiChuan.GroupReportConvertHour.PaymentCost,
                HuiChuan.GroupReportConvertHour.Signup,
                HuiChuan.GroupReportConvertHour.SignupCost,
                HuiChuan.GroupReportConvertHour.Activity,
                HuiChuan.GroupReportConvertHour.ActivityCost,
                HuiChuan.GroupReportConvertHour.TConv1,
                HuiChuan.GroupReportConvertHour.TConv1Cost,
                HuiChuan.GroupReportConvertHour.TConv2,
                HuiChuan.GroupReportConvertHour.TConv2Cost,
                HuiChuan.GroupReportConvertHour.TConv3,
                HuiChuan.GroupReportConvertHour.TConv3Cost}, cmd2).ExecuteNonQuery(GetDb(auth));
            // The value is the insert's affected-row count, or 0 from the initial value when the
            // platform check stopped the method early.
            return result;

        }
    }
}

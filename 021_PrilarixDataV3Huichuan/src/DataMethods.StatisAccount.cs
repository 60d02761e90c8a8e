/*
 * Computes one account's daily report figures and writes them into the AccountReportConvert table
 * in a single INSERT … SELECT statement. An inner query joins search-word rows to the account
 * report and to three conversion tables, filters them to a day range and groups them, summing or
 * averaging each conversion count. That query is wrapped as a derived table, and an outer query
 * reads its columns back by alias and adds a cost per metric and three percentage rates. The outer
 * query's rows are then inserted column by column into AccountReportConvert, and the affected row
 * count is returned. The alias strings, the outer select order and the insert column order all
 * have to stay in step.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3.Huichuan;
using QuaveNor;
using QuaveNor.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// 统计账户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisAccount(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Platforms that ReportManager.IsSearch rejects get no query and no insert. The result
            // is then 0, the same value a run that matched no rows would return, so callers cannot
            // tell the two cases apart from the return value alone.
            if (!ReportManager.IsSearch(auth.Plat))
                return 0;

            // Both bounds become day keys of the same kind as the SearchwordList.Day column,
            // because the filter further down compares that column directly with these values
            // rather than with DateTime values.
            var startDay = startDate.GetDay();
            // The end bound is inclusive, like the start. Passing the same date for startDate and
            // endDate therefore selects exactly one day, and an endDate earlier than startDate
            // matches nothing, so zero rows are inserted.
            var endDay = endDate.GetDay();
            // Only one statement adds to this counter, so the value returned equals the row count
            // that the single ExecuteNonQuery call reports.
            int affectedRows = 0;



            #region
            // Builds the inner query, which produces one row per group. Device comes from
            // SearchwordList, and the calendar columns, Cost and Click come from AccountReport.
            // PlatId and AccountId are not read from any table: they are constant values taken
            // from auth, so every inserted row is stamped with the caller's platform and account.
            // Each conversion count is SUMmed, and the three Total columns are AVGed instead. Each
            // expression is aliased with the AccountReportConvert column name it feeds, except
            // Cost and Click, which keep AccountReport names. The outer query looks these columns
            // up by those exact strings, so an alias and its lookup must be renamed together.
            var cmd = HuiChuan.SearchwordList.Select(
                HuiChuan.SearchwordList.Device.As(nameof(HuiChuan.AccountReportConvert.Device)),
                Column.ToValue((Int32)auth.Plat).As(nameof(HuiChuan.AccountReportConvert.PlatId)),
                Column.ToValue(auth.AccountId).As(nameof(HuiChuan.AccountReportConvert.AccountId)),
                HuiChuan.AccountReport.Year.As(nameof(HuiChuan.AccountReportConvert.Year)),
                HuiChuan.AccountReport.Month.As(nameof(HuiChuan.AccountReportConvert.Month)),
                HuiChuan.AccountReport.Day.As(nameof(HuiChuan.AccountReportConvert.Day)),
                HuiChuan.AccountReport.Week.As(nameof(HuiChuan.AccountReportConvert.Week)),
                HuiChuan.ConvertReport.Conv.SUM().As(nameof(HuiChuan.AccountReportConvert.Conv)),//会话数
                HuiChuan.ConvertCustomReport.Dialogue.SUM().As(nameof(HuiChuan.AccountReportConvert.Dialogue)),//对话数
                HuiChuan.ConvertCustomReport.Guest.SUM().As(nameof(HuiChuan.AccountReportConvert.Guest)),//客人数
                HuiChuan.ConvertCustomReport.Fleave.SUM().As(nameof(HuiChuan.AccountReportConvert.Fleave)),//离开数 
                HuiChuan.ConvertCustomReport.TotalDialogue.AVG().As(nameof(HuiChuan.AccountReportConvert.TotalDialogue)),//平均对话数    
                HuiChuan.ConvertCustomReport.TotalGuest.AVG().As(nameof(HuiChuan.AccountReportConvert.TotalGuest)),//平均客人数  
                HuiChuan.ConvertCustomReport.TotalLeave.AVG().As(nameof(HuiChuan.AccountReportConvert.TotalLeave)),//平均离开数  
                HuiChuan.ConvertCustomReport.DeepConv.SUM().As(nameof(HuiChuan.AccountReportConvert.DeepConv)),//深度对话数
                HuiChuan.ConvertCustomReport.InvalidConv.SUM().As(nameof(HuiChuan.AccountReportConvert.InvalidConv)),//无效对话数					 
                HuiChuan.ConvertCustomReport.KfConv1.SUM().As(nameof(HuiChuan.AccountReportConvert.KfConv1)),//名片发送量
                HuiChuan.ConvertCustomReport.KfConv2.SUM().As(nameof(HuiChuan.AccountReportConvert.KfConv2)),//咨询门店量
                HuiChuan.ConvertCustomReport.KfConv3.SUM().As(nameof(HuiChuan.AccountReportConvert.KfConv3)),//预约次数
                HuiChuan.ConvertCustomReport.KfConv4.SUM().As(nameof(HuiChuan.AccountReportConvert.KfConv4)),//有效客户量
                HuiChuan.ConvertCustomReport.KfConv5.SUM().As(nameof(HuiChuan.AccountReportConvert.KfConv5)),//到店量
                HuiChuan.ConvertCustomReport.KfConv6.SUM().As(nameof(HuiChuan.AccountReportConvert.KfConv6)),//成交量
                HuiChuan.LandingPageReport.ClickWx.SUM().As(nameof(HuiChuan.AccountReportConvert.ClickWx)),//点击微信图标
                HuiChuan.LandingPageReport.ClickBtnWx.SUM().As(nameof(HuiChuan.AccountReportConvert.ClickBtnWx)),//点击微信号
                HuiChuan.LandingPageReport.CopyWx.SUM().As(nameof(HuiChuan.AccountReportConvert.CopyWx)),//复制微信数
                HuiChuan.LandingPageReport.OpenWx.SUM().As(nameof(HuiChuan.AccountReportConvert.OpenWx)),//打开微信
                HuiChuan.LandingPageReport.ScanWx.SUM().As(nameof(HuiChuan.AccountReportConvert.ScanWx)),//呼起微信
                HuiChuan.LandingPageReport.Submit.SUM().As(nameof(HuiChuan.AccountReportConvert.Submit)),//|提交信息
                HuiChuan.LandingPageReport.Phone.SUM().As(nameof(HuiChuan.AccountReportConvert.Phone)),//拨打电话
                HuiChuan.LandingPageReport.Download.SUM().As(nameof(HuiChuan.AccountReportConvert.Download)),//下载应用
                HuiChuan.LandingPageReport.Register.SUM().As(nameof(HuiChuan.AccountReportConvert.Register)),//点击注册
                HuiChuan.LandingPageReport.Login.SUM().As(nameof(HuiChuan.AccountReportConvert.Login)),//点击登入
                HuiChuan.LandingPageReport.DialogueZx.SUM().As(nameof(HuiChuan.AccountReportConvert.DialogueZx)),//发起咨询
                HuiChuan.LandingPageReport.Cart.SUM().As(nameof(HuiChuan.AccountReportConvert.Cart)),//加入购物车
                HuiChuan.LandingPageReport.Order.SUM().As(nameof(HuiChuan.AccountReportConvert.Order)),// 下单
                HuiChuan.LandingPageReport.Payment.SUM().As(nameof(HuiChuan.AccountReportConvert.Payment)),//支付 
                HuiChuan.LandingPageReport.Signup.SUM().As(nameof(HuiChuan.AccountReportConvert.Signup)),//报名
                HuiChuan.LandingPageReport.Activity.SUM().As(nameof(HuiChuan.AccountReportConvert.Activity)),//活动报名
                HuiChuan.LandingPageReport.TConv1.SUM().As(nameof(HuiChuan.AccountReportConvert.TConv1)),//电商转化事件一
                HuiChuan.LandingPageReport.TConv2.SUM().As(nameof(HuiChuan.AccountReportConvert.TConv2)),//电商转化事件二
                HuiChuan.LandingPageReport.TConv3.SUM().As(nameof(HuiChuan.AccountReportConvert.TConv3)),//电商转化事件三
                HuiChuan.AccountReport.Cost.As(nameof(HuiChuan.AccountReport.Cost)),
                HuiChuan.AccountReport.Click.As(nameof(HuiChuan.AccountReport.Click))
            );
            // The range filter applies to SearchwordList.Day, with both ends inclusive. The
            // overloaded & operator combines the two comparisons into a single AND condition.
            // AccountReport and the conversion tables are limited to this range only through the
            // joins below, not by a filter of their own.
            cmd.WhereBuilder = HuiChuan.SearchwordList.Day >= startDay & HuiChuan.SearchwordList.Day <= endDay;

            // Groups on the AccountReport device, day, year, month and week. The inner join below
            // makes AccountReport.Device and Day equal to the SearchwordList values, so these keys
            // give one output row per device and day. Year, month and week are listed because the
            // inner select outputs them without aggregation. Adding another non-aggregated column
            // to the select would mean adding it here as well.
            cmd.Group = new GroupBy(
                HuiChuan.AccountReport.Device,
                HuiChuan.AccountReport.Day,
                HuiChuan.AccountReport.Year,
                HuiChuan.AccountReport.Month,
                HuiChuan.AccountReport.Week
                );


            // The inner join on device and day drops any search-word row that has no AccountReport
            // row for the same device and day. A day with search-word data but no account report
            // therefore produces no output row at all.
            cmd.InnerJoin(HuiChuan.SearchwordList, HuiChuan.AccountReport, new ColumnPair(HuiChuan.SearchwordList.Device, HuiChuan.AccountReport.Device), new ColumnPair(HuiChuan.SearchwordList.Day, HuiChuan.AccountReport.Day));
            // A left join keeps the row even when ConvertReport has nothing for it. Its columns
            // are then NULL, and SUM over only NULLs gives NULL rather than 0. The join columns
            // come from the ConvertReportJoinPairs member, so changing that set changes which
            // conversion rows attach to each search-word row.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertReport, ConvertReportJoinPairs);
            // Joins the custom conversion figures in the same left-join way, using
            // ConvertCustomReportJoinPairs. Every Dialogue, Guest, Fleave, Total, DeepConv,
            // InvalidConv and KfConv value in the select comes from this table.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertCustomReport, ConvertCustomReportJoinPairs);
            // Joins the landing-page action counts, from ClickWx through TConv3, in the same
            // left-join way, using LandingPageReportJoinPairs.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.LandingPageReport, LandingPageReportJoinPairs);



            // Wraps the grouped query as a derived table aliased "AccountReport", since nameof
            // yields only the simple name. The outer select then works on finished aggregates:
            // each cost divides the grouped Cost by an already summed count, not row by row.
            // Columns are reached through the string indexer, so a name that no inner alias
            // carries fails only when the statement is built or run, not when it is compiled.
            var trable = cmd.AsTable(nameof(HuiChuan.AccountReport));

            // Builds the outer select in exactly the column order of the insert list below. Each
            // metric cost pairs a count greater than zero as the guard with the rounded Cost
            // divided by that count, so the division is skipped whenever the count is zero. For
            // example, a rounded cost of 120 with Conv 8 gives a ConvCost of 15. The three rate
            // expressions are guarded on Click or Dialogue being greater than zero and carry no
            // alias. They are Dialogue*100/Click, Guest*100/Dialogue and Guest*100/Click. For
            // example, Dialogue 30 and Click 600 give 30*100/600 = 5. Because they have no alias,
            // they land in ITR, CAR and WSR purely by position.
            var cmdDatas = trable.Select(
                trable[nameof(HuiChuan.AccountReportConvert.Device)], //驱动
                trable[nameof(HuiChuan.AccountReportConvert.PlatId)],//平台
                trable[nameof(HuiChuan.AccountReportConvert.AccountId)],//账户ID                
                trable[nameof(HuiChuan.AccountReportConvert.Year)],   // 年
                trable[nameof(HuiChuan.AccountReportConvert.Month)],   // 月
                trable[nameof(HuiChuan.AccountReportConvert.Day)],   // 天
                trable[nameof(HuiChuan.AccountReportConvert.Week)],   // 周
                trable[nameof(HuiChuan.AccountReportConvert.Conv)],//会话数
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Conv)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Conv)]))).As(nameof(HuiChuan.AccountReportConvert.ConvCost)),//会话成本
                trable[nameof(HuiChuan.AccountReportConvert.Dialogue)],//对话数
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Dialogue)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Dialogue)]))).As(nameof(HuiChuan.AccountReportConvert.DialogueCost)),//对话成本
                trable[nameof(HuiChuan.AccountReportConvert.Guest)],//客人数
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Guest)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Guest)]))).As(nameof(HuiChuan.AccountReportConvert.GuestCost)),//客人成本
                trable[nameof(HuiChuan.AccountReportConvert.Fleave)],//离开数 
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Fleave)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Fleave)]))).As(nameof(HuiChuan.AccountReportConvert.FleaveCost)),//离开成本
                trable[nameof(HuiChuan.AccountReport.Click)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Click)], (trable[nameof(HuiChuan.AccountReport.Click)] > 0 & Column.To(trable[nameof(HuiChuan.AccountReportConvert.Dialogue)] * Column.ToValue(100) / trable[nameof(HuiChuan.AccountReport.Click)]))),//咨询转化率
                trable[nameof(HuiChuan.AccountReportConvert.Dialogue)].CaseWhen(trable[nameof(HuiChuan.AccountReportConvert.Dialogue)], (trable[nameof(HuiChuan.AccountReportConvert.Dialogue)] > 0 & Column.To(trable[nameof(HuiChuan.AccountReportConvert.Guest)] * Column.ToValue(100) / trable[nameof(HuiChuan.AccountReportConvert.Dialogue)]))),//对话转化率
                trable[nameof(HuiChuan.AccountReport.Click)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Click)], (trable[nameof(HuiChuan.AccountReport.Click)] > 0 & Column.To(trable[nameof(HuiChuan.AccountReportConvert.Guest)] * Column.ToValue(100) / trable[nameof(HuiChuan.AccountReport.Click)]))),//对话转化率
                trable[nameof(HuiChuan.AccountReportConvert.TotalDialogue)],//平均对话数    
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.TotalDialogue)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.TotalDialogue)]))).As(nameof(HuiChuan.AccountReportConvert.TotalDialogueCost)),//平均对话成本    
                trable[nameof(HuiChuan.AccountReportConvert.TotalGuest)],//平均客人数  
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.TotalGuest)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.TotalGuest)]))).As(nameof(HuiChuan.AccountReportConvert.TotalGuestCost)),//平均客人成本
                trable[nameof(HuiChuan.AccountReportConvert.TotalLeave)],//平均离开数  
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.TotalLeave)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.TotalLeave)]))).As(nameof(HuiChuan.AccountReportConvert.TotalLeaveCost)),//平均离开成本
                trable[nameof(HuiChuan.AccountReportConvert.DeepConv)],//深度对话数
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.DeepConv)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.DeepConv)]))).As(nameof(HuiChuan.AccountReportConvert.DeepConvCost)),//深度对话成本
                trable[nameof(HuiChuan.AccountReportConvert.InvalidConv)],//无效对话数					 
                trable[nameof(HuiChuan.AccountReportConvert.KfConv1)],//名片发送量
                trable[nameof(HuiChuan.AccountReportConvert.KfConv2)],//咨询门店量
                trable[nameof(HuiChuan.AccountReportConvert.KfConv3)],//预约次数
                trable[nameof(HuiChuan.AccountReportConvert.KfConv4)],//有效客户量
                trable[nameof(HuiChuan.AccountReportConvert.KfConv5)],//到店量
                trable[nameof(HuiChuan.AccountReportConvert.KfConv6)],//成交量
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.KfConv1)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.KfConv1)]))).As(nameof(HuiChuan.AccountReportConvert.KfConv1Cost)),//名片发送成本
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.KfConv2)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.KfConv2)]))).As(nameof(HuiChuan.AccountReportConvert.KfConv2Cost)),//咨询门店成本
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.KfConv3)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.KfConv3)]))).As(nameof(HuiChuan.AccountReportConvert.KfConv3Cost)),//预约次数成本
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.KfConv4)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.KfConv4)]))).As(nameof(HuiChuan.AccountReportConvert.KfConv4Cost)),//有效客户量成本
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.KfConv5)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.KfConv5)]))).As(nameof(HuiChuan.AccountReportConvert.KfConv5Cost)),//到店量成本
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.KfConv6)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.KfConv6)]))).As(nameof(HuiChuan.AccountReportConvert.KfConv6Cost)),//成交量成本
                trable[nameof(HuiChuan.AccountReportConvert.ClickWx)],//点击微信图标
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.ClickWx)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.ClickWx)]))).As(nameof(HuiChuan.AccountReportConvert.ClickWxCost)),//点击微信图标成本
                trable[nameof(HuiChuan.AccountReportConvert.ClickBtnWx)],//点击微信号
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.ClickBtnWx)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.ClickBtnWx)]))).As(nameof(HuiChuan.AccountReportConvert.ClickBtnWxCost)),//点击微信号成本                
                trable[nameof(HuiChuan.AccountReportConvert.CopyWx)],//复制微信数
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.CopyWx)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.CopyWx)]))).As(nameof(HuiChuan.AccountReportConvert.CopyWxCost)),//复制微信数成本
                trable[nameof(HuiChuan.AccountReportConvert.OpenWx)],//打开微信
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.OpenWx)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.OpenWx)]))).As(nameof(HuiChuan.AccountReportConvert.OpenWxCost)),//打开微信成本
                trable[nameof(HuiChuan.AccountReportConvert.ScanWx)],//呼起微信
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.ScanWx)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.ScanWx)]))).As(nameof(HuiChuan.AccountReportConvert.ScanWxCost)),//呼起微信点击成本		
                trable[nameof(HuiChuan.AccountReportConvert.Submit)],//|提交信息
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Submit)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Submit)]))).As(nameof(HuiChuan.AccountReportConvert.SubmitCost)),//提交信息点击成本		
                trable[nameof(HuiChuan.AccountReportConvert.Phone)],//拨打电话
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Phone)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Phone)]))).As(nameof(HuiChuan.AccountReportConvert.PhoneCost)),//拨打电话点击成本
                trable[nameof(HuiChuan.AccountReportConvert.Download)],//下载应用
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Download)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Download)]))).As(nameof(HuiChuan.AccountReportConvert.DownloadCost)),//下载应用点击成本				
                trable[nameof(HuiChuan.AccountReportConvert.Register)],//点击注册
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Register)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Register)]))).As(nameof(HuiChuan.AccountReportConvert.RegisterCost)),//点击注册点击成本	
                trable[nameof(HuiChuan.AccountReportConvert.Login)],//点击登入
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Login)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Login)]))).As(nameof(HuiChuan.AccountReportConvert.LoginCost)),//点击登录点击成本			
                trable[nameof(HuiChuan.AccountReportConvert.DialogueZx)],//发起咨询
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.DialogueZx)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.DialogueZx)]))).As(nameof(HuiChuan.AccountReportConvert.DialogueZxCost)),//发起咨询点击成本	  	
                trable[nameof(HuiChuan.AccountReportConvert.Cart)],//加入购物车
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Cart)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Cart)]))).As(nameof(HuiChuan.AccountReportConvert.CartCost)),//加入购物车点击成本			
                trable[nameof(HuiChuan.AccountReportConvert.Order)],// 下单
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Order)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Order)]))).As(nameof(HuiChuan.AccountReportConvert.OrderCost)),//下单点击成本			
                trable[nameof(HuiChuan.AccountReportConvert.Payment)],//支付 
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Payment)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Payment)]))).As(nameof(HuiChuan.AccountReportConvert.PaymentCost)),//支付成本
                trable[nameof(HuiChuan.AccountReportConvert.Signup)],//报名
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Signup)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Signup)]))).As(nameof(HuiChuan.AccountReportConvert.SignupCost)),//报名成本
                trable[nameof(HuiChuan.AccountReportConvert.Activity)],//活动报名
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.Activity)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.Activity)]))).As(nameof(HuiChuan.AccountReportConvert.ActivityCost)),//活动报名成本
                trable[nameof(HuiChuan.AccountReportConvert.TConv1)],//电商转化事件一
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.TConv1)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.TConv1)]))).As(nameof(HuiChuan.AccountReportConvert.TConv1Cost)),//电商转化事件一成本
                trable[nameof(HuiChuan.AccountReportConvert.TConv2)],//电商转化事件二
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.TConv2)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.TConv2)]))).As(nameof(HuiChuan.AccountReportConvert.TConv2Cost)),//电商转化事件二成本
                trable[nameof(HuiChuan.AccountReportConvert.TConv3)],//电商转化事件三
                trable[nameof(HuiChuan.AccountReport.Cost)].CaseWhen(trable[nameof(HuiChuan.AccountReport.Cost)], (trable[nameof(HuiChuan.AccountReportConvert.TConv3)] > 0 & Column.To(Column.ToRound(trable[nameof(HuiChuan.AccountReport.Cost)]) / trable[nameof(HuiChuan.AccountReportConvert.TConv3)]))).As(nameof(HuiChuan.AccountReportConvert.TConv3Cost))
            );



            // Inserts the outer query's rows into AccountReportConvert. Columns are matched by
            // position, not by alias: the outer select and this array list the same columns in the
            // same order. A column added, removed or reordered in one place must change in the
            // other at the same index, or values shift into the wrong columns. This matters most
            // for the three unaliased rates that feed ITR, CAR and WSR. The statement runs once
            // under the value GetDataAuth returns for the same auth, and the row count it reports
            // becomes the result.
            affectedRows += HuiChuan.AccountReportConvert.InsertSelect(new SqlColumn[]
                 {
                     HuiChuan.AccountReportConvert.Device,
                     HuiChuan.AccountReportConvert.PlatId,//平台
                     HuiChuan.AccountReportConvert.AccountId,//账户ID
                     HuiChuan.AccountReportConvert.Year,
                     HuiChuan.AccountReportConvert.Month,
                     HuiChuan.AccountReportConvert.Day,
                     HuiChuan.AccountReportConvert.Week,
                     HuiChuan.AccountReportConvert.Conv,//会话数
                     HuiChuan.AccountReportConvert.ConvCost,//会话成本
                     HuiChuan.AccountReportConvert.Dialogue,//对话数
                     HuiChuan.AccountReportConvert.DialogueCost,//对话成本
                     HuiChuan.AccountReportConvert.Guest,//客人数
                     HuiChuan.AccountReportConvert.GuestCost,//客人成本
                     HuiChuan.AccountReportConvert.Fleave,//离开数
                     HuiChuan.AccountReportConvert.FleaveCost,    //离开成本
                     HuiChuan.AccountReportConvert.ITR,

                 HuiChuan.AccountReportConvert.CAR,

                 HuiChuan.AccountReportConvert.WSR,//对话转化率
                     HuiChuan.AccountReportConvert.TotalDialogue,//平均对话数 
                     HuiChuan.AccountReportConvert.TotalDialogueCost,//平均对话成本    
                     HuiChuan.AccountReportConvert.TotalGuest,//平均客人数  
                     HuiChuan.AccountReportConvert.TotalGuestCost,//平均客人成本
                     HuiChuan.AccountReportConvert.TotalLeave,//平均离开数  
                     HuiChuan.AccountReportConvert.TotalLeaveCost,//平均离开成本
                     HuiChuan.AccountReportConvert.DeepConv,//深度对话数
                     HuiChuan.AccountReportConvert.DeepConvCost,//深度对话成本
                     HuiChuan.AccountReportConvert.InvalidConv,//无效对话数					 
                     HuiChuan.AccountReportConvert.KfConv1,//名片发送量
                     HuiChuan.AccountReportConvert.KfConv2,//咨询门店量
                     HuiChuan.AccountReportConvert.KfConv3,//预约次数
                     HuiChuan.AccountReportConvert.KfConv4,//有效客户量
                     HuiChuan.AccountReportConvert.KfConv5,//到店量
                     HuiChuan.AccountReportConvert.KfConv6,//成交量
                     HuiChuan.AccountReportConvert.KfConv1Cost,//名片发送成本
                     HuiChuan.AccountReportConvert.KfConv2Cost,//咨询门店成本
                     HuiChuan.AccountReportConvert.KfConv3Cost,//预约次数成本
                     HuiChuan.AccountReportConvert.KfConv4Cost,//有效客户量成本
                     HuiChuan.AccountReportConvert.KfConv5Cost,//到店量成本
                     HuiChuan.AccountReportConvert.KfConv6Cost,//成交量成本
                     HuiChuan.AccountReportConvert.ClickWx,//点击微信图标
                     HuiChuan.AccountReportConvert.ClickWxCost,//点击微信图标成本
                     HuiChuan.AccountReportConvert.ClickBtnWx,//点击微信号
                     HuiChuan.AccountReportConvert.ClickBtnWxCost,//点击微信号成本
                     HuiChuan.AccountReportConvert.CopyWx,//复制微信数
                     HuiChuan.AccountReportConvert.CopyWxCost,//复制微信数成本
                     HuiChuan.AccountReportConvert.OpenWx,//打开微信
                     HuiChuan.AccountReportConvert.OpenWxCost,//打开微信成本
                     HuiChuan.AccountReportConvert.ScanWx,//呼起微信
                     HuiChuan.AccountReportConvert.ScanWxCost,//呼起微信点击成本 		
                     HuiChuan.AccountReportConvert.Submit,//|提交信息
                     HuiChuan.AccountReportConvert.SubmitCost,//提交信息点击成本	
                     HuiChuan.AccountReportConvert.Phone,//拨打电话
                     HuiChuan.AccountReportConvert.PhoneCost,//拨打电话点击成本
                     HuiChuan.AccountReportConvert.Download,//下载应用
                     HuiChuan.AccountReportConvert.DownloadCost,//下载应用点击成本				
                     HuiChuan.AccountReportConvert.Register,//点击注册
                     HuiChuan.AccountReportConvert.RegisterCost,//点击注册点击成本	
                     HuiChuan.AccountReportConvert.Login,//点击登入
                     HuiChuan.AccountReportConvert.LoginCost,//点击登录点击成本			
                     HuiChuan.AccountReportConvert.DialogueZx,//发起咨询
                     HuiChuan.AccountReportConvert.DialogueZxCost,//发起咨询点击成本	  	
                     HuiChuan.AccountReportConvert.Cart,//加入购物车
                     HuiChuan.AccountReportConvert.CartCost,//加入购物车点击成本			
                     HuiChuan.AccountReportConvert.Order,// 下单
                     HuiChuan.AccountReportConvert.OrderCost,//下单点击成本			
                     HuiChuan.AccountReportConvert.Payment,//支付 
                     HuiChuan.AccountReportConvert.PaymentCost,//支付成本
                     HuiChuan.AccountReportConvert.Signup,//报名
                     HuiChuan.AccountReportConvert.SignupCost,//报名成本
                     HuiChuan.AccountReportConvert.Activity,//活动报名
                     HuiChuan.AccountReportConvert.ActivityCost,//活动报名成本
                     HuiChuan.AccountReportConvert.TConv1,//电商转化事件一
                     HuiChuan.AccountReportConvert.TConv1Cost,//电商转化事件一成本
                     HuiChuan.AccountReportConvert.TConv2,//电商转化事件二
                     HuiChuan.AccountReportConvert.TConv2Cost,//电商转化事件二成本
                     HuiChuan.AccountReportConvert.TConv3,//电商转化事件三
                     HuiChuan.AccountReportConvert.TConv3Cost//电商转化事件三成本            
                 }, cmdDatas).ExecuteNonQuery(GetDataAuth(auth));
            #endregion

            // Returns the count from the insert, or 0 when nothing in the range matched the joins.
            return affectedRows;

        }
    }
}

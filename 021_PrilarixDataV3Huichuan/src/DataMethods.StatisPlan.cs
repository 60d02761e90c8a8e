/*
 * Fills the PlanReportConvert table for a day range from search-word rows joined to their plan
 * report and to three conversion reports. StatisPlan first builds an aggregate query that sums
 * conversion counts per device, plan and day. It then wraps that query as a derived table and
 * selects from it again to add a cost-per-conversion column next to each count, plus three
 * percentage columns. That select feeds an insert-select whose column order must line up with it.
 * The method runs one ExecuteNonQuery for the whole transfer and returns 0 without touching the
 * database for platforms that are not search platforms.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
	///<summary>
	///数据统计计划数据处理
	///<para>根据列转换插入新表</para>
	///</summary>
	public partial class DataMethods
	{


		/// <summary>
		/// NoInlining keeps this method as its own frame and stops the JIT from inlining it into
		/// callers. The method only assembles query objects until the final line. The single
		/// database call is ExecuteNonQuery, so the rows are aggregated, derived and inserted by
		/// one statement on the database side rather than being read into memory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int StatisPlan(Auth auth, DateTime startDate, DateTime endDate)
		{
			// Returns 0 when auth.Plat is not a search platform according to
			// ReportManager.IsSearch. The date conversion, query building and insert are all
			// skipped, so the caller cannot tell this case apart from an insert that wrote no
			// rows.
			if (!ReportManager.IsSearch(auth.Plat)) return 0;
			// Both bounds are converted by GetDay so they can be compared against the Day column.
			// The filter below uses >= and <=, so both ends are inclusive, and passing the same
			// date twice covers exactly one day.
			var start = startDate.GetDay();
			// If end comes before start, the filter below matches no rows and the insert-select
			// adds nothing.
			var end = endDate.GetDay();

			// Each output key is given an alias taken from a PlanReport property name, and the
			// outer select looks it up under that same name through command[...]. The metric
			// aliases are string literals that must match the command["..."] lookups letter for
			// letter, so renaming one means renaming the other.
			var query = HuiChuan.SearchwordList
				.Select(
					HuiChuan.SearchwordList.Device.As(nameof(HuiChuan.PlanReport.Device)),
					HuiChuan.SearchwordList.PlanId.As(nameof(HuiChuan.PlanReport.PlanId)),
					HuiChuan.PlanReport.ObjectiveType.As(nameof(HuiChuan.PlanReport.ObjectiveType)),
					HuiChuan.PlanReport.DeliveryMode.As(nameof(HuiChuan.PlanReport.DeliveryMode)),
					HuiChuan.PlanReport.ChargeType.As(nameof(HuiChuan.PlanReport.ChargeType)),
					HuiChuan.PlanReport.Year.As(nameof(HuiChuan.PlanReport.Year)),
					HuiChuan.PlanReport.Month.As(nameof(HuiChuan.PlanReport.Month)),
					HuiChuan.PlanReport.Day.As(nameof(HuiChuan.PlanReport.Day)),
					HuiChuan.PlanReport.Week.As(nameof(HuiChuan.PlanReport.Week)),

					HuiChuan.ConvertReport.Conv.SUM().As("Conv"),
					HuiChuan.ConvertCustomReport.Dialogue.SUM().As("Dialogue"),
					HuiChuan.ConvertCustomReport.Guest.SUM().As("Guest"),
					HuiChuan.ConvertCustomReport.Fleave.SUM().As("Fleave"),
					HuiChuan.ConvertCustomReport.DeepConv.SUM().As("DeepConv"),
					HuiChuan.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv"),
					HuiChuan.ConvertCustomReport.KfConv1.SUM().As("KfConv1"),
					HuiChuan.ConvertCustomReport.KfConv2.SUM().As("KfConv2"),
					HuiChuan.ConvertCustomReport.KfConv3.SUM().As("KfConv3"),
					HuiChuan.ConvertCustomReport.KfConv4.SUM().As("KfConv4"),
					HuiChuan.ConvertCustomReport.KfConv5.SUM().As("KfConv5"),
					HuiChuan.ConvertCustomReport.KfConv6.SUM().As("KfConv6"),
					HuiChuan.LandingPageReport.ClickWx.SUM().As("ClickWx"),
					HuiChuan.LandingPageReport.ClickBtnWx.SUM().As("ClickBtnWx"),
					HuiChuan.LandingPageReport.CopyWx.SUM().As("CopyWx"),
					HuiChuan.LandingPageReport.OpenWx.SUM().As("OpenWx"),
					HuiChuan.LandingPageReport.ScanWx.SUM().As("ScanWx"),
					HuiChuan.LandingPageReport.Submit.SUM().As("Submit"),
					HuiChuan.LandingPageReport.Phone.SUM().As("Phone"),
					HuiChuan.LandingPageReport.Download.SUM().As("Download"),
					HuiChuan.LandingPageReport.Register.SUM().As("Register"),
					HuiChuan.LandingPageReport.Login.SUM().As("Login"),
					HuiChuan.LandingPageReport.DialogueZx.SUM().As("DialogueZx"),
					HuiChuan.LandingPageReport.Cart.SUM().As("Cart"),
					HuiChuan.LandingPageReport.Order.SUM().As("Order"),
					HuiChuan.LandingPageReport.Payment.SUM().As("Payment"),
					HuiChuan.LandingPageReport.Signup.SUM().As("Signup"),
					HuiChuan.LandingPageReport.Activity.SUM().As("Activity"),
					HuiChuan.LandingPageReport.TConv1.SUM().As("TConv1"),
					HuiChuan.LandingPageReport.TConv2.SUM().As("TConv2"),
					HuiChuan.LandingPageReport.TConv3.SUM().As("TConv3"),

					HuiChuan.PlanReport.Cost.As("Cost"),
					HuiChuan.PlanReport.Click.As("Click"));
			// The range is applied to SearchwordList.Day. The inner join below makes it equal to
			// PlanReport.Day, so the same rows would pass a filter on either table.
			query.WhereBuilder = HuiChuan.SearchwordList.Day >= start & HuiChuan.SearchwordList.Day <= end;
			// Each group is one device, plan and day, with Year, Month and Week carried as extra
			// keys. Conversion counts from the left-joined reports are therefore summed over every
			// search-word row that shares those keys. For example, three search-word rows of one
			// plan on one day, with Conv 1, 2 and 0, give one output row with Conv 3.
			query.Group = new GroupBy(new Column[] { HuiChuan.PlanReport.Device,
						HuiChuan.PlanReport.PlanId,
						HuiChuan.PlanReport.Day,
						HuiChuan.PlanReport.Year,
						HuiChuan.PlanReport.Month,
						HuiChuan.PlanReport.Week });
			// The inner join needs Device, Day and PlanId to all match. A search-word row with no
			// plan report row for the same device, plan and day is dropped, and no output row is
			// made for it.
			query.InnerJoin(HuiChuan.SearchwordList, HuiChuan.PlanReport, new ColumnPair[] {
						new ColumnPair(HuiChuan.SearchwordList.Device, HuiChuan.PlanReport.Device),
						new ColumnPair(HuiChuan.SearchwordList.Day, HuiChuan.PlanReport.Day),
						new ColumnPair(HuiChuan.SearchwordList.PlanId, HuiChuan.PlanReport.PlanId) });
			// The left joins keep every search-word row that survived the inner join, even when no
			// conversion row matches. The key columns for each join come from the pair arrays
			// ConvertReportJoinPairs, ConvertCustomReportJoinPairs and LandingPageReportJoinPairs,
			// which are fields of this class.
			query.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertReport, ConvertReportJoinPairs);
			// The custom conversion report supplies Dialogue, Guest, Fleave, DeepConv, InvalidConv
			// and KfConv1 through KfConv6 to the sums above.
			query.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertCustomReport, ConvertCustomReportJoinPairs);
			// The landing page report supplies the Wx click, copy, open and scan counts and the
			// form, download, account and order counts summed above.
			query.LeftJoin(HuiChuan.SearchwordList, HuiChuan.LandingPageReport, LandingPageReportJoinPairs);
			// The aggregate query becomes a derived table named after PlanReportConvert. The outer
			// select can then refer to the summed columns by alias and compute ratios from them,
			// which the grouped query could not do by alias in its own select list.
			var command = query.AsTable(nameof(HuiChuan.PlanReportConvert));
			// For each conversion type, the matching *Cost column holds Cost divided by the count
			// when the count is above 0. Otherwise it holds Cost itself, so a zero count never
			// reaches the divisor. Example: Cost 250 and Conv 4 give a ConvCost of 250 / 4 = 62.5,
			// before any rounding applied through ToRound. Cost 250 and Conv 0 give a ConvCost of
			// 250. The three unnamed percentage columns are, in order, Dialogue per Click, Guest
			// per Dialogue and Guest per Click, each times 100. Example: Dialogue 3 and Click 60
			// give 3 * 100 / 60 = 5. When the divisor is not above 0, these three hold the divisor.
			var select = command
				.Select(command[nameof(HuiChuan.PlanReport.Device)],
				command[nameof(HuiChuan.PlanReport.PlanId)],

				command[nameof(HuiChuan.PlanReport.ObjectiveType)],
				command[nameof(HuiChuan.PlanReport.DeliveryMode)],
				command[nameof(HuiChuan.PlanReport.ChargeType)],
				command[nameof(HuiChuan.PlanReport.Year)],
				command[nameof(HuiChuan.PlanReport.Month)],
				command[nameof(HuiChuan.PlanReport.Day)],
				command[nameof(HuiChuan.PlanReport.Week)],

				command["Conv"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Conv"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Conv"]))).As("ConvCost"),
				command["Dialogue"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Dialogue"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Dialogue"]))).As("DialogueCost"),
				command["Guest"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Guest"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Guest"]))).As("GuestCost"),
				command["Fleave"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Fleave"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Fleave"]))).As("FleaveCost"),
				command["Click"].CaseWhen(command["Click"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Click"] > 0, 
						Column.To(command["Dialogue"]*Column.ToValue(100)/command["Click"]))),
				command["Dialogue"].CaseWhen(command["Dialogue"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Dialogue"] > 0, 
						Column.To(command["Guest"]*Column.ToValue(100)/command["Dialogue"]))),
				command["Click"].CaseWhen(command["Click"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Click"] > 0, 
						Column.To(command["Guest"]*Column.ToValue(100)/command["Click"]))),

				command["DeepConv"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["DeepConv"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["DeepConv"]))).As("DeepConvCost"),

				command["InvalidConv"],
				command["KfConv1"],
				command["KfConv2"],
				command["KfConv3"],
				command["KfConv4"],
				command["KfConv5"],
				command["KfConv6"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["KfConv1"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["KfConv1"]))).As("KfConv1Cost"),
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["KfConv2"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["KfConv2"]))).As("KfConv2Cost"),
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["KfConv3"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["KfConv3"]))).As("KfConv3Cost"),
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["KfConv4"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["KfConv4"]))).As("KfConv4Cost"),
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["KfConv5"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["KfConv5"]))).As("KfConv5Cost"),
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["KfConv6"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["KfConv6"]))).As("KfConv6Cost"),

				command["ClickWx"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["ClickWx"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["ClickWx"]))).As("ClickWxCost"),
				command["ClickBtnWx"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["ClickBtnWx"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["ClickBtnWx"]))).As("ClickBtnWxCost"),
				command["CopyWx"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["CopyWx"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["CopyWx"]))).As("CopyWxCost"),
				command["OpenWx"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["OpenWx"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["OpenWx"]))).As("OpenWxCost"),
				command["ScanWx"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["ScanWx"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["ScanWx"]))).As("ScanWxCost"),

				command["Submit"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Submit"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Submit"]))).As("SubmitCost"),
				command["Phone"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Phone"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Phone"]))).As("PhoneCost"),

				command["Download"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Download"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Download"]))).As("DownloadCost"),
				command["Register"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Register"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Register"]))).As("RegisterCost"),
				command["Login"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Login"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Login"]))).As("LoginCost"),

				command["DialogueZx"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["DialogueZx"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["DialogueZx"]))).As("DialogueZxCost"),
				command["Cart"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Cart"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Cart"]))).As("CartCost"),
				command["Order"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Order"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Order"]))).As("OrderCost"),
				command["Payment"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Payment"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Payment"]))).As("PaymentCost"),

				command["Signup"],

				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Signup"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Signup"]))).As("SignupCost"),
				command["Activity"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["Activity"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["Activity"]))).As("ActivityCost"),
				command["TConv1"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["TConv1"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["TConv1"]))).As("TConv1Cost"),
				command["TConv2"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["TConv2"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["TConv2"]))).As("TConv2Cost"),
				command["TConv3"],
				command["Cost"].CaseWhen(command["Cost"], 
					new KeyValuePair<Parameter, SqlColumn>(command["TConv3"] > 0, 
						Column.To(Column.ToRound(command["Cost"])/command["TConv3"]))).As("TConv3Cost"));
			// Target columns are matched to the select list by position, not by name, so both
			// lists must keep the same order and length. The three unnamed percentage expressions
			// land in ITR, CAR and WSR in that order. Dialogue per Click goes to ITR, Guest per
			// Dialogue to CAR and Guest per Click to WSR. Cost and Click are used in the derived
			// columns but are not inserted themselves. Adding a metric means adding it in the
			// aggregate query, the outer select and this list, all at the same position.
			var insert = HuiChuan.PlanReportConvert.InsertSelect(
				HuiChuan.PlanReportConvert.Device,
				HuiChuan.PlanReportConvert.PlanId,

				HuiChuan.PlanReportConvert.ObjectiveType,
				HuiChuan.PlanReportConvert.DeliveryMode,
				HuiChuan.PlanReportConvert.ChargeType,
				HuiChuan.PlanReportConvert.Year,
				HuiChuan.PlanReportConvert.Month,
				HuiChuan.PlanReportConvert.Day,
				HuiChuan.PlanReportConvert.Week,
				HuiChuan.PlanReportConvert.Conv,
				HuiChuan.PlanReportConvert.ConvCost,
				HuiChuan.PlanReportConvert.Dialogue,
				HuiChuan.PlanReportConvert.DialogueCost,
				HuiChuan.PlanReportConvert.Guest,
				HuiChuan.PlanReportConvert.GuestCost,
				HuiChuan.PlanReportConvert.Fleave,
				HuiChuan.PlanReportConvert.FleaveCost,
				HuiChuan.PlanReportConvert.ITR,
				HuiChuan.PlanReportConvert.CAR,
				HuiChuan.PlanReportConvert.WSR,
				HuiChuan.PlanReportConvert.DeepConv,
				HuiChuan.PlanReportConvert.DeepConvCost,
				HuiChuan.PlanReportConvert.InvalidConv,
				HuiChuan.PlanReportConvert.KfConv1,
				HuiChuan.PlanReportConvert.KfConv2,
				HuiChuan.PlanReportConvert.KfConv3,
				HuiChuan.PlanReportConvert.KfConv4,
				HuiChuan.PlanReportConvert.KfConv5,
				HuiChuan.PlanReportConvert.KfConv6,
				HuiChuan.PlanReportConvert.KfConv1Cost,
				HuiChuan.PlanReportConvert.KfConv2Cost,
				HuiChuan.PlanReportConvert.KfConv3Cost,
				HuiChuan.PlanReportConvert.KfConv4Cost,
				HuiChuan.PlanReportConvert.KfConv5Cost,
				HuiChuan.PlanReportConvert.KfConv6Cost,
				HuiChuan.PlanReportConvert.ClickWx,
				HuiChuan.PlanReportConvert.ClickWxCost,
				HuiChuan.PlanReportConvert.ClickBtnWx,
				HuiChuan.PlanReportConvert.ClickBtnWxCost,
				HuiChuan.PlanReportConvert.CopyWx,
				HuiChuan.PlanReportConvert.CopyWxCost,
				HuiChuan.PlanReportConvert.OpenWx,
				HuiChuan.PlanReportConvert.OpenWxCost,
				HuiChuan.PlanReportConvert.ScanWx,
				HuiChuan.PlanReportConvert.ScanWxCost,
				HuiChuan.PlanReportConvert.Submit,
				HuiChuan.PlanReportConvert.SubmitCost,
				HuiChuan.PlanReportConvert.Phone,
				HuiChuan.PlanReportConvert.PhoneCost,
				HuiChuan.PlanReportConvert.Download,
				HuiChuan.PlanReportConvert.DownloadCost,
				HuiChuan.PlanReportConvert.Register,
				HuiChuan.PlanReportConvert.RegisterCost,
				HuiChuan.PlanReportConvert.Login,
				HuiChuan.PlanReportConvert.LoginCost,
				HuiChuan.PlanReportConvert.DialogueZx,
				HuiChuan.PlanReportConvert.DialogueZxCost,
				HuiChuan.PlanReportConvert.Cart,
				HuiChuan.PlanReportConvert.CartCost,
				HuiChuan.PlanReportConvert.Order,
				HuiChuan.PlanReportConvert.OrderCost,
				HuiChuan.PlanReportConvert.Payment,
				HuiChuan.PlanReportConvert.PaymentCost,
				HuiChuan.PlanReportConvert.Signup,
				HuiChuan.PlanReportConvert.SignupCost,
				HuiChuan.PlanReportConvert.Activity,
				HuiChuan.PlanReportConvert.ActivityCost,
				HuiChuan.PlanReportConvert.TConv1,
				HuiChuan.PlanReportConvert.TConv1Cost,
				HuiChuan.PlanReportConvert.TConv2,
				HuiChuan.PlanReportConvert.TConv2Cost,
				HuiChuan.PlanReportConvert.TConv3,
				HuiChuan.PlanReportConvert.TConv3Cost,

			   select);

			// GetAuth(auth) is passed to the execution call, and this method returns whatever
			// ExecuteNonQuery reports for the insert-select.
			return insert.ExecuteNonQuery(GetAuth(auth));
		}
	} 
}

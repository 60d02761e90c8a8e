/*
 * Builds and runs one INSERT ... SELECT that rolls a date range of search-word report rows,
 * together with their matching conversion, custom-conversion and landing-page rows, into the
 * search-word conversion table. An inner query groups the search-word report by device, keyword,
 * idea, search word and calendar fields, and sums the metrics of the three joined tables. That
 * query is wrapped as a derived table, and an outer query over it adds a cost per result for each
 * counted action, plus three percentage rates. The outer query's columns feed the insert by
 * position. The method returns the count from that single execution, or 0 when the account's
 * platform fails the search check.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	public partial class DataMethods
	{
		/// <summary>
		/// Entry point for the search-word rollup of one account over the days from startDate to
		/// endDate, both included. The auth object is read twice: its Plat picks whether any work
		/// happens, and GetClient(auth) supplies the connection that runs the statement. NoInlining
		/// keeps the JIT from inlining this method into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int StatisSearchword(SDK.Auth auth, DateTime startDate, DateTime endDate)
		{
			// The gate comes first, so an account whose platform fails ReportManager.IsSearch
			// never has a query built or sent.
			bool flag = !ReportManager.IsSearch(auth.Plat);
			// Set on both branches and returned from one exit point.
			int result;
			// True here means the platform failed the search check.
			if (flag)
			{
				// Zero is also what a search platform yields when the range holds no rows, so
				// callers cannot tell a skipped account from an empty one by this value alone.
				result = 0;
			}
			else
			{
				// Both dates become the integer day form stored in the Day column, so the range
				// test below compares like with like. Any time of day on the inputs matters only
				// as far as GetDay keeps it.
				int num = DateTimeHelper.GetDay(startDate);
				// The upper bound is converted the same way; the filter below uses <=, so the end
				// day is included.
				int num2 = DateTimeHelper.GetDay(endDate);
				// Accumulates the affected-row count. The method runs only one insert, so it ends
				// up equal to that insert's count.
				int num3 = 0;
				// The inner query selects the grouping keys plus Cost and Click from the
				// search-word report, and sums every joined metric under an alias. Each alias must
				// match the name read back through table["..."] in the outer query, or the outer
				// lookup will not find the column.
				Command searchwordReportSelect = HuiChuan.SearchwordReport.Select(new SqlColumn[]
				{
					HuiChuan.SearchwordReport.Device,
					HuiChuan.SearchwordReport.KeywordId,
					HuiChuan.SearchwordReport.IdeaId,
					HuiChuan.SearchwordReport.Searchword,
					HuiChuan.SearchwordReport.Year,
					HuiChuan.SearchwordReport.Month,
					HuiChuan.SearchwordReport.Day,
					HuiChuan.SearchwordReport.Week,
					HuiChuan.SearchwordReport.Cost,
					HuiChuan.SearchwordReport.Click,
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
					HuiChuan.LandingPageReport.TConv3.SUM().As("TConv3")
				});
				// Only the search-word report's Day is filtered. The joined tables are limited
				// through the Day join pair, so their rows outside the range never match.
				searchwordReportSelect.WhereBuilder = (HuiChuan.SearchwordReport.Day >= num & HuiChuan.SearchwordReport.Day <= num2);
				// Grouping on the same keys the joins use collapses several conversion or
				// landing-page rows for one search-word row into a single summed row. Year, Month
				// and Week are listed so they can be selected without aggregation.
				searchwordReportSelect.Group = new GroupBy(new Column[]
				{
					HuiChuan.SearchwordReport.Device,
					HuiChuan.SearchwordReport.KeywordId,
					HuiChuan.SearchwordReport.IdeaId,
					HuiChuan.SearchwordReport.Searchword,
					HuiChuan.SearchwordReport.Day,
					HuiChuan.SearchwordReport.Year,
					HuiChuan.SearchwordReport.Month,
					HuiChuan.SearchwordReport.Week
				});
				// This is a left join, so search words with no conversion row still come through,
				// with their summed Conv coming from no rows. All five key pairs must match; for
				// example, the same keyword and day on a different device does not join.
				searchwordReportSelect.LeftJoin(HuiChuan.ConvertReport, new ColumnPair[]
				{
					new ColumnPair(HuiChuan.SearchwordReport.Device, HuiChuan.ConvertReport.Device),
					new ColumnPair(HuiChuan.SearchwordReport.Day, HuiChuan.ConvertReport.Day),
					new ColumnPair(HuiChuan.SearchwordReport.KeywordId, HuiChuan.ConvertReport.KeywordId),
					new ColumnPair(HuiChuan.SearchwordReport.IdeaId, HuiChuan.ConvertReport.IdeaId),
					new ColumnPair(HuiChuan.SearchwordReport.Searchword, HuiChuan.ConvertReport.Searchword)
				});
				// Joins the custom-conversion table on the same five keys. It supplies Dialogue,
				// Guest, Fleave, DeepConv, InvalidConv and KfConv1 to KfConv6.
				searchwordReportSelect.LeftJoin(HuiChuan.ConvertCustomReport, new ColumnPair[]
				{
					new ColumnPair(HuiChuan.SearchwordReport.Device, HuiChuan.ConvertCustomReport.Device),
					new ColumnPair(HuiChuan.SearchwordReport.Day, HuiChuan.ConvertCustomReport.Day),
					new ColumnPair(HuiChuan.SearchwordReport.KeywordId, HuiChuan.ConvertCustomReport.KeywordId),
					new ColumnPair(HuiChuan.SearchwordReport.IdeaId, HuiChuan.ConvertCustomReport.IdeaId),
					new ColumnPair(HuiChuan.SearchwordReport.Searchword, HuiChuan.ConvertCustomReport.Searchword)
				});
				// Joins the landing-page table on the same five keys. It supplies the Wx
				// click/copy/open/scan counts and the form, phone, commerce and TConv counters.
				searchwordReportSelect.LeftJoin(HuiChuan.LandingPageReport, new ColumnPair[]
				{
					new ColumnPair(HuiChuan.SearchwordReport.Device, HuiChuan.LandingPageReport.Device),
					new ColumnPair(HuiChuan.SearchwordReport.Day, HuiChuan.LandingPageReport.Day),
					new ColumnPair(HuiChuan.SearchwordReport.KeywordId, HuiChuan.LandingPageReport.KeywordId),
					new ColumnPair(HuiChuan.SearchwordReport.IdeaId, HuiChuan.LandingPageReport.IdeaId),
					new ColumnPair(HuiChuan.SearchwordReport.Searchword, HuiChuan.LandingPageReport.Searchword)
				});
				// SQL cannot refer to a SELECT alias inside the same select list. Wrapping the
				// grouped query as derived table T lets the outer select divide by the summed
				// aliases such as Conv and Dialogue.
				Table table = searchwordReportSelect.AsTable("T");
				// Each cost column pairs the condition that its count is above zero with rounded
				// Cost divided by that count, so a zero or missing count never reaches the
				// division. The three unaliased CaseWhen columns are rates that multiply by 100
				// before dividing: Dialogue over Click, Guest over Dialogue and Guest over Click.
				// For example, 3 dialogues over 60 clicks gives 3 * 100 / 60 = 5. Multiplying
				// first also keeps a small ratio from dropping to zero if the division is
				// integral. Cost and Click are not output on their own; they feed only these
				// derived values.
				Command dmsReportConvertSelect = table.Select(new SqlColumn[]
				{
					table["Device"],
					table["KeywordId"],
					table["IdeaId"],
					table["Searchword"],
					table["Year"],
					table["Month"],
					table["Day"],
					table["Week"],
					table["Conv"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Conv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Conv"])
					}).As("ConvCost"),
					table["Dialogue"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Dialogue"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Dialogue"])
					}).As("DialogueCost"),
					table["Guest"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Guest"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Guest"])
					}).As("GuestCost"),
					table["Fleave"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Fleave"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Fleave"])
					}).As("FleaveCost"),
					table["Click"].CaseWhen(table["Click"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Click"] > 0 & Column.To(table["Dialogue"] * Column.ToValue(100) / table["Click"])
					}),
					table["Dialogue"].CaseWhen(table["Dialogue"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Dialogue"] > 0 & Column.To(table["Guest"] * Column.ToValue(100) / table["Dialogue"])
					}),
					table["Click"].CaseWhen(table["Click"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Click"] > 0 & Column.To(table["Guest"] * Column.ToValue(100) / table["Click"])
					}),
					table["DeepConv"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["DeepConv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DeepConv"])
					}).As("DeepConvCost"),
					table["InvalidConv"],
					table["KfConv1"],
					table["KfConv2"],
					table["KfConv3"],
					table["KfConv4"],
					table["KfConv5"],
					table["KfConv6"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["KfConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv1"])
					}).As("KfConv1Cost"),
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["KfConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv2"])
					}).As("KfConv2Cost"),
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["KfConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv3"])
					}).As("KfConv3Cost"),
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["KfConv4"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv4"])
					}).As("KfConv4Cost"),
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["KfConv5"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv5"])
					}).As("KfConv5Cost"),
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["KfConv6"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv6"])
					}).As("KfConv6Cost"),
					table["ClickWx"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["ClickWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickWx"])
					}).As("ClickWxCost"),
					table["ClickBtnWx"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["ClickBtnWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickBtnWx"])
					}).As("ClickBtnWxCost"),
					table["CopyWx"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["CopyWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["CopyWx"])
					}).As("CopyWxCost"),
					table["OpenWx"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["OpenWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["OpenWx"])
					}).As("OpenWxCost"),
					table["ScanWx"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["ScanWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ScanWx"])
					}).As("ScanWxCost"),
					table["Submit"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Submit"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Submit"])
					}).As("SubmitCost"),
					table["Phone"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Phone"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Phone"])
					}).As("PhoneCost"),
					table["Download"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Download"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Download"])
					}).As("DownloadCost"),
					table["Register"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Register"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Register"])
					}).As("RegisterCost"),
					table["Login"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Login"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Login"])
					}).As("LoginCost"),
					table["DialogueZx"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["DialogueZx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DialogueZx"])
					}).As("DialogueZxCost"),
					table["Cart"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Cart"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Cart"])
					}).As("CartCost"),
					table["Order"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Order"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Order"])
					}).As("OrderCost"),
					table["Payment"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Payment"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Payment"])
					}).As("PaymentCost"),
					table["Signup"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Signup"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Signup"])
					}).As("SignupCost"),
					table["Activity"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["Activity"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Activity"])
					}).As("ActivityCost"),
					table["TConv1"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["TConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv1"])
					}).As("TConv1Cost"),
					table["TConv2"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["TConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv2"])
					}).As("TConv2Cost"),
					table["TConv3"],
					table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						table["TConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv3"])
					}).As("TConv3Cost")
				});
				// INSERT ... SELECT matches columns by position, not by name. This list must stay
				// in the same order as the outer select above, which places the three unaliased
				// rates into ITR, CAR and WSR in that order. Adding, removing or moving a column
				// on one side without the other shifts every later value into the wrong target.
				// The whole rollup runs as one statement on the client from GetClient(auth), and
				// the count it returns is added to num3.
				num3 += HuiChuan.SearchwordReportConvert.InsertSelect(new SqlColumn[]
				{
					HuiChuan.SearchwordReportConvert.Device,
					HuiChuan.SearchwordReportConvert.KeywordId,
					HuiChuan.SearchwordReportConvert.IdeaId,
					HuiChuan.SearchwordReportConvert.Searchword,
					HuiChuan.SearchwordReportConvert.Year,
					HuiChuan.SearchwordReportConvert.Month,
					HuiChuan.SearchwordReportConvert.Day,
					HuiChuan.SearchwordReportConvert.Week,
					HuiChuan.SearchwordReportConvert.Conv,
					HuiChuan.SearchwordReportConvert.ConvCost,
					HuiChuan.SearchwordReportConvert.Dialogue,
					HuiChuan.SearchwordReportConvert.DialogueCost,
					HuiChuan.SearchwordReportConvert.Guest,
					HuiChuan.SearchwordReportConvert.GuestCost,
					HuiChuan.SearchwordReportConvert.Fleave,
					HuiChuan.SearchwordReportConvert.FleaveCost,
					HuiChuan.SearchwordReportConvert.ITR,
					HuiChuan.SearchwordReportConvert.CAR,
					HuiChuan.SearchwordReportConvert.WSR,
					HuiChuan.SearchwordReportConvert.DeepConv,
					HuiChuan.SearchwordReportConvert.DeepConvCost,
					HuiChuan.SearchwordReportConvert.InvalidConv,
					HuiChuan.SearchwordReportConvert.KfConv1,
					HuiChuan.SearchwordReportConvert.KfConv2,
					HuiChuan.SearchwordReportConvert.KfConv3,
					HuiChuan.SearchwordReportConvert.KfConv4,
					HuiChuan.SearchwordReportConvert.KfConv5,
					HuiChuan.SearchwordReportConvert.KfConv6,
					HuiChuan.SearchwordReportConvert.KfConv1Cost,
					HuiChuan.SearchwordReportConvert.KfConv2Cost,
					HuiChuan.SearchwordReportConvert.KfConv3Cost,
					HuiChuan.SearchwordReportConvert.KfConv4Cost,
					HuiChuan.SearchwordReportConvert.KfConv5Cost,
					HuiChuan.SearchwordReportConvert.KfConv6Cost,
					HuiChuan.SearchwordReportConvert.ClickWx,
					HuiChuan.SearchwordReportConvert.ClickWxCost,
					HuiChuan.SearchwordReportConvert.ClickBtnWx,
					HuiChuan.SearchwordReportConvert.ClickBtnWxCost,
					HuiChuan.SearchwordReportConvert.CopyWx,
					HuiChuan.SearchwordReportConvert.CopyWxCost,
					HuiChuan.SearchwordReportConvert.OpenWx,
					HuiChuan.SearchwordReportConvert.OpenWxCost,
					HuiChuan.SearchwordReportConvert.ScanWx,
					HuiChuan.SearchwordReportConvert.ScanWxCost,
					HuiChuan.SearchwordReportConvert.Submit,
					HuiChuan.SearchwordReportConvert.SubmitCost,
					HuiChuan.SearchwordReportConvert.Phone,
					HuiChuan.SearchwordReportConvert.PhoneCost,
					HuiChuan.SearchwordReportConvert.Download,
					HuiChuan.SearchwordReportConvert.DownloadCost,
					HuiChuan.SearchwordReportConvert.Register,
					HuiChuan.SearchwordReportConvert.RegisterCost,
					HuiChuan.SearchwordReportConvert.Login,
					HuiChuan.SearchwordReportConvert.LoginCost,
					HuiChuan.SearchwordReportConvert.DialogueZx,
					HuiChuan.SearchwordReportConvert.DialogueZxCost,
					HuiChuan.SearchwordReportConvert.Cart,
					HuiChuan.SearchwordReportConvert.CartCost,
					HuiChuan.SearchwordReportConvert.Order,
					HuiChuan.SearchwordReportConvert.OrderCost,
					HuiChuan.SearchwordReportConvert.Payment,
					HuiChuan.SearchwordReportConvert.PaymentCost,
					HuiChuan.SearchwordReportConvert.Signup,
					HuiChuan.SearchwordReportConvert.SignupCost,
					HuiChuan.SearchwordReportConvert.Activity,
					HuiChuan.SearchwordReportConvert.ActivityCost,
					HuiChuan.SearchwordReportConvert.TConv1,
					HuiChuan.SearchwordReportConvert.TConv1Cost,
					HuiChuan.SearchwordReportConvert.TConv2,
					HuiChuan.SearchwordReportConvert.TConv2Cost,
					HuiChuan.SearchwordReportConvert.TConv3,
					HuiChuan.SearchwordReportConvert.TConv3Cost
				}, dmsReportConvertSelect).ExecuteNonQuery(GetClient(auth));
				// Holds whatever count the single insert reported for this range.
				result = num3;
			}
			// The only exit. It returns either the gate's 0 or the insert's count.
			return result;
		}
	}
}

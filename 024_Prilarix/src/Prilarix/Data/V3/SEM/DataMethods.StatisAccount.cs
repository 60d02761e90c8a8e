/*
 * Builds daily roll-ups for one search-platform account over a date range and writes them with
 * three insert statements, returning their combined affected-row count. First it sums the device 1
 * and 2 rows of the account report into new device-0 rows, with click, display and cost ratios.
 * Then it joins search-word rows to the account report and to the conversion, custom-conversion
 * and landing-page reports, totals conversion counts per device and day, and derives a cost per
 * result for nearly every count. A final raw statement copies conv_t_tmp into
 * account_conv_report_data. All three run in order against the database chosen by
 * GetDbIndex(auth), so the second step reads the account report after the first has added to it.
 */
using Prilarix.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.SEM
{
	public partial class DataMethods
	{
		/// <summary>
		/// Returns 0 for platforms that ReportManager.IsSearch rejects, without touching the
		/// database. Otherwise it returns the sum of the affected-row counts from the three
		/// inserts, so a caller cannot tell from the total which step wrote how many rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int StatisAccount(Auth auth, DateTime startDate, DateTime endDate)
		{
			// The platform check comes before any query is built, so non-search accounts never
			// cost a database round trip.
			bool flag = !ReportManager.IsSearch(auth.Plat);
			int result;
			if (flag)
			{
				result = 0;
			}
			else
			{
				// Both bounds become day values compared inclusively in the two WHERE clauses
				// below, so a range whose start and end are the same day covers exactly that day.
				Value value = DateTimeHelper.GetDay(startDate);
				Value value2 = DateTimeHelper.GetDay(endDate);
				// The first three columns are constants: device 0, the platform id and the account
				// id. Every inserted row is therefore a combined-device row for this account. The
				// last three are CPC = cost/clicks, CTR = clicks*100/displays and CPM =
				// cost/displays*1000, with the cost sum wrapped in Column.ToRound. For example,
				// cost 50, clicks 20 and displays 1000 give CPC 2.5, CTR 2 and CPM 50.
				Command source = Sem.AccountReport.Select(new SqlColumn[]
				{
				Column.ToValue(0),
				Column.ToValue((int)auth.Plat),
				Column.ToValue(auth.AccountId),
				Sem.AccountReport.Year,
				Sem.AccountReport.Month,
				Sem.AccountReport.Day,
				Sem.AccountReport.Week,
				Sem.AccountReport.Display.SUM(),
				Sem.AccountReport.Click.SUM(),
				Sem.AccountReport.Cost.SUM(),
				Column.To(Column.ToRound(Sem.AccountReport.Cost.SUM()) / Sem.AccountReport.Click.SUM()),
				Column.To(Column.ToRound(Sem.AccountReport.Click.SUM()) * Column.ToValue(100) / Sem.AccountReport.Display.SUM()),
				Column.To(Column.ToRound(Sem.AccountReport.Cost.SUM()) / Sem.AccountReport.Display.SUM() * Column.ToValue(1000))
				});
				// Only devices 1 and 2 in the day range are summed. The device-0 rows this
				// statement inserts fall outside the filter, so a later run does not fold earlier
				// totals back in. This method does not remove existing device-0 rows for the
				// range, so each call adds another set.
				source.WhereBuilder = ((Sem.AccountReport.Day >= value & Sem.AccountReport.Day <= value2) & Sem.AccountReport.Device == new Value[] { 1, 2 });
				// Grouping on day together with year, month and week yields one output row per
				// distinct combination of those values in the range, summed across both devices.
				source.Group = new GroupBy(new Column[]
				{
				Sem.AccountReport.Day,
				Sem.AccountReport.Year,
				Sem.AccountReport.Month,
				Sem.AccountReport.Week
				});
				// InsertSelect maps the select list to these target columns by position, so both
				// lists must keep the same order and length. For example, the first constant lands
				// in Device and the CPM expression in CPM. The count returned by ExecuteNonQuery
				// starts the running total.
				int num = Sem.AccountReport.InsertSelect(new SqlColumn[]
				{
				Sem.AccountReport.Device,
				Sem.AccountReport.PlatId,
				Sem.AccountReport.AccountId,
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
				}, source).ExecuteNonQuery(GetDbIndex(auth));
				// The aliases given here are the names the outer query reads back through
				// tmp["..."], so renaming one means changing both places. Cost, Click and the
				// three Total columns are taken as stored rather than summed, while the other
				// counts are SUMs over the joined rows.
				source = Sem.SearchwordList.Select(new SqlColumn[]
				{
				Sem.SearchwordList.Device.As("Device"),
				Column.ToValue((int)auth.Plat).As("PlatId"),
				Column.ToValue(auth.AccountId).As("AccountId"),
				Sem.AccountReport.Year.As("Year"),
				Sem.AccountReport.Month.As("Month"),
				Sem.AccountReport.Day.As("Day"),
				Sem.AccountReport.Week.As("Week"),
				Sem.ConvertReport.Conv.SUM().As("Conv"),
				Sem.ConvertCustomReport.Dialogue.SUM().As("Dialogue"),
				Sem.ConvertCustomReport.Guest.SUM().As("Guest"),
				Sem.ConvertCustomReport.Fleave.SUM().As("Fleave"),
				Sem.ConvertCustomReport.TotalDialogue.As("TotalDialogue"),
				Sem.ConvertCustomReport.TotalGuest.As("TotalGuest"),
				Sem.ConvertCustomReport.TotalLeave.As("TotalLeave"),
				Sem.ConvertCustomReport.DeepConv.SUM().As("DeepConv"),
				Sem.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv"),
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
				Sem.AccountReport.Cost.As("Cost"),
				Sem.AccountReport.Click.As("Click")
				});
				// Only the search-word day is filtered. Account-report rows are limited through
				// the inner join on device and day.
				source.WhereBuilder = (Sem.SearchwordList.Day >= value & Sem.SearchwordList.Day <= value2);
				// Grouping by the account report's device and day gives one row per device and
				// day. Device-0 rows added by the first insert can match here when search-word
				// rows carry that device.
				source.Group = new GroupBy(new Column[]
				{
				Sem.AccountReport.Device,
				Sem.AccountReport.Day,
				Sem.AccountReport.Year,
				Sem.AccountReport.Month,
				Sem.AccountReport.Week
				});
				// The inner join keeps only search-word rows that have an account-report row for
				// the same device and day, so days without account data produce no conversion row.
				source.InnerJoin(Sem.SearchwordList, Sem.AccountReport, new ColumnPair[]
				{
				new ColumnPair(Sem.SearchwordList.Device, Sem.AccountReport.Device),
				new ColumnPair(Sem.SearchwordList.Day, Sem.AccountReport.Day)
				});
				// Left joins keep search-word rows even when a report has no match. The join keys
				// come from the class members accountJoinColumns, planJoinColumns and
				// groupJoinColumns.
				source.LeftJoin(Sem.SearchwordList, Sem.ConvertReport, accountJoinColumns);
				source.LeftJoin(Sem.SearchwordList, Sem.ConvertCustomReport, planJoinColumns);
				source.LeftJoin(Sem.SearchwordList, Sem.LandingPageReport, groupJoinColumns);
				// Wrapping the grouped query as derived table "tmp" lets the outer select refer to
				// the aliased sums by name and compute ratios on them.
				Table tmp = source.AsTable("tmp");
				// Each CaseWhen pairs the condition "count > 0" with the rounded Cost divided by
				// that count, with Cost itself passed as the other value, so a zero count never
				// reaches the division. For example, Cost 120 and Conv 4 give ConvCost 30. The
				// three unnamed ratios after FleaveCost are Dialogue*100/Click, Guest*100/Dialogue
				// and Guest*100/Click, with no zero guard. For example, Click 200, Dialogue 10 and
				// Guest 4 give 5, 40 and 2.
				Command source2 = tmp.Select(new SqlColumn[]
				{
					tmp["Device"],
					tmp["PlatId"],
					tmp["AccountId"],
					tmp["Year"],
					tmp["Month"],
					tmp["Day"],
					tmp["Week"],
					tmp["Conv"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Conv"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Conv"])
					}).As("ConvCost"),
					tmp["Dialogue"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Dialogue"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Dialogue"])
					}).As("DialogueCost"),
					tmp["Guest"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Guest"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Guest"])
					}).As("GuestCost"),
					tmp["Fleave"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Fleave"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Fleave"])
					}).As("FleaveCost"),
					tmp["Dialogue"] * Column.ToValue(100) / tmp["Click"],
					tmp["Guest"] * Column.ToValue(100) / tmp["Dialogue"],
					tmp["Guest"] * Column.ToValue(100) / tmp["Click"],
					tmp["TotalDialogue"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["TotalDialogue"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TotalDialogue"])
					}).As("TotalDialogueCost"),
					tmp["TotalGuest"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["TotalGuest"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TotalGuest"])
					}).As("TotalGuestCost"),
					tmp["TotalLeave"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["TotalLeave"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TotalLeave"])
					}).As("TotalLeaveCost"),
					tmp["DeepConv"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["DeepConv"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["DeepConv"])
					}).As("DeepConvCost"),
					tmp["InvalidConv"],
					tmp["KfConv1"],
					tmp["KfConv2"],
					tmp["KfConv3"],
					tmp["KfConv4"],
					tmp["KfConv5"],
					tmp["KfConv6"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["KfConv1"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv1"])
					}).As("KfConv1Cost"),
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["KfConv2"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv2"])
					}).As("KfConv2Cost"),
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["KfConv3"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv3"])
					}).As("KfConv3Cost"),
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["KfConv4"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv4"])
					}).As("KfConv4Cost"),
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["KfConv5"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv5"])
					}).As("KfConv5Cost"),
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["KfConv6"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv6"])
					}).As("KfConv6Cost"),
					tmp["ClickWx"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["ClickWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ClickWx"])
					}).As("ClickWxCost"),
					tmp["ClickBtnWx"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["ClickBtnWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ClickBtnWx"])
					}).As("ClickBtnWxCost"),
					tmp["CopyWx"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["CopyWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["CopyWx"])
					}).As("CopyWxCost"),
					tmp["OpenWx"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["OpenWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["OpenWx"])
					}).As("OpenWxCost"),
					tmp["ScanWx"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["ScanWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ScanWx"])
					}).As("ScanWxCost"),
					tmp["Submit"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Submit"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Submit"])
					}).As("SubmitCost"),
					tmp["Phone"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Phone"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Phone"])
					}).As("PhoneCost"),
					tmp["Download"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Download"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Download"])
					}).As("DownloadCost"),
					tmp["Register"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Register"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Register"])
					}).As("RegisterCost"),
					tmp["Login"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Login"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Login"])
					}).As("LoginCost"),
					tmp["DialogueZx"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["DialogueZx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["DialogueZx"])
					}).As("DialogueZxCost"),
					tmp["Cart"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Cart"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Cart"])
					}).As("CartCost"),
					tmp["Order"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Order"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Order"])
					}).As("OrderCost"),
					tmp["Payment"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Payment"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Payment"])
					}).As("PaymentCost"),
					tmp["Signup"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Signup"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Signup"])
					}).As("SignupCost"),
					tmp["Activity"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["Activity"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Activity"])
					}).As("ActivityCost"),
					tmp["TConv1"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["TConv1"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv1"])
					}).As("TConv1Cost"),
					tmp["TConv2"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["TConv2"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv2"])
					}).As("TConv2Cost"),
					tmp["TConv3"],
					tmp["Cost"].CaseWhen(tmp["Cost"], new KeyValuePair<Parameter, SqlColumn>[]
					{
						tmp["TConv3"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv3"])
					}).As("TConv3Cost")
				});
				// The positional order must match source2 exactly. The three unnamed ratios fill
				// ITR, CAR and WSR in that order. InvalidConv has no cost column. The six KfConv
				// costs follow all six KfConv counts, while every other count is directly followed
				// by its own cost. Adding a metric means inserting it at the same position in both
				// lists.
				num += Sem.AccountReportConvert.InsertSelect(new SqlColumn[]
				{
				Sem.AccountReportConvert.Device,
				Sem.AccountReportConvert.PlatId,
				Sem.AccountReportConvert.AccountId,
				Sem.AccountReportConvert.Year,
				Sem.AccountReportConvert.Month,
				Sem.AccountReportConvert.Day,
				Sem.AccountReportConvert.Week,
				Sem.AccountReportConvert.Conv,
				Sem.AccountReportConvert.ConvCost,
				Sem.AccountReportConvert.Dialogue,
				Sem.AccountReportConvert.DialogueCost,
				Sem.AccountReportConvert.Guest,
				Sem.AccountReportConvert.GuestCost,
				Sem.AccountReportConvert.Fleave,
				Sem.AccountReportConvert.FleaveCost,
				Sem.AccountReportConvert.ITR,
				Sem.AccountReportConvert.CAR,
				Sem.AccountReportConvert.WSR,
				Sem.AccountReportConvert.TotalDialogue,
				Sem.AccountReportConvert.TotalDialogueCost,
				Sem.AccountReportConvert.TotalGuest,
				Sem.AccountReportConvert.TotalGuestCost,
				Sem.AccountReportConvert.TotalLeave,
				Sem.AccountReportConvert.TotalLeaveCost,
				Sem.AccountReportConvert.DeepConv,
				Sem.AccountReportConvert.DeepConvCost,
				Sem.AccountReportConvert.InvalidConv,
				Sem.AccountReportConvert.KfConv1,
				Sem.AccountReportConvert.KfConv2,
				Sem.AccountReportConvert.KfConv3,
				Sem.AccountReportConvert.KfConv4,
				Sem.AccountReportConvert.KfConv5,
				Sem.AccountReportConvert.KfConv6,
				Sem.AccountReportConvert.KfConv1Cost,
				Sem.AccountReportConvert.KfConv2Cost,
				Sem.AccountReportConvert.KfConv3Cost,
				Sem.AccountReportConvert.KfConv4Cost,
				Sem.AccountReportConvert.KfConv5Cost,
				Sem.AccountReportConvert.KfConv6Cost,
				Sem.AccountReportConvert.ClickWx,
				Sem.AccountReportConvert.ClickWxCost,
				Sem.AccountReportConvert.ClickBtnWx,
				Sem.AccountReportConvert.ClickBtnWxCost,
				Sem.AccountReportConvert.CopyWx,
				Sem.AccountReportConvert.CopyWxCost,
				Sem.AccountReportConvert.OpenWx,
				Sem.AccountReportConvert.OpenWxCost,
				Sem.AccountReportConvert.ScanWx,
				Sem.AccountReportConvert.ScanWxCost,
				Sem.AccountReportConvert.Submit,
				Sem.AccountReportConvert.SubmitCost,
				Sem.AccountReportConvert.Phone,
				Sem.AccountReportConvert.PhoneCost,
				Sem.AccountReportConvert.Download,
				Sem.AccountReportConvert.DownloadCost,
				Sem.AccountReportConvert.Register,
				Sem.AccountReportConvert.RegisterCost,
				Sem.AccountReportConvert.Login,
				Sem.AccountReportConvert.LoginCost,
				Sem.AccountReportConvert.DialogueZx,
				Sem.AccountReportConvert.DialogueZxCost,
				Sem.AccountReportConvert.Cart,
				Sem.AccountReportConvert.CartCost,
				Sem.AccountReportConvert.Order,
				Sem.AccountReportConvert.OrderCost,
				Sem.AccountReportConvert.Payment,
				Sem.AccountReportConvert.PaymentCost,
				Sem.AccountReportConvert.Signup,
				Sem.AccountReportConvert.SignupCost,
				Sem.AccountReportConvert.Activity,
				Sem.AccountReportConvert.ActivityCost,
				Sem.AccountReportConvert.TConv1,
				Sem.AccountReportConvert.TConv1Cost,
				Sem.AccountReportConvert.TConv2,
				Sem.AccountReportConvert.TConv2Cost,
				Sem.AccountReportConvert.TConv3,
				Sem.AccountReportConvert.TConv3Cost
				}, source2).ExecuteNonQuery(GetDbIndex(auth));
				// conv_t_tmp is not written by this method, so whatever it holds when the call
				// runs is appended. The select * form requires both tables to have matching column
				// order and count.
				num += Operation.ExecuteNonQuery(GetDbIndex(auth), new string[] { "insert into account_conv_report_data select * from conv_t_tmp;" });
				// The returned total mixes rows from three different target tables.
				result = num;
			}
			return result;
		}
	}
}

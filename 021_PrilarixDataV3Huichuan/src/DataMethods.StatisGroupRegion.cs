/*
 * Builds daily conversion aggregates for groups at two regional levels and writes them into two
 * report tables with INSERT ... SELECT statements run in the database. For each level, a grouped
 * query joins a group region report table to the city-level conversion table and sums the
 * conversion counts. That query is then wrapped as derived table "t", and an outer select adds a
 * cost per event for each count and three percentage rates. The city pass runs and executes first,
 * then the province pass reuses the same local variables. The two executed statements' return
 * values are added and returned.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.Data.V3.Huichuan
{
	public partial class DataMethods
	{
		/// <summary>
		/// Aggregates conversions for the inclusive day range from startDate to endDate. It does
		/// this first per city and then per province, writing each level into its own target table
		/// through the data context from GetDataContext(auth). The return value is the sum of both
		/// ExecuteNonQuery results, or 0 when the platform guard stops the method early. Nothing is
		/// read into memory: all joins, sums and divisions run inside the two SQL statements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int StatisGroupRegion(Auth auth, DateTime startDate, DateTime endDate)
		{
			// The platform guard runs first and reads auth.Plat, so auth must not be null. Work
			// goes on only when ReportManager.IsSearch accepts auth.Plat and that value, cast to
			// EPlatform, differs from EPlatform.HuiChuan. In every other case the method returns 0
			// without building or executing any statement, so callers cannot tell a skipped
			// platform from a run that wrote nothing.
			if (!QuaveNor.ReportManager.IsSearch(auth.Plat) || (Prilarix.Common.EPlatform)auth.Plat == Prilarix.Common.EPlatform.HuiChuan) return 0;
			int startDay = Prilarix.Common.DateTimeHelper.GetDay(startDate);
			int endDay = Prilarix.Common.DateTimeHelper.GetDay(endDate);
			// Holds the running total of the two ExecuteNonQuery return values, city pass first
			// and province pass second. It starts at 0, so if both statements report 0 the method
			// returns 0, the same value the platform guard returns.
			int result = 0;

			// The city-level aggregate takes its dimensions (Device, GroupId, Year, Month, Day,
			// Week, Prov, City, RegionId) and the Cost and Click values from the city report
			// table. Every conversion count is summed from the joined conversion rows. For
			// example, suppose one report row for a group, device, city and day matches three
			// conversion rows with Conv 2, 3 and 1. The output row then has Conv 6, while Cost and
			// Click keep that single report row's values. Each As(...) alias is the name the outer
			// select later reads through sourceTable["..."].
			var commandCity = HuiChuan.GroupReportCityRegion.Select(
						HuiChuan.GroupReportCityRegion.Device.As("Device"),
						HuiChuan.GroupReportCityRegion.GroupId.As("GroupId"),
						HuiChuan.GroupReportCityRegion.Year.As("Year"),
						HuiChuan.GroupReportCityRegion.Month.As("Month"),
						HuiChuan.GroupReportCityRegion.Day.As("Day"),
						HuiChuan.GroupReportCityRegion.Week.As("Week"),
								HuiChuan.GroupReportCityRegion.Prov.As("Prov"),
								HuiChuan.GroupReportCityRegion.City.As("City"),
								HuiChuan.GroupReportCityRegion.RegionId.As("RegionId"),
								HuiChuan.ConvertReportGroupCityRegion.Conv.SUM().As("Conv"),//转化总数
								HuiChuan.ConvertReportGroupCityRegion.Dialogue.SUM().As("Dialogue"),//对话数
								HuiChuan.ConvertReportGroupCityRegion.Guest.SUM().As("Guest"),	//对话客人数
								HuiChuan.ConvertReportGroupCityRegion.Fleave.SUM().As("Fleave"),//访客流失数
								HuiChuan.ConvertReportGroupCityRegion.DeepConv.SUM().As("DeepConv"),//有效对话数
								HuiChuan.ConvertReportGroupCityRegion.InvalidConv.SUM().As("InvalidConv"),//无效对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv1.SUM().As("KfConv1"),//客服1对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv2.SUM().As("KfConv2"),//客服2对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv3.SUM().As("KfConv3"),//客服3对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv4.SUM().As("KfConv4"),//客服4对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv5.SUM().As("KfConv5"),//客服5对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv6.SUM().As("KfConv6"),//客服6对话数
								HuiChuan.ConvertReportGroupCityRegion.ClickWx.SUM().As("ClickWx"),//点击微信数
								HuiChuan.ConvertReportGroupCityRegion.ClickBtnWx.SUM().As("ClickBtnWx"),//点击微信按钮
								HuiChuan.ConvertReportGroupCityRegion.CopyWx.SUM().As("CopyWx"),//复制微信数
								HuiChuan.ConvertReportGroupCityRegion.OpenWx.SUM().As("OpenWx"),//微信访客数
								HuiChuan.ConvertReportGroupCityRegion.ScanWx.SUM().As("ScanWx"),//扫码微信数
								HuiChuan.ConvertReportGroupCityRegion.Submit.SUM().As("Submit"),//表单提交数
								HuiChuan.ConvertReportGroupCityRegion.Phone.SUM().As("Phone"),//电话数
								HuiChuan.ConvertReportGroupCityRegion.Download.SUM().As("Download"),//下载数
								HuiChuan.ConvertReportGroupCityRegion.Register.SUM().As("Register"),//注册数
								HuiChuan.ConvertReportGroupCityRegion.Login.SUM().As("Login"),//登录数
								HuiChuan.ConvertReportGroupCityRegion.DialogueZx.SUM().As("DialogueZx"),//知心对话数
								HuiChuan.ConvertReportGroupCityRegion.Cart.SUM().As("Cart"),//加购数
								HuiChuan.ConvertReportGroupCityRegion.Order.SUM().As("Order"),//下单量
								HuiChuan.ConvertReportGroupCityRegion.Payment.SUM().As("Payment"),//付款量
								HuiChuan.ConvertReportGroupCityRegion.Signup.SUM().As("Signup"),//报名量
								HuiChuan.ConvertReportGroupCityRegion.Activity.SUM().As("Activity"),	//提交活动量
								HuiChuan.ConvertReportGroupCityRegion.TConv1.SUM().As("TConv1"),//组通话一
								HuiChuan.ConvertReportGroupCityRegion.TConv2.SUM().As("TConv2"),	//组通话二
								HuiChuan.ConvertReportGroupCityRegion.TConv3.SUM().As("TConv3"),	 //组通话三
								HuiChuan.GroupReportCityRegion.Cost.As("Cost"),//消耗
								             HuiChuan.GroupReportCityRegion.Click.As("Click") //点击
								);
			// Filters on the report table's Day, with both ends inclusive, using the day keys
			// GetDay produces from the two dates. If startDate maps to a later day than endDate,
			// no row passes the filter. The city insert then adds nothing, and the province pass
			// behaves the same way because it uses the same bounds.
			commandCity.WhereBuilder = HuiChuan.GroupReportCityRegion.Day >= Prilarix.Common.DateTimeHelper.GetDay(startDate)
									 & HuiChuan.GroupReportCityRegion.Day <= Prilarix.Common.DateTimeHelper.GetDay(endDate);
			//相关的查询条件
			commandCity.Group = new GroupBy(
						HuiChuan.GroupReportCityRegion.GroupId,
						HuiChuan.GroupReportCityRegion.Device,
						HuiChuan.GroupReportCityRegion.City,
						HuiChuan.GroupReportCityRegion.Day,
						HuiChuan.GroupReportCityRegion.Year,
						HuiChuan.GroupReportCityRegion.Month,
						HuiChuan.GroupReportCityRegion.Week
				);

			// An inner join, so only report rows that have at least one conversion row with the
			// same Device, GroupId, Day and City produce output. A city whose report row has no
			// matching conversions on that day gets no row in the city target table, not a row of
			// zeros. The conversion side's Prov is not part of this join.
			commandCity.InnerJoin(HuiChuan.GroupReportCityRegion, HuiChuan.ConvertReportGroupCityRegion,
				new ColumnPair(HuiChuan.ConvertReportGroupCityRegion.Device, HuiChuan.GroupReportCityRegion.Device),
				new ColumnPair(HuiChuan.ConvertReportGroupCityRegion.GroupId, HuiChuan.GroupReportCityRegion.GroupId),
				new ColumnPair(HuiChuan.ConvertReportGroupCityRegion.Day, HuiChuan.GroupReportCityRegion.Day),
				new ColumnPair(HuiChuan.ConvertReportGroupCityRegion.City, HuiChuan.GroupReportCityRegion.City));

			// AsTable wraps the grouped join as a subquery named "t". Because of this, the outer
			// select works on the summed values through their aliases and can divide and compare
			// them per output row. Each sourceTable["Name"] lookup below depends on the matching
			// As("Name") in the inner select, so renaming one alias without the other breaks the
			// lookup.
			var sourceTable = commandCity.AsTable("t");
			// Each XxxCost column pairs a "count > 0" condition with rounded Cost divided by that
			// count, and offers Cost as the other value. A zero count therefore never reaches the
			// division. For example, Cost 120 with Conv 8 gives ConvCost 15. The three
			// expressions after FleaveCost are percentages: Dialogue*100/Click, Guest*100/Dialogue
			// and Guest*100/Click. For example, 30 dialogues over 600 clicks gives 5. These three
			// give 0 when their divisor is zero.
			var commandForInsert = sourceTable.Select(sourceTable["Device"], sourceTable["GroupId"], sourceTable["Year"], sourceTable["Month"],
						  sourceTable["Day"], sourceTable["Week"],
						  sourceTable["Prov"], 
								sourceTable["City"],
								sourceTable["RegionId"],
								sourceTable["Conv"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Conv"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Conv"])).As("ConvCost"),
								sourceTable["Dialogue"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Dialogue"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Dialogue"])).As("DialogueCost"),
								sourceTable["Guest"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Guest"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Guest"])).As("GuestCost"),
								sourceTable["Fleave"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Fleave"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Fleave"])).As("FleaveCost"),
				sourceTable["Click"].CaseWhen(Column.ToValue(0),
					sourceTable["Click"] > 0 & Column.To(sourceTable["Dialogue"] * Column.ToValue(100) / sourceTable["Click"])),
				sourceTable["Dialogue"].CaseWhen(Column.ToValue(0),
					sourceTable["Dialogue"] > 0 & Column.To(sourceTable["Guest"] * Column.ToValue(100) / sourceTable["Dialogue"])),
				sourceTable["Click"].CaseWhen(Column.ToValue(0),
					sourceTable["Click"] > 0 & Column.To(sourceTable["Guest"] * Column.ToValue(100) / sourceTable["Click"])),

				sourceTable["DeepConv"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["DeepConv"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["DeepConv"])).As("DeepConvCost"),
								sourceTable["InvalidConv"],
								sourceTable["KfConv1"],
								sourceTable["KfConv2"],
								sourceTable["KfConv3"],
								sourceTable["KfConv4"],
								sourceTable["KfConv5"],
								sourceTable["KfConv6"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv1"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv1"])).As("KfConv1Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv2"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv2"])).As("KfConv2Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv3"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv3"])).As("KfConv3Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv4"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv4"])).As("KfConv4Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv5"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv5"])).As("KfConv5Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv6"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv6"])).As("KfConv6Cost"),
								sourceTable["ClickWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["ClickWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["ClickWx"])).As("ClickWxCost"),
								sourceTable["ClickBtnWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["ClickBtnWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["ClickBtnWx"])).As("ClickBtnWxCost"),
								sourceTable["CopyWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["CopyWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["CopyWx"])).As("CopyWxCost"),
								sourceTable["OpenWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["OpenWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["OpenWx"])).As("OpenWxCost"),
								sourceTable["ScanWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["ScanWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["ScanWx"])).As("ScanWxCost"),
								sourceTable["Submit"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Submit"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Submit"])).As("SubmitCost"),
								sourceTable["Phone"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Phone"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Phone"])).As("PhoneCost"),
								sourceTable["Download"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Download"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Download"])).As("DownloadCost"),
								sourceTable["Register"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Register"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Register"])).As("RegisterCost"),
								sourceTable["Login"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Login"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Login"])).As("LoginCost"),
								sourceTable["DialogueZx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["DialogueZx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["DialogueZx"])).As("DialogueZxCost"),
								sourceTable["Cart"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Cart"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Cart"])).As("CartCost"),
								sourceTable["Order"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Order"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Order"])).As("OrderCost"),
								sourceTable["Payment"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Payment"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Payment"])).As("PaymentCost"),
								sourceTable["Signup"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Signup"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Signup"])).As("SignupCost"),
								sourceTable["Activity"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Activity"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Activity"])).As("ActivityCost"),
								sourceTable["TConv1"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["TConv1"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["TConv1"])).As("TConv1Cost"),
								sourceTable["TConv2"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["TConv2"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["TConv2"])).As("TConv2Cost"),
								sourceTable["TConv3"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["TConv3"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["TConv3"])).As("TConv3Cost")
								);
            // InsertSelect pairs the target columns with the outer select's columns by position,
            // not by name. The three unaliased percentage expressions therefore land in ITR, CAR
            // and WSR in that order: Dialogue*100/Click goes to ITR, Guest*100/Dialogue to CAR,
            // and Guest*100/Click to WSR. KfConv1 to KfConv6 come first, followed by their six
            // cost columns, on both sides. Any column added, removed or reordered in one list must
            // be changed at the same place in the other. The statement only inserts, so calling
            // again for the same days inserts the aggregates again.
            result += HuiChuan.GroupReportConvertCityRegion.InsertSelect(new SqlColumn[] {
						HuiChuan.GroupReportConvertCityRegion.Device, HuiChuan.GroupReportConvertCityRegion.GroupId, HuiChuan.GroupReportConvertCityRegion.Year, HuiChuan.GroupReportConvertCityRegion.Month,
						HuiChuan.GroupReportConvertCityRegion.Day, HuiChuan.GroupReportConvertCityRegion.Week, HuiChuan.GroupReportConvertCityRegion.Prov,
						HuiChuan.GroupReportConvertCityRegion.City,
						HuiChuan.GroupReportConvertCityRegion.RegionId,
						HuiChuan.GroupReportConvertCityRegion.Conv,
						HuiChuan.GroupReportConvertCityRegion.ConvCost,
						HuiChuan.GroupReportConvertCityRegion.Dialogue,
						HuiChuan.GroupReportConvertCityRegion.DialogueCost,
								HuiChuan.GroupReportConvertCityRegion.Guest,
								HuiChuan.GroupReportConvertCityRegion.GuestCost,
								HuiChuan.GroupReportConvertCityRegion.Fleave,
								HuiChuan.GroupReportConvertCityRegion.FleaveCost,
								HuiChuan.GroupReportConvertCityRegion.ITR,
								HuiChuan.GroupReportConvertCityRegion.CAR,
								HuiChuan.GroupReportConvertCityRegion.WSR,
								HuiChuan.GroupReportConvertCityRegion.DeepConv,
								HuiChuan.GroupReportConvertCityRegion.DeepConvCost,
								HuiChuan.GroupReportConvertCityRegion.InvalidConv,
								HuiChuan.GroupReportConvertCityRegion.KfConv1,
								HuiChuan.GroupReportConvertCityRegion.KfConv2,
								HuiChuan.GroupReportConvertCityRegion.KfConv3,
								HuiChuan.GroupReportConvertCityRegion.KfConv4,
								HuiChuan.GroupReportConvertCityRegion.KfConv5,
								HuiChuan.GroupReportConvertCityRegion.KfConv6,
								HuiChuan.GroupReportConvertCityRegion.KfConv1Cost,
								HuiChuan.GroupReportConvertCityRegion.KfConv2Cost,
								HuiChuan.GroupReportConvertCityRegion.KfConv3Cost,
								HuiChuan.GroupReportConvertCityRegion.KfConv4Cost,
								HuiChuan.GroupReportConvertCityRegion.KfConv5Cost,
								HuiChuan.GroupReportConvertCityRegion.KfConv6Cost,
								HuiChuan.GroupReportConvertCityRegion.ClickWx,
								HuiChuan.GroupReportConvertCityRegion.ClickWxCost,
								HuiChuan.GroupReportConvertCityRegion.ClickBtnWx,
								HuiChuan.GroupReportConvertCityRegion.ClickBtnWxCost,
								HuiChuan.GroupReportConvertCityRegion.CopyWx,
								HuiChuan.GroupReportConvertCityRegion.CopyWxCost,
								HuiChuan.GroupReportConvertCityRegion.OpenWx,
								HuiChuan.GroupReportConvertCityRegion.OpenWxCost,
								HuiChuan.GroupReportConvertCityRegion.ScanWx,
								HuiChuan.GroupReportConvertCityRegion.ScanWxCost,
								HuiChuan.GroupReportConvertCityRegion.Submit,
								HuiChuan.GroupReportConvertCityRegion.SubmitCost,
								HuiChuan.GroupReportConvertCityRegion.Phone,
								HuiChuan.GroupReportConvertCityRegion.PhoneCost,
								HuiChuan.GroupReportConvertCityRegion.Download,
								HuiChuan.GroupReportConvertCityRegion.DownloadCost,
								HuiChuan.GroupReportConvertCityRegion.Register,
								HuiChuan.GroupReportConvertCityRegion.RegisterCost,
								HuiChuan.GroupReportConvertCityRegion.Login,
								HuiChuan.GroupReportConvertCityRegion.LoginCost,
								HuiChuan.GroupReportConvertCityRegion.DialogueZx,
								HuiChuan.GroupReportConvertCityRegion.DialogueZxCost,
								HuiChuan.GroupReportConvertCityRegion.Cart,
								HuiChuan.GroupReportConvertCityRegion.CartCost,
								HuiChuan.GroupReportConvertCityRegion.Order,
								HuiChuan.GroupReportConvertCityRegion.OrderCost,
								HuiChuan.GroupReportConvertCityRegion.Payment,
								HuiChuan.GroupReportConvertCityRegion.PaymentCost,
								HuiChuan.GroupReportConvertCityRegion.Signup,
								HuiChuan.GroupReportConvertCityRegion.SignupCost,
								HuiChuan.GroupReportConvertCityRegion.Activity,
								HuiChuan.GroupReportConvertCityRegion.ActivityCost,
								HuiChuan.GroupReportConvertCityRegion.TConv1,
								HuiChuan.GroupReportConvertCityRegion.TConv1Cost,
								HuiChuan.GroupReportConvertCityRegion.TConv2,
								HuiChuan.GroupReportConvertCityRegion.TConv2Cost,
								HuiChuan.GroupReportConvertCityRegion.TConv3,
								HuiChuan.GroupReportConvertCityRegion.TConv3Cost
								}, commandForInsert).ExecuteNonQuery(
                                GetDataContext(auth));

			// The province-level aggregate has the same shape as the city one, with dimensions,
			// Cost and Click taken from the province report table and no City column. The counts
			// are still summed from the city-level conversion table. For example, a province,
			// device, group and day with conversion rows for two cities, Conv 4 and Conv 5, gives
			// Conv 9 against the single province report row's Cost.
			var comandProv = HuiChuan.GroupReportProvRegion.Select(
						HuiChuan.GroupReportProvRegion.Device.As("Device"),
						HuiChuan.GroupReportProvRegion.GroupId.As("GroupId"),
						HuiChuan.GroupReportProvRegion.Year.As("Year"),
						HuiChuan.GroupReportProvRegion.Month.As("Month"),
						HuiChuan.GroupReportProvRegion.Day.As("Day"),
						HuiChuan.GroupReportProvRegion.Week.As("Week"),
								HuiChuan.GroupReportProvRegion.Prov.As("Prov"),
								HuiChuan.GroupReportProvRegion.RegionId.As("RegionId"),
								HuiChuan.ConvertReportGroupCityRegion.Conv.SUM().As("Conv"),//转化总数
								HuiChuan.ConvertReportGroupCityRegion.Dialogue.SUM().As("Dialogue"),//对话数
								HuiChuan.ConvertReportGroupCityRegion.Guest.SUM().As("Guest"),	//对话客人数
								HuiChuan.ConvertReportGroupCityRegion.Fleave.SUM().As("Fleave"),//访客流失数
								HuiChuan.ConvertReportGroupCityRegion.DeepConv.SUM().As("DeepConv"),//有效对话数
								HuiChuan.ConvertReportGroupCityRegion.InvalidConv.SUM().As("InvalidConv"),//无效对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv1.SUM().As("KfConv1"),//客服1对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv2.SUM().As("KfConv2"),//客服2对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv3.SUM().As("KfConv3"),//客服3对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv4.SUM().As("KfConv4"),//客服4对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv5.SUM().As("KfConv5"),//客服5对话数
								HuiChuan.ConvertReportGroupCityRegion.KfConv6.SUM().As("KfConv6"),//客服6对话数
								HuiChuan.ConvertReportGroupCityRegion.ClickWx.SUM().As("ClickWx"),//点击微信数
								HuiChuan.ConvertReportGroupCityRegion.ClickBtnWx.SUM().As("ClickBtnWx"),//点击微信按钮
								HuiChuan.ConvertReportGroupCityRegion.CopyWx.SUM().As("CopyWx"),//复制微信数
								HuiChuan.ConvertReportGroupCityRegion.OpenWx.SUM().As("OpenWx"),//微信访客数
								HuiChuan.ConvertReportGroupCityRegion.ScanWx.SUM().As("ScanWx"),//扫码微信数
								HuiChuan.ConvertReportGroupCityRegion.Submit.SUM().As("Submit"),//表单数
								HuiChuan.ConvertReportGroupCityRegion.Phone.SUM().As("Phone"),//电话数
								HuiChuan.ConvertReportGroupCityRegion.Download.SUM().As("Download"),//下载数
								HuiChuan.ConvertReportGroupCityRegion.Register.SUM().As("Register"),//注册数
								HuiChuan.ConvertReportGroupCityRegion.Login.SUM().As("Login"),//登录数
								HuiChuan.ConvertReportGroupCityRegion.DialogueZx.SUM().As("DialogueZx"),	//知心对话数
								HuiChuan.ConvertReportGroupCityRegion.Cart.SUM().As("Cart"),//加购数
								HuiChuan.ConvertReportGroupCityRegion.Order.SUM().As("Order"),//下单量
								HuiChuan.ConvertReportGroupCityRegion.Payment.SUM().As("Payment"),//付款量
								HuiChuan.ConvertReportGroupCityRegion.Signup.SUM().As("Signup"),	//报名量
								HuiChuan.ConvertReportGroupCityRegion.Activity.SUM().As("Activity"),//提交活动量
								HuiChuan.ConvertReportGroupCityRegion.TConv1.SUM().As("TConv1"),//组通话一
								HuiChuan.ConvertReportGroupCityRegion.TConv2.SUM().As("TConv2"),//组通话二
								HuiChuan.ConvertReportGroupCityRegion.TConv3.SUM().As("TConv3"),//组通话三
								HuiChuan.GroupReportProvRegion.Cost.As("Cost"),//消耗
								HuiChuan.GroupReportProvRegion.Click.As("Click") //点击
								);
			// Uses the same inclusive day bounds as the city pass, applied this time to the
			// province report table's Day column. Both passes therefore cover exactly the same
			// days for a given call.
			comandProv.WhereBuilder = HuiChuan.GroupReportProvRegion.Day >= Prilarix.Common.DateTimeHelper.GetDay(startDate)
									 & HuiChuan.GroupReportProvRegion.Day <= Prilarix.Common.DateTimeHelper.GetDay(endDate);
			//相关的查询条件
			comandProv.Group = new GroupBy(
						HuiChuan.GroupReportProvRegion.GroupId,
						HuiChuan.GroupReportProvRegion.Device,
						HuiChuan.GroupReportProvRegion.Prov,
						HuiChuan.GroupReportProvRegion.Day,
						HuiChuan.GroupReportProvRegion.Year,
						HuiChuan.GroupReportProvRegion.Month,
						HuiChuan.GroupReportProvRegion.Week);
			// Joins on Prov instead of City, together with Device, GroupId and Day. Each province
			// report row is matched with the conversion rows of every city carrying that Prov on
			// that day, which is how the city-level counts roll up into one province row. As with
			// the city pass, a province report row with no matching conversion row produces no
			// output row.
			comandProv.InnerJoin(HuiChuan.GroupReportProvRegion, HuiChuan.ConvertReportGroupCityRegion,
				new ColumnPair(HuiChuan.ConvertReportGroupCityRegion.Device, HuiChuan.GroupReportProvRegion.Device),
				new ColumnPair(HuiChuan.ConvertReportGroupCityRegion.GroupId, HuiChuan.GroupReportProvRegion.GroupId),
				new ColumnPair(HuiChuan.ConvertReportGroupCityRegion.Day, HuiChuan.GroupReportProvRegion.Day),
				new ColumnPair(HuiChuan.ConvertReportGroupCityRegion.Prov, HuiChuan.GroupReportProvRegion.Prov));

			// Both sourceTable and commandForInsert are reassigned here. The city statement has
			// already been built and executed by this point, so replacing them affects only the
			// province statement. The new "t" wraps comandProv, and the outer select below is the
			// city one without the City column.
			sourceTable = comandProv.AsTable("t");
			// Same cost-per-event and rate rules as the city select, with City left out. Every
			// Cost division is still guarded by its count being above zero, and the three
			// percentage expressions still give 0 when their divisor is zero.
			commandForInsert = sourceTable.Select(sourceTable["Device"], sourceTable["GroupId"], sourceTable["Year"], sourceTable["Month"],
						  sourceTable["Day"], sourceTable["Week"],
						  sourceTable["Prov"],
								sourceTable["RegionId"],
								sourceTable["Conv"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Conv"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Conv"])).As("ConvCost"),
								sourceTable["Dialogue"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Dialogue"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Dialogue"])).As("DialogueCost"),
								sourceTable["Guest"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Guest"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Guest"])).As("GuestCost"),
								sourceTable["Fleave"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Fleave"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Fleave"])).As("FleaveCost"),
				sourceTable["Click"].CaseWhen(Column.ToValue(0),
					sourceTable["Click"] > 0 & Column.To(sourceTable["Dialogue"] * Column.ToValue(100) / sourceTable["Click"])),
				sourceTable["Dialogue"].CaseWhen(Column.ToValue(0),
					sourceTable["Dialogue"] > 0 & Column.To(sourceTable["Guest"] * Column.ToValue(100) / sourceTable["Dialogue"])),
				sourceTable["Click"].CaseWhen(Column.ToValue(0),
					sourceTable["Click"] > 0 & Column.To(sourceTable["Guest"] * Column.ToValue(100) / sourceTable["Click"])),

				sourceTable["DeepConv"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["DeepConv"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["DeepConv"])).As("DeepConvCost"),
								sourceTable["InvalidConv"],
								sourceTable["KfConv1"],
								sourceTable["KfConv2"],
								sourceTable["KfConv3"],
								sourceTable["KfConv4"],
								sourceTable["KfConv5"],
								sourceTable["KfConv6"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv1"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv1"])).As("KfConv1Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv2"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv2"])).As("KfConv2Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv3"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv3"])).As("KfConv3Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv4"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv4"])).As("KfConv4Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv5"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv5"])).As("KfConv5Cost"),
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["KfConv6"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["KfConv6"])).As("KfConv6Cost"),
								sourceTable["ClickWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["ClickWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["ClickWx"])).As("ClickWxCost"),
								sourceTable["ClickBtnWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["ClickBtnWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["ClickBtnWx"])).As("ClickBtnWxCost"),
								sourceTable["CopyWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["CopyWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["CopyWx"])).As("CopyWxCost"),
								sourceTable["OpenWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["OpenWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["OpenWx"])).As("OpenWxCost"),
								sourceTable["ScanWx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["ScanWx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["ScanWx"])).As("ScanWxCost"),
								sourceTable["Submit"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Submit"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Submit"])).As("SubmitCost"),
								sourceTable["Phone"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Phone"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Phone"])).As("PhoneCost"),
								sourceTable["Download"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Download"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Download"])).As("DownloadCost"),
								sourceTable["Register"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Register"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Register"])).As("RegisterCost"),
								sourceTable["Login"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Login"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Login"])).As("LoginCost"),
								sourceTable["DialogueZx"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["DialogueZx"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["DialogueZx"])).As("DialogueZxCost"),
								sourceTable["Cart"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Cart"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Cart"])).As("CartCost"),
								sourceTable["Order"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Order"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Order"])).As("OrderCost"),
								sourceTable["Payment"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Payment"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Payment"])).As("PaymentCost"),
								sourceTable["Signup"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Signup"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Signup"])).As("SignupCost"),
								sourceTable["Activity"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["Activity"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["Activity"])).As("ActivityCost"),
								sourceTable["TConv1"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["TConv1"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["TConv1"])).As("TConv1Cost"),
								sourceTable["TConv2"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["TConv2"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["TConv2"])).As("TConv2Cost"),
								sourceTable["TConv3"],
								sourceTable["Cost"].CaseWhen(sourceTable["Cost"],
									sourceTable["TConv3"] > 0 & Column.To(Column.ToRound(sourceTable["Cost"]) / sourceTable["TConv3"])).As("TConv3Cost")
								);
            // The province target has no City column, so the two lists line up one position
            // earlier than in the city insert. The positional pairing is otherwise the same,
            // including the three rates into ITR, CAR and WSR and the six KfConv counts before
            // their costs. The value returned by this ExecuteNonQuery is added to the city pass's
            // value in result.
            result += HuiChuan.GroupReportConvertProvRegion.InsertSelect(new SqlColumn[] {
						HuiChuan.GroupReportConvertProvRegion.Device, HuiChuan.GroupReportConvertProvRegion.GroupId, HuiChuan.GroupReportConvertProvRegion.Year, HuiChuan.GroupReportConvertProvRegion.Month,
						HuiChuan.GroupReportConvertProvRegion.Day, HuiChuan.GroupReportConvertProvRegion.Week, HuiChuan.GroupReportConvertProvRegion.Prov,
						HuiChuan.GroupReportConvertProvRegion.RegionId,
						HuiChuan.GroupReportConvertProvRegion.Conv,
						HuiChuan.GroupReportConvertProvRegion.ConvCost,
						HuiChuan.GroupReportConvertProvRegion.Dialogue,
						HuiChuan.GroupReportConvertProvRegion.DialogueCost,
								HuiChuan.GroupReportConvertProvRegion.Guest,
								HuiChuan.GroupReportConvertProvRegion.GuestCost,
								HuiChuan.GroupReportConvertProvRegion.Fleave,
								HuiChuan.GroupReportConvertProvRegion.FleaveCost,
								HuiChuan.GroupReportConvertProvRegion.ITR,
								HuiChuan.GroupReportConvertProvRegion.CAR,
								HuiChuan.GroupReportConvertProvRegion.WSR,
								HuiChuan.GroupReportConvertProvRegion.DeepConv,
								HuiChuan.GroupReportConvertProvRegion.DeepConvCost,
								HuiChuan.GroupReportConvertProvRegion.InvalidConv,
								HuiChuan.GroupReportConvertProvRegion.KfConv1,
								HuiChuan.GroupReportConvertProvRegion.KfConv2,
								HuiChuan.GroupReportConvertProvRegion.KfConv3,
								HuiChuan.GroupReportConvertProvRegion.KfConv4,
								HuiChuan.GroupReportConvertProvRegion.KfConv5,
								HuiChuan.GroupReportConvertProvRegion.KfConv6,
								HuiChuan.GroupReportConvertProvRegion.KfConv1Cost,
								HuiChuan.GroupReportConvertProvRegion.KfConv2Cost,
								HuiChuan.GroupReportConvertProvRegion.KfConv3Cost,
								HuiChuan.GroupReportConvertProvRegion.KfConv4Cost,
								HuiChuan.GroupReportConvertProvRegion.KfConv5Cost,
								HuiChuan.GroupReportConvertProvRegion.KfConv6Cost,
								HuiChuan.GroupReportConvertProvRegion.ClickWx,
								HuiChuan.GroupReportConvertProvRegion.ClickWxCost,
								HuiChuan.GroupReportConvertProvRegion.ClickBtnWx,
								HuiChuan.GroupReportConvertProvRegion.ClickBtnWxCost,
								HuiChuan.GroupReportConvertProvRegion.CopyWx,
								HuiChuan.GroupReportConvertProvRegion.CopyWxCost,
								HuiChuan.GroupReportConvertProvRegion.OpenWx,
								HuiChuan.GroupReportConvertProvRegion.OpenWxCost,
								HuiChuan.GroupReportConvertProvRegion.ScanWx,
								HuiChuan.GroupReportConvertProvRegion.ScanWxCost,
								HuiChuan.GroupReportConvertProvRegion.Submit,
								HuiChuan.GroupReportConvertProvRegion.SubmitCost,
								HuiChuan.GroupReportConvertProvRegion.Phone,
								HuiChuan.GroupReportConvertProvRegion.PhoneCost,
								HuiChuan.GroupReportConvertProvRegion.Download,
								HuiChuan.GroupReportConvertProvRegion.DownloadCost,
								HuiChuan.GroupReportConvertProvRegion.Register,
								HuiChuan.GroupReportConvertProvRegion.RegisterCost,
								HuiChuan.GroupReportConvertProvRegion.Login,
								HuiChuan.GroupReportConvertProvRegion.LoginCost,
								HuiChuan.GroupReportConvertProvRegion.DialogueZx,
								HuiChuan.GroupReportConvertProvRegion.DialogueZxCost,
								HuiChuan.GroupReportConvertProvRegion.Cart,
								HuiChuan.GroupReportConvertProvRegion.CartCost,
								HuiChuan.GroupReportConvertProvRegion.Order,
								HuiChuan.GroupReportConvertProvRegion.OrderCost,
								HuiChuan.GroupReportConvertProvRegion.Payment,
								HuiChuan.GroupReportConvertProvRegion.PaymentCost,
								HuiChuan.GroupReportConvertProvRegion.Signup,
								HuiChuan.GroupReportConvertProvRegion.SignupCost,
								HuiChuan.GroupReportConvertProvRegion.Activity,
								HuiChuan.GroupReportConvertProvRegion.ActivityCost,
								HuiChuan.GroupReportConvertProvRegion.TConv1,
								HuiChuan.GroupReportConvertProvRegion.TConv1Cost,
								HuiChuan.GroupReportConvertProvRegion.TConv2,
								HuiChuan.GroupReportConvertProvRegion.TConv2Cost,
								HuiChuan.GroupReportConvertProvRegion.TConv3,
								HuiChuan.GroupReportConvertProvRegion.TConv3Cost
								}, commandForInsert).ExecuteNonQuery(
                                GetDataContext(auth));

            // The combined value from both inserts, city first and province second. The caller
            // gets a single number and cannot tell how much of it came from each level.
            return result;
		}
	}
}

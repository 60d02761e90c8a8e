/*
 * Rolls up per-IdeaId daily report rows for a date range into report tables, using two INSERT ...
 * SELECT statements that run on the database, and returns the total number of rows written. The
 * first statement groups IdeaReport rows of devices 1 and 2 by day and idea and recomputes CTR,
 * CPM and CPC from the summed figures. It writes the result back into IdeaReport with Device 0,
 * and for BaiDu it also carries dozens of conversion sums and three cost-per-conversion figures.
 * The second joins SearchwordList to IdeaReport, left-joins the conversion, custom conversion and
 * landing page reports, and writes counts, cost per unit and three rates into IdeaReportConvert.
 * Both run in that order on the database GetDbIndex picks for the caller, and no row data passes
 * through this process.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.ReportTables;
using QuaveNor;
using QuaveNor.v3;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM
{
	public partial class DataMethods
	{
		/// <summary>
		/// Returns 0 without touching the database when the platform is not a search platform.
		/// Otherwise it returns the sum of the row counts that the two ExecuteNonQuery calls
		/// report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int StatisIdea(Auth auth, DateTime startDate, DateTime endDate)
		{
			if (!(ReportManager.IsSearch(auth.Plat)))
			{
				// A 0 here means no statement ran, which is the same value a run whose inserts
				// matched no rows would return.
				return 0;
			}
			// Day keys from DateTimeHelper.GetDay are compared as ints against the Day column with
			// >= start and <= end, so both ends of the range are included. If startDate is after
			// endDate, the filters match nothing and both inserts write no rows.
			int start = DateTimeHelper.GetDay(startDate);
			int end = DateTimeHelper.GetDay(endDate);
			// Position matters here: entries are aliased c0, c1, … and inserted by position into
			// the sels2 columns. Index 0 is the literal 0 that fills Device, and 6 to 8 are the
			// display, click and cost sums. Index 9 is a placeholder later replaced by CPC, 10 is
			// CTR as a percentage and 11 is CPM. Example: 2000 displays, 30 clicks and cost 90
			// give CTR 30*100/2000 = 1.5 and CPM 90/2000*1000 = 45.
			List<SqlColumn> sels = new List<SqlColumn>() {
				Column.ToValue(0),
				IdeaReport.IdeaId, IdeaReport.Year, IdeaReport.Month, IdeaReport.Day, IdeaReport.Week,
				IdeaReport.Display.SUM(), IdeaReport.Click.SUM(), IdeaReport.Cost.SUM(),
				IdeaReport.Cost.SUM(),	//平均点击价格: taken from the summed row below
				Column.To(Column.ToRound(IdeaReport.Click.SUM()) * Column.ToValue(100) / IdeaReport.Display.SUM()),	//点击率
				Column.To(Column.ToRound(IdeaReport.Cost.SUM()) / IdeaReport.Display.SUM()) * Column.ToValue(1000),	//千次展现消耗
			};
			// These are the target columns of the first insert, in the same order as sels. The two
			// lists must keep the same length and order because the insert pairs them by position,
			// not by name. CPC, CTR and CPM receive values recomputed from the sums, not sums of
			// stored rates.
			List<SqlColumn> sels2 = new List<SqlColumn>() {
				IdeaReport.Device,IdeaReport.IdeaId, IdeaReport.Year, IdeaReport.Month, IdeaReport.Day, IdeaReport.Week,
				IdeaReport.Display, IdeaReport.Click, IdeaReport.Cost,
				IdeaReport.CPC, IdeaReport.CTR, IdeaReport.CPM,
			};
			// Only BaiDu adds conversion columns; other search platforms write just the twelve
			// base columns.
			if ((EPlatform)auth.Plat == EPlatform.BaiDu)
			{
				// Each conversion metric is summed over the group. The last three entries divide
				// the rounded summed cost by the summed count of detail 19, detail 17 and detail
				// 3; for example, cost 300 over 6 of detail 19 gives 50.
				sels.AddRange(new SqlColumn[] { 
				IdeaReport.OcpcConversionsDetail1.SUM(), IdeaReport.OcpcConversionsDetail19.SUM(), IdeaReport.OcpcConversionsDetail17.SUM(), IdeaReport.OcpcConversionsDetail18.SUM(), IdeaReport.OcpcConversionsDetail43.SUM(), IdeaReport.OcpcConversionsDetail51.SUM(),
				IdeaReport.OcpcConversionsDetail5.SUM(), IdeaReport.OcpcConversionsDetail16.SUM(), IdeaReport.OcpcConversionsDetail3.SUM(), IdeaReport.OcpcConversionsDetail2.SUM(), IdeaReport.OcpcConversionsDetail30.SUM(), IdeaReport.OcpcConversionsDetail35.SUM(),
				IdeaReport.OcpcConversionsDetail32.SUM(), IdeaReport.OcpcConversionsDetail7.SUM(), IdeaReport.OcpcConversionsDetail10.SUM(), IdeaReport.OcpcConversionsDetail20.SUM(), IdeaReport.OcpcConversionsDetail6.SUM(), IdeaReport.OcpcConversionsDetail50.SUM(),
				IdeaReport.OcpcConversionsDetail41.SUM(), IdeaReport.OcpcConversionsDetail42.SUM(), IdeaReport.OcpcConversionsDetail8.SUM(), IdeaReport.OcpcConversionsDetail31.SUM(), IdeaReport.OcpcConversionsDetail33.SUM(),	IdeaReport.OcpcConversionsDetail12.SUM(),
				IdeaReport.OcpcConversionsDetail34.SUM(), IdeaReport.OcpcConversionsDetail36.SUM(), IdeaReport.OcpcConversionsDetail40.SUM(), IdeaReport.OcpcConversionsDetail15.SUM(), IdeaReport.OcpcConversionsDetail9.SUM(), IdeaReport.OcpcConversionsDetail14.SUM(),
				IdeaReport.OcpcConversionsDetail27.SUM(),IdeaReport.OcpcLandingPageConversionsDetail99.SUM(), IdeaReport.OcpcConversionsDetail4.SUM(), IdeaReport.OcpcConversionsDetail25.SUM(), IdeaReport.OcpcConversionsDetail26.SUM(), IdeaReport.OcpcConversionsDetail52.SUM(),
				IdeaReport.OcpcConversionsDetail28.SUM(), IdeaReport.OcpcConversionsDetail49.SUM(),IdeaReport.OcpcAppConversionsDetail99.SUM(),

				IdeaReport.BzTelClicks.SUM(),IdeaReport.BzMsgClicks.SUM(),IdeaReport.BzFormSubmits.SUM(),IdeaReport.BzValidConsultNum.SUM(),IdeaReport.BzHighqualityNum.SUM(),
				IdeaReport.ZxServiceOnlineNum.SUM(),IdeaReport.ZxValidConsultNum.SUM(),IdeaReport.ZxHighqualityNum.SUM(),IdeaReport.ZxPhoneNum.SUM(),IdeaReport.ZxSiteClicks.SUM(),IdeaReport.ZxArticleClicks.SUM(),

				IdeaReport.OcpcConversionsDetail57.SUM(),IdeaReport.OcpcConversionsDetail61.SUM(),IdeaReport.OcpcConversionsDetail67.SUM(),IdeaReport.OcpcConversionsDetail68.SUM(),IdeaReport.OcpcConversionsDetail78.SUM(),IdeaReport.OcpcConversionsDetail46.SUM(),

				Column.To(Column.ToRound(IdeaReport.Cost.SUM()) / IdeaReport.OcpcConversionsDetail19.SUM()),	//A类平均转换成本
				Column.To(Column.ToRound(IdeaReport.Cost.SUM()) / IdeaReport.OcpcConversionsDetail17.SUM()),	//B类平均转换成本
				Column.To(Column.ToRound(IdeaReport.Cost.SUM()) / IdeaReport.OcpcConversionsDetail3.SUM()),	//优良全部线索平均成本
			});
				// Mirrors the list above entry for entry, so a new metric must be added at the
				// same place in both lists. The three per-conversion averages land in the detail
				// 19, 17 and 3 Cost columns.
				sels2.AddRange(new SqlColumn[] { 
					IdeaReport.OcpcConversionsDetail1, IdeaReport.OcpcConversionsDetail19, IdeaReport.OcpcConversionsDetail17, IdeaReport.OcpcConversionsDetail18, IdeaReport.OcpcConversionsDetail43, IdeaReport.OcpcConversionsDetail51,
					IdeaReport.OcpcConversionsDetail5, IdeaReport.OcpcConversionsDetail16, IdeaReport.OcpcConversionsDetail3, IdeaReport.OcpcConversionsDetail2, IdeaReport.OcpcConversionsDetail30, IdeaReport.OcpcConversionsDetail35,
					IdeaReport.OcpcConversionsDetail32, IdeaReport.OcpcConversionsDetail7, IdeaReport.OcpcConversionsDetail10, IdeaReport.OcpcConversionsDetail20, IdeaReport.OcpcConversionsDetail6, IdeaReport.OcpcConversionsDetail50,
					IdeaReport.OcpcConversionsDetail41, IdeaReport.OcpcConversionsDetail42, IdeaReport.OcpcConversionsDetail8, IdeaReport.OcpcConversionsDetail31, IdeaReport.OcpcConversionsDetail33,	IdeaReport.OcpcConversionsDetail12,
					IdeaReport.OcpcConversionsDetail34, IdeaReport.OcpcConversionsDetail36, IdeaReport.OcpcConversionsDetail40, IdeaReport.OcpcConversionsDetail15, IdeaReport.OcpcConversionsDetail9, IdeaReport.OcpcConversionsDetail14,
					IdeaReport.OcpcConversionsDetail27,IdeaReport.OcpcLandingPageConversionsDetail99, IdeaReport.OcpcConversionsDetail4, IdeaReport.OcpcConversionsDetail25, IdeaReport.OcpcConversionsDetail26, IdeaReport.OcpcConversionsDetail52,
					IdeaReport.OcpcConversionsDetail28, IdeaReport.OcpcConversionsDetail49,IdeaReport.OcpcAppConversionsDetail99,

					IdeaReport.BzTelClicks,IdeaReport.BzMsgClicks,IdeaReport.BzFormSubmits,IdeaReport.BzValidConsultNum,IdeaReport.BzHighqualityNum,
					IdeaReport.ZxServiceOnlineNum,IdeaReport.ZxValidConsultNum,IdeaReport.ZxHighqualityNum,IdeaReport.ZxPhoneNum,IdeaReport.ZxSiteClicks,IdeaReport.ZxArticleClicks,

					IdeaReport.OcpcConversionsDetail57,IdeaReport.OcpcConversionsDetail61,IdeaReport.OcpcConversionsDetail67,IdeaReport.OcpcConversionsDetail68,IdeaReport.OcpcConversionsDetail78,IdeaReport.OcpcConversionsDetail46,

					IdeaReport.OcpcConversionsDetail19Cost,	//A类转换成本
					IdeaReport.OcpcConversionsDetail17Cost,	//B类转换成本
					IdeaReport.OcpcConversionsDetail3Cost,		//优良全部线索成本
				});
			}
			// Aliasing by index lets the outer select address each derived-table column as "c" +
			// index without repeating its expression. c7 and c8 are the click and cost sums that
			// the CPC expression reads.
			for (int i = 0; i < sels.Count; i++) sels[i].As("c" + i);
			Command cmd = IdeaReport.Select(sels.ToArray());
			// Restricting Device to 1 and 2 keeps the Device 0 rows, which this method writes into
			// IdeaReport, out of the sums.
			cmd.WhereBuilder = IdeaReport.Day >= start & IdeaReport.Day <= end & IdeaReport.Device == new Value[] { 1, 2 };
			// Device is not grouped, so the device 1 and device 2 rows of the same idea and day
			// fold into one row. Year, Month and Week are grouped so they can be selected without
			// aggregation.
			cmd.Group = new GroupBy(new Column[] { IdeaReport.Day, IdeaReport.IdeaId, IdeaReport.Year, IdeaReport.Month, IdeaReport.Week, });
			// The rows are written straight from the select on the database, and num starts from
			// the count of rows this statement reports.
			// CPC is computed on the summed row, as the cost when the clicks are 0, like the guarded
			// cost columns below.
			Table sum = cmd.AsTable("ideasum");
			// Starts as a plain copy of every aliased column, so the outer select has the same
			// width and order as sels2.
			List<SqlColumn> sumCols = Enumerable.Range(0, sels.Count).Select(i => (SqlColumn)sum["c" + i]).ToList();
			// Replaces the placeholder at index 9 with cost divided by clicks when clicks are
			// above 0. Example: c8 = 90 and c7 = 30 give CPC 3.
			sumCols[9] = sum["c8"].CaseWhen(sum["c8"], new KeyValuePair<Parameter, SqlColumn>[] { sum["c7"] > 0 & Column.To(Column.ToRound(sum["c8"]) / sum["c7"]) });
			int num = IdeaReport.InsertSelect(sels2.ToArray(), sum.Select(sumCols.ToArray())).ExecuteNonQuery(GetDbIndex(auth));
			// Builds conversion totals per device, idea and day. Aggregates from the conversion,
			// custom conversion and landing page reports get the aliases that the outer select
			// reads by name. Cost and clicks are taken from IdeaReport as cost and idclick.
			Command tb0 = SearchwordList.Select(new SqlColumn[] { 
				SearchwordList.Device.As("ideaDevice"), SearchwordList.IdeaId.As("convIdeaId"), IdeaReport.Year.As("convYear"), IdeaReport.Month.As("convMonth"), IdeaReport.Day.As("convDay"), IdeaReport.Week.As("convWeek"),
				ConvertReport.Conv.SUM().As("convert_conv"),ConvertCustomReport.Dialogue.SUM().As("convert_dialogue"),ConvertCustomReport.Guest.SUM().As("convert_guest"),ConvertCustomReport.Fleave.SUM().As("convert_fleave"),
				ConvertCustomReport.DeepConv.SUM().As("convert_deepconv"),ConvertCustomReport.InvalidConv.SUM().As("convert_invalidconv"),ConvertCustomReport.KfConv1.SUM().As("convert_kfconv1"),
				ConvertCustomReport.KfConv2.SUM().As("convert_kfconv2"),ConvertCustomReport.KfConv3.SUM().As("convert_kfconv3"),ConvertCustomReport.KfConv4.SUM().As("convert_kfconv4"),
				ConvertCustomReport.KfConv5.SUM().As("convert_kfconv5"),ConvertCustomReport.KfConv6.SUM().As("convert_kfconv6"),
				LandingPageReport.ClickWx.SUM().As("lp_clickwx"),LandingPageReport.ClickBtnWx.SUM().As("lp_clickbtnwx"),LandingPageReport.CopyWx.SUM().As("lp_copywx"),LandingPageReport.OpenWx.SUM().As("lp_openwx"),
				LandingPageReport.ScanWx.SUM().As("lp_scanwx"),LandingPageReport.Submit.SUM().As("lp_submit"),LandingPageReport.Phone.SUM().As("lp_phone"),LandingPageReport.Download.SUM().As("lp_download"),LandingPageReport.Register.SUM().As("lp_register"),
				LandingPageReport.Login.SUM().As("lp_login"),LandingPageReport.DialogueZx.SUM().As("lp_dialoguezx"),LandingPageReport.Cart.SUM().As("lp_cart"),LandingPageReport.Order.SUM().As("lp_order"),LandingPageReport.Payment.SUM().As("lp_payment"),LandingPageReport.Signup.SUM().As("lp_signup"),LandingPageReport.Activity.SUM().As("lp_activity"),
				LandingPageReport.TConv1.SUM().As("lp_tconv1"),LandingPageReport.TConv2.SUM().As("lp_tconv2"),LandingPageReport.TConv3.SUM().As("lp_tconv3"),
				IdeaReport.Cost.As("cost"), IdeaReport.Click.As("idclick")
			});
			// Only SearchwordList's Day bounds this query; unlike the first statement, it has no
			// Device filter.
			tb0.WhereBuilder = SearchwordList.Day >= start & SearchwordList.Day <= end;
			// Grouping includes IdeaReport.Device, so unlike the first statement each device keeps
			// its own row.
			tb0.Group = new GroupBy(new Column[] { IdeaReport.Device, IdeaReport.IdeaId, IdeaReport.Day, IdeaReport.Year, IdeaReport.Month, IdeaReport.Week, });
			// The inner join drops SearchwordList rows that have no IdeaReport row for the same
			// device, day and idea.
			tb0.InnerJoin(SearchwordList, IdeaReport, new ColumnPair(SearchwordList.Device, IdeaReport.Device), new ColumnPair(SearchwordList.Day, IdeaReport.Day), new ColumnPair(SearchwordList.IdeaId, IdeaReport.IdeaId));
			// The three left joins add report columns without removing any row that the inner join
			// kept.
			tb0.LeftJoin(SearchwordList, ConvertReport, accountColumnPairs);
			tb0.LeftJoin(SearchwordList, ConvertCustomReport, convertCustomReportColumns);
			tb0.LeftJoin(SearchwordList, LandingPageReport, landingPageColumnPairs);
			// Wrapping the query as the derived table ds lets the cost-per-unit and rate
			// expressions refer to the summed aliases.
			Table tb = tb0.AsTable("ds");
			// Output order must match the IdeaReportConvert column list one to one. Each count is
			// followed by its cost per unit, which is the rounded cost divided by the count when
			// the count is above 0 and otherwise the cost itself; cost 120 with convert_conv 4
			// gives ConvCost 30. The three rates fall back to 0 instead: dialogue*100/idclick
			// fills ITR, guest*100/dialogue fills CAR and guest*100/idclick fills WSR, so 3
			// dialogues over 60 clicks give 5. InvalidConv has no cost column.
			Command cmd2 = tb.Select(new SqlColumn[] { 
				tb["ideaDevice"],tb["convIdeaId"],tb["convYear"],tb["convMonth"],tb["convDay"],tb["convWeek"],
				tb["convert_conv"], tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_conv"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_conv"]) }),
				tb["convert_dialogue"], tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_dialogue"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_dialogue"]) }),
				tb["convert_guest"], tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_guest"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_guest"]) }),
				tb["convert_fleave"], tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_fleave"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_fleave"]) }),
				tb["idclick"].CaseWhen(Column.ToValue(0), new KeyValuePair<Parameter, SqlColumn>[] { tb["idclick"] > 0 & Column.To(tb["convert_dialogue"] * Column.ToValue(100) / tb["idclick"]) }),
				tb["convert_dialogue"].CaseWhen(Column.ToValue(0), new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_dialogue"] > 0 & Column.To(tb["convert_guest"] * Column.ToValue(100) / tb["convert_dialogue"]) }),
				tb["idclick"].CaseWhen(Column.ToValue(0), new KeyValuePair<Parameter, SqlColumn>[] { tb["idclick"] > 0 & Column.To(tb["convert_guest"] * Column.ToValue(100) / tb["idclick"]) }),
				tb["convert_deepconv"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_deepconv"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_deepconv"]) }),
				tb["convert_invalidconv"],tb["convert_kfconv1"],tb["convert_kfconv2"],tb["convert_kfconv3"],tb["convert_kfconv4"],tb["convert_kfconv5"],tb["convert_kfconv6"],
				tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_kfconv1"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_kfconv1"]) }),
				tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_kfconv2"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_kfconv2"]) }),
				tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_kfconv3"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_kfconv3"]) }),
				tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_kfconv4"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_kfconv4"]) }),
				tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_kfconv5"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_kfconv5"]) }),
				tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["convert_kfconv6"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["convert_kfconv6"]) }),
				tb["lp_clickwx"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_clickwx"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_clickwx"]) }),
				tb["lp_clickbtnwx"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_clickbtnwx"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_clickbtnwx"]) }),
				tb["lp_copywx"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_copywx"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_copywx"]) }),
				tb["lp_openwx"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_openwx"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_openwx"]) }),
				tb["lp_scanwx"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_scanwx"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_scanwx"]) }),
				tb["lp_submit"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_submit"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_submit"]) }),
				tb["lp_phone"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_phone"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_phone"]) }),
				tb["lp_download"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_download"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_download"]) }),
				tb["lp_register"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_register"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_register"]) }),
				tb["lp_login"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_login"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_login"]) }),
				tb["lp_dialoguezx"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_dialoguezx"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_dialoguezx"]) }),
				tb["lp_cart"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_cart"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_cart"]) }),
				tb["lp_order"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_order"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_order"]) }),
				tb["lp_payment"], tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_payment"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_payment"]) }),
				tb["lp_signup"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_signup"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_signup"]) }),
				tb["lp_activity"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_activity"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_activity"]) }),
				tb["lp_tconv1"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_tconv1"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_tconv1"]) }),
				tb["lp_tconv2"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_tconv2"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_tconv2"]) }),
				tb["lp_tconv3"],tb["cost"].CaseWhen(tb["cost"], new KeyValuePair<Parameter, SqlColumn>[] { tb["lp_tconv3"] > 0 & Column.To(Column.ToRound(tb["cost"]) / tb["lp_tconv3"]) }),
			});
			// This is a positional insert into IdeaReportConvert. Its row count is added to num,
			// so the result counts rows written to both tables.
			num += IdeaReportConvert.InsertSelect(new SqlColumn[] {
				IdeaReportConvert.Device,IdeaReportConvert.IdeaId, IdeaReportConvert.Year, IdeaReportConvert.Month, IdeaReportConvert.Day, IdeaReportConvert.Week,
				IdeaReportConvert.Conv, IdeaReportConvert.ConvCost,
				IdeaReportConvert.Dialogue, IdeaReportConvert.DialogueCost,
				IdeaReportConvert.Guest, IdeaReportConvert.GuestCost,
				IdeaReportConvert.Fleave, IdeaReportConvert.FleaveCost,
				IdeaReportConvert.ITR, IdeaReportConvert.CAR, IdeaReportConvert.WSR, IdeaReportConvert.DeepConv, IdeaReportConvert.DeepConvCost,
				IdeaReportConvert.InvalidConv,
				IdeaReportConvert.KfConv1, IdeaReportConvert.KfConv2, IdeaReportConvert.KfConv3, IdeaReportConvert.KfConv4, IdeaReportConvert.KfConv5, IdeaReportConvert.KfConv6,
				IdeaReportConvert.KfConv1Cost, IdeaReportConvert.KfConv2Cost, IdeaReportConvert.KfConv3Cost, IdeaReportConvert.KfConv4Cost, IdeaReportConvert.KfConv5Cost, IdeaReportConvert.KfConv6Cost,
				IdeaReportConvert.ClickWx, IdeaReportConvert.ClickWxCost,
				IdeaReportConvert.ClickBtnWx, IdeaReportConvert.ClickBtnWxCost,
				IdeaReportConvert.CopyWx, IdeaReportConvert.CopyWxCost,
				IdeaReportConvert.OpenWx, IdeaReportConvert.OpenWxCost,
				IdeaReportConvert.ScanWx, IdeaReportConvert.ScanWxCost,
				IdeaReportConvert.Submit, IdeaReportConvert.SubmitCost,
				IdeaReportConvert.Phone, IdeaReportConvert.PhoneCost,
				IdeaReportConvert.Download, IdeaReportConvert.DownloadCost,
				IdeaReportConvert.Register, IdeaReportConvert.RegisterCost,
				IdeaReportConvert.Login, IdeaReportConvert.LoginCost,
				IdeaReportConvert.DialogueZx, IdeaReportConvert.DialogueZxCost,
				IdeaReportConvert.Cart, IdeaReportConvert.CartCost,
				IdeaReportConvert.Order, IdeaReportConvert.OrderCost,
				IdeaReportConvert.Payment, IdeaReportConvert.PaymentCost,
				IdeaReportConvert.Signup, IdeaReportConvert.SignupCost,
				IdeaReportConvert.Activity, IdeaReportConvert.ActivityCost,
				IdeaReportConvert.TConv1, IdeaReportConvert.TConv1Cost,
				IdeaReportConvert.TConv2, IdeaReportConvert.TConv2Cost,
				IdeaReportConvert.TConv3, IdeaReportConvert.TConv3Cost,
			}, cmd2).ExecuteNonQuery(GetDbIndex(auth));
			return num;
		}
	}
}

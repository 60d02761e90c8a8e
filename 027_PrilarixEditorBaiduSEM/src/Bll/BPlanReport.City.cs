using Prilarix.Data.V3;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Bll
{
	public partial class BPlanReport
	{
		/// <summary>
		/// The plan/city/day sets: the columns PlanCityDayItem reads, keyed by their lower-case names as
		/// RegionReport_PlanCityDay looks them up; the device under its own name, as the screen asks for it.
		/// </summary>
		static BPlanReport()
		{
			var r = Sem.PlanReportCityRegion;
			var c = Sem.PlanReportConvertCityRegion;
			DisplayCityDayColumn = CityColumnSets.Display(new Column[] {
                r.Day, r.PlanId, r.City, r.Prov, Sem.PlanList.PlanName, Sem.Account.AccountName,
                r.CPC, r.CPM, r.CTR, r.Click, r.Cost, r.Display, r.OcpcAppConversionsDetail99, r.OcpcConversionsDetail1,
                r.OcpcConversionsDetail10, r.OcpcConversionsDetail12, r.OcpcConversionsDetail14, r.OcpcConversionsDetail15,
                r.OcpcConversionsDetail16, r.OcpcConversionsDetail17, r.OcpcConversionsDetail17Cost,
                r.OcpcConversionsDetail18, r.OcpcConversionsDetail19, r.OcpcConversionsDetail19Cost,
                r.OcpcConversionsDetail2, r.OcpcConversionsDetail20, r.OcpcConversionsDetail25, r.OcpcConversionsDetail26,
                r.OcpcConversionsDetail27, r.OcpcConversionsDetail28, r.OcpcConversionsDetail3, r.OcpcConversionsDetail30,
                r.OcpcConversionsDetail31, r.OcpcConversionsDetail32, r.OcpcConversionsDetail33, r.OcpcConversionsDetail34,
                r.OcpcConversionsDetail35, r.OcpcConversionsDetail36, r.OcpcConversionsDetail3Cost, r.OcpcConversionsDetail4,
                r.OcpcConversionsDetail40, r.OcpcConversionsDetail41, r.OcpcConversionsDetail42, r.OcpcConversionsDetail43,
                r.OcpcConversionsDetail46, r.OcpcConversionsDetail49, r.OcpcConversionsDetail5, r.OcpcConversionsDetail50,
                r.OcpcConversionsDetail51, r.OcpcConversionsDetail52, r.OcpcConversionsDetail57, r.OcpcConversionsDetail6,
                r.OcpcConversionsDetail61, r.OcpcConversionsDetail67, r.OcpcConversionsDetail68, r.OcpcConversionsDetail7,
                r.OcpcConversionsDetail78, r.OcpcConversionsDetail8, r.OcpcConversionsDetail9,
                r.OcpcLandingPageConversionsDetail99,
                c.Activity, c.ActivityCost, c.CAR, c.Cart, c.CartCost, c.ClickBtnWx, c.ClickBtnWxCost, c.ClickWx,
                c.ClickWxCost, c.Conv, c.ConvCost, c.CopyWx, c.CopyWxCost, c.DeepConv, c.DeepConvCost, c.Dialogue,
                c.DialogueCost, c.DialogueZx, c.DialogueZxCost, c.Download, c.DownloadCost, c.Fleave, c.FleaveCost, c.Guest,
                c.GuestCost, c.ITR, c.InvalidConv, c.KfConv1, c.KfConv1Cost, c.KfConv2, c.KfConv2Cost, c.KfConv3,
                c.KfConv3Cost, c.KfConv4, c.KfConv4Cost, c.KfConv5, c.KfConv5Cost, c.KfConv6, c.KfConv6Cost, c.Login,
                c.LoginCost, c.OpenWx, c.OpenWxCost, c.Order, c.OrderCost, c.Payment, c.PaymentCost, c.Phone, c.PhoneCost,
                c.Register, c.RegisterCost, c.ScanWx, c.ScanWxCost, c.Signup, c.SignupCost, c.Submit, c.SubmitCost, c.TConv1,
                c.TConv1Cost, c.TConv2, c.TConv2Cost, c.TConv3, c.TConv3Cost, c.WSR });
			DisplayCityDayColumn[r.Device.Name] = r.Device;
			CityDaySummaryColumn = CityColumnSets.Summary(DisplayCityDayColumn, r.Cost);

			// The plan/province/day sets: the columns PlanProvDayItem reads, on PlanReportProvRegion and the conversions
			// RegionReport_PlanProvDay left-joins; the device also under "plat", the name the screen asks for it by.
			var v = Sem.PlanReportProvRegion;
			var w = Sem.PlanReportConvertProvRegion;
			DisplayProvColumn = CityColumnSets.Display(new Column[] {
				v.Device, v.Day, v.PlanId, v.Prov, Sem.PlanList.PlanName, Sem.Account.AccountName, v.CPC, v.CPM, v.CTR, v.Click,
				v.Cost, v.Display, v.OcpcAppConversionsDetail99, v.OcpcConversionsDetail1, v.OcpcConversionsDetail10,
				v.OcpcConversionsDetail12, v.OcpcConversionsDetail14, v.OcpcConversionsDetail15, v.OcpcConversionsDetail16,
				v.OcpcConversionsDetail17, v.OcpcConversionsDetail17Cost, v.OcpcConversionsDetail18, v.OcpcConversionsDetail19,
				v.OcpcConversionsDetail19Cost, v.OcpcConversionsDetail2, v.OcpcConversionsDetail20, v.OcpcConversionsDetail25,
				v.OcpcConversionsDetail26, v.OcpcConversionsDetail27, v.OcpcConversionsDetail28, v.OcpcConversionsDetail3,
				v.OcpcConversionsDetail30, v.OcpcConversionsDetail31, v.OcpcConversionsDetail32, v.OcpcConversionsDetail33,
				v.OcpcConversionsDetail34, v.OcpcConversionsDetail35, v.OcpcConversionsDetail36, v.OcpcConversionsDetail3Cost,
				v.OcpcConversionsDetail4, v.OcpcConversionsDetail40, v.OcpcConversionsDetail41, v.OcpcConversionsDetail42,
				v.OcpcConversionsDetail43, v.OcpcConversionsDetail46, v.OcpcConversionsDetail49, v.OcpcConversionsDetail5,
				v.OcpcConversionsDetail50, v.OcpcConversionsDetail51, v.OcpcConversionsDetail52, v.OcpcConversionsDetail57,
				v.OcpcConversionsDetail6, v.OcpcConversionsDetail61, v.OcpcConversionsDetail67, v.OcpcConversionsDetail68,
				v.OcpcConversionsDetail7, v.OcpcConversionsDetail78, v.OcpcConversionsDetail8, v.OcpcConversionsDetail9,
				v.OcpcLandingPageConversionsDetail99, w.Activity, w.ActivityCost, w.CAR, w.Cart, w.CartCost, w.ClickBtnWx,
				w.ClickBtnWxCost, w.ClickWx, w.ClickWxCost, w.Conv, w.ConvCost, w.CopyWx, w.CopyWxCost, w.DeepConv, w.DeepConvCost,
				w.Dialogue, w.DialogueCost, w.DialogueZx, w.DialogueZxCost, w.Download, w.DownloadCost, w.Fleave, w.FleaveCost,
				w.Guest, w.GuestCost, w.ITR, w.InvalidConv, w.KfConv1, w.KfConv1Cost, w.KfConv2, w.KfConv2Cost, w.KfConv3,
				w.KfConv3Cost, w.KfConv4, w.KfConv4Cost, w.KfConv5, w.KfConv5Cost, w.KfConv6, w.KfConv6Cost, w.Login, w.LoginCost,
				w.OpenWx, w.OpenWxCost, w.Order, w.OrderCost, w.Payment, w.PaymentCost, w.Phone, w.PhoneCost, w.Register,
				w.RegisterCost, w.ScanWx, w.ScanWxCost, w.Signup, w.SignupCost, w.Submit, w.SubmitCost, w.TConv1, w.TConv1Cost,
				w.TConv2, w.TConv2Cost, w.TConv3, w.TConv3Cost, w.WSR });
			ProvSummaryColumn = CityColumnSets.Summary(DisplayProvColumn, v.Cost);
			DisplayProvColumn["plat"] = v.Device;
			// The plan/province statistics sets: the columns PlanProvStaticItem reads, on the table
			// RegionReport_PlanProvStatic selects; the device also under "_selectcheck", as the screen asks for it.
			var p = Sem.PlanReportConvertProvRegionStatis;
			DisplayProvStaticColumn = CityColumnSets.Display(new Column[] {
				p.Device, p.PlanId, Sem.PlanList.PlanName, Sem.Account.AccountName, p.Activity, p.ActivityCost, p.CAR, p.CPC,
				p.CPM, p.CTR, p.Cart, p.CartCost, p.Click, p.ClickBtnWx, p.ClickBtnWxCost, p.ClickWx, p.ClickWxCost, p.Conv,
				p.ConvCost, p.CopyWx, p.CopyWxCost, p.Cost, p.DeepConv, p.DeepConvCost, p.Dialogue, p.DialogueCost, p.DialogueZx,
				p.DialogueZxCost, p.Display, p.Download, p.DownloadCost, p.Fleave, p.FleaveCost, p.Guest, p.GuestCost, p.ITR,
				p.InvalidConv, p.KfConv1, p.KfConv1Cost, p.KfConv2, p.KfConv2Cost, p.KfConv3, p.KfConv3Cost, p.KfConv4,
				p.KfConv4Cost, p.KfConv5, p.KfConv5Cost, p.KfConv6, p.KfConv6Cost, p.Login, p.LoginCost,
				p.OcpcAppConversionsDetail99, p.OcpcConversionsDetail1, p.OcpcConversionsDetail10, p.OcpcConversionsDetail12,
				p.OcpcConversionsDetail14, p.OcpcConversionsDetail15, p.OcpcConversionsDetail16, p.OcpcConversionsDetail17,
				p.OcpcConversionsDetail17Cost, p.OcpcConversionsDetail18, p.OcpcConversionsDetail19, p.OcpcConversionsDetail19Cost,
				p.OcpcConversionsDetail2, p.OcpcConversionsDetail20, p.OcpcConversionsDetail25, p.OcpcConversionsDetail26,
				p.OcpcConversionsDetail27, p.OcpcConversionsDetail28, p.OcpcConversionsDetail3, p.OcpcConversionsDetail30,
				p.OcpcConversionsDetail31, p.OcpcConversionsDetail32, p.OcpcConversionsDetail33, p.OcpcConversionsDetail34,
				p.OcpcConversionsDetail35, p.OcpcConversionsDetail36, p.OcpcConversionsDetail3Cost, p.OcpcConversionsDetail4,
				p.OcpcConversionsDetail40, p.OcpcConversionsDetail41, p.OcpcConversionsDetail42, p.OcpcConversionsDetail43,
				p.OcpcConversionsDetail46, p.OcpcConversionsDetail49, p.OcpcConversionsDetail5, p.OcpcConversionsDetail50,
				p.OcpcConversionsDetail51, p.OcpcConversionsDetail52, p.OcpcConversionsDetail57, p.OcpcConversionsDetail6,
				p.OcpcConversionsDetail61, p.OcpcConversionsDetail67, p.OcpcConversionsDetail68, p.OcpcConversionsDetail7,
				p.OcpcConversionsDetail78, p.OcpcConversionsDetail8, p.OcpcConversionsDetail9,
				p.OcpcLandingPageConversionsDetail99, p.OpenWx, p.OpenWxCost, p.Order, p.OrderCost, p.Payment, p.PaymentCost,
				p.Phone, p.PhoneCost, p.Register, p.RegisterCost, p.ScanWx, p.ScanWxCost, p.Signup, p.SignupCost, p.Submit,
				p.SubmitCost, p.TConv1, p.TConv1Cost, p.TConv2, p.TConv2Cost, p.TConv3, p.TConv3Cost, p.WSR });
			ProvStaticSummaryColumn = CityColumnSets.Summary(DisplayProvStaticColumn, p.Cost);
			DisplayProvStaticColumn["_selectcheck"] = p.Device;
			// The plan/city statistics sets: the columns PlanCityStaticItem reads, on the table
			// RegionReport_PlanCityStatic selects; the device also under "planstatus", as the screen asks for it.
			var t = Sem.PlanReportConvertCityRegionStatis;
			DisplayCityStaticColumn = CityColumnSets.Display(new Column[] {
				t.Device, t.Prov, t.PlanId, Sem.PlanList.PlanName, Sem.Account.AccountName, t.Activity, t.ActivityCost, t.CAR,
				t.CPC, t.CPM, t.CTR, t.Cart, t.CartCost, t.Click, t.ClickBtnWx, t.ClickBtnWxCost, t.ClickWx, t.ClickWxCost, t.Conv,
				t.ConvCost, t.CopyWx, t.CopyWxCost, t.Cost, t.DeepConv, t.DeepConvCost, t.Dialogue, t.DialogueCost, t.DialogueZx,
				t.DialogueZxCost, t.Display, t.Download, t.DownloadCost, t.Fleave, t.FleaveCost, t.Guest, t.GuestCost, t.ITR,
				t.InvalidConv, t.KfConv1, t.KfConv1Cost, t.KfConv2, t.KfConv2Cost, t.KfConv3, t.KfConv3Cost, t.KfConv4,
				t.KfConv4Cost, t.KfConv5, t.KfConv5Cost, t.KfConv6, t.KfConv6Cost, t.Login, t.LoginCost,
				t.OcpcAppConversionsDetail99, t.OcpcConversionsDetail1, t.OcpcConversionsDetail10, t.OcpcConversionsDetail12,
				t.OcpcConversionsDetail14, t.OcpcConversionsDetail15, t.OcpcConversionsDetail16, t.OcpcConversionsDetail17,
				t.OcpcConversionsDetail17Cost, t.OcpcConversionsDetail18, t.OcpcConversionsDetail19, t.OcpcConversionsDetail19Cost,
				t.OcpcConversionsDetail2, t.OcpcConversionsDetail20, t.OcpcConversionsDetail25, t.OcpcConversionsDetail26,
				t.OcpcConversionsDetail27, t.OcpcConversionsDetail28, t.OcpcConversionsDetail3, t.OcpcConversionsDetail30,
				t.OcpcConversionsDetail31, t.OcpcConversionsDetail32, t.OcpcConversionsDetail33, t.OcpcConversionsDetail34,
				t.OcpcConversionsDetail35, t.OcpcConversionsDetail36, t.OcpcConversionsDetail3Cost, t.OcpcConversionsDetail4,
				t.OcpcConversionsDetail40, t.OcpcConversionsDetail41, t.OcpcConversionsDetail42, t.OcpcConversionsDetail43,
				t.OcpcConversionsDetail46, t.OcpcConversionsDetail49, t.OcpcConversionsDetail5, t.OcpcConversionsDetail50,
				t.OcpcConversionsDetail51, t.OcpcConversionsDetail52, t.OcpcConversionsDetail57, t.OcpcConversionsDetail6,
				t.OcpcConversionsDetail61, t.OcpcConversionsDetail67, t.OcpcConversionsDetail68, t.OcpcConversionsDetail7,
				t.OcpcConversionsDetail78, t.OcpcConversionsDetail8, t.OcpcConversionsDetail9,
				t.OcpcLandingPageConversionsDetail99, t.OpenWx, t.OpenWxCost, t.Order, t.OrderCost, t.Payment, t.PaymentCost,
				t.Phone, t.PhoneCost, t.Register, t.RegisterCost, t.ScanWx, t.ScanWxCost, t.Signup, t.SignupCost, t.Submit,
				t.SubmitCost, t.TConv1, t.TConv1Cost, t.TConv2, t.TConv2Cost, t.TConv3, t.TConv3Cost, t.WSR });
			CityStaticSummaryColumn = CityColumnSets.Summary(DisplayCityStaticColumn, t.Cost);
			DisplayCityStaticColumn["planstatus"] = t.Device;
		}
	}

	/// <summary>Builds the region report column sets of BPlanReport and BAccountReport.</summary>
	internal static class CityColumnSets
	{
		private static readonly string[] Keys = { "day", "planid", "city", "prov", "planname", "accountname", "accountid", "device" };
		private static readonly string[] Rates = { "ctr", "cpc", "cpm", "itr", "car", "wsr" };

		/// <summary>Each column under its lower-case name; the first column of a name is kept.</summary>
		internal static Dictionary<string, SqlColumn> Display(IEnumerable<Column> columns)
		{
			var set = new Dictionary<string, SqlColumn>();
			foreach (var column in columns)
			{
				var key = column.Name.ToLower();
				if (!set.ContainsKey(key)) set[key] = column;
			}
			return set;
		}

		/// <summary>
		/// The totals row: counts are summed, a "…Cost" column is the total cost over its count's total;
		/// keys and rates have no total (the summary row works the rates out from the totals).
		/// </summary>
		internal static Dictionary<string, SqlColumn> Summary(Dictionary<string, SqlColumn> display, Column cost)
		{
			var set = new Dictionary<string, SqlColumn>();
			foreach (var pair in display.Where(p => !Keys.Contains(p.Key.ToLower()) && !Rates.Contains(p.Key)))
			{
				SqlColumn count;
				if (pair.Key != "cost" && pair.Key.EndsWith("cost") && display.TryGetValue(pair.Key.Substring(0, pair.Key.Length - 4), out count))
					set[pair.Key] = Column.To(cost.SUM() / count.Column.SUM()).As(pair.Key);
				else
					set[pair.Key] = pair.Value.Column.SUM().As(pair.Key);
			}
			return set;
		}
	}
}

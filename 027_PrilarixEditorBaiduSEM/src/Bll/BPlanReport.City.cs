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

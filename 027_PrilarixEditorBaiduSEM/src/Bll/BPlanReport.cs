/*
 * Supplies the column maps and table-join lists used to query plan-level report data, grouped into
 * base, hour, province and city reports, each with a day form and a static form. Each Get*Joins
 * method builds a new two-element array: a report table joined to the plan list, then the account
 * table joined to the plan list. The day-style methods name a fixed report table. The static-style
 * methods take the report table from the caller, so one join layout serves any statistics table
 * passed in.
 */
namespace Prilarix.Editor.BaiduSEM.Bll
{
	public partial class BPlanReport
	{
		/// <summary>
		/// The dictionaries come in Display/Summary pairs keyed by string, one pair for each report
		/// kind (base, hour, province, city) in each form (day, static).
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayBaseDayColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayBaseStaticColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> BaseDaySummaryColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> BaseStaticSummaryColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayHourDayColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> HourDaySummaryColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayHourStaticColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> HourStaticSummaryColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayProvColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> ProvSummaryColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayProvStaticColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> ProvStaticSummaryColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayCityDayColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> CityDaySummaryColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> DisplayCityStaticColumn;

		public static readonly System.Collections.Generic.Dictionary<string, Prilarix.Data.V3.SqlColumn> CityStaticSummaryColumn;

		/// <summary>
		/// Every JoinTable built below uses this one value, so all returned joins share the same
		/// join kind; changing it changes every join list at once.
		/// </summary>
		private static readonly Prilarix.Data.V3.TableJoin DefaultJoin = default(Prilarix.Data.V3.TableJoin);

		/// <summary>
		/// NoInlining keeps this method from being inlined by the JIT; the method still builds a
		/// new array on each call, so a caller may change the returned array without affecting
		/// other callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Prilarix.Data.V3.JoinTable[] GetHourDayJoins()
		{
			// The order is the report table first, then Account, and both link to PlanList; code
			// that reads these arrays by position depends on this order.
			return new Prilarix.Data.V3.JoinTable[]
			{
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.PlanReportHour, DefaultJoin, Prilarix.Data.V3.Sem.PlanList),
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.Account, DefaultJoin, Prilarix.Data.V3.Sem.PlanList)
			};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Prilarix.Data.V3.JoinTable[] GetHourStaticJoins(Prilarix.Data.V3.Table reportStatis)
		{
			return new Prilarix.Data.V3.JoinTable[]
			{
				new Prilarix.Data.V3.JoinTable(reportStatis, DefaultJoin, Prilarix.Data.V3.Sem.PlanList),
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.Account, DefaultJoin, Prilarix.Data.V3.Sem.PlanList)
			};
		}

		/// <summary>
		/// Follows the same layout as GetHourDayJoins, with the province region report table in
		/// place of the hourly one.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Prilarix.Data.V3.JoinTable[] GetProvJoins()
		{
			return new Prilarix.Data.V3.JoinTable[]
			{
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.PlanReportProvRegion, DefaultJoin, Prilarix.Data.V3.Sem.PlanList),
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.Account, DefaultJoin, Prilarix.Data.V3.Sem.PlanList)
			};
		}

		/// <summary>
		/// The same caller-chosen table layout as GetHourStaticJoins, kept as its own method for
		/// province static reports.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Prilarix.Data.V3.JoinTable[] GetProvStaticJoins(Prilarix.Data.V3.Table reportStatis)
		{
			return new Prilarix.Data.V3.JoinTable[]
			{
				new Prilarix.Data.V3.JoinTable(reportStatis, DefaultJoin, Prilarix.Data.V3.Sem.PlanList),
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.Account, DefaultJoin, Prilarix.Data.V3.Sem.PlanList)
			};
		}

		/// <summary>
		/// Follows the same layout with the city region report table as the first join.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Prilarix.Data.V3.JoinTable[] GetCityJoins()
		{
			return new Prilarix.Data.V3.JoinTable[]
			{
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.PlanReportCityRegion, DefaultJoin, Prilarix.Data.V3.Sem.PlanList),
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.Account, DefaultJoin, Prilarix.Data.V3.Sem.PlanList)
			};
		}

		/// <summary>
		/// The same layout as the other static joins, with reportStatis placed first for city
		/// static reports.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Prilarix.Data.V3.JoinTable[] GetCityStaticJoins(Prilarix.Data.V3.Table reportStatis)
		{
			return new Prilarix.Data.V3.JoinTable[]
			{
				new Prilarix.Data.V3.JoinTable(reportStatis, DefaultJoin, Prilarix.Data.V3.Sem.PlanList),
				new Prilarix.Data.V3.JoinTable(Prilarix.Data.V3.Sem.Account, DefaultJoin, Prilarix.Data.V3.Sem.PlanList)
			};
		}

		/// <summary>
		/// The constructor does nothing, and every member shown here is static.
		/// </summary>
		public BPlanReport()
		{
		}
	}
}

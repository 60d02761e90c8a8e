/*
 * Stores a batch of plan report items: each item yields report-row parameters and plan-list
 * parameters, plan rows are insert-ignored first, then report rows are inserted.
 */
namespace QuaveNor
{
	using System.Collections.Generic;
	using Prilarix.Common;
	using Prilarix.Data;
	using Prilarix.Data.V3;


	/// <summary>
	/// 通用查询接口
	/// </summary>
	public partial class DataMethods : IDataMethods
	{
		/// <summary>
		/// 添加或者更新计划数据
		/// </summary>
		/// <param name="auth">账户信息</param>
		public int PlanReport_AddArrayEvent(Auth auth, Model.PlanTtReport[] infoArray)
		{
			List<Parameter[]> upp = new List<Parameter[]>();
			// Keyed by PlanId, so duplicate plan ids keep only the last item's plan parameters.
			Dictionary<long, Parameter[]> upa = new Dictionary<long, Parameter[]>();
			foreach (var item in infoArray)
			{
				Parameter[] pars;
				upp.Add(GetPlanTtReportParameters(item, out pars, true));
				upa[item.PlanId] = pars;
			}
			// A negative plan-list result returns -1 and skips the report insert; otherwise the
			// report insert's count is returned.
			return FeedToutiao.PlanList.InsertIgnore(ResolveAuth(auth), upa.Values).ExecuteNonQuery() < 0 ? -1 :
				(FeedToutiao.PlanReport.Insert(ResolveAuth(auth), upp.ToArray()).ExecuteNonQuery());

		}
	}
}

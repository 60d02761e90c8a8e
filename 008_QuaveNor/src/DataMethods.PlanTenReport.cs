/*
 * Writes batches of plan records and plan reports to the database, with every record split into a
 * plan-list row (account, plan id, name) and a detail row. The add methods insert the plan-list
 * rows first and insert the detail or report rows only if that first insert affects at least one
 * row; otherwise they return -1. The update method builds a plan update and a plan-list update for
 * each record, both filtered on its plan id, and runs all of them in one Operation call.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
	public partial class DataMethods : IDataMethods
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PlanInfo_AddArrayEvent(Auth auth, PlanTenInfo[] infoArray)
		{
			List<Parameter[]> list = new List<Parameter[]>();
			List<Parameter[]> list2 = new List<Parameter[]>();
			PlanTenInfo[] array = infoArray;
			foreach (PlanTenInfo planInfo in array)
			{
				Parameter[] listParameters;
				// The two lists are filled in the same order, so index i in each describes the
				// same plan.
				list.Add(BuildPlanParameters(planInfo, out listParameters));
				list2.Add(listParameters);
			}
			if (Feed.PlanList.Insert(ResolveDatabase(auth), list2.ToArray()).ExecuteNonQuery() > 0)
			{
				return Feed.Plan.Insert(ResolveDatabase(auth), list.ToArray()).ExecuteNonQuery();
			}
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PlanInfo_UpdateArrayEvent(Auth auth, PlanTenInfo[] infoArray)
		{
			List<Command> list = new List<Command>();
			PlanTenInfo[] array = infoArray;
			foreach (PlanTenInfo planTenInfo in array)
			{
				Parameter[] listParameters;
				Parameter[] parameters = BuildPlanParameters(planTenInfo, out listParameters);
				// Two commands are queued per record, so four records give eight commands.
				list.Add(Feed.Plan.Update(ResolveDatabase(auth), parameters, Feed.Plan.PlanId == planTenInfo.PlanId));
				list.Add(Feed.PlanList.Update(ResolveDatabase(auth), listParameters, Feed.PlanList.PlanId == planTenInfo.PlanId));
			}
			return Operation.ExecuteNonQuery(list.ToArray());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Parameter[] BuildPlanParameters(PlanTenInfo planInfo, out Parameter[] listParameters)
		{
			// A new three-element array is built on each call for the caller to keep.
			listParameters = new Parameter[3]
			{
				Feed.PlanList.AccountId == planInfo.AccountId,
				Feed.PlanList.PlanId == planInfo.PlanId,
				Feed.PlanList.PlanName == planInfo.PlanName
			};
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(Feed.Plan.PlanId, planInfo.PlanId, false);
			// The tag hashes only the plan name, so plans with identical names get equal tags, and
			// a rename changes the tag on update.
			parameterArray.Add(Feed.Plan.RepeatTag, new long?(HashUtility.Calculator.ComputeHash(new string[] { planInfo.PlanName })), false);
			parameterArray.Add(Feed.Plan.Status, planInfo.Status, false);
			parameterArray.Add(Feed.Plan.PlanType, planInfo.PlanType, false);
			parameterArray.Add(Feed.Plan.Objective, planInfo.PromotedObjectType, false);
			parameterArray.Add(Feed.Plan.Budget, planInfo.Budget, false);
			parameterArray.Add(Feed.Plan.BudgetReachDate, planInfo.BudgetReachDate, false);
			parameterArray.Add(Feed.Plan.CreatedTime, planInfo.CreatedTime, false);
			parameterArray.Add(Feed.Plan.LastModifiedTime, planInfo.LastModifiedTime, false);
			parameterArray.Add(Feed.Plan.SpeedMode, planInfo.SpeedMode, false);
			parameterArray.Add(Feed.Plan.IsDeleted, planInfo.IsDeleted, false);
			return parameterArray.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PlanReport_AddArrayEvent(Auth auth, PlanTenReport[] infoArray)
		{
			List<Parameter[]> list = new List<Parameter[]>();
			Dictionary<long, Parameter[]> dictionary = new Dictionary<long, Parameter[]>();
			PlanTenReport[] array = infoArray;
			foreach (PlanTenReport report in array)
			{
				Parameter[] listParameters;
				list.Add(GetPlanTenReportParameters(report, out listParameters));
				// Keying by PlanId keeps one plan-list row per plan, with the last report winning.
				// For example, plan ids 5, 5 and 7 give three report rows but two plan-list rows.
				dictionary[report.PlanId] = listParameters;
			}
			if (Feed.PlanList.Insert(ResolveDatabase(auth), dictionary.Values).ExecuteNonQuery() > 0)
			{
				return Feed.PlanReport.Insert(ResolveDatabase(auth), list.ToArray()).ExecuteNonQuery();
			}
			return -1;
		}
	}
}

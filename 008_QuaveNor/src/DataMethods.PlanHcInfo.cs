/*
 * Turns report and plan models into column-value parameter rows and writes them through the
 * FeedHuiChuan table classes. GetGroupReportParameters maps one group report onto a group-list
 * row, passed back through an out parameter, and a group-report row. That row copies the raw
 * counts and derives cost and rate figures from Cost, Click and Display. PlanInfo_AddArrayEvent
 * collects, for each plan info, the rows CreateParameter builds for several tables. It then
 * inserts them one table at a time, plan list first and plan last, and stops at the first insert
 * that affects no rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using log4net;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Most report fields follow one pattern: a count, a cost per count (Cost over the count)
        /// and a rate (count times 100 over Click). A few break it. PhoneCallCount feeds both
        /// Phone_conversion and AttachCreative_phoneClick. AppCallSuccess fills Scheme_schemeNum.
        /// Play100FeedBreak supplies the finish-play cost and rate. AveragePlayTime goes into
        /// Video_viewTimeCvr as is, with no division.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] GetGroupReportParameters(Model.GroupHcReport report,out Parameter[] groupListRow) {
			// The group-list row holds only the account, group id and group name, so it identifies
			// the group apart from the day's figures in the returned row.
			groupListRow = new Parameter[] { FeedHuiChuan.GroupList.AccountId == report.AccountId,				FeedHuiChuan.GroupList.GroupId == report.GroupId, 				FeedHuiChuan.GroupList.GroupName == report.GroupName };
			// The report date is split once into Year, Month, Day and Week, and all four become
			// columns of the report row.
			MDate mDate = Tools.GetDate(report.Date);
			// Device is always written as 0. Every derived figure goes through MyConvert.Division
			// with the numerator, the denominator and 4. For example, Cost 50, Click 200 and
			// Display 10000 give a CTR of 200*100/10000 = 2, a CPC of 50/200 = 0.25 and a CPM of
			// 50*1000/10000 = 5. The 1000d literal makes the CPM numerator a double.
			return new Parameter[] { FeedHuiChuan.GroupReport.GroupId == report.GroupId, 				FeedHuiChuan.GroupReport.Device==0,
				FeedHuiChuan.GroupReport.Year == mDate.Year, 				FeedHuiChuan.GroupReport.Month == mDate.Month, 				FeedHuiChuan.GroupReport.Day == mDate.Day, 				FeedHuiChuan.GroupReport.Week == mDate.Week, 				FeedHuiChuan.GroupReport.Cost == report.Cost, 				FeedHuiChuan.GroupReport.Display == report.Display, 				FeedHuiChuan.GroupReport.Click == report.Click,
				FeedHuiChuan.GroupReport.CTR == MyConvert.Division(report.Click*100,report.Display,4), 				FeedHuiChuan.GroupReport.CPC == MyConvert.Division(report.Cost,report.Click,4), 				FeedHuiChuan.GroupReport.CPM == MyConvert.Division(report.Cost*1000d,report.Display,4),
				FeedHuiChuan.GroupReport.BindingConversion == report.Conv, 				FeedHuiChuan.GroupReport.BindingCpa == MyConvert.Division(report.Cost,report.Conv,4), 				FeedHuiChuan.GroupReport.BindingCvr == MyConvert.Division(report.Conv*100,report.Click,4),
				FeedHuiChuan.GroupReport.DeepBindingConversion == report.DeepConv, 				FeedHuiChuan.GroupReport.DeepBindingCpa == MyConvert.Division(report.Cost,report.DeepConv,4), 				FeedHuiChuan.GroupReport.DeepBindingCvr == MyConvert.Division(report.DeepConv*100,report.Click,4),
				FeedHuiChuan.GroupReport.DownloadCreate_conversion == report.DownloadStarted, 				FeedHuiChuan.GroupReport.DownloadCreate_cpa == MyConvert.Division(report.Cost,report.DownloadStarted,4), 				FeedHuiChuan.GroupReport.DownloadCreate_cvr == MyConvert.Division(report.DownloadStarted*100,report.Click,4),
				FeedHuiChuan.GroupReport.Downloaded_conversion == report.DownloadFinish, 				FeedHuiChuan.GroupReport.Downloaded_cpa == MyConvert.Division(report.Cost,report.DownloadFinish,4), 				FeedHuiChuan.GroupReport.Downloaded_cvr == MyConvert.Division(report.DownloadFinish*100,report.Click,4),
				FeedHuiChuan.GroupReport.Activate_conversion == report.Active, 				FeedHuiChuan.GroupReport.Activate_cpa == MyConvert.Division(report.Cost,report.Active,4), 				FeedHuiChuan.GroupReport.Activate_cvr == MyConvert.Division(report.Active*100,report.Click,4),
				FeedHuiChuan.GroupReport.CompleteRegistration_conversion == report.Register, 				FeedHuiChuan.GroupReport.CompleteRegistration_cpa == MyConvert.Division(report.Cost,report.Register,4), 				FeedHuiChuan.GroupReport.CompleteRegistration_cvr == MyConvert.Division(report.Register*100,report.Click,4),
				FeedHuiChuan.GroupReport.PurchaseApi_conversion == report.AppBuy, 				FeedHuiChuan.GroupReport.PurchaseApi_cpa == MyConvert.Division(report.Cost,report.AppBuy,4), 				FeedHuiChuan.GroupReport.PurchaseApi_cvr == MyConvert.Division(report.AppBuy*100,report.Click,4),
				FeedHuiChuan.GroupReport.Retained_conversion == report.EventNextDayStay, 				FeedHuiChuan.GroupReport.Retained_cpa == MyConvert.Division(report.Cost,report.EventNextDayStay,4), 				FeedHuiChuan.GroupReport.Retained_cvr == MyConvert.Division(report.EventNextDayStay*100,report.Click,4),
				FeedHuiChuan.GroupReport.ViewContent_conversion == report.View, 				FeedHuiChuan.GroupReport.ViewContent_cpa == MyConvert.Division(report.Cost,report.View,4), 				FeedHuiChuan.GroupReport.ViewContent_cvr == MyConvert.Division(report.View*100,report.Click,4),
				FeedHuiChuan.GroupReport.Search_conversion == report.Search, 				FeedHuiChuan.GroupReport.Search_cpa == MyConvert.Division(report.Cost,report.Search,4), 				FeedHuiChuan.GroupReport.Search_cvr == MyConvert.Division(report.Search*100,report.Click,4),
				FeedHuiChuan.GroupReport.FormSubmit_conversion == report.Form, 				FeedHuiChuan.GroupReport.FormSubmit_cpa == MyConvert.Division(report.Cost,report.Form,4), 				FeedHuiChuan.GroupReport.FormSubmit_cvr == MyConvert.Division(report.Form*100,report.Click,4),
				FeedHuiChuan.GroupReport.Phone_conversion == report.PhoneCallCount, 				FeedHuiChuan.GroupReport.Phone_cpa == MyConvert.Division(report.Cost,report.PhoneCallCount,4), 				FeedHuiChuan.GroupReport.Phone_cvr == MyConvert.Division(report.PhoneCallCount*100,report.Click,4),
				FeedHuiChuan.GroupReport.Download_conversion == report.DownloadClick,
				FeedHuiChuan.GroupReport.Download_cpa == MyConvert.Division(report.Cost,report.DownloadClick,4), 				FeedHuiChuan.GroupReport.Download_cvr == MyConvert.Division(report.DownloadClick*100,report.Click,4),
				FeedHuiChuan.GroupReport.AddToCartApi_conversion == report.WebAddToCartCount,
				FeedHuiChuan.GroupReport.AddToCartApi_cpa == MyConvert.Division(report.Cost,report.WebAddToCartCount,4), 				FeedHuiChuan.GroupReport.AddToCartApi_cvr == MyConvert.Division(report.WebAddToCartCount*100,report.Click,4),
				FeedHuiChuan.GroupReport.AddToWishlist_conversion == report.AddToWishListCount,
				FeedHuiChuan.GroupReport.AddToWishlist_cpa == MyConvert.Division(report.Cost,report.AddToWishListCount,4), 				FeedHuiChuan.GroupReport.AddToWishlist_cvr == MyConvert.Division(report.AddToWishListCount*100,report.Click,4),
				FeedHuiChuan.GroupReport.InitiateCheckout_conversion == report.GoToCheckCount,
				FeedHuiChuan.GroupReport.InitiateCheckout_cpa == MyConvert.Division(report.Cost,report.GoToCheckCount,4), 				FeedHuiChuan.GroupReport.InitiateCheckout_cvr == MyConvert.Division(report.GoToCheckCount*100,report.Click,4),
				FeedHuiChuan.GroupReport.Purchase_conversion == report.WebBuy,
				FeedHuiChuan.GroupReport.Purchase_cpa == MyConvert.Division(report.Cost,report.WebBuy,4), 				FeedHuiChuan.GroupReport.Purchase_cvr == MyConvert.Division(report.WebBuy*100,report.Click,4),
				FeedHuiChuan.GroupReport.CompleteRegistrationApi_conversion == report.WebRegisterCount,
				FeedHuiChuan.GroupReport.CompleteRegistrationApi_cpa == MyConvert.Division(report.Cost,report.WebRegisterCount,4), 				FeedHuiChuan.GroupReport.CompleteRegistrationApi_cvr == MyConvert.Division(report.WebRegisterCount*100,report.Click,4),
				FeedHuiChuan.GroupReport.Consult_conversion == report.Consult,
				FeedHuiChuan.GroupReport.Consult_cpa == MyConvert.Division(report.Cost,report.Consult,4),
				FeedHuiChuan.GroupReport.Consult_cvr == MyConvert.Division(report.Consult*100,report.Click,4),

				FeedHuiChuan.GroupReport.Other_conversion == report.OtherConv,
				FeedHuiChuan.GroupReport.Other_cpa == MyConvert.Division(report.Cost,report.OtherConv,4),
				FeedHuiChuan.GroupReport.Other_cvr == MyConvert.Division(report.OtherConv*100,report.Click,4),
				FeedHuiChuan.GroupReport.Scheme_schemeNum == report.AppCallSuccess,
				FeedHuiChuan.GroupReport.Scheme_cpa == MyConvert.Division(report.Cost,report.AppCallSuccess,4),
				FeedHuiChuan.GroupReport.Scheme_cvr == MyConvert.Division(report.AppCallSuccess*100,report.Click,4),

				FeedHuiChuan.GroupReport.AttachCreative_phoneClick == report.PhoneCallCount,
				FeedHuiChuan.GroupReport.AttachCreative_phoneCtr == MyConvert.Division(report.PhoneCallCount*100,report.Click,4),
				FeedHuiChuan.GroupReport.AttachCreative_formSubmit == report.FormClick,
				FeedHuiChuan.GroupReport.AttachCreative_formCtr == MyConvert.Division(report.FormClick*100,report.Click,4),
				FeedHuiChuan.GroupReport.Video_playNum == report.TotalPlay,
				FeedHuiChuan.GroupReport.Video_effectPlayNum == report.ValidPlay,
				FeedHuiChuan.GroupReport.Video_effectPlayCpa == MyConvert.Division(report.Cost,report.ValidPlay,4),
				FeedHuiChuan.GroupReport.Video_effectPlayCvr == MyConvert.Division(report.ValidPlay*100,report.Click,4),
				FeedHuiChuan.GroupReport.Video_p25PlayNum == report.Play25FeedBreak,
				FeedHuiChuan.GroupReport.Video_p50PlayNum == report.Play50FeedBreak,
				FeedHuiChuan.GroupReport.Video_p75PlayNum == report.Play75FeedBreak,
				FeedHuiChuan.GroupReport.Video_p90PlayNum == report.Play90FeedBreak,
				FeedHuiChuan.GroupReport.Video_p100PlayNum == report.Play100FeedBreak,
				FeedHuiChuan.GroupReport.Video_finishPlayCpa == MyConvert.Division(report.Cost,report.Play100FeedBreak,4),
				FeedHuiChuan.GroupReport.Video_finishPlayCvr == MyConvert.Division(report.Play100FeedBreak*100,report.Click,4),
				FeedHuiChuan.GroupReport.Video_viewTimeCvr == report.AveragePlayTime  };
		}
        /// <summary>
        /// Returns the number of rows the Plan insert reports, or -1 if any earlier table's insert
        /// affected no rows. A null infoArray throws at the foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_AddArrayEvent(Auth auth, Model.PlanHcInfo[] infoArray) {
			// One buffer per target table. Plan and plan-list rows grow by exactly one per info,
			// while the objective, material-targeting, bid-type and targeting buffers take however
			// many rows CreateParameter returns for each info.
			List<Parameter[]>
            planRows = new List<Parameter[]>(),
            planListRows = new List<Parameter[]>(),
			objectiveRows = new List<Parameter[]>(),
			materialTargetingRows = new List<Parameter[]>(),
			bidTypeRows = new List<Parameter[]>(),
			targetingRows = new List<Parameter[]>();

			// All rows are built before any insert runs, so each table receives a single multi-row
			// insert instead of one per info.
			foreach(Model.PlanHcInfo info in infoArray) {
				// The List<Value> out value p6 is received but not used here. The p5 rows go to
				// Material_Targeting.
				Parameter[]
				p1 = CreateParameter(
					auth, 					info,out Parameter[] p3,out List<Parameter[]> p4,
					out List<Parameter[]> p5, out List<Value> p6,out List<Parameter[]> p7,
					out List<Parameter[]> p8, false); 				planRows.Add(p1); 				objectiveRows.AddRange(p4); 				materialTargetingRows.AddRange(p5); 				bidTypeRows.AddRange(p7); 				targetingRows.AddRange(p8);
				// planListRows therefore ends with the same count as infoArray, which is why its
				// insert only depends on the array being non-empty.
				planListRows.Add(p3);
			}
			// Starts true so that a table with nothing to insert is skipped without blocking the
			// tables after it.
			bool f1 = true;
            // With an empty infoArray this and every other conditional insert is skipped, and the
            // Plan insert at the end still runs with an empty row array.
            if (planListRows.Count> 0)
            {
				// Each insert asks GetConnection(auth) for its connection separately. Success is
				// taken as at least one affected row.
				f1 = FeedHuiChuan.PlanList.Insert(GetConnection(auth), planListRows.ToArray()).ExecuteNonQuery() > 0;
			}
			// Each later table runs only while every earlier insert has succeeded. The order is
			// plan list, objective, material targeting, bid type, targeting, then plan.
			if(f1 && objectiveRows.Count>0) {
				// A false result here also skips material targeting, bid type, targeting and plan,
				// and leads to -1.
				f1 = FeedHuiChuan.Plan_Objective.Insert(GetConnection(auth), objectiveRows.ToArray()).ExecuteNonQuery() > 0;
			}
			// Runs only if the plan-list and objective steps both succeeded or were skipped.
			if (f1 && materialTargetingRows.Count > 0) {
				// Any non-positive affected-row count turns f1 false.
				f1 = FeedHuiChuan.Material_Targeting.Insert(GetConnection(auth), materialTargetingRows.ToArray()).ExecuteNonQuery() > 0;
			}

			// Skipped when no info produced a bid-type row. An empty list leaves f1 unchanged.
			if (f1 && bidTypeRows.Count > 0) {
				// A zero count here stops the targeting and plan inserts.
				f1 = FeedHuiChuan.Plan_BidType.Insert(GetConnection(auth), bidTypeRows.ToArray()).ExecuteNonQuery() > 0;
			}
			// This is the last of the gated inserts before the plan rows.
			if (f1 && targetingRows.Count > 0) {
				// Its result alone decides whether the plan rows are written.
				f1 = FeedHuiChuan.Plan_Targeting.Insert(GetConnection(auth), targetingRows.ToArray()).ExecuteNonQuery() > 0;
			}
			// Plan rows are written last, so they are only inserted after all the other tables for
			// the batch took their rows.
			if (f1) {
				// The affected-row count is returned unchanged, with no greater-than-zero check. A
				// caller can see 0 here, which is distinct from the -1 failure value.
				return FeedHuiChuan.Plan.Insert(GetConnection(auth), planRows.ToArray()).ExecuteNonQuery();
			}
			// Reached only when one of the gated inserts affected no rows. Rows already written to
			// earlier tables by this call are not removed here.
			return -1;
		}
	}
}

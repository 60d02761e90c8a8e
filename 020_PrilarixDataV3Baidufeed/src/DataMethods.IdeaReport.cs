/*
 * Turns Baidu feed report models into ParameterArray rows for the database layer.
 * GetGroupReportParameters copies one ad group's daily report into a row of raw counts plus
 * figures derived from them with CalHelper.GetExcept. It hands the group's identifying fields back
 * separately through an out array. IdeaReportEvent gathers three rows per idea report from
 * setIdeaReport and writes them in a fixed order: idea list rows, then report rows, then
 * conversion rows, stopping early when an earlier write returns a negative result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using QuaveNor;

//------------< 模块 >------------
//sdk模块
using MFeedModel = QuaveNor.Baidu.Feed.Model;

namespace Prilarix.Data.V3.Baidufeed
{
	public partial class DataMethods
	{
		/// <summary>
		/// Builds the group-report row from one GroupBfReport; the caller also receives groupList,
		/// a separate row holding only PlanId, GroupId and GroupName, kept apart from the daily
		/// metrics.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Parameters GetGroupReportParameters(QuaveNor.Model.GroupBfReport report, out ParameterArray groupList)
		{
			// groupList is assigned first, as the out parameter requires, and it does not depend
			// on the date or metric fields below.
			groupList = new ParameterArray();

			groupList.Add(BaiduFeed.GroupList.PlanId, report.PlanId);
			groupList.Add(BaiduFeed.GroupList.GroupId, report.GroupId);
			groupList.Add(BaiduFeed.GroupList.GroupName, report.GroupName);

			// The report's Date is split once through Tools.GetDate, and its Day, Year, Month and
			// Week parts are stored as separate columns of the same row.
			var date = Tools.GetDate(report.Date);
			var parameters = new ParameterArray();

			// Device is always written as 0 here, whatever the report holds.
			parameters.Add(BaiduFeed.GroupReport.Device, 0);
			parameters.Add(BaiduFeed.GroupReport.GroupId, report.GroupId);
			parameters.Add(BaiduFeed.GroupReport.Day, date.Day);
			parameters.Add(BaiduFeed.GroupReport.Year, date.Year);
			parameters.Add(BaiduFeed.GroupReport.Month, date.Month);
			parameters.Add(BaiduFeed.GroupReport.Week, date.Week);

			parameters.Add(BaiduFeed.GroupReport.Display, report.Display);
			parameters.Add(BaiduFeed.GroupReport.Click, report.Click);

			parameters.Add(BaiduFeed.GroupReport.Cost, report.Cost);
			// For CTR the first argument is Click multiplied by 100, and for CPM it is Cost
			// multiplied by 1000, both paired with Display; CPC pairs Cost with Click without any
			// multiplier.
			parameters.Add(BaiduFeed.GroupReport.CTR, CalHelper.GetExcept(report.Click * 100, report.Display));

			parameters.Add(BaiduFeed.GroupReport.CPC, CalHelper.GetExcept(report.Cost, report.Click));
			parameters.Add(BaiduFeed.GroupReport.CPM, CalHelper.GetExcept(report.Cost * 1000, report.Display));

			parameters.Add(BaiduFeed.GroupReport.AggrFormSubmitSuccess, report.AggrFormSubmitSuccess);
			// Each cost figure from here on pairs the same report.Cost with the count written just
			// before it; a zero count is handed to CalHelper.GetExcept as it is, so how a zero
			// second argument is treated is up to that helper.
			parameters.Add(BaiduFeed.GroupReport.FormSubmitCost, CalHelper.GetExcept(report.Cost, report.AggrFormSubmitSuccess));

			parameters.Add(BaiduFeed.GroupReport.AggrOrderSubmitSuccess, report.AggrOrderSubmitSuccess);
			parameters.Add(BaiduFeed.GroupReport.OrderSubmitCost, CalHelper.GetExcept(report.Cost, report.AggrOrderSubmitSuccess));

			parameters.Add(BaiduFeed.GroupReport.AggrEffectiveConsults, report.AggrEffectiveConsults);
			parameters.Add(BaiduFeed.GroupReport.EffectiveConsultCost, CalHelper.GetExcept(report.Cost, report.AggrEffectiveConsults));

			parameters.Add(BaiduFeed.GroupReport.HighqualityConsults, report.HighQualityConsults);
			parameters.Add(BaiduFeed.GroupReport.HighqualityConsultsCost, CalHelper.GetExcept(report.Cost, report.HighQualityConsults));

			parameters.Add(BaiduFeed.GroupReport.AggrFormClickSuccess, report.AggrFormClickSuccess);
			// These click counts, like AggrPageViews and AggrTongJiConversions below, are copied
			// without a derived cost column.
			parameters.Add(BaiduFeed.GroupReport.AggrReverseClicks, report.AggrReverseClicks);

			parameters.Add(BaiduFeed.GroupReport.AggrConcultClicks, report.AggrConcultClicks);
			parameters.Add(BaiduFeed.GroupReport.AggrPhoneClicks, report.AggrPhoneClicks);

			parameters.Add(BaiduFeed.GroupReport.ActiveConversions, report.ActiveConversions);
			parameters.Add(BaiduFeed.GroupReport.ActiveCost, CalHelper.GetExcept(report.Cost, report.ActiveConversions));

			parameters.Add(BaiduFeed.GroupReport.AppRegisterConversions, report.AppRegisterConversions);
			parameters.Add(BaiduFeed.GroupReport.AppRegisterCost, CalHelper.GetExcept(report.Cost, report.AppRegisterConversions));

			parameters.Add(BaiduFeed.GroupReport.AppPayConversions, report.AppPayConversions);
			parameters.Add(BaiduFeed.GroupReport.AppPayCost, CalHelper.GetExcept(report.Cost, report.AppPayConversions));

			parameters.Add(BaiduFeed.GroupReport.AggrPageViews, report.AggrPageViews);
			parameters.Add(BaiduFeed.GroupReport.AggrTongJiConversions, report.AggrTongJiConversions);

			parameters.Add(BaiduFeed.GroupReport.EffectiveClient, report.EffectiveClient);
			parameters.Add(BaiduFeed.GroupReport.EffectiveClientCost, CalHelper.GetExcept(report.Cost, report.EffectiveClient));

			parameters.Add(BaiduFeed.GroupReport.WeiXinCopyConversions, report.WeixinCopyConversions);
			parameters.Add(BaiduFeed.GroupReport.WeiXinCopyConversionsCost, CalHelper.GetExcept(report.Cost, report.WeixinCopyConversions));

			parameters.Add(BaiduFeed.GroupReport.EcBuy, report.EcBuy);
			parameters.Add(BaiduFeed.GroupReport.EcBuyCost, CalHelper.GetExcept(report.Cost, report.EcBuy));

			parameters.Add(BaiduFeed.GroupReport.EcShoppingCart, report.EcShoppingCart);
			parameters.Add(BaiduFeed.GroupReport.EcShoppingCartCost, CalHelper.GetExcept(report.Cost, report.EcShoppingCart));

			parameters.Add(BaiduFeed.GroupReport.EcFavorite, report.EcFavorite);
			parameters.Add(BaiduFeed.GroupReport.EcFavoriteCost, CalHelper.GetExcept(report.Cost, report.EcFavorite));

			parameters.Add(BaiduFeed.GroupReport.EcPageArrival, report.EcPageArrival);
			parameters.Add(BaiduFeed.GroupReport.EcPageArrivalCost, CalHelper.GetExcept(report.Cost, report.EcPageArrival));

			parameters.Add(BaiduFeed.GroupReport.ReserveDownloadConversions, report.ReserveDownloadConversions);
			parameters.Add(BaiduFeed.GroupReport.EcPaidSuccess, report.EcPaidSuccess);

			parameters.Add(BaiduFeed.GroupReport.EcPaidSuccessCost, CalHelper.GetExcept(report.Cost, report.EcPaidSuccess));
			parameters.Add(BaiduFeed.GroupReport.PhoneDialUpConversions, report.PhoneDialupConversions);

			parameters.Add(BaiduFeed.GroupReport.PhoneDialUpConversionsCost, CalHelper.GetExcept(report.Cost, report.PhoneDialupConversions));
			parameters.Add(BaiduFeed.GroupReport.Retentions, report.Retentions);

			parameters.Add(BaiduFeed.GroupReport.RetentionsCost, CalHelper.GetExcept(report.Cost, report.Retentions));
			parameters.Add(BaiduFeed.GroupReport.KeyBehavior, report.Keybehavior);

			parameters.Add(BaiduFeed.GroupReport.KeyBehaviorCost, CalHelper.GetExcept(report.Cost, report.Keybehavior));
			parameters.Add(BaiduFeed.GroupReport.OrderSubmit, report.OrderSubmit);
			// DeepOrderSubmitCost is computed from OrderSubmit, whereas OrderSubmitCost above was
			// computed from AggrOrderSubmitSuccess.
			parameters.Add(BaiduFeed.GroupReport.DeepOrderSubmitCost, CalHelper.GetExcept(report.Cost, report.OrderSubmit));

			parameters.Add(BaiduFeed.GroupReport.AggrMiniProgramFormSubmit, report.AggrMiniProgramFormSubmit);
			parameters.Add(BaiduFeed.GroupReport.AggrMiniProgramFormSubmitCost, CalHelper.GetExcept(report.Cost, report.AggrMiniProgramFormSubmit));
			parameters.Add(BaiduFeed.GroupReport.MpOrderSuccess, report.MpOrderSuccess);

			parameters.Add(BaiduFeed.GroupReport.MpOrderSuccessCost, CalHelper.GetExcept(report.Cost, report.MpOrderSuccess));
			parameters.Add(BaiduFeed.GroupReport.MpCallButtonClicks, report.MpCallButtonClicks);

			parameters.Add(BaiduFeed.GroupReport.MpCallButtonClicksCost, CalHelper.GetExcept(report.Cost, report.MpCallButtonClicks));
			parameters.Add(BaiduFeed.GroupReport.MpEffectiveConsults, report.MpEffectiveConsults);

			parameters.Add(BaiduFeed.GroupReport.MpEffectiveConsultsCost, CalHelper.GetExcept(report.Cost, report.MpEffectiveConsults));
			parameters.Add(BaiduFeed.GroupReport.MpThreeConsults, report.MpThreeConsults);

			parameters.Add(BaiduFeed.GroupReport.MpThreeConsultsCost, CalHelper.GetExcept(report.Cost, report.MpThreeConsults));
			parameters.Add(BaiduFeed.GroupReport.AdvisoryClueCount, report.AdvisoryClueCount);

			parameters.Add(BaiduFeed.GroupReport.AdvisoryClueCountCost, CalHelper.GetExcept(report.Cost, report.AdvisoryClueCount));
			parameters.Add(BaiduFeed.GroupReport.DeepPageVisitConversions, report.DeepPageVisitConversions);

			parameters.Add(BaiduFeed.GroupReport.DeepPageVisitConversionsCost, CalHelper.GetExcept(report.Cost, report.DeepPageVisitConversions));
			// The returned row and groupList are independent arrays; nothing in this method writes
			// either of them to the database.
			return parameters;
		}

		/// <summary>
		/// Stores a batch of idea reports and returns the affected-row count of the final
		/// conversion insert, or -1 when either of the first two writes gives a negative result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int IdeaReportEvent(QuaveNor.Auth auth, params QuaveNor.Model.IdeaBfReport[] datas)
		{
			// The three lists stay index-aligned, because each item adds exactly one entry to
			// every list; convert receives the idea list rows and unique receives the conversion
			// rows, matching the tables they are sent to below.
			var insert = new List<Parameters>();
			var unique = new List<Parameters>();
			var convert = new List<Parameters>();

			foreach (var item in datas)
			{
				// setIdeaReport returns the report row and gives back the idea list row and the
				// conversion row through its out parameters.
				insert.Add(setIdeaReport(item, out var ideaList, out var ideaConvert));
				unique.Add(ideaConvert);
				convert.Add(ideaList);
			}

			// 按给定的顺序执行
			if (BaiduFeed.IdeaList.InsertOrIgnore(convert.ToArray()).ExecuteNonQuery(GetAuth(auth)) >= 0
				&& BaiduFeed.IdeaReport.Insert(insert.ToArray()).ExecuteNonQuery(GetAuth(auth)) >= 0)
			{
				// The && short-circuits: if InsertOrIgnore on IdeaList is negative, the report
				// insert never runs, and the conversion insert runs only after both earlier writes
				// return zero or more. GetAuth(auth) is evaluated anew for each statement.
				return BaiduFeed.IdeaReportConvert.Insert(unique.ToArray()).ExecuteNonQuery(GetAuth(auth));
			}
			else
			{
				// Returning -1 keeps an aborted batch distinct from a conversion insert that
				// affected zero rows.
				return -1;
			}
		}
	}
}

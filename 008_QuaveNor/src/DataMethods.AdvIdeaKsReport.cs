/*
 * Turns Kuaishou idea-level report records into parameter arrays for the Prilarix data layer.
 * GetIdeaReportParameters maps one IdeaKsReport onto IdeaReport columns. It copies the raw counts,
 * splits the date into year, month, day and week, and derives cost and ratio columns by division.
 * Through an out argument it also hands back a set of IdeaList filters on group, plan, idea id and
 * name. AdvIdeaReport_AddArrayEvent turns each AdvIdeaKsReport in a batch into a parameter array
 * through KuaishouAdvProgramIdeaReportGetValue, then writes them all with one Insert into the
 * database chosen for the caller's Auth. The two methods share no state, and neither calls the
 * other.
 */
using Prilarix.Common;
using System.Linq;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// The NoInlining attribute keeps the runtime from inlining this method into its callers,
        /// so it stays a distinct frame in stack traces and profiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameter[] GetIdeaReportParameters(QuaveNor.Model.IdeaKsReport report, out Prilarix.Data.V3.Parameter[] whereParameters)
        {
            // The filter set matches an IdeaList row on all four of group id, plan id, idea id and
            // name. Each == between a column and a report value builds a Parameter rather than a
            // bool, through the data library's operator overload.
            whereParameters = new Prilarix.Data.V3.Parameter[] {
				Prilarix.Data.FeedKuaiShou.IdeaList.GroupId == report.GroupId,
				Prilarix.Data.FeedKuaiShou.IdeaList.PlanId == report.PlanId,
				Prilarix.Data.FeedKuaiShou.IdeaList.IdeaId == report.IdeaId,
				Prilarix.Data.FeedKuaiShou.IdeaList.Name == report.IdeaName,
			};
            whereParameters.ToArray();
            // The report's Date is broken into separate Year, Month, Day and Week values so each
            // can be stored in its own column; how Week is numbered is decided by Tools.GetDate.
            Prilarix.Data.V3.MDate date = Prilarix.Data.V3.Tools.GetDate(report.Date);
            Prilarix.Data.V3.ParameterArray paraArray = new Prilarix.Data.V3.ParameterArray();
			// Each Add pairs an IdeaReport column with a value, and every call passes false as the
			// third argument. IdeaId is written into the report row as its own column as well as
			// appearing in the filter set.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.IdeaId, report.IdeaId, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Year, date.Year, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Month, date.Month, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Day, date.Day, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Week, date.Week, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Device, report.Device, false);
			// Plain counts such as Click, Display and Cost are copied from the report unchanged;
			// only the derived columns further down are computed here.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Click, report.Click, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Display, report.Display, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Cost, report.Cost, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Aclick, report.Aclick, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Conv, report.Conv, false);
			// ConvCost is Cost divided by Conv, computed here rather than read from the report,
			// with 4 as Division's last argument as in every derived column below. For Cost 200
			// and Conv 8 it comes to 25. What happens when a divisor is zero is left to
			// MyConvert.Division.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.ConvCost, MyConvert.Division(report.Cost, report.Conv, 4), false);
			// ConvRatio and CTR both divide by Display: 30 conversions and 120 clicks over 6000
			// displays give 0.005 and 0.02.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.ConvRatio, MyConvert.Division(report.Conv, report.Display, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.CTR, MyConvert.Division(report.Click, report.Display, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.CPC, MyConvert.Division(report.Cost, report.Click, 4), false);
			// CPM multiplies Cost by 1000 before dividing, giving cost per thousand displays: Cost
			// 50 over 20000 displays gives 50000 / 20000 = 2.5.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.CPM, MyConvert.Division(report.Cost * 1000, report.Display, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Play3sRatio, report.Play3sRatio, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Share, report.Share, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Comment, report.Comment, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Like, report.Like, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Follow, report.Follow, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.CancelFollow, report.CancelFollow, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Report, report.Report, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Block, report.Block, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Negative, report.Negative, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Submit, report.Submit, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.DownloadStarted, report.DownloadStarted, false);
			// From here several source fields carry names that differ from their columns:
			// DownloadFinish feeds DownloadCompleted and Active feeds Activation, and further down
			// Register feeds EventRegister and Form feeds FormCount.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.DownloadCompleted, report.DownloadFinish, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.Activation, report.Active, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventPayFirstDay, report.EventPayFirstDay, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventPayPurchaseAmountFirstDay, report.EventPayPurchaseAmountFirstDay, false);
			// The two pay Roi columns divide a purchase amount by Cost, so an amount of 300 on a
			// cost of 150 gives 2.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventPayFirstDayRoi, MyConvert.Division(report.EventPayPurchaseAmountFirstDay, report.Cost, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventPay, report.EventPay, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventPayPurchaseAmount, report.EventPayPurchaseAmount, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventPayRoi, MyConvert.Division(report.EventPayPurchaseAmount, report.Cost, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventRegister, report.Register, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventRegisterCost, MyConvert.Division(report.Cost, report.Register, 4), false);
			// EventRegisterRatio, and further down EventNextDayStayRatio, use Active as the
			// divisor, while the other ratios divide by Display, Conv or a matching JinJian count.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventRegisterRatio, MyConvert.Division(report.Register, report.Active, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventJinJianApp, report.EventJinJianApp, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventJinJianAppCost, MyConvert.Division(report.Cost, report.EventJinJianApp, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventCreditGrantApp, report.EventCreditGrantApp, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventCreditGrantAppCost, MyConvert.Division(report.Cost, report.EventCreditGrantApp, 4), false);
			// Credit-grant ratios divide the credit-grant count by the JinJian count of the same
			// channel: the app channel here and the landing-page channel further down.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventCreditGrantAppRatio, MyConvert.Division(report.EventCreditGrantApp, report.EventJinJianApp, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventOrderPaid, report.EventOrderPaid, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventOrderPaidPurchaseAmount, report.EventOrderPaidPurchaseAmount, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventOrderPaidCost, MyConvert.Division(report.Cost, report.EventOrderPaid, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNextDayStay, report.EventNextDayStay, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNextDayStayCost, MyConvert.Division(report.Cost, report.EventNextDayStay, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNextDayStayRatio, MyConvert.Division(report.EventNextDayStay, report.Active, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.FormCount, report.Form, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.FormCost, MyConvert.Division(report.Cost, report.Form, 4), false);
			// FormActionRatio, like the WeChat, get-through, new-user-pay and button-click ratios
			// below it, is an event count divided by Conv; for 12 forms on 48 conversions it is
			// 0.25.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.FormActionRatio, MyConvert.Division(report.Form, report.Conv, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventJinJianLandingPage, report.EventJinJianLandingPage, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventJinJianLandingPageCost, MyConvert.Division(report.Cost, report.EventJinJianLandingPage, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventCreditGrantLandingPage, report.EventCreditGrantLandingPage, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventCreditGrantLandingPageCost, MyConvert.Division(report.Cost, report.EventCreditGrantLandingPage, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventCreditGrantLandingPageRatio, MyConvert.Division(report.EventCreditGrantLandingPage, report.EventJinJianLandingPage, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventValidClues, report.EventValidClues, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventValidCluesCost, MyConvert.Division(report.Cost, report.EventValidClues, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventAddWechat, report.EventAddWechat, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventAddWechatCost, MyConvert.Division(report.Cost, report.EventAddWechat, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventAddWechatRatio, MyConvert.Division(report.EventAddWechat, report.Conv, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventGetThrough, report.EventGetThrough, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventGetThroughCost, MyConvert.Division(report.Cost, report.EventGetThrough, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventGetThroughRatio, MyConvert.Division(report.EventGetThrough, report.Conv, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.AdProductCnt, report.AdProductCnt, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventGoodsView, report.EventGoodsView, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventGoodsViewCost, MyConvert.Division(report.Cost, report.EventGoodsView, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.MerchantRecoFans, report.MerchantRecoFans, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.MerchantRecoFansCost, MyConvert.Division(report.Cost, report.MerchantRecoFans, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserPay, report.EventNewUserPay, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserPayCost, MyConvert.Division(report.Cost, report.EventNewUserPay, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserPayRatio, MyConvert.Division(report.EventNewUserPay, report.Conv, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventButtonClick, report.EventButtonClick, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventButtonClickCost, MyConvert.Division(report.Cost, report.EventButtonClick, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventButtonClickRatio, MyConvert.Division(report.EventButtonClick, report.Conv, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserCreditGrantPage, report.EventNewUserCreditGrantPage, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserCreditGrantPageCost, MyConvert.Division(report.Cost, report.EventNewUserCreditGrantPage, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserCreditGrantApp, report.EventNewUserCreditGrantApp, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserCreditGrantAppCost, MyConvert.Division(report.Cost, report.EventNewUserCreditGrantApp, 4), false);
			// Unlike the pay Roi columns above, the new-user Roi columns here and below divide an
			// event count by Conv rather than an amount by Cost; 5 such events on 20 conversions
			// give 0.25.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserCreditGrantAppRoi, MyConvert.Division(report.EventNewUserCreditGrantApp, report.Conv, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserJinjianApp, report.EventNewUserJinjianApp, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserJinjianAppCost, MyConvert.Division(report.Cost, report.EventNewUserJinjianApp, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserJinjianAppRoi, MyConvert.Division(report.EventNewUserJinjianApp, report.Conv, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserJinjianPage, report.EventNewUserJinjianPage, false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserJinjianPageCost, MyConvert.Division(report.Cost, report.EventNewUserJinjianPage, 4), false);
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserJinjianPageRoi, MyConvert.Division(report.EventNewUserJinjianPage, report.Conv, 4), false);
			// The new-user credit-grant page Roi comes after the JinJian page columns but follows
			// the same count-over-Conv rule.
			paraArray.Add(Prilarix.Data.FeedKuaiShou.IdeaReport.EventNewUserCreditGrantPageRoi, MyConvert.Division(report.EventNewUserCreditGrantPage, report.Conv, 4), false);
			// Only the column values are returned; the filters reach the caller solely through
			// whereParameters.
			return paraArray.ToArray();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AdvIdeaReport_AddArrayEvent(Auth auth, QuaveNor.Model.AdvIdeaKsReport[] infoArray)
        {
            // One Parameter array is collected per input record, so the whole batch goes to the
            // database in a single Insert call rather than one call per record.
            System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]> parasList = new System.Collections.Generic.List<Prilarix.Data.V3.Parameter[]>();
            // A null infoArray makes this foreach throw NullReferenceException; an empty one
            // leaves parasList empty, and the empty batch still reaches Insert.
            foreach (QuaveNor.Model.AdvIdeaKsReport info in infoArray)
            {
                parasList.Add(KuaishouAdvProgramIdeaReportGetValue(info));
            }
            // GetDbName(auth) picks the target database for this caller. The method returns
            // whatever ExecuteNonQuery reports for the batch insert, and any failure in the insert
            // is not caught here, so it propagates to the caller.
            return Prilarix.Data.FeedKuaiShou.AdvProgramIdeaReport.Insert(GetDbName(auth), parasList.ToArray()).ExecuteNonQuery();
		}
    }
}

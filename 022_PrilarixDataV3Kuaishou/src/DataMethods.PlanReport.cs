/*
 * Turns Kuaishou feed records into parameter sets and writes plan and plan-report rows to the
 * database. GetAccountReportParameters maps one account report onto KuaiShou.AccountReport
 * columns, copying raw counts and adding derived metrics computed through CalHelper.
 * PlanReporEvent gets each plan report's row and its plan row from GetReportParameters2. It
 * inserts the plan rows first and inserts the report rows only if that first insert affects at
 * least one row. Both inserts run under the connection returned by GetDataAuth for the caller's
 * Auth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
 
using Prilarix;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;
using QuaveNor;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;
using KuaiShou = Prilarix.Data.V3.KuaiShou;


namespace Prilarix.Data.V3.Kuaishou
{
    public partial class DataMethods
    {
        #region 快手数据写入

        #region 参数整合
        /// <summary>
        /// Builds one insert row for an account report, keyed by platform, account, the calendar
        /// fields of its date and device, followed by raw counts and derived metrics; every Add
        /// passes false as its third argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetAccountReportParameters(QuaveNor.Feed.Kuaishou.Model.AccountReport info)
        {
            // The date is split once through Tools.GetDate so Year, Month, Day and Week all come
            // from the same MDate value.
            MDate date = Tools.GetDate(info.Date);
            ParameterArray stArray = new ParameterArray();
            stArray.Add(KuaiShou.AccountReport.PlatId, info.Plat, false);
            stArray.Add(KuaiShou.AccountReport.AccountId, info.AccountId, false);
            stArray.Add(KuaiShou.AccountReport.Year, date.Year, false);
            stArray.Add(KuaiShou.AccountReport.Month, date.Month, false);
            stArray.Add(KuaiShou.AccountReport.Day, date.Day, false);
            stArray.Add(KuaiShou.AccountReport.Week, date.Week, false);
            stArray.Add(KuaiShou.AccountReport.Device, info.Device, false);
            stArray.Add(KuaiShou.AccountReport.Click, info.Click, false);
            stArray.Add(KuaiShou.AccountReport.Display, info.Display, false);
            stArray.Add(KuaiShou.AccountReport.Cost, info.Cost, false);
            stArray.Add(KuaiShou.AccountReport.Aclick, info.AClick, false);
            stArray.Add(KuaiShou.AccountReport.Conv, info.Conv, false);
            // Derived columns pass CalHelper a pair of raw fields plus the argument 4, with the
            // first field of the pair given first; ConvCost, for example, gets Cost then Conv.
            stArray.Add(KuaiShou.AccountReport.ConvCost, CalHelper.GetExcept(info.Cost, info.Conv, 4), false);
            stArray.Add(KuaiShou.AccountReport.ConvRatio, CalHelper.GetExcept(info.Conv, info.Display, 4), false);
            stArray.Add(KuaiShou.AccountReport.CTR, CalHelper.GetExcept(info.Click, info.Display, 4), false);
            stArray.Add(KuaiShou.AccountReport.CPC, CalHelper.GetExcept(info.Cost, info.Click, 4), false);
            // Cost is multiplied by 1000 before it is passed with Display, so Cost 50 and Display
            // 20000 are handed over as 50000 and 20000.
            stArray.Add(KuaiShou.AccountReport.CPM, CalHelper.GetExcept(info.Cost * 1000, info.Display, 4), false);
            stArray.Add(KuaiShou.AccountReport.Play3sRatio, info.Play3sRatio, false);
            stArray.Add(KuaiShou.AccountReport.Share, info.Share, false);
            stArray.Add(KuaiShou.AccountReport.Comment, info.Comment, false);
            stArray.Add(KuaiShou.AccountReport.Like, info.Like, false);
            stArray.Add(KuaiShou.AccountReport.Follow, info.Follow, false);
            stArray.Add(KuaiShou.AccountReport.CancelFollow, info.CancelFollow, false);
            stArray.Add(KuaiShou.AccountReport.Report, info.Report, false);
            stArray.Add(KuaiShou.AccountReport.Block, info.Block, false);
            stArray.Add(KuaiShou.AccountReport.Negative, info.Negative, false);
            stArray.Add(KuaiShou.AccountReport.Submit, info.Submit, false);
            stArray.Add(KuaiShou.AccountReport.DownloadStarted, info.DownloadStarted, false);
            // Some column and field names differ, so match by position here rather than by name:
            // DownloadCompleted takes DownloadFinish, and Activation takes Active.
            stArray.Add(KuaiShou.AccountReport.DownloadCompleted, info.DownloadFinish, false);
            stArray.Add(KuaiShou.AccountReport.Activation, info.Active, false);
            stArray.Add(KuaiShou.AccountReport.EventPayFirstDay, info.EventPayFirstDay, false);
            stArray.Add(KuaiShou.AccountReport.EventPayPurchaseAmountFirstDay, info.EventPayPurchaseAmountFirstDay, false);
            // The ROI columns pass a purchase amount first and Cost second, which is the reverse
            // of the cost-per columns.
            stArray.Add(KuaiShou.AccountReport.EventPayFirstDayRoi, CalHelper.GetExcept(info.EventPayPurchaseAmountFirstDay, info.Cost, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventPay, info.EventPay, false);
            stArray.Add(KuaiShou.AccountReport.EventPayPurchaseAmount, info.EventPayPurchaseAmount, false);
            stArray.Add(KuaiShou.AccountReport.EventPayRoi, CalHelper.GetExcept(info.EventPayPurchaseAmount, info.Cost, 4), false);
            // EventRegister is filled from info.Register, and FormCount further down from
            // info.Form.
            stArray.Add(KuaiShou.AccountReport.EventRegister, info.Register, false);
            stArray.Add(KuaiShou.AccountReport.EventRegisterCost, CalHelper.GetExcept(info.Cost, info.Register, 4), false);
            // The ratio columns EventRegisterRatio, EventCreditGrantAppRatio,
            // EventNextDayStayRatio, FormActionRatio, EventCreditGrantLandingPageRatio,
            // EventAddWechatRatio and EventGetThroughRatio use GetExcepts. The other derived
            // columns, including ConvRatio and CTR, use GetExcept.
            stArray.Add(KuaiShou.AccountReport.EventRegisterRatio, CalHelper.GetExcepts(info.Register, info.Active, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventJinJianApp, info.EventJinJianApp, false);
            stArray.Add(KuaiShou.AccountReport.EventJinJianAppCost, CalHelper.GetExcept(info.Cost, info.EventJinJianApp, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventCreditGrantApp, info.EventCreditGrantApp, false);
            stArray.Add(KuaiShou.AccountReport.EventCreditGrantAppCost, CalHelper.GetExcept(info.Cost, info.EventCreditGrantApp, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventCreditGrantAppRatio, CalHelper.GetExcepts(info.EventCreditGrantApp, info.EventJinJianApp, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventOrderPaid, info.EventOrderPaid, false);
            stArray.Add(KuaiShou.AccountReport.EventOrderPaidPurchaseAmount, info.EventOrderPaidPurchaseAmount, false);
            stArray.Add(KuaiShou.AccountReport.EventOrderPaidCost, CalHelper.GetExcept(info.Cost, info.EventOrderPaid, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventNextDayStay, info.EventNextDayStay, false);
            stArray.Add(KuaiShou.AccountReport.EventNextDayStayCost, CalHelper.GetExcept(info.Cost, info.EventNextDayStay, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventNextDayStayRatio, CalHelper.GetExcepts(info.EventNextDayStay, info.Active, 4), false);
            stArray.Add(KuaiShou.AccountReport.FormCount, info.Form, false);
            stArray.Add(KuaiShou.AccountReport.FormCost, CalHelper.GetExcept(info.Cost, info.Form, 4), false);
            // FormActionRatio, EventAddWechatRatio and EventGetThroughRatio are measured against
            // Conv, while the registration and next-day-stay ratios are measured against Active.
            stArray.Add(KuaiShou.AccountReport.FormActionRatio, CalHelper.GetExcepts(info.Form, info.Conv, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventJinJianLandingPage, info.EventJinJianLandingPage, false);
            stArray.Add(KuaiShou.AccountReport.EventJinJianLandingPageCost, CalHelper.GetExcept(info.Cost, info.EventJinJianLandingPage, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventCreditGrantLandingPage, info.EventCreditGrantLandingPage, false);
            stArray.Add(KuaiShou.AccountReport.EventCreditGrantLandingPageCost, CalHelper.GetExcept(info.Cost, info.EventCreditGrantLandingPage, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventCreditGrantLandingPageRatio, CalHelper.GetExcepts(info.EventCreditGrantLandingPage, info.EventJinJianLandingPage, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventValidClues, info.EventValidClues, false);
            stArray.Add(KuaiShou.AccountReport.EventValidCluesCost, CalHelper.GetExcept(info.Cost, info.EventValidClues, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventAddWechat, info.EventAddWechat, false);
            stArray.Add(KuaiShou.AccountReport.EventAddWechatCost, CalHelper.GetExcept(info.Cost, info.EventAddWechat, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventAddWechatRatio, CalHelper.GetExcepts(info.EventAddWechat, info.Conv, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventGetThrough, info.EventGetThrough, false);
            stArray.Add(KuaiShou.AccountReport.EventGetThroughCost, CalHelper.GetExcept(info.Cost, info.EventGetThrough, 4), false);
            stArray.Add(KuaiShou.AccountReport.EventGetThroughRatio, CalHelper.GetExcepts(info.EventGetThrough, info.Conv, 4), false);

            // Columns are added in a fixed order, and each value is computed from info at the time
            // of the call.
            return stArray;
        }

        #endregion
        /// <summary>
        /// Writes a batch of plan reports and returns the number of report rows the second insert
        /// affects, or -1 when the plan insert affects no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReporEvent(Auth auth, QuaveNor.Feed.Kuaishou.Model.PlanReport[] infoArray)
        {
            // Report rows are collected in input order, one for each element of infoArray.
            List<Parameters> reportParameters = new List<Parameters>();
            // Plan rows are keyed by PlanId, so each plan is inserted once however many reports
            // mention it.
            Dictionary<Int64, Parameters> kuaiShouPlanReportParameters = new Dictionary<long, Parameters>();
            foreach (var info in infoArray)
            {
                Parameter[] planParameters;
                reportParameters.Add((Parameters)GetReportParameters2(info, out planParameters));
                // When several reports share a PlanId, the plan row from the last of them replaces
                // the earlier ones. For input plan ids 7, 7 and 9, two report rows go to plan 7
                // and one to plan 9, but only two plan rows are written.
                kuaiShouPlanReportParameters[info.PlanId] = (Parameters)planParameters;
            }
            // The plan rows are inserted and checked before any report row is written; if the
            // affected count is zero or less, no report is stored.
            if ((KuaiShou.PlanList.Insert(kuaiShouPlanReportParameters.Values.ToArray())).ExecuteNonQuery(GetDataAuth(auth)) > 0)
            {
                // The report insert runs as one batch, and its affected-row count is returned to
                // the caller.
                return (KuaiShou.PlanReport.Insert(reportParameters.ToArray())).ExecuteNonQuery(GetDataAuth(auth));
            }
            // -1 tells the caller that the plan insert affected no rows and the reports were
            // skipped.
            return -1;
        }
        #endregion
    }
}

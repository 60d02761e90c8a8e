/*
 * Turns Kuaishou feed report records into column-value parameter sets and writes them to the
 * database. GroupReporEvent walks a batch of group reports and collects one report row per item
 * plus one group-list row per distinct GroupId. It inserts the group list first and the report
 * rows only after that. GetReportParameters2 does the per-record mapping for plan reports: it
 * fills an out array for the plan list and returns the plan report row, splitting the date into
 * parts and adding derived cost and ratio columns computed through CalHelper.
 */
using QuaveNor;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public partial class DataMethods
    {
        #region 推广组报表

        /// <summary>
        /// 插入推广组报表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReporEvent(Auth auth, QuaveNor.Feed.Kuaishou.Model.GroupReport[] infoArray)
        {
            // Each input item adds exactly one entry here, so every item in the batch reaches the
            // report insert, including items that share a GroupId.
            List<Parameters> parametersList = new List<Parameters>();                       //存放报表
            // Keyed by GroupId so the group list gets one row per group; when several items share
            // a GroupId, the parameters of the last such item overwrite the earlier ones.
            Dictionary<long, Parameters> parametersGroup = new Dictionary<long, Parameters>();
            #region 遍历报表
            foreach (QuaveNor.Feed.Kuaishou.Model.GroupReport item in infoArray)
            {
                Parameter[] parameter;
                // BuildGroupReportParameters returns the report row and hands back, through its
                // out argument, the group-list parameters for the same item.
                parametersList.Add(BuildGroupReportParameters(item, out parameter));                          //获取报表数据
                parametersGroup[item.GroupId] = parameter;
            }
            #endregion

            #region 插入数据
            // The group list is written before the report rows; if that insert reports zero
            // affected rows, the report rows are not written and the method returns -1. Each
            // insert gets its SQL builder from its own GetSqlBuilder(auth) call.
            if (KuaiShou.GroupList.Insert(parametersGroup.Values.ToArray()).ExecuteNonQuery(GetSqlBuilder(auth)) > 0)
            {

                // The affected-row count of the report insert is passed back unchanged.
                return KuaiShou.GroupReport.Insert(parametersList.ToArray()).ExecuteNonQuery(GetSqlBuilder(auth));
            }
            // Reached only when the group-list insert affected no rows.
            return -1;
            #endregion
        }
        #endregion
    }
    #region
    public partial class DataMethods
    {
        /// <summary>
        /// Maps one plan report to database parameters. The out array carries the plan-list columns
        /// (account, plan id, plan name), and the return value carries the plan-report row. The
        /// report row links back to the plan only through PlanId, since AccountId and PlanName go
        /// only into the out array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray GetReportParameters2(QuaveNor.Feed.Kuaishou.Model.PlanReport report, out Parameter[] parameters)
        {
            // Each element pairs a PlanList column with the report's value through the == operator
            // of the column type, which yields a Parameter rather than a bool.
            parameters = new Parameter[] {
                                   KuaiShou.PlanList.AccountId == report.AccountId,
                                   KuaiShou.PlanList.PlanId == report.PlanId,
                                   KuaiShou.PlanList.PlanName == report.PlanName,

            };

            parameters.ToArray();
            // Tools.GetDate splits the report date into Year, Month, Day and Week, which are
            // stored as separate columns instead of one date value.
            MDate date = Tools.GetDate(report.Date);
            ParameterArray reportParameters = new ParameterArray();
            // Plain metrics are copied straight from the report; the order of these calls is the
            // order the columns are added to the parameter array.
            reportParameters.Add(KuaiShou.PlanReport.PlanId, report.PlanId);
            reportParameters.Add(KuaiShou.PlanReport.Year, date.Year);
            reportParameters.Add(KuaiShou.PlanReport.Month, date.Month);
            reportParameters.Add(KuaiShou.PlanReport.Day, date.Day);
            reportParameters.Add(KuaiShou.PlanReport.Week, date.Week);
            reportParameters.Add(KuaiShou.PlanReport.Device, report.Device);
            reportParameters.Add(KuaiShou.PlanReport.Click, report.Click);
            reportParameters.Add(KuaiShou.PlanReport.Display, report.Display);
            reportParameters.Add(KuaiShou.PlanReport.Cost, report.Cost);
            reportParameters.Add(KuaiShou.PlanReport.Aclick, report.AClick);
            reportParameters.Add(KuaiShou.PlanReport.Conv, report.Conv);
            // Derived columns pass the numerator first and the denominator second to
            // CalHelper.GetExcept, so ConvCost pairs Cost with Conv and CPC pairs Cost with Click;
            // these values are computed here from the report's own counts rather than read from
            // it.
            reportParameters.Add(KuaiShou.PlanReport.ConvCost, CalHelper.GetExcept(report.Cost, report.Conv));
            // The conversion ratio is taken against Display, not Click.
            reportParameters.Add(KuaiShou.PlanReport.ConvRatio, CalHelper.GetExcept(report.Conv, report.Display));
            reportParameters.Add(KuaiShou.PlanReport.CTR, CalHelper.GetExcept(report.Click, report.Display));
            reportParameters.Add(KuaiShou.PlanReport.CPC, CalHelper.GetExcept(report.Cost, report.Click));
            // Cost is scaled by 1000 before being paired with Display, so a cost of 5 becomes 5000
            // against, for example, 2000 displays.
            reportParameters.Add(KuaiShou.PlanReport.CPM, CalHelper.GetExcept(report.Cost * 1000, report.Display));
            reportParameters.Add(KuaiShou.PlanReport.Play3sRatio, report.Play3sRatio);
            reportParameters.Add(KuaiShou.PlanReport.Share, report.Share);
            reportParameters.Add(KuaiShou.PlanReport.Comment, report.Comment);
            reportParameters.Add(KuaiShou.PlanReport.Like, report.Like);
            reportParameters.Add(KuaiShou.PlanReport.Follow, report.Follow);
            reportParameters.Add(KuaiShou.PlanReport.CancelFollow, report.CancelFollow);
            reportParameters.Add(KuaiShou.PlanReport.Report, report.Report);
            reportParameters.Add(KuaiShou.PlanReport.Block, report.Block);
            reportParameters.Add(KuaiShou.PlanReport.Negative, report.Negative);
            reportParameters.Add(KuaiShou.PlanReport.Submit, report.Submit);
            reportParameters.Add(KuaiShou.PlanReport.DownloadStarted, report.DownloadStarted);
            // Several columns take a report property with a different name: DownloadCompleted from
            // DownloadFinish, Activation from Active, EventRegister from Register and, further
            // down, FormCount from Form.
            reportParameters.Add(KuaiShou.PlanReport.DownloadCompleted, report.DownloadFinish);
            reportParameters.Add(KuaiShou.PlanReport.Activation, report.Active);//激活
            reportParameters.Add(KuaiShou.PlanReport.EventPayFirstDay, report.EventPayFirstDay);
            reportParameters.Add(KuaiShou.PlanReport.EventPayPurchaseAmountFirstDay, report.EventPayPurchaseAmountFirstDay);
            // Both pay ROI columns pass the purchase amount first and Cost second, the reverse of
            // the cost-per columns.
            reportParameters.Add(KuaiShou.PlanReport.EventPayFirstDayRoi, CalHelper.GetExcept(report.EventPayPurchaseAmountFirstDay, report.Cost));
            reportParameters.Add(KuaiShou.PlanReport.EventPay, report.EventPay);
            reportParameters.Add(KuaiShou.PlanReport.EventPayPurchaseAmount, report.EventPayPurchaseAmount);
            reportParameters.Add(KuaiShou.PlanReport.EventPayRoi, CalHelper.GetExcept(report.EventPayPurchaseAmount, report.Cost));
            reportParameters.Add(KuaiShou.PlanReport.EventRegister, report.Register);
            reportParameters.Add(KuaiShou.PlanReport.EventRegisterCost, CalHelper.GetExcept(report.Cost, report.Register));
            // Ratios between two event counts go through CalHelper.GetExcepts instead of
            // GetExcept; here Register is paired with Active, and the next-day-stay ratio below is
            // also taken against Active.
            reportParameters.Add(KuaiShou.PlanReport.EventRegisterRatio, CalHelper.GetExcepts(report.Register, report.Active));
            reportParameters.Add(KuaiShou.PlanReport.EventJinJianApp, report.EventJinJianApp);
            reportParameters.Add(KuaiShou.PlanReport.EventJinJianAppCost, CalHelper.GetExcept(report.Cost, report.EventJinJianApp));
            reportParameters.Add(KuaiShou.PlanReport.EventCreditGrantApp, report.EventCreditGrantApp);
            reportParameters.Add(KuaiShou.PlanReport.EventCreditGrantAppCost, CalHelper.GetExcept(report.Cost, report.EventCreditGrantApp));
            // Each credit-grant ratio is taken against the JinJian count of the same channel, the
            // app here and the landing page further down.
            reportParameters.Add(KuaiShou.PlanReport.EventCreditGrantAppRatio, CalHelper.GetExcepts(report.EventCreditGrantApp, report.EventJinJianApp));
            reportParameters.Add(KuaiShou.PlanReport.EventOrderPaid, report.EventOrderPaid);
            reportParameters.Add(KuaiShou.PlanReport.EventOrderPaidPurchaseAmount, report.EventOrderPaidPurchaseAmount);
            reportParameters.Add(KuaiShou.PlanReport.EventOrderPaidCost, CalHelper.GetExcept(report.Cost, report.EventOrderPaid));
            reportParameters.Add(KuaiShou.PlanReport.EventNextDayStay, report.EventNextDayStay);
            reportParameters.Add(KuaiShou.PlanReport.EventNextDayStayCost, CalHelper.GetExcept(report.Cost, report.EventNextDayStay));
            reportParameters.Add(KuaiShou.PlanReport.EventNextDayStayRatio, CalHelper.GetExcepts(report.EventNextDayStay, report.Active));
            reportParameters.Add(KuaiShou.PlanReport.FormCount, report.Form);
            reportParameters.Add(KuaiShou.PlanReport.FormCost, CalHelper.GetExcept(report.Cost, report.Form));
            // The form, add-WeChat, get-through, new-user-pay and button-click ratios all use Conv
            // as the denominator.
            reportParameters.Add(KuaiShou.PlanReport.FormActionRatio, CalHelper.GetExcepts(report.Form, report.Conv));
            reportParameters.Add(KuaiShou.PlanReport.EventJinJianLandingPage, report.EventJinJianLandingPage);
            reportParameters.Add(KuaiShou.PlanReport.EventJinJianLandingPageCost, CalHelper.GetExcept(report.Cost, report.EventJinJianLandingPage));
            reportParameters.Add(KuaiShou.PlanReport.EventCreditGrantLandingPage, report.EventCreditGrantLandingPage);
            reportParameters.Add(KuaiShou.PlanReport.EventCreditGrantLandingPageCost, CalHelper.GetExcept(report.Cost, report.EventCreditGrantLandingPage));
            reportParameters.Add(KuaiShou.PlanReport.EventCreditGrantLandingPageRatio, CalHelper.GetExcepts(report.EventCreditGrantLandingPage, report.EventJinJianLandingPage));
            reportParameters.Add(KuaiShou.PlanReport.EventValidClues, report.EventValidClues);
            reportParameters.Add(KuaiShou.PlanReport.EventValidCluesCost, CalHelper.GetExcept(report.Cost, report.EventValidClues));
            reportParameters.Add(KuaiShou.PlanReport.EventAddWechat, report.EventAddWechat);
            reportParameters.Add(KuaiShou.PlanReport.EventAddWechatCost, CalHelper.GetExcept(report.Cost, report.EventAddWechat));
            reportParameters.Add(KuaiShou.PlanReport.EventAddWechatRatio, CalHelper.GetExcepts(report.EventAddWechat, report.Conv));
            reportParameters.Add(KuaiShou.PlanReport.EventGetThrough, report.EventGetThrough);
            reportParameters.Add(KuaiShou.PlanReport.EventGetThroughCost, CalHelper.GetExcept(report.Cost, report.EventGetThrough));
            reportParameters.Add(KuaiShou.PlanReport.EventGetThroughRatio, CalHelper.GetExcepts(report.EventGetThrough, report.Conv));
            // AdProductCnt is copied without a derived column.
            reportParameters.Add(KuaiShou.PlanReport.AdProductCnt, report.AdProductCnt);
            reportParameters.Add(KuaiShou.PlanReport.EventGoodsView, report.EventGoodsView);
            reportParameters.Add(KuaiShou.PlanReport.EventGoodsViewCost, CalHelper.GetExcept(report.Cost, report.EventGoodsView));
            reportParameters.Add(KuaiShou.PlanReport.MerchantRecoFans, report.MerchantRecoFans);
            reportParameters.Add(KuaiShou.PlanReport.MerchantRecoFansCost, CalHelper.GetExcept(report.Cost, report.MerchantRecoFans));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserPay, report.EventNewUserPay);
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserPayCost, CalHelper.GetExcept(report.Cost, report.EventNewUserPay));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserPayRatio, CalHelper.GetExcepts(report.EventNewUserPay, report.Conv));
            reportParameters.Add(KuaiShou.PlanReport.EventButtonClick, report.EventButtonClick);
            reportParameters.Add(KuaiShou.PlanReport.EventButtonClickCost, CalHelper.GetExcept(report.Cost, report.EventButtonClick));
            reportParameters.Add(KuaiShou.PlanReport.EventButtonClickRatio, CalHelper.GetExcepts(report.EventButtonClick, report.Conv));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserCreditGrantPage, report.EventNewUserCreditGrantPage);
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserCreditGrantPageCost, CalHelper.GetExcept(report.Cost, report.EventNewUserCreditGrantPage));
            // The new-user Roi columns pair an event count with Conv through GetExcepts, unlike
            // the pay ROI columns above, which pair an amount with Cost through GetExcept.
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserCreditGrantPageRoi, CalHelper.GetExcepts(report.EventNewUserCreditGrantPage, report.Conv));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserCreditGrantApp, report.EventNewUserCreditGrantApp);
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserCreditGrantAppCost, CalHelper.GetExcept(report.Cost, report.EventNewUserCreditGrantApp));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserCreditGrantAppRoi, CalHelper.GetExcepts(report.EventNewUserCreditGrantApp, report.Conv));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserJinjianApp, report.EventNewUserJinjianApp);
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserJinjianAppCost, CalHelper.GetExcept(report.Cost, report.EventNewUserJinjianApp));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserJinjianAppRoi, CalHelper.GetExcepts(report.EventNewUserJinjianApp, report.Conv));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserJinjianPage, report.EventNewUserJinjianPage);
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserJinjianPageCost, CalHelper.GetExcept(report.Cost, report.EventNewUserJinjianPage));
            reportParameters.Add(KuaiShou.PlanReport.EventNewUserJinjianPageRoi, CalHelper.GetExcepts(report.EventNewUserJinjianPage, report.Conv));
            // Nothing is inserted here; the returned array holds only PlanReport columns, and the
            // caller decides when to write it alongside the out array.
            return reportParameters;
        }
    }
    #endregion
}
